/*
 * Types out a dialogue line one character at a time into this object's UI Text, plays a blip sound
 * as it goes, and moves through an array of lines when the player presses Z. FilterText drives it
 * all: each call shows text[continueNumber], waits for Z, increments continueNumber and starts a
 * fresh coroutine for the next line until Max is passed, then sets canContinue on the Event
 * component of eventBox. Inline commands in a line change the typing speed, insert a pause or
 * change the colour. For the current room, scriptedInstance sets icon Animator integers and a
 * mouth flag at fixed continueNumber values, and determineObjectMouth switches mouth child objects
 * on when typing starts and off when it ends. Update copies the Z and X key state into canContinue
 * and isSkipping every frame.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ManageText_Event : MonoBehaviour
{
    /// <summary>
    /// Holds the characters shown so far for the current line; FilterText writes it to the Text
    /// after each character and clears it before the next line.
    /// </summary>
    string presentText;
    /// <summary>
    /// Collects the argument characters of an inline command, from its marker up to the closing
    /// 'f'; it is emptied for every character of the line.
    /// </summary>
    string placeHold;

    /// <summary>
    /// Update overwrites canContinue and isSkipping from the keyboard every frame, so a value set
    /// anywhere else lasts only until the next frame.
    /// </summary>
    public bool canContinue;
    public int continueNumber;

    /// <summary>
    /// Seconds waited after each typed character; FilterText resets it to 0.025 at the start of
    /// every line, and an '@' command can change it for the rest of that line.
    /// </summary>
    public float textSpeed;
    public bool isSkipping;

    bool isRunning;
    /// <summary>
    /// Decides whether determineObjectMouth may switch a mouth object on; switching one off mostly
    /// ignores it. It is set true when a sequence starts at continueNumber 0, and scriptedInstance
    /// toggles it at fixed indices.
    /// </summary>
    bool shouldShowMouthSprite;

    AudioSource audioSource;

    /// <summary>
    /// Pause length set by the last '#' command; it is kept between lines, but each '#' sets it
    /// again.
    /// </summary>
    float waitTime;

    GameObject icon;
    GameObject Player;
    GameObject animSprite;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
        // The portrait icon is the child at index 3 of the object named Canvas, so the order of
        // the Canvas children matters.
        icon = GameObject.Find("Canvas").transform.GetChild(3).gameObject;
        Player = GameObject.Find("Player");
        animSprite = GameObject.Find("AnimatedSprite");
    }

    void Update()
    {
        // Z and X exclude each other: holding both clears both flags. Because canContinue follows
        // the key every frame, holding Z makes FilterText move on as soon as each line finishes
        // typing.
        if (Input.GetKey(KeyCode.Z) && !Input.GetKey(KeyCode.X))
            canContinue = true;
        else
            canContinue = false;

        if (Input.GetKey(KeyCode.X) && !Input.GetKey(KeyCode.Z))
            isSkipping = true;
        else
            isSkipping = false;
    }

    /// <summary>
    /// Clears the shown text and sets the index of the next line to show; presentText is left
    /// unchanged.
    /// </summary>
    public void ResetText(int Min)
    {
        this.GetComponent<Text>().text = "";
        continueNumber = Min;
    }

    /// <summary>
    /// Coroutine that shows text[continueNumber], then starts itself again through StartCoroutine
    /// for each following line up to and including index Max. text must hold that many entries, and
    /// for EventNumber 51 it also needs entries six places further on. eventBox must carry an Event
    /// component.
    /// </summary>
    public IEnumerator FilterText(string[] text, GameObject eventBox, int Max)
    {
        // A sequence that starts at index 0 always begins with mouths allowed; a later line keeps
        // whatever value scriptedInstance left.
        if (continueNumber == 0)
            shouldShowMouthSprite = true;

        isRunning = true;

        // The portrait is set up only while the icon object is active; in some rooms the Animator
        // integer 'character' chooses the portrait.
        if (icon.active)
        {
            if (Player.GetComponent<ManagePlayer>().currentRoom == "r_002")
                icon.GetComponent<Animator>().SetInteger("character", 1); // alters character to parties

            icon.GetComponent<Animator>().SetBool("isTalking", true);
            determineObjectMouth(true);
            icon.GetComponent<Image>().color = Color.white;

            if (Player.GetComponent<ManagePlayer>().currentRoom == "r_018b")
            {
                icon.GetComponent<Animator>().SetBool("isTalking", true);
                determineObjectMouth(true);
                icon.GetComponent<Image>().color = Color.white;
            }

            if (Player.GetComponent<ManagePlayer>().currentRoom == "rs_001")
            {
                icon.GetComponent<Animator>().SetBool("isTalking", true);
                icon.GetComponent<Animator>().SetInteger("character", 3); // alters character to skeletons
                determineObjectMouth(true);
                icon.GetComponent<Image>().color = Color.white;
            }

            if (Player.GetComponent<ManagePlayer>().currentRoom == "rs_008")
            {
                determineObjectMouth(true);
            }
        }

        // Each line starts at the default speed, so an '@' command lasts only to the end of its
        // own line.
        textSpeed = 0.025f;

        GetComponent<Text>().color = Color.white;

        // This runs after determineObjectMouth(true) above. A mouth-flag change made here at
        // continueNumber N therefore first affects the mouth on line N+1. A mouth already shown on
        // line N is still hidden when typing ends, because hiding ignores the flag.
        scriptedInstance();

        // i indexes the raw line, command characters included; the command branches below move i
        // past each command.
        for (int i = 0; i < text[continueNumber].Length; i++)
        {
            // Marker characters are never printed; the branches after this block handle them.
            if (text[continueNumber][i] != '@' && text[continueNumber][i] != '#' && text[continueNumber][i] != '%')
            {
                presentText += text[continueNumber][i].ToString();

                // With X held no wait is yielded, and '#' pauses are skipped too, so the rest of
                // the line is written in the same frame.
                if (!isSkipping)
                    yield return new WaitForSeconds(textSpeed);

                // The blip rhythm counts raw indices, so command characters shift it. Event 0
                // plays on even indices, and only while the text colour is white, so red text set
                // by a '%' command makes no sound.
                if (eventBox.GetComponent<Event>().EventNumber == 0)
                {
                    if (i % 2 == 0 && GetComponent<Text>().color == Color.white)
                        audioSource.Play(); // plays text nosies every X text characters
                }
                else
                {
                    // All other events play on every third index: i = 0, 3, 6 and so on.
                    if (i % 3 == 0) // plays text nosies every X text characters
                    {
                        if (eventBox.GetComponent<Event>().EventNumber == 51 && continueNumber > 1 && continueNumber != 7) // alters that around events sound
                        {
                            // With integer bounds Range leaves out the upper one, so each blip
                            // picks a clip from indices 3 to 9 of the named object's sounds array.
                            int randomSound = UnityEngine.Random.Range(3, 10);
                            audioSource.clip = GameObject.Find("EventZone (Funvalue#1)").GetComponent<Event>().sounds[randomSound];
                            
                        }

                        audioSource.Play();
                    }
                }

                GetComponent<Text>().text = presentText;

                // Writes the line six entries ahead into the first child Text, so for event 51
                // text needs an entry at continueNumber + 6.
                if (eventBox.GetComponent<Event>().EventNumber == 51 && continueNumber > 1 && continueNumber != 7)
                    GetComponent<Text>().gameObject.transform.GetChild(0).GetComponent<Text>().text = text[continueNumber + 6] ?? ""; // chara battle selections
            }

            // Emptied for every character, so each command starts collecting from nothing.
            placeHold = ""; // resets holder

            // speeds up text
            if (text[continueNumber][i] == '@')
            {
                for (int o = i; o < text[continueNumber].Length; o++) // goes through text until 'f' is found thats next to v
                {
                    if (text[continueNumber][o+1] != 'f')
                        placeHold += text[continueNumber][o+1].ToString(); // adds number
                    else
                    {
                        float result;
                        if (float.TryParse(placeHold, out result)) // checks if the "gotten" character is a number
                        {
                            // Only speeds below 0.5 seconds are used; any other value, or text
                            // that does not parse as a float, falls back to 0.025.
                            if (result < 0.5f) // checks if number is less than 0.5
                                textSpeed = result;
                            else
                                textSpeed = 0.025f; // default is number exceeds 0.25
                        }
                        else
                            textSpeed = 0.025f; // default if result is not a number

                        // Sets i to o + 1, the index of the closing 'f', and the for loop's
                        // increment then steps past it. Setting o to the length ends the inner
                        // loop.
                        i += (o + 1) - i; // prevents writing the speed commands
                        o = text[continueNumber].Length; // exits to save time
                    }
                }
            }
            // waits X amount of seconds before continuing main Text
            else if (text[continueNumber][i] == '#')
            {
                // Reads the argument the same way as '@', but the value becomes a pause instead of
                // a speed.
                for (int o = i; o < text[continueNumber].Length; o++) // goes through text until 'f' is found thats next to v
                {
                    if (text[continueNumber][o+1] != 'f')
                        placeHold += text[continueNumber][o+1].ToString(); // adds number
                    else
                    {
                        float result;
                        if (float.TryParse(placeHold, out result)) // checks if the "gotten" character is a number
                        {
                            // A pause under 2 seconds is used as given; a larger or unparsable
                            // value becomes 0.5. Example: '#1.5f' pauses 1.5 seconds and '#3f'
                            // pauses 0.5.
                            if (result < 2f) // checks if number is less than X
                                waitTime = result;
                            else
                                waitTime = 0.5f; // default is number exceeds X
                        }
                        else
                            waitTime = 0.5f; // default if result is not a number

                        i += (o + 1) - i; // prevents writing the speed commands
                        o = text[continueNumber].Length; // exits to save time
                    }
                }

                // The pause comes at the marker's place in the line, after the characters before
                // it are on screen.
                if (!isSkipping)
                    yield return new WaitForSeconds(waitTime); // waits for X seconds
            }
            // changes text colour
            else if (text[continueNumber][i] == '%')
            {
                // Reads the argument the same way and matches it as a whole word, 'red' or
                // 'white'; any other word leaves the colour unchanged. The colour applies to the
                // whole Text component, not only to the characters after the marker.
                for (int o = i; o < text[continueNumber].Length; o++) // goes through text until 'f' is found thats next to v
                {
                    if (text[continueNumber][o+1] != 'f')
                        placeHold += text[continueNumber][o+1].ToString(); // adds number
                    else
                    {
                        // swaps color
                        if (placeHold == "red")
                            GetComponent<Text>().color = Color.red;
                        if (placeHold == "white")
                            GetComponent<Text>().color = Color.white;

                        i += (o + 1) - i; // prevents writing the speed commands
                        o = text[continueNumber].Length; // exits to save time
                    }
                }
            }
        }

        // Skipping ends with the line; Update sets it again next frame if X is still held.
        isSkipping = false;

        isRunning = false;

        // Typing has finished, so the talking animation stops and mouths are hidden before the
        // wait for Z.
        if (icon.active)
        {
            icon.GetComponent<Animator>().SetBool("isTalking", false);
            determineObjectMouth(false);
        }

        // code below waits for a user press to continue
        while (!canContinue)
            yield return new WaitForSeconds(0.1f);

        continueNumber++;

        if (continueNumber <= Max) // assures text is not displayed too often
        {
            GetComponent<Text>().text = "";
            presentText = "";
            canContinue = false;

            // The next line runs as a new coroutine started from here, and this instance ends
            // right after starting it.
            StartCoroutine(FilterText(text, eventBox, Max));
        }
        else
        {
            // For the listed event numbers the last line stays on screen after the sequence ends;
            // for every other event it is cleared.
            if (eventBox.GetComponent<Event>().EventNumber != 2 // clears text up appropriatly per event
             && eventBox.GetComponent<Event>().EventNumber != 47
             && eventBox.GetComponent<Event>().EventNumber != 42
             && eventBox.GetComponent<Event>().EventNumber != 41
             && eventBox.GetComponent<Event>().EventNumber != 35
             && eventBox.GetComponent<Event>().EventNumber != 32
             && eventBox.GetComponent<Event>().EventNumber != 29
             && eventBox.GetComponent<Event>().EventNumber != 28
             && eventBox.GetComponent<Event>().EventNumber != 26
             && eventBox.GetComponent<Event>().EventNumber != 24
             && eventBox.GetComponent<Event>().EventNumber != 14
             && eventBox.GetComponent<Event>().EventNumber != 13
             && eventBox.GetComponent<Event>().EventNumber != 3
             && eventBox.GetComponent<Event>().EventNumber != 4)
                GetComponent<Text>().text = "";

            // The buffer is cleared even when the shown text is kept, so the next sequence starts
            // empty. After that, the Event on eventBox is told it may continue.
            presentText = "";

            // nice if you need to exit event zone without re entering it
            eventBox.GetComponent<Event>().canContinue = true;
        }
    }

    /// <summary>
    /// Shows or hides the mouth child object for the current room. Showing (shouldActive true) also
    /// needs shouldShowMouthSprite, but hiding does not, so a mouth switched on during a line is
    /// switched off at its end. A room with no branch here changes nothing.
    /// </summary>
    void determineObjectMouth(bool shouldActive)
    {
        if (Player.GetComponent<ManagePlayer>().currentRoom == "r_002")
        {
            if (shouldActive)
            {
                if (shouldShowMouthSprite)
                    animSprite.transform.GetChild(0).gameObject.SetActive(shouldActive);
            }
            else
                animSprite.transform.GetChild(0).gameObject.SetActive(shouldActive);
        }

        // In this room the mouth object depends on continueNumber. Below 13 it is child 0 of the
        // named object, and at 24 child 0 again. At 23 nothing is changed. From 13 to 22 and above
        // 24 it is child 6, with child 0 forced off.
        if (Player.GetComponent<ManagePlayer>().currentRoom == "r_018b")
        {
            if (continueNumber < 13) // from start of crying to start of flashback
            {
                if (shouldActive)
                {
                    if (shouldShowMouthSprite)
                        GameObject.Find("r_018b Toriel").transform.GetChild(0).gameObject.SetActive(shouldActive);
                }
                else
                    GameObject.Find("r_018b Toriel").transform.GetChild(0).gameObject.SetActive(shouldActive);
            }
            else if (continueNumber == 23 || continueNumber == 24) // flashback back into events
            {
                if (continueNumber == 24)
                {
                    if (shouldActive)
                    {
                        if (shouldShowMouthSprite)
                            GameObject.Find("r_018b Toriel").transform.GetChild(0).gameObject.SetActive(shouldActive);
                    }
                    else
                        GameObject.Find("r_018b Toriel").transform.GetChild(0).gameObject.SetActive(shouldActive);
                }
            }
            else
            {
                if (shouldActive)
                {
                    if (shouldShowMouthSprite)
                    {
                        GameObject.Find("r_018b Toriel").transform.GetChild(6).gameObject.SetActive(shouldActive); // normal Toriel happy time
                        GameObject.Find("r_018b Toriel").transform.GetChild(0).gameObject.SetActive(false);
                    }
                }
                else
                {
                    GameObject.Find("r_018b Toriel").transform.GetChild(6).gameObject.SetActive(shouldActive); // normal Toriel happy time
                    GameObject.Find("r_018b Toriel").transform.GetChild(0).gameObject.SetActive(false);
                }
            }
        }

        // At continueNumber 3 no mouth is ever shown here; at 2 child 2 of AnimatedSprite is used,
        // and at every other index child 1.
        if (Player.GetComponent<ManagePlayer>().currentRoom == "rs_001")
        {
            if (shouldActive) // shows mouth during text in each character
            {
                if (shouldShowMouthSprite && continueNumber != 3)
                {
                    if (continueNumber == 2)
                        GameObject.Find("AnimatedSprite").transform.GetChild(2).gameObject.SetActive(shouldActive);
                    else
                        GameObject.Find("AnimatedSprite").transform.GetChild(1).gameObject.SetActive(shouldActive);
                }
            }
            else
            {
                if (continueNumber == 2)
                    GameObject.Find("AnimatedSprite").transform.GetChild(2).gameObject.SetActive(shouldActive);
                else
                    GameObject.Find("AnimatedSprite").transform.GetChild(1).gameObject.SetActive(shouldActive);
            }
        }

        // From continueNumber 15 on, child 4 of the named object is used instead of child 3.
        if (Player.GetComponent<ManagePlayer>().currentRoom == "rs_008")
        {
            if (shouldActive)
            {
                if (shouldShowMouthSprite)
                {
                    if (continueNumber < 15) // before skelington image shake begins
                        GameObject.Find("Papyrus(Death)").transform.GetChild(3).gameObject.SetActive(shouldActive);

                    // after skelington image shake begins, due to how the image is set up, a mouth must be created + skelington removed
                    if (continueNumber >= 15)
                        GameObject.Find("Papyrus(Death)").transform.GetChild(4).gameObject.SetActive(shouldActive);
                }
            }
            else
            {
                if (continueNumber < 15) // before skelington image shake begins
                    GameObject.Find("Papyrus(Death)").transform.GetChild(3).gameObject.SetActive(shouldActive);

                // after skelington image shake begins, due to how the image is set up, a mouth must be created + skelington removed
                if (continueNumber >= 15)
                    GameObject.Find("Papyrus(Death)").transform.GetChild(4).gameObject.SetActive(shouldActive);
            }
        }
    }

    /// <summary>
    /// Applies room-specific changes for the line about to be typed, keyed on continueNumber. It
    /// sets the Animator integers 'next' and 'character' on the icon and the mouth flag, and in
    /// some rooms pauses or resumes music or changes scene objects. An index with no entry changes
    /// nothing, and each setting stays until a later entry changes it.
    /// </summary>
    void scriptedInstance()
    {
        if (Player.GetComponent<ManagePlayer>().currentRoom == "r_002")
        {
            // In this room the flag is off from 16 to 23, the music is paused at 17, and the flag,
            // both animators and the music are restored at 24.
            if (continueNumber == 16)
            {
                shouldShowMouthSprite = false; // makes mouth sprite completely invisible + NO listed Exceptions
                animSprite.GetComponent<Animator>().SetInteger("next", 1);
            }

            if (continueNumber == 17)
            {
                GameObject.Find("Music").GetComponent<MusicControl>().pauseTrack();
                icon.GetComponent<Animator>().SetInteger("next", 1);
            }

            if (continueNumber == 24)
            {
                shouldShowMouthSprite = true; // remove restriction + THERE are exceptions
                animSprite.GetComponent<Animator>().SetInteger("next", 0);
                icon.GetComponent<Animator>().SetInteger("next", 0);
                GameObject.Find("Music").GetComponent<MusicControl>().resumeTrack();
            }
        }

        if (Player.GetComponent<ManagePlayer>().currentRoom == "r_018b")
        {
            if (continueNumber == 2)
                icon.GetComponent<Animator>().SetInteger("next", 1);

            if (continueNumber == 3)
                icon.GetComponent<Animator>().SetInteger("next", 1);

            // At 9 the flag goes off and the portrait changes. At 13 the flag returns, child 0 of
            // the named object is shown again and the portrait changes again. At 23 the flag goes
            // off once more.
            if (continueNumber == 9)
            {
                shouldShowMouthSprite = false;

                GameObject.Find("r_018b Toriel").transform.GetChild(0).gameObject.SetActive(false); // hides toriels true form, just in case

                icon.GetComponent<Animator>().SetInteger("character", 0);
                icon.GetComponent<Animator>().SetInteger("next", 0);
                icon.GetComponent<Animator>().SetInteger("character", 2); // change icon to toriel
                icon.GetComponent<Image>().SetNativeSize();
            }

            if (continueNumber == 11)
                icon.GetComponent<Animator>().SetInteger("next", 1);

            if (continueNumber == 12)
                icon.GetComponent<Animator>().SetInteger("next", 0);

            if (continueNumber == 13)
            {
                shouldShowMouthSprite = true;

                GameObject.Find("r_018b Toriel").transform.GetChild(0).gameObject.SetActive(true); // shows true form. 

                icon.GetComponent<Animator>().SetInteger("next", 2); // flip icon
                icon.GetComponent<Animator>().SetInteger("character", 0);
                icon.GetComponent<Animator>().SetInteger("character", 1); // change icon to flashbacktoriel
                icon.GetComponent<Image>().SetNativeSize();
            }

            if (continueNumber == 23)
                shouldShowMouthSprite = false;

            if (continueNumber == 24)
            {
                icon.GetComponent<Animator>().SetInteger("next", 0);
                }
        }

        if (Player.GetComponent<ManagePlayer>().currentRoom == "rs_001")
        {
            if (continueNumber == 5)
                icon.GetComponent<Animator>().SetInteger("next", 1);

            if (continueNumber == 10)
                icon.GetComponent<Animator>().SetInteger("next", 2);

            if (continueNumber == 12)
                icon.GetComponent<Animator>().SetInteger("next", 1);
        }

        // The flag is false from index 0, true from 5, false from 10, true from 12 and false from
        // 18. Because of the call order in FilterText, each change first shows in the mouth on the
        // following line.
        if (Player.GetComponent<ManagePlayer>().currentRoom == "rs_008")
        {
            if (continueNumber == 0)
                shouldShowMouthSprite = false;

            if (continueNumber == 1)
                icon.GetComponent<Animator>().SetInteger("next", 3);

            if (continueNumber == 5)
                shouldShowMouthSprite = true;

            if (continueNumber == 6)
                icon.GetComponent<Animator>().SetInteger("next", 6);

            if (continueNumber == 10)
                shouldShowMouthSprite = false;

            if (continueNumber == 11)
                icon.GetComponent<Animator>().SetInteger("next", 3);

            if (continueNumber == 12)
                shouldShowMouthSprite = true;

            if (continueNumber == 16)
                icon.GetComponent<Animator>().SetInteger("next", 5);

            if (continueNumber == 18)
                shouldShowMouthSprite = false;

            if (continueNumber == 26)
                icon.GetComponent<Animator>().SetInteger("next", 1);
        }

        // Only the icon Animator changes in this room; no mouth flag is set here.
        if (Player.GetComponent<ManagePlayer>().currentRoom == "rw_008")
        {
            if (continueNumber == 0)
                icon.GetComponent<Animator>().SetInteger("character", 10);

            if (continueNumber == 3)
                icon.GetComponent<Animator>().SetInteger("next", 1);

            if (continueNumber == 4)
                icon.GetComponent<Animator>().SetInteger("next", 0);

            if (continueNumber == 12)
            {
                icon.GetComponent<Animator>().SetInteger("character", 10);
                icon.GetComponent<Animator>().SetInteger("next", 2);
            }

            if (continueNumber == 13)
                icon.GetComponent<Animator>().SetInteger("next", 1);

            if (continueNumber == 16)
                icon.GetComponent<Animator>().SetInteger("next", 2);

            if (continueNumber == 17)
                icon.GetComponent<Animator>().SetInteger("next", 1);

            if (continueNumber == 18)
                icon.GetComponent<Animator>().SetInteger("next", 1);
        }
    }
}
