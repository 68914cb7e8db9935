/*
 * Drives the battle menu from the keyboard each frame. Arrow keys move state across the four
 * buttons (Fight, Act, Item, Mercy) until Z picks one. After that the same keys move an (x, y)
 * cursor inside that button's option grid, and Z runs the option through ManageBattle or through
 * an OptionClick found by object name. Shift or X backs out to the buttons. isSelected marks an
 * open menu, and isSelected2 takes its inverse only at the end of Update, so option input starts
 * one frame after a menu opens. This object also takes challenge-mode hits through its trigger and
 * blinks during a short window in which further hits are ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleSelect : MonoBehaviour
{
    /// <summary>
    /// Index of the highlighted button: 0 Fight, 1 Act, 2 Item, 3 Mercy. Arrows step it by one and
    /// Update wraps it, so 3 plus Right gives 4, which becomes 0.
    /// </summary>
    public int state;
    public int state2;

	/// <summary>
	/// Cursor inside an open menu. x is the column (0 left, 1 right) and y the row counted from the
	/// bottom, so y 1 is the upper row of the act and mercy grids and y 3 is the top row of the
	/// item grid.
	/// </summary>
	public int x;
	public int y;

    /// <summary>
    /// Holds a pair per button: the even index is the plain sprite that resetButtons applies, and
    /// the next odd index is the highlighted one (0/1 Fight, 2/3 Act, 4/5 Item, 6/7 Mercy).
    /// </summary>
    public Sprite[] buttons = new Sprite[8];

    /// <summary>
    /// Index 1 plays on each cursor or button move; index 0 plays on confirming with Z and on
    /// backing out.
    /// </summary>
    public AudioClip[] sounds = new AudioClip[4];

    /// <summary>
    /// True while a button has been chosen and its menu is open; button navigation is ignored then.
    /// </summary>
    public bool isSelected;
    /// <summary>
    /// Gates option navigation and option confirmation. It is rewritten as the inverse of
    /// isSelected at the end of every Update, so it lags one frame behind and the Z press that
    /// opens a menu cannot also confirm an option in it.
    /// </summary>
    public bool isSelected2;
    /// <summary>
    /// Records whether the last move that set it was Down (true) or Right (false); the locked-fun
    /// branch uses it to choose which neighbour the cursor returns to.
    /// </summary>
    public bool wasDown2;

    /// <summary>
    /// When true, Heart_s2 stays hidden even though a menu is open. It is set once an act option is
    /// taken or the player runs from a non-boss battle, and it is cleared whenever no menu is
    /// selected.
    /// </summary>
    public bool shouldAllGone;
   
    // Start is called before the first frame update
    void Start()
    {
        state = 0;
		// The cursor starts at (0, 1), the upper-left cell of the act and mercy grids.
		x=0;
		y=1;
        isSelected = false;
        isSelected2 = true;
        // Lets the first trigger contact deal damage.
        canHit = true;
        
    }

    // Update is called once per frame
    void Update()
    {
        // Runs before the actionInProgress gate, so the collider follows isSelected even while an
        // action plays.
        if(isSelected) { //if playing challenge mode and the challenge object exists, disable the hitbox
            if(GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge && GameObject.Find("ChallengeMode")){
                GetComponent<BoxCollider>().enabled = false;
            }
        }else
        {
            if(GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge && GameObject.Find("ChallengeMode")){//if playing challenge mode and the challenge object exists, reenable the hitbox
                GetComponent<BoxCollider>().enabled = true;
            }
        }

        // All menu input, cursor placement and highlighting are skipped while a battle action is
        // running; the else branch then holds this object on the Fight button.
        if (!GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().actionInProgress)
        {
            if (isSelected == false)
            {
                //navigate the buttons horizontally.
                if (Input.GetKeyDown(KeyCode.RightArrow))
                {
                    // Only changes the button index; the wrap back into 0 to 3 happens below in
                    // the same frame, before the highlight is drawn.
                    state += 1;
                    GetComponent<AudioSource>().clip = sounds[1];
                    GetComponent<AudioSource>().Play();
                }


                if (Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    state -= 1;
                    GetComponent<AudioSource>().clip = sounds[1];
                    GetComponent<AudioSource>().Play();
                }
            }

            if (isSelected2 == false)
            {
                //navigate the options horizontally for selecting actions
                if (Input.GetKeyDown(KeyCode.RightArrow))
                {
                    // Moving right clears wasDown2, which lets the locked-fun check below know the
                    // cursor came from talk at (0, 0).
                    x += 1;
                    wasDown2 = false;
                    GetComponent<AudioSource>().clip = sounds[1];
                    GetComponent<AudioSource>().Play();
                }


                if (Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    x -= 1;




                    GetComponent<AudioSource>().clip = sounds[1];
                    GetComponent<AudioSource>().Play();
                }

                //navigate the options vertically for selecting actions
                if (Input.GetKeyDown(KeyCode.UpArrow))
                {
                    y += 1;



                    GetComponent<AudioSource>().clip = sounds[1];
                    GetComponent<AudioSource>().Play();
                }


                if (Input.GetKeyDown(KeyCode.DownArrow))
                {
                    y -= 1;
                    // Moving down sets wasDown2, so arriving on fun at (1, 0) from check at (1, 1)
                    // is recorded.
                    wasDown2 = true;



                    GetComponent<AudioSource>().clip = sounds[1];
                    GetComponent<AudioSource>().Play();
                }

                //Max selectable options for the mercy menu
                if (state == 3)
                {
                    if (x > 1)
                    {
                        x = 1;
                    }

                    if (x < 0)
                    {
                        x = 0;
                    }

                    if (y > 1)
                    {
                        y = 1;
                    }

                    if (y < 0)
                    {
                        y = 0;
                    }
                }
                else //Max selectable options for other menus
                {
                    if (x > 1)
                    {
                        x = 1;
                    }

                    if (x < 0)
                    {
                        x = 0;
                    }

                    if (y > 3)
                    {
                        y = 3;
                    }

                    if (y < 0)
                    {
                        y = 0;
                    }
                }

                //Which menu options for each menu are locked.


                //act menu

                if (state == 1)
                {
                    // Each act option is open only if the enemy's InteractNPC marks it
                    // interactable: index 1 is check at (1, 1), index 2 is talk at (0, 0) and
                    // index 3 is fun at (1, 0). A locked cell sends the cursor back and stops the
                    // move sound, so a blocked move is silent.
                    if (x == 1)
                    {
                        //check

                        if (y == 1)
                        {
                            if (GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().Enemy.GetComponent<InteractNPC>().Act_Options_Interactable[1] == false)
                            {
                                x = 0;
                                y = 1;
                                GetComponent<AudioSource>().Stop();
                            }
                        }
                    }

                    if (x == 0)
                    {
                        //talk
                        if (y == 0)
                        {
                            if (GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().Enemy.GetComponent<InteractNPC>().Act_Options_Interactable[2] == false)
                            {
                                x = 0;
                                y = 1;
                                GetComponent<AudioSource>().Stop();
                            }
                        }
                    }

                    if (x == 1)
                    {

                        if (y == 0)
                        {
                            //fun
                            if (GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().Enemy.GetComponent<InteractNPC>().Act_Options_Interactable[3] == false)
                            {
                                // A locked fun cell returns the cursor to where it came from. With
                                // wasDown2 set it came down from check, so it goes back to (1, 1);
                                // otherwise it came right from talk, so it goes back to (0, 0).
                                // Example: Down from (1, 1) to (1, 0) with index 3 locked lands on
                                // (1, 1) again.
                                if (wasDown2 == true)
                                {
                                    x = 1;
                                    y = 1;
                                    GetComponent<AudioSource>().Stop();
                                }
                                else
                                {
                                    x = 0;
                                    y = 0;
                                    GetComponent<AudioSource>().Stop();
                                }

                            }
                        }



                    }
                }

                //mercy menu
                if (state == 3)
                {
                    // Mercy has no right column: any x of 1 is pulled back to x 0 on the same row,
                    // leaving spare at (0, 1) and run at (0, 0).
                    if (x == 1)
                    {
                        if (y == 1)
                        {
                            x = 0;
                            y = 1;
                            GetComponent<AudioSource>().Stop();
                        }
                    }

                    if (x == 1)
                    {
                        if (y == 0)
                        {
                            x = 0;
                            y = 0;
                            GetComponent<AudioSource>().Stop();

                        }
                    }
                }

                //positions the soul on the selected option in the menu box

                //act and mercy menus

                if (state != 2)
                {
                    // Besides act and mercy this also covers Fight, though Heart_s2 is hidden
                    // then. The columns sit at x -36.2 and 206.8, and the rows at y 108.6 (y 1)
                    // and 21.9 (y 0).
                    if (x == 0)
                    {
                        //back option
                        if (y == 1)
                        {
                            GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(-36.2f, 108.6f, 0);
                        }



                        if (y == 0)
                        {
                            // In mercy during a boss battle the run cell is not drawn: Heart_s2
                            // keeps its previous position even though the cursor is at (0, 0).
                            if (state != 3)
                            {
                                GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(-36.2f, 21.9f, 0);
                            }
                            else if (GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().Enemy.gameObject.GetComponent<InteractNPC>().otherIsBossBattle == false)
                            {
                                GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(-36.2f, 21.9f, 0);
                            }


                        }
                    }

                    if (x == 1)
                    {
                        //check
                        if (y == 1)
                        {
                            GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(206.8f, 108.6f, 0);
                        }

                        //fun
                        if (y == 0)
                        {
                            GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(206.8f, 21.9f, 0);
                        }
                    }
                }
                    // Item grid: column 0 holds items 1 to 4 and column 1 holds items 5 to 8, with
                    // y 3 at the top, so the item number is 4 - y + 4x. For example, (1, 2) places
                    // Heart_s2 at (267, 74.3) for item 6.
                    if (state == 2)
                    {
                        if (x == 0)
                        {
                            //Item 1
                            if (y == 3)
                            {
                                GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(-29.4f, 109.9f, 0);
                            }

                            //Item 2
                            if (y == 2)
                            {
                                GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(-29.4f, 74.3f, 0);
                            }

                            //Item 3
                            if (y == 1)
                            {
                                GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(-29.4f, 38.7f, 0);
                            }

                            //Item 4
                            if (y == 0)
                            {
                                GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(-29.4f, 3.6f, 0);
                            }



                    }

                        if (x == 1)
                        {
                            //Item 5
                            if (y == 3)
                            {
                                GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(267, 109.9f, 0);
                            }

                            //Item 6
                            if (y == 2)
                            {
                                GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(267, 74.3f, 0);
                            }

                            //Item 7
                            if (y == 1)
                            {
                                GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(267, 38.7f, 0);
                            }

                            //Item 8
                            if (y == 0)
                            {
                                GameObject.Find("Heart_s2").GetComponent<RectTransform>().transform.localPosition = new Vector3(267, 3.6f, 0);
                            }
                        }
                    }
                
            }

            //Cycle back to the start for buttons

            if (state > 3)
            {
                // Right from Mercy (3) gives 4, which wraps to Fight (0) before the highlight
                // below is drawn.
                state = 0;

            }

            if (state < 0)
            {
                // Left from Fight (0) gives -1, which wraps to Mercy (3).
                state = 3;

            }

            //positions highlight on buttons.
            if (state == 0)
            {
                // Every frame all four buttons are reset and only the current one gets its
                // highlighted sprite, while this object moves to that button's x at y -99.9.
                resetButtons();

                GameObject.Find("Fight_Button").GetComponent<Image>().sprite = buttons[1];
                GetComponent<RectTransform>().transform.localPosition = new Vector3(-47, -99.9f, 0);
            }

            if (state == 1)
            {
                resetButtons();
                // The Act highlight is applied unless PacifistActs equals 5 while RebelCount is
                // not -1. In that case Act keeps its plain sprite from resetButtons even while
                // selected.
                if (GameObject.Find("Player").GetComponent<ManagePlayer>().PacifistActs != 5)
                {
                    GameObject.Find("Act_Button").GetComponent<Image>().sprite = buttons[3];
                } else if (GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().RebelCount == -1)
                    {
                        GameObject.Find("Act_Button").GetComponent<Image>().sprite = buttons[3];
                    }


                GetComponent<RectTransform>().transform.localPosition = new Vector3(160.5f, -99.9f, 0);
            }

            if (state == 2)
            {
                resetButtons();

                GameObject.Find("Item_Button").GetComponent<Image>().sprite = buttons[5];
                GetComponent<RectTransform>().transform.localPosition = new Vector3(385.3f, -99.9f, 0);
            }
            if (state == 3)
            {
                resetButtons();

                GameObject.Find("Mercy_Button").GetComponent<Image>().sprite = buttons[7];
                GetComponent<RectTransform>().transform.localPosition = new Vector3(596.5f, -99.9f, 0);
            }



            //selects the options depending on what state you are on
            if (Input.GetKeyDown(KeyCode.Z))
            {


                // This block and the option block below can both see the same Z press, but
                // isSelected2 still holds last frame's value, so opening a menu never also
                // confirms an option.
                if (isSelected == false)
                {
                    GetComponent<AudioSource>().clip = sounds[0];
                    GetComponent<AudioSource>().Play();
                    isSelected = true;
					
					// Each opened menu starts at (0, 1); Item overrides this to (0, 3), the
					// top-left item.
					x=0;
					y=1;

                    //Fight_Button
                    if (state == 0)
                    {
                        // When Fight is locked out the selection is undone and the button is
                        // tinted green, so no menu opens; the tint is not reset in this class.
                        if (GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().isLockedOutFight == false)
                        {
                            if (GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge && GameObject.Find("ChallengeMode"))
                            {
                                // In challenge mode the ChallengeMode animator is stopped before
                                // the fight begins; the act and item branches below do the same
                                // after their option runs.
                                GameObject.Find("ChallengeMode").GetComponent<Animator>().enabled = false;
                            }
                            GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().DoFight();
                        }
                        else
                        {
                            isSelected = false;
                            GameObject.Find("Fight_Button").GetComponent<Image>().color = Color.green;
                        }
                    }

                    //Act_Button
                    if (state == 1)
                    {
						
                        GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().DoAct();
                    }

                    //Item_Button
                    if (state == 2)
                    {
						x=0;
						y=3;
                        GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().DoItem();
                    }

                    //Mercy_Button
                    if (state == 3)
                    {
						
                        GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().DoMercy();
                    }
                }

                //performing battle options
                if (isSelected2 == false)
                {
                    GetComponent<AudioSource>().clip = sounds[0];
                    GetComponent<AudioSource>().Play();

                    if (state == 1)
                    {
                        // Set before the option runs so Heart_s2 is hidden from this frame's end
                        // on; it is only cleared when isSelected goes false.
                        shouldAllGone = true;
                        
						
                        // Cells map to a_1 (0, 1), a_2 (1, 1), a_3 (0, 0) and a_4 (1, 0). The lock
                        // checks earlier in the same Update move the cursor off a locked cell
                        // before this runs.
                        if (x == 0)
                        {
                            //back option
                            if (y == 1)
                            {
                                GameObject.Find("a_1").GetComponent<OptionClick>().ActOption();
                            }


                        }

                        if (x == 1)
                        {
                            //check
                            if (y == 1)
                            {

                                GameObject.Find("a_2").GetComponent<OptionClick>().ActOption();


                            }
                        }

                        if (x == 0)
                        {
                            //talk
                            if (y == 0)
                            {

                                GameObject.Find("a_3").GetComponent<OptionClick>().ActOption();
                            }
                        }

                        if (x == 1)
                        {
                            //fun
                            if (y == 0)
                            {

                                GameObject.Find("a_4").GetComponent<OptionClick>().ActOption();
                            }
                        }

                        if (GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge && GameObject.Find("ChallengeMode"))
                        {
                            GameObject.Find("ChallengeMode").GetComponent<Animator>().enabled = false;
                        }
                    }

                    if (state == 2)
                    {
                        // Same layout as the Heart_s2 placement: i_1 to i_4 run down column 0 and
                        // i_5 to i_8 down column 1, with y 3 the top row. Unlike act, this does
                        // not set shouldAllGone, so Heart_s2 stays shown after an item is used.
                        if (x == 0)
                        {
                            //Item 1
                            if (y == 3)
                            {

                                GameObject.Find("i_1").GetComponent<OptionClick>().ItemOption();
                            }

                            //Item 2
                            if (y == 2)
                            {

                                GameObject.Find("i_2").GetComponent<OptionClick>().ItemOption();
                            }

                            //Item 3
                            if (y == 1)
                            {

                                GameObject.Find("i_3").GetComponent<OptionClick>().ItemOption();
                            }

                            //Item 4
                            if (y == 0)
                            {

                                GameObject.Find("i_4").GetComponent<OptionClick>().ItemOption();
                            }



                        }

                        if (x == 1)
                        {
                            //Item 5
                            if (y == 3)
                            {

                                GameObject.Find("i_5").GetComponent<OptionClick>().ItemOption();

                            }

                            //Item 6
                            if (y == 2)
                            {

                                GameObject.Find("i_6").GetComponent<OptionClick>().ItemOption();
                            }

                            //Item 7
                            if (y == 1)
                            {

                                GameObject.Find("i_7").GetComponent<OptionClick>().ItemOption();
                            }

                            //Item 8
                            if (y == 0)
                            {

                                GameObject.Find("i_8").GetComponent<OptionClick>().ItemOption();
                            }
                        }
                        if (GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge && GameObject.Find("ChallengeMode"))
                        {
                            GameObject.Find("ChallengeMode").GetComponent<Animator>().enabled = false;
                        }
                    }

                    if (state == 3)
                    {
                        if (x == 0)
                        {
                            //spare
                            if (y == 1)
                            {
                                // Sparing does not set shouldAllGone, so Heart_s2 stays shown
                                // afterwards.
                                GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().Spare();
                            }


                        }


                        if (x == 0)
                        {
                            //Run
                            if (y == 0)
                            {

                                // Heart_s2 is hidden only when running from a non-boss battle;
                                // Flee is called in both cases.
                                if (GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().Enemy.gameObject.GetComponent<InteractNPC>().otherIsBossBattle == false)
                                {
                                    shouldAllGone = true;
                                }
                                GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().Flee();
                            }
                        }
                    }


                    
                }
            }

            //Go back from battle options and return to buttons

            if (Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.X))
            {



                // Backing out only works from an open menu; on the button row Shift and X do
                // nothing.
                if (isSelected == true)
                {
                    // actionInProgress is read again instead of reusing the check at the top, so a
                    // change made by calls earlier in this frame, such as those from a Z press in
                    // the same frame, is honoured.
                    if (GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().actionInProgress == false)
                    {
                        isSelected = false;
                        GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().WipeScreen();

                        GetComponent<AudioSource>().clip = sounds[0];
                        GetComponent<AudioSource>().Play();
                    }
                }
                

            }
        } 
        else
        {
            // While an action runs, this object is held at the Fight button's position (-47,
            // -99.9).
            GetComponent<RectTransform>().transform.localPosition = new Vector3(-47, -99.9f, 0);
        }

        // Runs every frame regardless of actionInProgress and keeps the two hearts in step with
        // isSelected: Heart_s shows on the button row and Heart_s2 inside a menu.
        if (isSelected == true)
        {
            GameObject.Find("Heart_s").GetComponent<RawImage>().enabled = false;
            // Fight (state 0) has no option grid, so Heart_s2 stays hidden there.
            if (state != 0 && shouldAllGone == false)
            {
                GameObject.Find("Heart_s2").GetComponent<RawImage>().enabled = true;
            }
            else
            {
                GameObject.Find("Heart_s2").GetComponent<RawImage>().enabled = false;
            }

            // Written here, after all input handling, which is what delays option input by one
            // frame after a menu opens.
            isSelected2 = false;

        }
        else
        {
            // Clearing shouldAllGone when the menu closes means the next menu shows Heart_s2
            // again.
            shouldAllGone = false;
            GameObject.Find("Heart_s").GetComponent<RawImage>().enabled = true;
            GameObject.Find("Heart_s2").GetComponent<RawImage>().enabled = false;
            isSelected2 = true;
        }






    }

    /// <summary>
    /// Restores the even-index plain sprite on all four buttons; Update calls it before applying
    /// the single highlighted sprite.
    /// </summary>
    void resetButtons()//changes the sprite on the options when a desired one is selected.
    {
        GameObject.Find("Fight_Button").GetComponent<Image>().sprite = buttons[0];
        GameObject.Find("Act_Button").GetComponent<Image>().sprite = buttons[2];
        GameObject.Find("Item_Button").GetComponent<Image>().sprite = buttons[4];
        GameObject.Find("Mercy_Button").GetComponent<Image>().sprite = buttons[6];
    }

    /// <summary>
    /// Guards against repeat damage: it is false during the recovery blink and true otherwise.
    /// </summary>
    public bool canHit;



    /// <summary>
    /// OnTriggerStay fires on each physics step of overlap, so without canHit every step would deal
    /// damage.
    /// </summary>
    void OnTriggerStay(Collider hit)
    {
        if (canHit == true)
        {
            // The coroutine runs synchronously up to its first yield, so canHit is already false
            // before the next OnTriggerStay.
            StartCoroutine(DamageRecovery());
        }
    }

    IEnumerator DamageRecovery()
    {
        // Damage is dealt before the health check, so the hit that brings Health to 0 or below
        // still lands.
        GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().PlayerHealthDecreaseCM();
        // Health is read from a ManageBattle on a parent, while damage goes through the one on
        // Battle_Objects. At 0 or below no blink runs and canHit stays true.
        if (GetComponentInParent<ManageBattle>().Health > 0)
        {
            // Blinks this object's RawImage off and on over 0.1 seconds (0.05 + 0.05) before hits
            // are accepted again.
            canHit = false;
            GetComponent<RawImage>().enabled = false;
            yield return new WaitForSeconds(0.05f);
            GetComponent<RawImage>().enabled = true;
            yield return new WaitForSeconds(0.05f);
            canHit = true;
        }
    }
}
