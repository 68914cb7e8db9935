/*
 * Starts a scripted event after checking whether it has already run. It first finds UI children of
 * the Canvas by index and hides the text and icon. It then checks the player's checkpoint list: if
 * this object's name is already there, the event is skipped, the animated sprite is cleared, and
 * the player can move and open the inventory again. Otherwise, unless it is a boss or no-delete
 * event, the name is recorded in the first "-" slot and the beginEvent coroutine runs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public partial class Event : MonoBehaviour
{

    public int EventNumber;

    public GameObject Text_box;
    public GameObject text;
    public GameObject icon;

    public GameObject animSprite;

    public int text_Array_Max = 0;

    public bool canContinue = true;

    public bool isBossEvent;
    bool canStart;

    bool didInput;

    public int shopClickYes;
    public int vhsClickYes;

    bool didFind;

    public bool vhsIsSelected;

    public bool isNoDelete;

    bool rs008Specific;

    public void startEvent()
    {
       // Children are taken by position, so reordering the Canvas children changes which objects
       // these fields hold.
       text = GameObject.Find("Canvas").transform.GetChild(2).gameObject;
       Text_box = GameObject.Find("Canvas").transform.GetChild(0).gameObject;
       icon = GameObject.Find("Canvas").transform.GetChild(3).gameObject;

        animSprite = GameObject.Find("AnimatedSprite");

        text.active = false;
        icon.SetActive(false);

        canStart = true;

        print("Start event: Was Called");

        // Every entry is scanned. A match clears canStart, but the loop still runs to the end.
        for (int listAdjust = 0; listAdjust < GameObject.Find("Player").GetComponent<ManagePlayer>().checkpointList.Length; listAdjust++)
        {

            if (GameObject.Find("Player").GetComponent<ManagePlayer>().checkpointList[listAdjust] == name)
            {
                canStart = false;

                animSprite.GetComponent<SpriteRenderer>().sprite = null;

                GameObject.Find("Player").GetComponent<ManagePlayer>().canMove = true;
                GameObject.Find("Player").GetComponent<ManagePlayer>().canInven = true;
            }
        }
        if (!canStart)
        {
            return;
        }

        if (!isBossEvent)
        {
            //Checks the full list and adds the event to the list
            if (!isNoDelete)
            {
                for (int a = 0; a < GameObject.Find("Player").GetComponent<ManagePlayer>().checkpointList.Length; a++)
                {
                    print("Checkpoint:1");
                    if (GameObject.Find("Player").GetComponent<ManagePlayer>().checkpointList[a] == "-")
                    {
                        print("Checkpoint:2");
                        GameObject.Find("Player").GetComponent<ManagePlayer>().checkpointList[a] = name;
                        // Setting a to Length ends the loop, so only the first free slot is
                        // filled. With no "-" slot left, the name is not recorded.
                        a = GameObject.Find("Player").GetComponent<ManagePlayer>().checkpointList.Length;
                        print("Added: " + name + " to the list.");
                    }
                }
            }
        }


        // Boss and no-delete events are not added to the list here, so this check alone does not
        // stop them repeating.
        StartCoroutine(beginEvent());
    }
}
