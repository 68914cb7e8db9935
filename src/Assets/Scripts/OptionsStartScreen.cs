/*
 * Drives a two-row options menu for the auto-heal rate and challenge mode, using the persistent
 * SaveLoad object's fields as the one place the settings live. Start copies heartRegen and
 * isChallenge from SaveLoad and fills both labels. Update opens or closes the menu with K, moves a
 * heart cursor between rows with the arrow keys, and on Z either steps the heal rate or flips
 * challenge mode, writing each change straight back to SaveLoad. Closing the menu under
 * continuegame_screen calls SaveLoad.SaveRegen so the edits reach disk; a SaveLoad object must
 * already be in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsStartScreen : MonoBehaviour
{
    public bool toggleOptions;
    public bool isChallenge;
    /// <summary>
    /// Selected row: 1 is the heal-rate row (upper cursor position), 0 is the challenge row
    /// (lower).
    /// </summary>
    public int optionNum;

    /// <summary>
    /// Local copy of SaveLoad.heartRegen, held to one of 0, 0.25, 0.5, 0.75 or 1 by the cycle in
    /// Update.
    /// </summary>
    public float heartRegen;

    void Start ()
    {
        toggleOptions = false;
        optionNum = 0;
        heartRegen = GameObject.Find("SaveLoad").GetComponent<SaveLoad>().heartRegen;
        isChallenge = GameObject.Find("SaveLoad").GetComponent<SaveLoad>().isChallenge;
        // Only these five exact values set the label; any other stored value leaves the label's
        // scene text as it was.
        if (heartRegen == 0)
        {
            GameObject.Find("AutoHealthNumber").GetComponent<Text>().text = "0%";
        }
        if (heartRegen == 0.25f)
        {
            GameObject.Find("AutoHealthNumber").GetComponent<Text>().text = "25%";
        }
        if (heartRegen == 0.50f)
        {
            GameObject.Find("AutoHealthNumber").GetComponent<Text>().text = "50%";
        }
        if (heartRegen == 0.75f)
        {
            GameObject.Find("AutoHealthNumber").GetComponent<Text>().text = "75%";
        }
        if (heartRegen == 1.00f)
        {
            GameObject.Find("AutoHealthNumber").GetComponent<Text>().text = "100%";
        }
        if (isChallenge)
        {
            GameObject.Find("ChallengeEnableText").GetComponent<Text>().text = "On";
        }
        else
        {
            GameObject.Find("ChallengeEnableText").GetComponent<Text>().text = "Off";
        }
    }

    void Update ()
    {
        // K is ignored while the parent ContinueScreen has isSecondToggle set.
        if (Input.GetKeyDown (KeyCode.K) && !GetComponentInParent<ContinueScreen>().isSecondToggle)
        {
            if (toggleOptions)
            {
                toggleOptions = false;
                // Showing or hiding the panel, the ContinueScreen flag and the save happen only
                // under the continuegame_screen parent; elsewhere K just flips toggleOptions.
                if (transform.parent.name == "continuegame_screen")
                {
                    GetComponentInParent<ContinueScreen>().optionsIsEnabled = false;
                    gameObject.transform.GetChild(1).gameObject.SetActive(false);
                    // Writes the edited settings from SaveLoad's fields to playerInfo.dat on
                    // close; until then changes exist only in memory.
                    GameObject.Find("SaveLoad").GetComponent<SaveLoad>().SaveRegen();
                }
            }
            else
            {
                toggleOptions = true;
                if (transform.parent.name == "continuegame_screen")
                {
                    GetComponentInParent<ContinueScreen>().optionsIsEnabled = true;
                    gameObject.transform.GetChild(1).gameObject.SetActive(true);
                    // Opening the menu always starts the cursor on the heal-rate row.
                    optionNum = 1;
                }
            }
        }
        if (toggleOptions)
        {
            // GetKey fires on every frame the key is held, but the row test lets each arrow move
            // the cursor once and play the sound once.
            if (Input.GetKey(KeyCode.UpArrow) && optionNum == 0)
            {
                optionNum = 1;
                GameObject.Find("heartselect").GetComponent<AudioSource>().Play();
            }
            if (Input.GetKey(KeyCode.DownArrow) && optionNum == 1)
            {
                optionNum = 0;
                GameObject.Find("heartselect").GetComponent<AudioSource>().Play();
            }
            // The heal rate is locked while challenge mode is on. Each Z steps 0 to 0.25 to 0.5 to
            // 0.75 to 1 and then wraps to 0; for example 0.75 becomes 1 and the label then reads
            // 100%.
            if (optionNum == 1 && Input.GetKeyDown(KeyCode.Z) && !isChallenge)
            {
                if (heartRegen == 0)
                {
                    heartRegen = 0.25f;
                    GameObject.Find("SaveLoad").GetComponent<SaveLoad>().heartRegen = heartRegen;
                }
                else if (heartRegen == 0.25f)
                {
                    heartRegen = 0.50f;
                    GameObject.Find("SaveLoad").GetComponent<SaveLoad>().heartRegen = heartRegen;
                }
                else if (heartRegen == 0.50f)
                {
                    heartRegen = 0.75f;
                    GameObject.Find("SaveLoad").GetComponent<SaveLoad>().heartRegen = heartRegen;
                }
                else if (heartRegen == 0.75f)
                {
                    heartRegen = 1.00f;
                    GameObject.Find("SaveLoad").GetComponent<SaveLoad>().heartRegen = heartRegen;
                }
                else if (heartRegen == 1.00f)
                {
                    heartRegen = 0.00f;
                    GameObject.Find("SaveLoad").GetComponent<SaveLoad>().heartRegen = heartRegen;
                }
                // Refreshes the label after the step; when the rate started on one of the five
                // values, exactly one branch here matches.
                if (heartRegen == 0)
                {
                    GameObject.Find("AutoHealthNumber").GetComponent<Text>().text = "0%";
                }
                if (heartRegen == 0.25f)
                {
                    GameObject.Find("AutoHealthNumber").GetComponent<Text>().text = "25%";
                }
                if (heartRegen == 0.50f)
                {
                    GameObject.Find("AutoHealthNumber").GetComponent<Text>().text = "50%";
                }
                if (heartRegen == 0.75f)
                {
                    GameObject.Find("AutoHealthNumber").GetComponent<Text>().text = "75%";
                }
                if (heartRegen == 1.00f)
                {
                    GameObject.Find("AutoHealthNumber").GetComponent<Text>().text = "100%";
                }
            }
            // The flip reads and writes SaveLoad directly, then mirrors the result into the local
            // isChallenge so the heal-rate branch above sees it from the next frame.
            if (optionNum == 0 && Input.GetKeyDown(KeyCode.Z))
            {
                if (GameObject.Find("SaveLoad").GetComponent<SaveLoad>().isChallenge)
                {
                    GameObject.Find("SaveLoad").GetComponent<SaveLoad>().isChallenge = false;
                }
                else
                {
                    GameObject.Find("SaveLoad").GetComponent<SaveLoad>().isChallenge = true;
                }
                if (GameObject.Find("SaveLoad").GetComponent<SaveLoad>().isChallenge)
                {
                    // Turning challenge on forces the heal rate to 0 in both places; turning it
                    // off leaves the rate at 0 until the player raises it.
                    GameObject.Find("ChallengeEnableText").GetComponent<Text>().text = "On";
                    GameObject.Find("AutoHealthNumber").GetComponent<Text>().text = "0%";
                    heartRegen = 0f;
                    GameObject.Find("SaveLoad").GetComponent<SaveLoad>().heartRegen = heartRegen;
                    isChallenge = true;
                }
                else
                {
                    GameObject.Find("ChallengeEnableText").GetComponent<Text>().text = "Off";
                    isChallenge = false;
                }
            }

            // The cursor is placed every frame the menu is open, so it follows optionNum however
            // it was set.
            if (optionNum == 1)
            {
                GameObject.Find("heartselect").transform.localPosition = new Vector3(-375.9f, 42f, 0f);
            }
            if (optionNum == 0)
            {
                GameObject.Find("heartselect").transform.localPosition = new Vector3(-375.9f, -65.6f, 0f);
            }
        }
	}
}
