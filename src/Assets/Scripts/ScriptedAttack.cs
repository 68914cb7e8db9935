/*
 * Runs a set of scripted attacks from one MonoBehaviour, where the integer number picks which
 * branch of Start, Update, OnTriggerEnter and the ScriptedTime coroutine applies; a number with no
 * branch in a method skips it. Start reshapes the shared Defend_Box (RectTransform scale plus
 * Defend_Box_Stats.borders, followed by ManagePlayerHeart.RefreshBorders), switches PlayerHeart
 * mode flags and textures, and launches ScriptedTime for timed numbers. Update moves or rotates
 * the object every frame, and several numbers track PlayerHeart until the coroutine sets
 * isStopped. OnTriggerEnter reacts to colliders, mostly ones tagged bullet. Cross-object state
 * travels through GameObject.Find by name, so scene objects and spawned clones must carry the
 * exact names used here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Each attack object carries one instance, with number set in the inspector or by a spawning
/// branch; the fields are shared by all numbers, and each branch reads only a few of them.
/// </summary>
public class ScriptedAttack : MonoBehaviour
{
    /// <summary>
    /// Clips that playSound receives by index; the branches here read only slots 0 and 1. For a
    /// serialized Unity field, the array saved in the inspector replaces this ten-slot default.
    /// </summary>
    public AudioClip[] sounds = new AudioClip[10];

    /// <summary>
    /// Selects the behaviour in every method. Clones made by the number 48 and 56 branches have
    /// this rewritten to 49 or 50 straight after Instantiate, before their own Start runs.
    /// </summary>
    public int number;
    /// <summary>
    /// Seconds that ScriptedTime waits before acting for numbers 1, 2, 8, 9, 18 and 26. For number
    /// 9 a value of exactly zero also makes Start reshape the box and turn on blue mode.
    /// </summary>
    public float delay;
    /// <summary>
    /// While false, the tracking branches in Update follow PlayerHeart every frame. The coroutine
    /// sets it to true to freeze the object and clears it to resume, and number 36 sets it on a
    /// child's instance from outside.
    /// </summary>
    public bool isStopped;
    /// <summary>
    /// Colour rotation state. Number 21 cycles it through 0, 1, 2 on bullet hits, number 38 draws 0
    /// or 1 at random, and Start resets it to 0 for numbers 21 and 36.
    /// </summary>
    int toggle;
    /// <summary>
    /// Heart textures assigned by index; the branches read only slots 0 and 1.
    /// </summary>
    public Texture[] sprites = new Texture[5];
    /// <summary>
    /// Spawn sources for numbers 45 and 55, indexed by Random.Range(0,5), so all five slots must be
    /// filled. The prefab at index N must be named so that its clone matches the 07_09_0N(Clone)
    /// lookup used for that index.
    /// </summary>
    public Transform[] prefabs = new Transform[5];

    /// <summary>
    /// Gate for the number 38 bullet reaction. Once set, further hits only destroy the bullet until
    /// number 37's Update clears the flag on the object named blaster_attack_07, or number 36
    /// clears its own copy in Start.
    /// </summary>
    public bool isToggleLocked;

    // Start is called before the first frame update
    void Start()
    {

        //what to do for every attack, if any

        if (number == 2 || number == 8 || number == 9 || number == 10 || number == 18 || number == 35){
            // Launches the timed sequence for these numbers. A coroutine body runs synchronously
            // up to its first yield, and for these numbers that yield is a wait, so the setup
            // blocks further down this Start (for 9 and 35) finish before any timed step fires.
            StartCoroutine(ScriptedTime());
        }

        //below 2nd floor
        if (number == 3){
            // Narrows the box to a quarter of its width. The pair borders[3]/borders[1] changes
            // together with the x scale: -33.9 to 6.7 here, against -126.63 to 98.87 at full
            // width.
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(0.25f,1f,1f);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -33.9f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 6.7f;
            // In Start, every rewrite of borders is followed by this call, placed after all
            // indexes for that layout are written. A new layout should keep that order.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
            StartCoroutine(ScriptedTime());
        }
        if (number == 4){
            StartCoroutine(ScriptedTime());
        }

        //above 1st flloor
        if (number == 5){
            StartCoroutine(ScriptedTime());
        }
        if (number == 6){
            // Restores full width. borders[3]/[1] go back to -126.63/98.87, the values every
            // full-width branch in this class uses.
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -126.63f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 98.87f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
            StartCoroutine(ScriptedTime());
        }
        if (number == 7){
            // Turns on blue mode and shows sprites[0]. ScriptedTime undoes both after 6.5 seconds.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = sprites[0];
            StartCoroutine(ScriptedTime());
        }

        //below 2nd flloor, for blue mode
        if (number == 9 && delay == 0){
            // With delay zero, number 9 gets the same quarter-width box as number 3 plus blue
            // mode. With any other delay it gets only the timed reveal launched above.
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(0.25f,1f,1f);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -33.9f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 6.7f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = sprites[0];
        }

        //below 2nd floor, for red mode
        if (number == 11){
            // Clears blue mode and shrinks the box to a quarter in both axes, so both border pairs
            // change: [0]/[2] become -0.4/-43, against 90.7/-134.1 at full height.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(0.25f,0.25f,1f);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -33.9f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 6.7f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = -0.4f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -43f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
        }

        //section 3
        if (number == 12 || number == 13 || number == 14 || number == 15 || number == 16 || number == 17 || number == 26){
            // These numbers are driven only by ScriptedTime. Number 16 also gets the green-mode
            // setup in the next block.
            StartCoroutine(ScriptedTime());
        }

        if (number == 16){
            // Green mode with greenlength 3 on a full-size box. All four borders are written
            // before RefreshBorders, because a previous attack may have left either pair changed.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isGreen = true;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().greenlength = 3f;
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -126.63f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 98.87f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = 90.7f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -134.1f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
        }

        //for yellow mode
        if (number == 19){
            // Only turns on yellow mode; numbers 23 and 27 below do the same.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isYellow = true;
        }
        
        //blue and orange
        if (number == 20){
            // Number 20 lives for three seconds. Object.Destroy with a delay schedules the
            // removal, and Update keeps moving the object upward in the meantime.
            StartCoroutine(ScriptedTime());
            Object.Destroy(gameObject,3f);
        }

        //toggle thing
        if (number == 21){
            // Pins the heart at local (-9, -68) with isMoving off and yellow mode on. It also
            // resets the colour rotation, so the first bullet hit moves it to 1.
            toggle = 0;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isYellow = true;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isMoving = false;
            GameObject.Find("PlayerHeart").transform.localPosition = new Vector3(-9f,-68f,0f);
            StartCoroutine(ScriptedTime());
        }

        if (number == 23){
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isYellow = true;
        }

        if (number == 27){
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isYellow = true;
        }

        // Clearing isStopped before the coroutine starts lets Update track the heart at once. The
        // coroutine later alternates the flag to freeze and release the object.
        if (number == 30 || number == 39 || number == 40){
            isStopped = false;
            StartCoroutine(ScriptedTime());
        }

        //#3 attacks
        if (number == 31 || number == 41 || number == 42 || number == 46 || number == 48 || number == 49 || number == 50){
            // Same start for the silent tracking numbers and for the spawner 48. Its clones 49 and
            // 50 also come through here, and their coroutines end in Destroy.
            isStopped = false;
            StartCoroutine(ScriptedTime());
        }

        //set to green, for attacks 32 33 and 34
        if (number == 32){
            // Only turns on green mode; number 33 below turns both green flags off again.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isGreen = true;
        }

        //and 33
        if (number == 33){
            // Leaves green mode and narrows the box to 0.8 width, with borders[3]/[1] at
            // -102/74.8, before the coroutine starts its cycle of invincibility and darkness.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isGreen = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isActiveGreen = false;
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(0.8f,1f,1f);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -102f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 74.8f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = 90.7f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -134.1f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
            StartCoroutine(ScriptedTime());
        }

        //add to y to make async
        if (number == 34){
            // Makes the heart vulnerable at the outset. The coroutine then runs ten rounds of
            // direction changes while Update keeps the object offset from the heart.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isInvince = false;
            StartCoroutine(ScriptedTime());
        }

        if (number == 35){
            // Turns off hits and puts the heart in stay-box mode while Defend_Box child 1 is
            // shown. The borders open wide, to -390.8..364.1 and 336..-134.1. The coroutine
            // restores canHit after 0.5 seconds.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().canHit = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isStayBox = true;
            GameObject.Find("Defend_Box").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -390.8f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 364.1f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = 336f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -134.1f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
        }

        if (number == 36){
            // Undoes number 35's stay-box setup and hides child 1, then shrinks the box to 0.3 in
            // both axes with matching borders. It also clears this object's own toggle and
            // isToggleLocked.
            toggle = 0;
            isToggleLocked = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isStayBox = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isYellow = true;
            GameObject.Find("Defend_Box").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(0.3f,0.3f,1f);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -40.2f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 12.9f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = 5.6f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -49f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
            StartCoroutine(ScriptedTime());
        }

       if (number == 43){
            // Flattens the box to 4 by 0.1 and pins the heart at y -21.75311. borders[0] and [2]
            // sit one unit either side of that y, and borders[3]/[1] open to -399.1/373.7, before
            // Defend_Box child 2 is shown.
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(4f,0.1f,1f);
            GameObject.Find("PlayerHeart").GetComponent<RectTransform>().transform.localPosition = new Vector3(0,-21.75311f,0);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -399.1f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 373.7f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = -22.75311f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -20.75311f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
            GameObject.Find("Defend_Box").transform.GetChild(2).gameObject.SetActive(true);
        }


       if (number == 44){
            // Returns to a full box with blue mode, jumpHeight -17.2 and heartSprites[4], and
            // hides the Defend_Box child 2 that number 43 showed.
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -126.63f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 98.87f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = 90.7f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -134.1f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[4];
            GameObject.Find("Defend_Box").transform.GetChild(2).gameObject.SetActive(false);
            StartCoroutine(ScriptedTime());
        }

        if (number == 45){
            // Sets the box to 0.6 height, with borders[0]/[2] at 42.4/-85.6, turns blue off and
            // purple on, and shows Defend_Box child 3.
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(1f,0.6f,1f);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -126.63f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 98.87f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = 42.4f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -85.6f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isPurple = true;
            // The x here comes from this attack object's own localPosition, not from the heart's;
            // only y is fixed, at -19.3.
            GameObject.Find("PlayerHeart").GetComponent<RectTransform>().transform.localPosition = new Vector3(transform.localPosition.x,-19.3f,0f);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[6];
            GameObject.Find("Defend_Box").transform.GetChild(3).gameObject.SetActive(true);
            StartCoroutine(ScriptedTime());
        }

        if (number == 47){
            // Leaves purple mode and returns to number 35's wide stay-box layout. It moves the
            // heart to (-12.1, -58.6), restores heartSprites[0] and hides child 3.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isPurple = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isStayBox = true;
            GameObject.Find("Defend_Box").transform.GetChild(1).gameObject.SetActive(true);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -390.8f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 364.1f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = 336f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -134.1f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
            GameObject.Find("PlayerHeart").GetComponent<RectTransform>().transform.localPosition = new Vector3(-12.1f,-58.6f,0f);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[0];
            GameObject.Find("Defend_Box").transform.GetChild(3).gameObject.SetActive(false);
        }

        if (number == 51){
            // Leaves stay-box mode, hides Defend_Box child 1 and restores the full-size box with
            // all four default borders.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isStayBox = false;
            GameObject.Find("Defend_Box").transform.GetChild(1).gameObject.SetActive(false);
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -126.63f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 98.87f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = 90.7f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -134.1f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
        }

        //camera shake exclusive
        if (number == 52 || number == 53 || number == 56 || number == 99 || number == 100 || number == 101){
            // These numbers are driven only by ScriptedTime; 99 and 100 also move in Update.
            StartCoroutine(ScriptedTime());
        }

        //start tp snow poff
        if (number == 54){
            // Shows Defend_Box child 4 and widens the box threefold, with borders[3]/[1] at
            // -382.9/355.3 and the default height pair.
            GameObject.Find("Defend_Box").transform.GetChild(4).gameObject.SetActive(true);
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(3f,1f,1f);
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -382.9f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 355.3f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = 90.7f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -134.1f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
            StartCoroutine(ScriptedTime());
        }

        if (number == 55){
            // Hides child 4 again and sets the box to 0.6 height as in number 45. It switches the
            // heart from blue to green mode before the random spawning loop starts.
            GameObject.Find("Defend_Box").transform.GetChild(4).gameObject.SetActive(false);
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(1f,0.6f,1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isGreen = true;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -126.63f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 98.87f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = 42.4f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -85.6f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
            StartCoroutine(ScriptedTime());
        }

        if (number == 57){
            // Restores the full box and clears both green flags, which number 55 set and its green
            // play used.
            GameObject.Find("Defend_Box").GetComponent<RectTransform>().localScale = new Vector3(1f,1f,1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isGreen = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isActiveGreen = false;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[3] = -126.63f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[1] = 98.87f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[0] = 90.7f;
            GameObject.Find("Defend_Box").GetComponent<Defend_Box_Stats>().borders[2] = -134.1f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().RefreshBorders();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
        //attack 1
        if (number == 1){
            // While not stopped, each frame re-centres on the heart's x at y 237.97 and also
            // starts another ScriptedTime run. The first run to finish its delay sets isStopped,
            // which ends both. The runs still pending then set the same Animator value as their
            // delays end.
            if (isStopped == false){
                transform.position = new Vector3(GameObject.Find("PlayerHeart").transform.position.x,237.97f,0f);
                StartCoroutine(ScriptedTime());
            }
        }

        if (number == 2){
            if (isStopped == false){
                // Holds x at three quarters of the screen width (1440 on a 1920-wide screen) and
                // follows the heart's y until ScriptedTime takes over with its slide loop.
                transform.position = new Vector3(Screen.width*0.75f,GameObject.Find("PlayerHeart").transform.position.y,0f);
            }
        }

        //clown laugh
        if (number == 20){
            // Translate without a Space argument moves along the object's own up axis. The speed
            // scales with screen width: for example 1920 / 3.5 * 3 ≈ 1645.7 units per second.
            transform.Translate(new Vector3(0,1,0)*(Screen.width/3.5f*3f)*Time.deltaTime);
        }

        //clown aw
        if (number == 22){
            // Orbits the object named disco ball at -90 degrees per second about the z axis, so a
            // full turn takes four seconds. The Find runs on every frame, so that object must stay
            // active and keep its name.
            transform.RotateAround(GameObject.Find("disco ball").transform.position, Vector3.forward, 90 * Time.deltaTime*-1);
        }

        //clown head moving
        if (number == 28){
            // The tag picks the direction. Each side moves at the same width-scaled speed as
            // number 20 and stops once localPosition.x passes 410 on the right or -450 on the
            // left.
            if (gameObject.tag == "right"){
                if (gameObject.transform.localPosition.x < 410){
                    transform.Translate(new Vector3(1,0,0)*(Screen.width/3.5f*3f)*Time.deltaTime);
                }
            }else{
                if (gameObject.transform.localPosition.x > -450){
                    transform.Translate(new Vector3(1,0,0)*(Screen.width/3.5f*3f)*Time.deltaTime*-1);
                }
            }
            
        }

        //top is super max, bottom is not max
        if (number == 30){
            if (isStopped == false){
                // Follows the heart's x at 59% of screen height, which is 637.2 on a 1080-tall
                // screen.
                transform.position = new Vector3(GameObject.Find("PlayerHeart").transform.position.x,Screen.height*0.59f,0f);
            }
        }

        //right
        if (number == 31){
            if (isStopped == false){
                // A right-hand column at 65.5% of screen width (1257.6 on a 1920-wide screen),
                // following the heart's y.
                transform.position = new Vector3(Screen.width*0.655f,GameObject.Find("PlayerHeart").transform.position.y,0f);
            }
        }

        //top
        if (number == 34){
            if (isStopped == false){
                // Keeps an offset from the heart of an eighth of the width and a twenty-fourth of
                // the height, for example +240 and -45 on a 1920x1080 screen.
                transform.position = new Vector3(GameObject.Find("PlayerHeart").transform.position.x+Screen.width/8,GameObject.Find("PlayerHeart").transform.position.y-Screen.height/24,0f);
            }
        }

        //top
        if (number == 37){
            // Spins around blaster_attack_07 at -270 degrees per second, which takes about 1.33
            // seconds per turn.
            transform.RotateAround(GameObject.Find("blaster_attack_07").transform.position, Vector3.forward, 270 * Time.deltaTime*-1);
            // localRotation.z is the quaternion component, the sine of half the angle. && binds
            // tighter than ||, so the test holds while |z| lies strictly between 0.95 and 1, which
            // is roughly 144 to 216 degrees of rotation about z.
            if ( transform.localRotation.z>0.95f && transform.localRotation.z<1f ||transform.localRotation.z<-0.95f && transform.localRotation.z>-1f){
                // Inside that window the object turns opaque white, drops its tag and unlocks
                // blaster_attack_07's toggle, and it repeats this on every frame the window holds.
                GetComponent<Image>().color = Color.white;
                GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                gameObject.tag = "Untagged";
                GameObject.Find("blaster_attack_07").GetComponent<ScriptedAttack>().isToggleLocked = false;
            }
        }

        if (number == 38){
            if (isStopped == false){
                // Spins in place at -270 degrees per second until something sets isStopped, as
                // number 36's coroutine does for its child.
                transform.Rotate(new Vector3(0,0,1),270*Time.deltaTime*-1);
            }
        }

        //top right
        if (number == 39){
            if (isStopped == false){
                // Tracks a tenth of the screen width to the right of the heart, at the same 59%
                // height as number 30; number 40 below mirrors it to the left.
                transform.position = new Vector3(GameObject.Find("PlayerHeart").transform.position.x+Screen.width/10,Screen.height*0.59f,0);
            }
        }

        //top left
        if (number == 40){
            if (isStopped == false){
                transform.position = new Vector3(GameObject.Find("PlayerHeart").transform.position.x-Screen.width/10,Screen.height*0.59f,0);
            }
        }

        //right top
        if (number == 41){
            if (isStopped == false){
                // The y offset is a tenth of the screen width, not of the height: 192 on a
                // 1920-wide screen. Number 42 below uses the same offset downward.
                transform.position = new Vector3(Screen.width*0.655f,GameObject.Find("PlayerHeart").transform.position.y+Screen.width/10,0f);
            }
        }

        //right bottom
        if (number == 42){
            if (isStopped == false){
                transform.position = new Vector3(Screen.width*0.655f,GameObject.Find("PlayerHeart").transform.position.y-Screen.width/10,0f);
            }
        }

        if (number == 49){
            // Horizontal drift at 1920 / 3.5 * 1.5 ≈ 822.9 units per second on a 1920-wide screen;
            // number 50 moves the opposite way. Their coroutines destroy them after two seconds,
            // so each one travels about 1646 units.
            transform.Translate(new Vector3(1,0,0)*(Screen.width/3.5f*1.5f)*Time.deltaTime);
        }

        if (number == 50){
            transform.Translate(new Vector3(1,0,0)*(Screen.width/3.5f*1.5f)*Time.deltaTime*-1);
        }

        if (number == 99){
            if (isStopped == false){
                if(gameObject.name != "slico"){
                    // The object named slico swaps the axes: it tracks the heart's y at a fixed x
                    // of 177.6943, where the others track the heart's x at that fixed y.
                    transform.position = new Vector3(GameObject.Find("PlayerHeart").transform.position.x,177.6943f,0f);
                }else{
                    transform.position = new Vector3(177.6943f,GameObject.Find("PlayerHeart").transform.position.y,0f);
                }
            }
        }

        if (number == 100){
            // Ignores isStopped. x stays at 0 and y follows the heart on every frame.
            transform.position = new Vector3(0,GameObject.Find("PlayerHeart").transform.position.y,0f);
        }
    }

    /// <summary>
    /// Uses the 3D trigger callback, so the colliders involved must be 3D, such as the BoxCollider
    /// that number 36 enables. Every number except 48 checks for the bullet tag first.
    /// </summary>
    void OnTriggerEnter(Collider hit) 
    {
        //address attack 21
        if (number == 21){
            if (hit.tag == "bullet"){
                // Each bullet is consumed and advances the rotation. After 2 it wraps to 0, so
                // successive hits give 1, 2, 0, 1 and so on.
                GetComponent<AudioSource>().Play();
                Object.Destroy(hit.gameObject);
                toggle++;
                if (toggle >2){
                    toggle = 0;
                }
                // Logs the new rotation value to the console on every hit.
                print("toggle: " + toggle);
                // The three children of 006_Attack_01(Clone) pass the blue, white and orange roles
                // around. At 0, children 0/1/2 are blue/white/orange. At 1, child 1 is blue, child
                // 2 white and child 0 orange. At 2, child 2 is blue, child 0 white and child 1
                // orange. Each tag changes together with its colour, and white always goes back to
                // Untagged.
                if(toggle == 0){
                    //group 0 is blue
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(0).GetComponent<Image>().color = new Color32(0, 244, 255, 255);
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(0).gameObject.tag = "blue";
                    //group 1 is white
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(1).gameObject.tag = "Untagged";
                    //group 2 is orange
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(2).GetComponent<Image>().color = new Color32(255, 111, 0, 255);
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(2).gameObject.tag = "orange";
                }
                if(toggle == 1){
                    //group 1 is blue
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(1).GetComponent<Image>().color = new Color32(0, 244, 255, 255);
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(1).gameObject.tag = "blue";
                    //group 2 is white
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(2).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(2).gameObject.tag = "Untagged";
                    //group 0 is orange
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(0).GetComponent<Image>().color = new Color32(255, 111, 0, 255);
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(0).gameObject.tag = "orange";
                }
                if(toggle == 2){
                    //group 2 is blue
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(2).GetComponent<Image>().color = new Color32(0, 244, 255, 255);
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(2).gameObject.tag = "blue";
                    //group 0 is white
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(0).GetComponent<Image>().color = new Color32(255, 255, 255, 255);
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(0).gameObject.tag = "Untagged";
                    //group 1 is orange
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(1).GetComponent<Image>().color = new Color32(255, 111, 0, 255);
                    GameObject.Find("006_Attack_01(Clone)").transform.GetChild(1).gameObject.tag = "orange";
                }
            }
        }

        //address attack 24
        if (number == 24){
            if (hit.tag == "bullet"){
                // Both the bullet and this object are destroyed on contact.
                Object.Destroy(hit.gameObject);
                Object.Destroy(gameObject);
            }
        }

        //address 27
        if (number == 27){
            if (hit.tag == "bullet"){
                // Plays the sound, sets the Animator's go flag and enables the parent's
                // ScriptedAttack, which makes Unity call that component's Start if it has not run
                // yet. The bullet is consumed. A later hit repeats every step.
                GetComponent<AudioSource>().Play();
                GetComponent<Animator>().SetBool("go",true);
                transform.parent.gameObject.GetComponent<ScriptedAttack>().enabled = true;
                Object.Destroy(hit.gameObject);
            }
        }

        //29
        if (number == 29){
            if (hit.tag == "bullet"){
                // Takes in bullets with no other effect.
                Object.Destroy(hit.gameObject);
            }
        }

        //38
        if (number == 38){
            if (hit.tag == "bullet"){
                
                // The bullet is destroyed whether or not the lock is set, so hits while locked are
                // swallowed without sound or recolouring.
                Object.Destroy(hit.gameObject);
                if (isToggleLocked == false){
                    isToggleLocked = true;
                    GetComponent<AudioSource>().Play();
                    // Random.Range with ints excludes the upper bound, giving 0 or 1: blasttoggle
                    // becomes blue or orange, never white.
                    toggle = Random.Range(0,2);
                    if (toggle == 0){
                        GameObject.Find("blasttoggle").GetComponent<Image>().color = new Color32(0, 244, 255, 255);
                        GameObject.Find("blasttoggle").gameObject.tag = "blue";
                    }
                    if (toggle == 1){
                        GameObject.Find("blasttoggle").GetComponent<Image>().color = new Color32(255, 111, 0, 255);
                        GameObject.Find("blasttoggle").gameObject.tag = "orange";
                    }
                }
            }
        }

        //48
        if (number == 48){
            // Runs for any collider, not only bullets, and moves the object left by one frame's
            // deltaTime on each trigger entry.
            transform.Translate(Vector3.left*Time.deltaTime);
        }        
    }

    /// <summary>
    /// Each branch, keyed on number, runs from top to bottom with WaitForSeconds between steps. A
    /// run keeps going until the branch ends or its object is destroyed or deactivated, since Unity
    /// stops coroutines in both cases.
    /// </summary>
    IEnumerator ScriptedTime() 
    {
        //using number 1 as a template
        //simple attack without hurtboxes, just use coroutine
        if (number == 1){
            yield return new WaitForSeconds(delay);
            // After delay, freezes Update's tracking and sets the Animator integer next to 1.
            isStopped = true;
            GetComponent<Animator>().SetInteger("next",1);
        }

        //simple attack moving from hurtbox to hurtbox, simple coroutine
        if (number == 2){
            yield return new WaitForSeconds(delay);
            // Reveals the three children a quarter second apart, then freezes tracking so that the
            // slide below alone sets the position.
            transform.GetChild(0).GetComponent<Animator>().enabled = true;
            transform.GetChild(0).GetComponent<Image>().enabled = true;
            yield return new WaitForSeconds(0.25f);
            transform.GetChild(1).GetComponent<Animator>().enabled = true;
            transform.GetChild(1).GetComponent<Image>().enabled = true;
            yield return new WaitForSeconds(0.25f);
            transform.GetChild(2).GetComponent<Animator>().enabled = true;
            transform.GetChild(2).GetComponent<Image>().enabled = true;
            isStopped = true;
            // Each pass subtracts 1 (the i--) plus 0.075% of the screen width. On a 1920-wide
            // screen x drops 2.44 per pass, from 1440 to 102 in about 549 passes. The tiny wait
            // resumes on a later frame, so the slide lasts that many frames.
            for (float i = Screen.width*0.75f; i > 102f; i--){
                i -= Screen.width*0.00075f;
                transform.position = new Vector3(i, transform.position.y, 0);
                yield return new WaitForSeconds(1e-10f);
            }
            // One second after the slide ends, hides all three children's images and stops their
            // animators.
            yield return new WaitForSeconds(1);
            transform.GetChild(0).GetComponent<Image>().enabled = false;
            transform.GetChild(1).GetComponent<Image>().enabled = false;
            transform.GetChild(2).GetComponent<Image>().enabled = false;
            transform.GetChild(0).GetComponent<Animator>().enabled = false;
            transform.GetChild(1).GetComponent<Animator>().enabled = false;
            transform.GetChild(2).GetComponent<Animator>().enabled = false;
        }

        //sound effect fake
        if (number == 4){
            // Plays sounds[0], then sounds[1] five times one second apart: a five-second audio cue
            // with no other effect.
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(1f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(1f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(1f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(1f);
            playSound(sounds[1]);
        }

        //sound effect fake but different
        if (number == 5){
            // Same pattern with a 1.6-second first gap and four plays of sounds[1], ending at 4.6
            // seconds.
            playSound(sounds[0]);
            yield return new WaitForSeconds(1.6f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(1f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(1f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(1f);
            playSound(sounds[1]);
        }

        //3rd floor easteregg
        if (number == 6){
            // At six seconds, plays sounds[0], tints two grandchildren under child 0 red, shows
            // Defend_Box child 0 and blackens the heart. After the hold all of that is reverted,
            // and the object deactivates itself, which also ends this coroutine.
            yield return new WaitForSeconds(6f);
            playSound(sounds[0]);
            gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<Image>().color = Color.red;
            gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).GetComponent<Image>().color = Color.red;
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.black;
            //hold enought to not influence defend box
            yield return new WaitForSeconds(3.9f);
            gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).GetComponent<Image>().color = Color.white;
            gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).GetComponent<Image>().color = Color.white;
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.white;
            gameObject.SetActive(false);
        }

        //switch to blue at attack 04
        if (number == 7){
            // Reverses Start's setup after 6.5 seconds: blue mode off and sprites[1] shown.
            yield return new WaitForSeconds(6.5f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = sprites[1];
        }

        if (number == 8){
            // After delay the image and animator come on; three seconds later the Animator's next
            // flag is set.
            yield return new WaitForSeconds(delay);
            GetComponent<Image>().enabled = true;
            GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(3f);
            GetComponent<Animator>().SetBool("next",true);
        }

        //single laser beam
        if (number == 9){
            // A reveal only. With delay zero, Start has already applied the box and blue mode for
            // this number.
            yield return new WaitForSeconds(delay);
            GetComponent<Image>().enabled = true;
            GetComponent<Animator>().enabled = true;
        }

        //SKELER (10)
        if (number == 10){
            // Eight one-second steps, each playing sounds[0], alternately show and hide Defend_Box
            // child 0 while blackening and restoring the heart. The last step restores, so the
            // sequence ends at eight seconds with the heart white and the child hidden.
            yield return new WaitForSeconds(1f);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.black;
            yield return new WaitForSeconds(1f);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.white;
            yield return new WaitForSeconds(1f);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.black;
            yield return new WaitForSeconds(1f);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.white;
            yield return new WaitForSeconds(1f);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.black;
            yield return new WaitForSeconds(1f);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.white;
            yield return new WaitForSeconds(1f);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.black;
            yield return new WaitForSeconds(1f);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.white;
        }

        //sound effect fake
        if (number == 12){
            // Sound-only cue: sounds[0], then sounds[1] after gaps of 1, 2, 1.6 and 1.6 seconds,
            // ending at 6.2 seconds.
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(2f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(1.6f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(1.6f);
            playSound(sounds[1]);
        }

        //sound effect fake but different
        if (number == 13){
            // sounds[0], then sounds[1] after gaps of 1.6, 2 and 3 seconds, ending at 6.6 seconds.
            playSound(sounds[0]);
            yield return new WaitForSeconds(1.6f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(2f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(3f);
            playSound(sounds[1]);
        }

        //sound effect fake but different 2
        if (number == 14){
            // No opening sounds[0] here: four plays of sounds[1] at 2, 4, 5.6 and 7.2 seconds.
            yield return new WaitForSeconds(2f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(2f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(1.6f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(1.6f);
            playSound(sounds[1]);
        }

        //sound effect fake but different 3
        if (number == 15){
            // Two plays of sounds[1], at 2.6 and 5.2 seconds.
            yield return new WaitForSeconds(2.6f);
            playSound(sounds[1]);
            yield return new WaitForSeconds(2.6f);
            playSound(sounds[1]);
        }

        //sound effect fake but different4
        if (number == 17){
            // sounds[0] at 3 seconds and sounds[1] at 3.6 seconds.
            yield return new WaitForSeconds(3f);
            playSound(sounds[0]);
            yield return new WaitForSeconds(0.6f);
            playSound(sounds[1]);
        }

        //green mode attack
        if (number == 16){
            // Blinks child 1 off and on every half second and leaves it inactive at 2.5 seconds,
            // then enables child 4's Animator at 4.5 seconds.
            yield return new WaitForSeconds(0.5f);
            transform.GetChild(1).gameObject.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            transform.GetChild(1).gameObject.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            transform.GetChild(1).gameObject.SetActive(false);
            yield return new WaitForSeconds(0.5f);
            transform.GetChild(1).gameObject.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            transform.GetChild(1).gameObject.SetActive(false);
            yield return new WaitForSeconds(2f);
            transform.GetChild(4).gameObject.GetComponent<Animator>().enabled = true;
        }

        //scripted 18
        if (number == 18){
            // The x is drawn before the wait, inside the Start call itself, from -76.3 to 76.3.
            // After delay the object appears at that x and at y 117.3.
            float xpos = Random.Range(-76.3f,76.3f);
            yield return new WaitForSeconds(delay);
            GetComponent<Image>().enabled = true;
            transform.localPosition = new Vector3(xpos,117.3f,0);
            GetComponent<Animator>().enabled = true;
        }

        if (number == 21){
            // After two seconds, enables the ScriptedAttack on the three children of
            // 006_Attack_01(Clone) in the order 2, 0, 1. Unity calls each one's Start when it is
            // first enabled.
            yield return new WaitForSeconds(2f);
            GameObject.Find("006_Attack_01(Clone)").transform.GetChild(2).gameObject.GetComponent<ScriptedAttack>().enabled = true;
            GameObject.Find("006_Attack_01(Clone)").transform.GetChild(0).gameObject.GetComponent<ScriptedAttack>().enabled = true;
            GameObject.Find("006_Attack_01(Clone)").transform.GetChild(1).gameObject.GetComponent<ScriptedAttack>().enabled = true;
        }

        //attack for mini wall
        if (number == 26){
            // After delay, takes its x from another scene object found by name, with y fixed at
            // 26.21851. It then shows itself and enables both its own Animator and its parent's.
            yield return new WaitForSeconds(delay);
            transform.localPosition = new Vector3(GameObject.Find("mini_mettaton").transform.localPosition.x,26.21851f,0f);
            GetComponent<Image>().enabled = true;
            GetComponent<Animator>().enabled = true;
            transform.parent.gameObject.GetComponent<Animator>().enabled = true;
        }

        if (number == 30 || number == 39 || number == 40){
            // Tracking runs for two seconds, then the Animator starts. Eight one-second cycles
            // follow: tracking for 0.2 s, freezing, playing sounds[0] 0.3 s into the freeze, and
            // resuming after another 0.5 s. The branch ends at ten seconds with isStopped false,
            // so tracking continues afterwards.
            yield return new WaitForSeconds(2f);
            GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            playSound(sounds[0]);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            playSound(sounds[0]);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            playSound(sounds[0]);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            playSound(sounds[0]);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            playSound(sounds[0]);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            playSound(sounds[0]);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            playSound(sounds[0]);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            playSound(sounds[0]);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
        }

        if (number == 31 || number == 41 || number == 42){
            // Same ten-second timing as the block above, without sound, for the right-hand and
            // offset columns.
            yield return new WaitForSeconds(2f);
            GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
            yield return new WaitForSeconds(0.2f);
            isStopped = true;
            yield return new WaitForSeconds(0.3f);
            yield return new WaitForSeconds(0.5f);
            isStopped = false;
        }

        //attack 33
        if (number == 33){
            // Timeline: invincible for 2 s, exposed until 6 s, dark from 6 to 8 s. At 8 s the
            // children's next flag flips and 1 s of invincibility starts. The dark phase repeats
            // at 13, 20 and 27 s, next goes true, false, true, false, and the branch ends at 29 s.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().canHit = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isInvince = true;
            yield return new WaitForSeconds(2);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().canHit = true;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isInvince = false;
            yield return new WaitForSeconds(4);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.black;
            yield return new WaitForSeconds(2);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.white;
            transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("next", true);
            transform.GetChild(1).gameObject.GetComponent<Animator>().SetBool("next", true);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().canHit = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isInvince = true;
            yield return new WaitForSeconds(1);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().canHit = true;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isInvince = false;
            yield return new WaitForSeconds(4);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.black;
            yield return new WaitForSeconds(2);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.white;
            transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("next", false);
            transform.GetChild(1).gameObject.GetComponent<Animator>().SetBool("next", false);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().canHit = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isInvince = true;
            yield return new WaitForSeconds(1);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().canHit = true;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isInvince = false;
            yield return new WaitForSeconds(4);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.black;
            yield return new WaitForSeconds(2);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.white;
            transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("next", true);
            transform.GetChild(1).gameObject.GetComponent<Animator>().SetBool("next", true);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().canHit = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isInvince = true;
            yield return new WaitForSeconds(1);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().canHit = true;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isInvince = false;
            yield return new WaitForSeconds(4);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.black;
            yield return new WaitForSeconds(2);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.white;
            transform.GetChild(0).gameObject.GetComponent<Animator>().SetBool("next", false);
            transform.GetChild(1).gameObject.GetComponent<Animator>().SetBool("next", false);
        }

        //attack 34
        if (number == 34){
           // Children 4 to 7 are marked as fakers with directions 5 to 8 once, before the loop;
           // after that only their isAway flag changes.
           transform.GetChild(4).GetComponent<Animator>().SetBool("isFaker",true);
            transform.GetChild(4).GetComponent<Animator>().SetInteger("direction",5);

            transform.GetChild(5).GetComponent<Animator>().SetBool("isFaker",true);
            transform.GetChild(5).GetComponent<Animator>().SetInteger("direction",6);

            transform.GetChild(6).GetComponent<Animator>().SetBool("isFaker",true);
            transform.GetChild(6).GetComponent<Animator>().SetInteger("direction",7);

            transform.GetChild(7).GetComponent<Animator>().SetBool("isFaker",true);
            transform.GetChild(7).GetComponent<Animator>().SetInteger("direction",8);
            // Ten rounds of 2.5 seconds each, 25 seconds in all. Each round runs a straight phase
            // and then a diagonal phase.
            for (int i = 0; i < 10; i++){
                // Tracks for 0.5 s, then freezes while children 0 to 3 get directions 1, 3, 2 and
                // 4 (not in child order) and the fakers go away for 0.75 s. Direction 0 and isAway
                // false then reset them before tracking resumes.
                yield return new WaitForSeconds(0.5f);
                isStopped = true;
                transform.GetChild(0).GetComponent<Animator>().SetInteger("direction",1);
                transform.GetChild(0).GetComponent<Animator>().SetBool("isDiagonal",false);
                transform.GetChild(1).GetComponent<Animator>().SetInteger("direction",3);
                transform.GetChild(1).GetComponent<Animator>().SetBool("isDiagonal",false);
                transform.GetChild(2).GetComponent<Animator>().SetInteger("direction",2);
                transform.GetChild(2).GetComponent<Animator>().SetBool("isDiagonal",false);
                transform.GetChild(3).GetComponent<Animator>().SetInteger("direction",4);
                transform.GetChild(3).GetComponent<Animator>().SetBool("isDiagonal",false);

                transform.GetChild(4).GetComponent<Animator>().SetBool("isAway",true);
                transform.GetChild(5).GetComponent<Animator>().SetBool("isAway",true);
                transform.GetChild(6).GetComponent<Animator>().SetBool("isAway",true);
                transform.GetChild(7).GetComponent<Animator>().SetBool("isAway",true);
                yield return new WaitForSeconds(0.75f);
                transform.GetChild(0).GetComponent<Animator>().SetInteger("direction",0);
                transform.GetChild(1).GetComponent<Animator>().SetInteger("direction",0);
                transform.GetChild(2).GetComponent<Animator>().SetInteger("direction",0);
                transform.GetChild(3).GetComponent<Animator>().SetInteger("direction",0);

                transform.GetChild(4).GetComponent<Animator>().SetBool("isAway",false);
                transform.GetChild(5).GetComponent<Animator>().SetBool("isAway",false);
                transform.GetChild(6).GetComponent<Animator>().SetBool("isAway",false);
                transform.GetChild(7).GetComponent<Animator>().SetBool("isAway",false);
                isStopped = false;



                yield return new WaitForSeconds(0.5f);
                // Second phase: the same directions with isDiagonal true.
                isStopped = true;
                transform.GetChild(0).GetComponent<Animator>().SetInteger("direction",1);
                transform.GetChild(0).GetComponent<Animator>().SetBool("isDiagonal",true);
                transform.GetChild(1).GetComponent<Animator>().SetInteger("direction",3);
                transform.GetChild(1).GetComponent<Animator>().SetBool("isDiagonal",true);
                transform.GetChild(2).GetComponent<Animator>().SetInteger("direction",2);
                transform.GetChild(2).GetComponent<Animator>().SetBool("isDiagonal",true);
                transform.GetChild(3).GetComponent<Animator>().SetInteger("direction",4);
                transform.GetChild(3).GetComponent<Animator>().SetBool("isDiagonal",true);

                transform.GetChild(4).GetComponent<Animator>().SetBool("isAway",true);
                transform.GetChild(5).GetComponent<Animator>().SetBool("isAway",true);
                transform.GetChild(6).GetComponent<Animator>().SetBool("isAway",true);
                transform.GetChild(7).GetComponent<Animator>().SetBool("isAway",true);
                yield return new WaitForSeconds(0.75f);
                transform.GetChild(0).GetComponent<Animator>().SetInteger("direction",0);
                transform.GetChild(1).GetComponent<Animator>().SetInteger("direction",0);
                transform.GetChild(2).GetComponent<Animator>().SetInteger("direction",0);
                transform.GetChild(3).GetComponent<Animator>().SetInteger("direction",0);

                transform.GetChild(4).GetComponent<Animator>().SetBool("isAway",false);
                transform.GetChild(5).GetComponent<Animator>().SetBool("isAway",false);
                transform.GetChild(6).GetComponent<Animator>().SetBool("isAway",false);
                transform.GetChild(7).GetComponent<Animator>().SetBool("isAway",false);
                isStopped = false;

                
            }
            
        }

        //attack 35
        if (number == 35){
           // canHit, turned off in Start, comes back after 0.5 seconds, and child 0's Animator
           // starts at 2 seconds.
           yield return new WaitForSeconds(0.5f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().canHit = true;
           yield return new WaitForSeconds(1.5f);
           transform.GetChild(0).gameObject.GetComponent<Animator>().enabled = true;
        }

        //attack 36
        if (number == 36){
           // At 1.5 seconds, plays sounds[0] and turns on child 0's BoxCollider and its image
           // together.
           yield return new WaitForSeconds(1.5f);
           playSound(sounds[0]);
           transform.GetChild(0).gameObject.GetComponent<BoxCollider>().enabled = true;
           transform.GetChild(0).gameObject.GetComponent<Image>().enabled = true;
           // Twelve seconds later, child 0 is deactivated and child 1's ScriptedAttack is frozen
           // through isStopped. The heart leaves yellow for blue mode, with jumpHeight 2 and
           // sprites[0].
           yield return new WaitForSeconds(12);
           transform.GetChild(0).gameObject.SetActive(false);
           transform.GetChild(1).gameObject.GetComponent<ScriptedAttack>().isStopped = true;
           playSound(sounds[1]);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isYellow = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = 2f;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = sprites[0];
        }

        //attack 44
        if (number == 44){
           // Switches the heart between blue (heartSprites[4]) and blue-reverse (heartSprites[5])
           // with a sound at each switch, keeping jumpHeight at -17.2. The switches come at 2, 4,
           // 6, 8, 10 and 12 seconds.
           yield return new WaitForSeconds(2f);
           GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlueReverse = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[5];
            playSound(sounds[0]);
           yield return new WaitForSeconds(2f);
           GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlueReverse = false;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[4];
            playSound(sounds[0]);
            yield return new WaitForSeconds(2f);
            // Destroy takes effect at the end of the frame, so GetChild(1) still names the
            // original second child here, and the first two children are both removed.
            Destroy(transform.GetChild(0).gameObject);
            Destroy(transform.GetChild(1).gameObject);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlueReverse = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[5];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            // A second later the destroyed children are gone, so indexes 1 and 2 refer to the
            // children that were at indexes 3 and 4 before the destroy.
            transform.GetChild(1).gameObject.SetActive(true);
            transform.GetChild(2).gameObject.SetActive(true);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlueReverse = false;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[4];
            playSound(sounds[0]);
            yield return new WaitForSeconds(2f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlueReverse = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[5];
            playSound(sounds[0]);
            yield return new WaitForSeconds(2f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlueReverse = false;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[4];
            playSound(sounds[0]);
        }

        //attack 45
        if (number == 45){
            // prevnum starts at 0, so the first spawn is never prefab 0. A repeated pick is
            // skipped without waiting, so the 100 passes give about 80 spawns on average, one
            // every 0.75 seconds.
            int prevnum = 0;
           for(int i = 0; i < 100; i++){
               int cifra = Random.Range(0,5);
               if (cifra != prevnum){
                   // Instantiate puts the clone at the scene root, named after its prefab plus
                   // (Clone). The Find reparents it under this object, resets its scale and
                   // renames it x, so the next Find of that name reaches only the next new clone.
                   // GameObject.Find sees only active objects, so the prefabs must spawn active.
                   Instantiate(prefabs[cifra]);

                   if (cifra == 0){
                       GameObject.Find("07_09_01(Clone)").transform.SetParent(this.gameObject.transform);
                       GameObject.Find("07_09_01(Clone)").transform.localScale = new Vector3(1f,1f,1f);
                       GameObject.Find("07_09_01(Clone)").name = "x";
                   }
                   if (cifra == 1){
                       GameObject.Find("07_09_02(Clone)").transform.SetParent(this.gameObject.transform);
                       GameObject.Find("07_09_02(Clone)").transform.localScale = new Vector3(1f,1f,1f);
                       GameObject.Find("07_09_02(Clone)").name = "x";
                   }
                   if (cifra == 2){
                       GameObject.Find("07_09_03(Clone)").transform.SetParent(this.gameObject.transform);
                       GameObject.Find("07_09_03(Clone)").transform.localScale = new Vector3(1f,1f,1f);
                       GameObject.Find("07_09_03(Clone)").name = "x";
                   }

                   if (cifra == 3){
                       GameObject.Find("07_09_04(Clone)").transform.SetParent(this.gameObject.transform);
                       GameObject.Find("07_09_04(Clone)").transform.localScale = new Vector3(1f,1f,1f);
                       GameObject.Find("07_09_04(Clone)").name = "x";
                   }

                   if (cifra == 4){
                       GameObject.Find("07_09_05(Clone)").transform.SetParent(this.gameObject.transform);
                       GameObject.Find("07_09_05(Clone)").transform.localScale = new Vector3(1f,1f,1f);
                       GameObject.Find("07_09_05(Clone)").name = "x";
                   }

                   yield return new WaitForSeconds(0.75f);
                   prevnum = cifra;
               }
            }
            
        }

        if (number == 46){
            // A 1.75-second sequence: animators on children 2 and 0 start at 0.5 s, child 2's
            // AudioSource is enabled at 1 s, the animators stop at 1.5 s, and the object is
            // destroyed at 1.75 s.
            yield return new WaitForSeconds(0.5f);
            transform.GetChild(2).GetComponent<Animator>().enabled = true;
            transform.GetChild(0).GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            transform.GetChild(2).GetComponent<AudioSource>().enabled = true;
            yield return new WaitForSeconds(0.5f);
            transform.GetChild(2).GetComponent<Animator>().enabled = false;
            transform.GetChild(0).GetComponent<Animator>().enabled = false;
            yield return new WaitForSeconds(0.25f);
            Destroy(gameObject);
        }

        //attack 48
        if (number == 48){
            // Every 0.25 s for 200 rounds (50 seconds), clones this object twice as siblings at
            // its own local position. One clone is set to number 49 and the other to 50, so they
            // drift apart to the right and left, and each is destroyed after 2 s.
            for(int i = 0; i < 200; i++){
                // The clone copies number 48 until the value is overwritten just below. The
                // coroutine does not yield in between, so the clone's Start sees 49 and starts the
                // two-second destroy timer, not another spawn loop.
                Instantiate(transform);
                GameObject.Find("(10)-bone-(Clone)").transform.SetParent(this.gameObject.transform.parent);
                GameObject.Find("(10)-bone-(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("(10)-bone-(Clone)").transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,0);
                GameObject.Find("(10)-bone-(Clone)").GetComponent<ScriptedAttack>().number = 49;
                GameObject.Find("(10)-bone-(Clone)").transform.localScale = new Vector3(0.23125f,1f,0);
                // Renaming the clone to x, and the second one to y, stops the next Find returning
                // an older clone. The source object must be named (10)-bone- for the lookup to
                // find the clone at all.
                GameObject.Find("(10)-bone-(Clone)").name = "x";

                Instantiate(transform);
                GameObject.Find("(10)-bone-(Clone)").transform.SetParent(this.gameObject.transform.parent);
                GameObject.Find("(10)-bone-(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("(10)-bone-(Clone)").transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,0);
                GameObject.Find("(10)-bone-(Clone)").GetComponent<ScriptedAttack>().number = 50;
                GameObject.Find("(10)-bone-(Clone)").transform.localScale = new Vector3(0.23125f,1f,0);
                GameObject.Find("(10)-bone-(Clone)").name = "y";


                yield return new WaitForSeconds(0.25f);
            }

        }

        //attack 49
        if (number == 49){
            // Lifetime of the drifting clones made by numbers 48 and 56; numbers 49 and 50 behave
            // identically here.
            yield return new WaitForSeconds(2);
            Destroy(gameObject);
        }

        //attack 50
        if (number == 50){
            yield return new WaitForSeconds(2);
            Destroy(gameObject);
        }

        //SKELER (10)-2
        if (number == 52){
            // At one second, darkness comes on. Then 70 clones of child 0 spawn every 0.125 s,
            // each parented here, shown, animated and placed at x 180.7 with a random y in
            // -80..80. Darkness lifts two seconds after the last clone, about 11.75 s from the
            // start.
            yield return new WaitForSeconds(1f);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(true);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.black;
            for(int i = 0; i < 70; i++){
                Instantiate(gameObject.transform.GetChild(0));
                GameObject.Find("(11)-bone-(Clone)").transform.SetParent(this.gameObject.transform);
                GameObject.Find("(11)-bone-(Clone)").GetComponent<Image>().enabled = true;
                GameObject.Find("(11)-bone-(Clone)").GetComponent<Animator>().enabled = true;
                float ypos=Random.Range(-80f,80f);
                GameObject.Find("(11)-bone-(Clone)").transform.localPosition = new Vector3(180.7f,ypos,0f);
                GameObject.Find("(11)-bone-(Clone)").transform.localScale = new Vector3(0.25f,1f,1f);
                // Renamed z so that the next Find of (11)-bone-(Clone) reaches only the next
                // clone.
                GameObject.Find("(11)-bone-(Clone)").name = "z";
                yield return new WaitForSeconds(0.125f);
            }
            yield return new WaitForSeconds(2f);
            playSound(sounds[0]);
            GameObject.Find("Defend_Box").transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().color = Color.white;
        }

        if (number == 53){
            // Hides the 007_PHead image, then switches the heart between blue (heartSprites[4])
            // and normal (heartSprites[0]) once a second. There are 14 switches, starting blue and
            // ending normal, and the image returns two seconds after the last, at 16 s.
            GameObject.Find("007_PHead").GetComponent<Image>().enabled = false;
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[4];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[0];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[4];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[0];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[4];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[0];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[4];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[0];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[4];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[0];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[4];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[0];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[4];
            playSound(sounds[0]);
            yield return new WaitForSeconds(1f);
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = false;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[0];
            playSound(sounds[0]);
            yield return new WaitForSeconds(2f);
            GameObject.Find("007_PHead").GetComponent<Image>().enabled = true;
        }


        //snow poff attack
        if (number == 54){
            // Sets blue mode and heartSprites[4] at once, with a sound. Two seconds later the
            // Animator on bone_group_08(13) starts.
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().jumpHeight = -17.2f;
            GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().isBlue = true;
            GameObject.Find("PlayerHeart").GetComponent<RawImage>().texture = GameObject.Find("PlayerHeart").GetComponent<ManagePlayerHeart>().heartSprites[4];
            playSound(sounds[0]);
            yield return new WaitForSeconds(2f);
            GameObject.Find("bone_group_08(13)").GetComponent<Animator>().enabled = true;
        }

        //attack 55
        if (number == 55){
            // Same spawning loop as number 45, running after Start has switched the heart to
            // green.
            int prevnum = 0;
           for(int i = 0; i < 100; i++){
               int cifra = Random.Range(0,5);
               if (cifra != prevnum){
                   Instantiate(prefabs[cifra]);

                   if (cifra == 0){
                       GameObject.Find("07_09_01(Clone)").transform.SetParent(this.gameObject.transform);
                       GameObject.Find("07_09_01(Clone)").transform.localScale = new Vector3(1f,1f,1f);
                       GameObject.Find("07_09_01(Clone)").name = "x";
                   }
                   if (cifra == 1){
                       GameObject.Find("07_09_02(Clone)").transform.SetParent(this.gameObject.transform);
                       GameObject.Find("07_09_02(Clone)").transform.localScale = new Vector3(1f,1f,1f);
                       GameObject.Find("07_09_02(Clone)").name = "x";
                   }
                   if (cifra == 2){
                       GameObject.Find("07_09_03(Clone)").transform.SetParent(this.gameObject.transform);
                       GameObject.Find("07_09_03(Clone)").transform.localScale = new Vector3(1f,1f,1f);
                       GameObject.Find("07_09_03(Clone)").name = "x";
                   }

                   if (cifra == 3){
                       GameObject.Find("07_09_04(Clone)").transform.SetParent(this.gameObject.transform);
                       GameObject.Find("07_09_04(Clone)").transform.localScale = new Vector3(1f,1f,1f);
                       GameObject.Find("07_09_04(Clone)").name = "x";
                   }

                   if (cifra == 4){
                       GameObject.Find("07_09_05(Clone)").transform.SetParent(this.gameObject.transform);
                       GameObject.Find("07_09_05(Clone)").transform.localScale = new Vector3(1f,1f,1f);
                       GameObject.Find("07_09_05(Clone)").name = "x";
                   }

                   yield return new WaitForSeconds(0.75f);
                   prevnum = cifra;
               }
            }
            
        }

        //attack 56
        if (number == 56){
            // Same as number 48's loop but at 0.5-second intervals, so the 200 rounds span 100
            // seconds.
            for(int i = 0; i < 200; i++){
                Instantiate(gameObject.transform);
                GameObject.Find("(10)-bone-(Clone)").transform.SetParent(this.gameObject.transform.parent);
                GameObject.Find("(10)-bone-(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("(10)-bone-(Clone)").transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,0);
                GameObject.Find("(10)-bone-(Clone)").GetComponent<ScriptedAttack>().number = 49;
                GameObject.Find("(10)-bone-(Clone)").transform.localScale = new Vector3(0.23125f,1f,0);
                GameObject.Find("(10)-bone-(Clone)").name = "x";

                Instantiate(gameObject.transform);
                GameObject.Find("(10)-bone-(Clone)").transform.SetParent(this.gameObject.transform.parent);
                GameObject.Find("(10)-bone-(Clone)").GetComponent<Animator>().enabled = false;
                GameObject.Find("(10)-bone-(Clone)").transform.localPosition = new Vector3(transform.localPosition.x,transform.localPosition.y,0);
                GameObject.Find("(10)-bone-(Clone)").GetComponent<ScriptedAttack>().number = 50;
                GameObject.Find("(10)-bone-(Clone)").transform.localScale = new Vector3(0.23125f,1f,0);
                GameObject.Find("(10)-bone-(Clone)").name = "y";


                yield return new WaitForSeconds(0.5f);
            }
        }

        if (number == 101){
            // Swaps child 0 and child 1 every 2.5 seconds: 200 rounds of 5 seconds, 1000 seconds
            // in all. Between swaps exactly one of the two is active.
            for(int i = 0; i < 200; i++){
                transform.GetChild(0).gameObject.SetActive(true);
                transform.GetChild(1).gameObject.SetActive(false);
                yield return new WaitForSeconds(2.5f);
                transform.GetChild(1).gameObject.SetActive(true);
                transform.GetChild(0).gameObject.SetActive(false);
                yield return new WaitForSeconds(2.5f);
            }
        }

        
    }
    /// <summary>
    /// Loads the clip into this object's AudioSource and restarts it, so a new call cuts off any
    /// clip still playing. The object needs an AudioSource component.
    /// </summary>
    public void playSound (AudioClip sound) 
    {
        GetComponent<AudioSource>().clip = sound;
        GetComponent<AudioSource>().Play ();
    }
}
