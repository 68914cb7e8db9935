/*
 * Runs the continue screen's two-way choice: Left picks Continue and Right picks Reset, and the
 * chosen word is colored yellow while the other turns white. Z acts on the choice. Continue loads
 * the level named in SaveLoad.lastCheck; Reset deletes the save, clears the once-only records and
 * replaces this screen with the Canvas's child 2, the new-game screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinueScreen : MonoBehaviour
{
    public bool isSecondToggle;
    public bool optionsIsEnabled;

    private Text continueText;
    private Text resetText;

    void Start ()
    {
        continueText = GameObject.Find("Continue").GetComponent<Text>();
        resetText = GameObject.Find("Reset").GetComponent<Text>();
        // Called here so the colors match isSecondToggle from the first frame.
        showToggle();
    }

    void Update ()
    {
        // optionsIsEnabled is never set in this class; while it is true, every key here is
        // ignored.
        if (optionsIsEnabled)
        {
            return;
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            isSecondToggle = false;
            showToggle();
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            isSecondToggle = true;
            showToggle();
        }
        if (Input.GetKeyDown(KeyCode.Z))
        {
            if (!isSecondToggle)
            {
                Application.LoadLevel(GameObject.Find("SaveLoad").GetComponent<SaveLoad>().lastCheck);
            }
            else
            {
                SaveLoad saveLoad = GameObject.Find("SaveLoad").GetComponent<SaveLoad>();
                saveLoad.Delete();
                //a fresh start: no once-only records of the old game
                System.Array.Fill(saveLoad.checkList, "-");
                System.Array.Fill(saveLoad.certainObjects, "-");
                GameObject.Find("Canvas").transform.GetChild(2).gameObject.SetActive(true);
                gameObject.SetActive(false);
            }
        }
    }

    void showToggle()
    {
        continueText.color = isSecondToggle ? Color.white : Color.yellow;
        resetText.color = isSecondToggle ? Color.yellow : Color.white;
    }
}
