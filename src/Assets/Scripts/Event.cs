using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class Event : MonoBehaviour {

    //Manage direction in Shop
    public bool onYes = true;     //Decides if Yes or No is selected in Shop

    //Start Event
    void Update () {

        //-----------------------S H O P--------------------------//
        if (shopClickYes == 2) {
            // shopClickYes 2 means the Yes/No prompt is open. Z below sets it to 1 for Yes or 0
            // for No, and this block stops running from the next frame.
            if (GameObject.Find("Player").GetComponent<ManagePlayer>().currentRoom == "rh_008") {
                text.GetComponent<RectTransform>().localPosition = new Vector3(-40.7f, 146f, 0);
            }
            if (GameObject.Find("Player").GetComponent<ManagePlayer>().currentRoom != "rs_001" &&
                GameObject.Find("Player").GetComponent<ManagePlayer>().currentRoom != "rh_008") {
                text.GetComponent<RectTransform>().localPosition = new Vector3(-40.7f, -168.5f, 0);
            }

            // Right picks No and Left picks Yes. Nothing in this block resets onYes, so a reopened
            // prompt starts on the side last chosen.
            if (Input.GetKeyDown(KeyCode.RightArrow))
                onYes = false;

            if (Input.GetKeyDown(KeyCode.LeftArrow))
                onYes = true;

            if (onYes) {
                GameObject.Find("heartSelectO").GetComponent<RectTransform>().localPosition = new Vector3(157.5f, 37.1f, 0);
            }

            if (!onYes) {
                GameObject.Find("heartSelectO").GetComponent<RectTransform>().localPosition = new Vector3(337.1f, 37.1f, 0);
            }

            // Z only records the choice in shopClickYes. Acting on it is left to whatever reads
            // that value.
            if (Input.GetKeyDown(KeyCode.Z)) {
                if (onYes) {
                    shopClickYes = 1;
                } else {
                    shopClickYes = 0;
                }
            }

            // This runs after the key handling. For rooms other than rs_001 and rh_008 this is the
            // position that stands at the end of the frame, replacing the one set above.
            if (GameObject.Find("Player").GetComponent<ManagePlayer>().currentRoom != "rs_001" &&
                GameObject.Find("Player").GetComponent<ManagePlayer>().currentRoom != "rh_008") {
                text.GetComponent<RectTransform>().localPosition = new Vector3(-40.7f, -203.6f, 0);
            }
        }

        //-------------------------V H S--------------------------//
        if (vhsIsSelected) {
            // vhsClickYes is a cell in a grid: 0 and 1 are the top row, 2 and 3 the middle row, 5
            // the lone bottom-left cell. No 4 is used, so Right from 5 does nothing.
            if (Input.GetKeyDown(KeyCode.RightArrow)) {
                if (vhsClickYes == 0)
                    vhsClickYes = 1;

                if (vhsClickYes == 2)
                    vhsClickYes = 3;
            }

            if (Input.GetKeyDown(KeyCode.LeftArrow)) {
                if (vhsClickYes == 1)
                    vhsClickYes = 0;

                if (vhsClickYes == 3)
                    vhsClickYes = 2;
            }

            // Order matters here. 5 is checked last so that 5 moves to 2 and stops. Checked first,
            // it would go 5 -> 2 -> 0 in one press.
            if (Input.GetKeyDown(KeyCode.UpArrow)) {
                if (vhsClickYes == 2)
                    vhsClickYes = 0;

                if (vhsClickYes == 3)
                    vhsClickYes = 1;

                if (vhsClickYes == 5)
                    vhsClickYes = 2;
            }

            // 2 is checked before 0 for the same reason. Otherwise one press would move 0 -> 2 ->
            // 5.
            if (Input.GetKeyDown(KeyCode.DownArrow)) {
                if (vhsClickYes == 2)
                    vhsClickYes = 5;

                if (vhsClickYes == 0)
                    vhsClickYes = 2;

                if (vhsClickYes == 1)
                    vhsClickYes = 3;
            }

            // Z only closes the menu. vhsClickYes keeps the chosen cell.
            if (Input.GetKeyDown(KeyCode.Z)) {
                vhsIsSelected = false;
            }

            // Heart columns are x 156.2 (left) and 358.1 (right). Rows are y 117.3, 82.5 and 49.8.
            if (vhsClickYes == 0) {
                GameObject.Find("heartSelectV").GetComponent<RectTransform>().localPosition = new Vector3(156.2f, 117.3f, 0);
            }

            if (vhsClickYes == 1) {
                GameObject.Find("heartSelectV").GetComponent<RectTransform>().localPosition = new Vector3(358.1f, 117.3f, 0);
            }

            if (vhsClickYes == 2) {
                GameObject.Find("heartSelectV").GetComponent<RectTransform>().localPosition = new Vector3(156.2f, 82.5f, 0);
            }

            if (vhsClickYes == 3) {
                GameObject.Find("heartSelectV").GetComponent<RectTransform>().localPosition = new Vector3(358.1f, 82.5f, 0);
            }

            if (vhsClickYes == 5) {
                GameObject.Find("heartSelectV").GetComponent<RectTransform>().localPosition = new Vector3(156.2f, 49.8f, 0);
            }
        }

        //-----------------------A L L--------------------------//
        if (Input.GetKey(KeyCode.C) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.DownArrow) || 
            Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow)) {
            // This is only set while one of these keys is held during a frame. waitForEvent clears
            // it and reads it after its wait.
            didInput = true;
        }

	}

    //Displays dialogue
    void ShowAll() {
        text.SetActive(true);
        Text_box.SetActive(true);
        icon.SetActive(true);
    }

    //Hides dialogue
    void HideAll() {
        text.SetActive(false);
        Text_box.SetActive(false);
        icon.SetActive(false);
    }

    //Changes location of text depending on if there's an icon or not
    private void FormatTextNoIcon() {
        text.GetComponent<RectTransform>().localPosition = new Vector3(-40.7f, -203.6f, 0);
    }
    private void FormatTextIcon() {
        text.GetComponent<RectTransform>().localPosition = new Vector3(87, -203.6f, 0);
    }

    //Changes location of text/box/icon depending on if it's up or down and if there's an icon or not
    private void FormatAllUpNoIcon() {
        text.GetComponent<RectTransform>().localPosition = new Vector3(-40.7f, 146f, 0);
        icon.GetComponent<RectTransform>().localPosition = new Vector3(-280.6f, 159f, 0);
        Text_box.GetComponent<RectTransform>().localPosition = new Vector3(0, 147f, 0);
    }
    private void FormatAllUpIcon() {
        text.GetComponent<RectTransform>().localPosition = new Vector3(87f, 146f, 0);
        icon.GetComponent<RectTransform>().localPosition = new Vector3(-280.6f, 159f, 0);
        Text_box.GetComponent<RectTransform>().localPosition = new Vector3(0, 147f, 0);
    }
    private void FormatAllDown() {
        text.GetComponent<RectTransform>().localPosition = new Vector3(104f, -168.5f, 0);
        icon.GetComponent<RectTransform>().localPosition = new Vector3(-280.6f, -176.1f, 0);
        Text_box.GetComponent<RectTransform>().localPosition = new Vector3(0, -192.7f, 0);
    }



    //Waits for user to speak to NPC
    IEnumerator waitForEvent() {
        //Move out of the way of interacted NPC
        GetComponent<Transform>().position = new Vector3(14.85f, 0.36f, 0);

        // The Player has 15 seconds to press C or an arrow. Any such input cancels the event.
        didInput = false;
        yield return new WaitForSeconds(15);
        if (!didInput) {
            GameObject.Find("Player").GetComponent<ManagePlayer>().canMove = false;    //Turn off Player controller
            FormatTextNoIcon();                                                         //Format the text box
            text.SetActive(true);                                                       //Show the text box
            Text_box.SetActive(true);
            // Text entry 29 is the line shown when the Player stays idle.
            text.GetComponent<ManageText_Event>().ResetText(29);                        //Clear previous text if applicable
            StartCoroutine(text.GetComponent<ManageText_Event>().FilterText(text_Array, 
                gameObject, 29));                                                       //Reset the counter and filter in the new text
            canContinue = false;
            // canContinue must be set true from outside this coroutine, or the Player stays frozen
            // here. It is cleared again afterwards so the next wait starts false.
            while (!canContinue) {                                                      //Wait for the text to finish animating
                yield return null;
            }
            canContinue = false;
            HideAll();
            GameObject.Find("Player").GetComponent<ManagePlayer>().canMove = true;      //Turn back on Player controller
            // The event object is destroyed on both paths, so it runs at most once.
            Destroy(gameObject);
        } else {
            Destroy(gameObject);
        }
        
    }

    /// <summary>
    /// This only raises rs008Specific after 3 seconds. Nothing here lowers it.
    /// </summary>
    IEnumerator waitForEventRS008() {
        yield return new WaitForSeconds(3f);
        rs008Specific = true;
    }

    //formats text closer to VT323 font
    public Font[] fonts = new Font[3];      //0: VT323 1: Determination Sans 2: Determination Mono

    //Adds an item to the Player inventory if there's room
    void AttemptToAddPlayerItem(string item) {
        // The first slot holding "--" counts as empty. Setting i to Length ends the loop, so only
        // that one slot is filled.
        GameObject Player = GameObject.Find("Player");
        for (int i = 0; i < Player.GetComponent<ManagePlayer>().Inventory.Length; i++) {
            if (Player.GetComponent<ManagePlayer>().Inventory[i] == "--") {
                didFind = true;
                Player.GetComponent<ManagePlayer>().Inventory[i] = item;
                i = Player.GetComponent<ManagePlayer>().Inventory.Length;
            }
        }
        // This method only sets didFind. It must be false on entry for a full inventory to show
        // text entry 1.
        if (!didFind) {
            text.GetComponent<ManageText_Event>().ResetText(1);                         //Clear previous text if applicable
            StartCoroutine(text.GetComponent<ManageText_Event>().FilterText(text_Array, 
                gameObject, 1));
        }
    }

    //Keeps track of objects that can only be obtained once
    void AddOnceOnly(string name) {
        // Free slots here are marked "-", not the "--" used by Inventory. With no free slot the
        // name is silently dropped.
        GameObject Player = GameObject.Find("Player");
        for (int i = 0; i < Player.GetComponent<ManagePlayer>().certainOnceOnlyObjects.Length; i++) {
            if (Player.GetComponent<ManagePlayer>().certainOnceOnlyObjects[i] == "-") {
                didFind = true;
                Player.GetComponent<ManagePlayer>().certainOnceOnlyObjects[i] = name;
                i = Player.GetComponent<ManagePlayer>().certainOnceOnlyObjects.Length;
            }
        }
    }

    //Stores dialogue for event here
    public string[] text_Array = new string[3];

    //Stores audio for event here
    public AudioClip[] sounds = new AudioClip[10];

    //Stores textbox icon for event here
    public Sprite[] icons = new Sprite[10];

    //Stores sprites for event here
    public Sprite[] sprites = new Sprite[10];

    //Stores animations for event here
    public AnimationClip[] animations = new AnimationClip[10];
}
