/*
 * Shows a save panel when a save point is used and closes it on a key press. saveSparkle freezes
 * the player, refills health, stores this object's position as the checkpoint and runs the save
 * routine if one exists, then sets didInteract. While didInteract is set, Update watches X,
 * LeftShift and Z and starts continueSparkle. That coroutine hides the panel, restores movement
 * outside battle and clears didInteract. Both coroutines toggle the same Detection textRunning
 * flag and the Canvas child at index 9.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InteractSparkle : MonoBehaviour
{
    public string[] sparkleText = new string[3];
    string presentText;
    float timer;
    public AudioClip[] sounds = new AudioClip[3];
    public bool canContinue;
    public int continueNumber;
    public float textSpeed;
    bool isRunning;
    AudioSource audioSource;
    public GameObject text;
    /// <summary>
    /// Set only at the end of saveSparkle and cleared only at the end of continueSparkle, so the
    /// close keys work only while the panel is up.
    /// </summary>
    public bool didInteract;
    public string Area;
    public string displayArea;

    // Start is called before the first frame update
    void Start()
    {
        text.GetComponent<Text>().text = "";
        continueNumber = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.Z))
        {
            if (didInteract)
            {
                StartCoroutine(continueSparkle());
            }
        }
    }

    public IEnumerator saveSparkle()
    {
        // The one-frame wait means a key pressed in the frame this starts has already passed
        // before didInteract turns true, so it cannot close the panel at once.
        yield return null;

        print("Saved");
        GameObject.Find("Detection").GetComponent<ManageDetection>().textRunning = true;
        GameObject.Find("Canvas").transform.GetChild(9).gameObject.SetActive(true);
        GameObject.Find("Canvas").transform.GetChild(9).gameObject.GetComponent<AudioSource>().Play();
        GameObject.Find("Player").GetComponent<ManagePlayer>().canMove = false;
        GameObject.Find("Player").GetComponent<ManagePlayer>().playerHealth = GameObject.Find("Player").GetComponent<ManagePlayer>().playerMaxHealth;
        GameObject.Find("Player").GetComponent<ManagePlayer>().checkpointCoords = transform.position;
        if (GameObject.Find("SaveLoad"))
        {
            GameObject.Find("SaveLoad").GetComponent<SaveLoad>().Save();
            GameObject.Find("SaveLoad").GetComponent<SaveLoad>().Load();
            GameObject.Find("SaveLoad").GetComponent<SaveLoad>().updateSaveTextOverworld();
            
        }
        didInteract = true;
    }

    public IEnumerator continueSparkle()
    {
        yield return null;

        GameObject.Find("Canvas").transform.GetChild(9).gameObject.SetActive(false);
        if (!GameObject.Find("Battle_Objects"))
        {
            GameObject.Find("Player").GetComponent<ManagePlayer>().canMove = true;
        }
        GameObject.Find("Detection").GetComponent<ManageDetection>().textRunning = false;

        while (Input.GetKey(KeyCode.Z))
        {
            yield return null;
        }
        didInteract = false;
    }
}
