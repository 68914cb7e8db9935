/*
 * Moves a UI heart inside the defend box each frame from the arrow keys. Movement is bounded by
 * four borders cached from Defend_Box_Stats. Mode flags change how it behaves: blue and
 * blue-reverse add gravity with a capped jump, green drains a shield meter while Space is held,
 * yellow fires shots on Z, and purple snaps between three fixed rows. Trigger contacts decide
 * whether a hit counts and then start DamageRecovery. That method lowers health through
 * ManageBattle and blinks the sprite while canHit is false, drains the green meter instead, or
 * shows game over once health is gone.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ManagePlayerHeart : MonoBehaviour
{
    /// <summary>
    /// Recomputed from the screen width at the start of every Update.
    /// </summary>
    private float speed;
    /// <summary>
    /// Local y the heart may rise to (blue) or drop to (blue-reverse) during a jump.
    /// </summary>
    public float jumpHeight;
    /// <summary>
    /// Shield meter from 0 to 3, also used directly as the y scale of green_bar.
    /// </summary>
    public float greenlength;

    public bool canHit;
    public bool isMoving;
    public bool isBlue;
    public bool canJump;
    public bool isGreen;
    public bool isActiveGreen;
    public bool didRunOutGreen;
    public bool isYellow;
    public bool isInvince;
    public bool isStayBox;
    public bool isBlueReverse;
    public bool isPurple;
    public int enemyDamage;
    /// <summary>
    /// Purple row index, kept within 0..2; 0 is the top row, 2 the bottom.
    /// </summary>
    public int toggle;

    public GameObject gameOver_Objects;
    public GameObject battleBox;
    private float upBorder;
    private float downBorder;
    private float leftBorder;
    private float rightBorder;
    /// <summary>
    /// Texture indexes used here: 0 when enabled, 1 for plain or idle or depleted green, 2 for the
    /// active shield, 3 for yellow.
    /// </summary>
    public Texture[] heartSprites = new Texture[2];
    public Transform shoot;
    public bool Ruins_Complete = false;
    public bool Snow_Complete = false;
    public bool Hotland_Complete = false;
    private bool isBoxed;
    // Start is called before the first frame update
    void Start()
    {
        jumpHeight = -18.7f;
        greenlength = 3;

        canHit = true;
        canJump = false;
        didRunOutGreen = false;
        isMoving = false;
        isGreen = false;
        isYellow = false;
        isActiveGreen = false;
        isInvince = false;
        isStayBox = false;
        isBoxed = false;
        isBlueReverse = false;
        isPurple = false;
        toggle = 1;
        // The box is found by name, and its borders array is read in the order up, right, down,
        // left.
        battleBox = GameObject.Find("Defend_Box");
        upBorder = battleBox.GetComponent<Defend_Box_Stats>().borders[0];
        rightBorder = battleBox.GetComponent<Defend_Box_Stats>().borders[1];
        downBorder = battleBox.GetComponent<Defend_Box_Stats>().borders[2];
        leftBorder = battleBox.GetComponent<Defend_Box_Stats>().borders[3];
    }

    /// <summary>
    /// Update only compares against these cached values, so call this after
    /// Defend_Box_Stats.borders changes or the heart stays clamped to the old box.
    /// </summary>
    public void RefreshBorders()
    {
        upBorder = battleBox.GetComponent<Defend_Box_Stats>().borders[0];
        rightBorder = battleBox.GetComponent<Defend_Box_Stats>().borders[1];
        downBorder = battleBox.GetComponent<Defend_Box_Stats>().borders[2];
        leftBorder = battleBox.GetComponent<Defend_Box_Stats>().borders[3];
    }

    /// <summary>
    /// Runs on every enable, so each time the heart reappears it is centred and back on texture 0.
    /// </summary>
    private void OnEnable()
    {
        GetComponent<RectTransform>().transform.localPosition = new Vector3(0, 0, 0);
        GetComponent<RawImage>().texture = heartSprites[0];
    }

    // Update is called once per frame
    void Update()
    {
        // Speed scales with screen width, so crossing the box takes about the same real time at
        // any resolution; for example, a width of 1920 gives 1920 / 3.5 ≈ 548.6 units per second.
        speed = Screen.width /3.5f;
        print("speed: " + speed);
        //blue shenanigans
        if (Input.GetKey(KeyCode.UpArrow))
        {
            // In normal mode Up moves freely up to upBorder. In blue mode it only rises, at
            // two-thirds speed, while canJump is true and below jumpHeight; reaching jumpHeight
            // ends the jump. Purple and blue-reverse ignore Up here.
            if (!isPurple && !isBlueReverse)
            {
                if (!isBlue)
                {
                    if (GetComponent<RectTransform>().transform.localPosition.y < upBorder)
                    {
                        transform.Translate(Vector3.up * speed * Time.deltaTime);
                    }
                }
                else
                {
                    if (canJump == true)
                    {
                        if (GetComponent<RectTransform>().transform.localPosition.y < jumpHeight)
                        {
                            transform.Translate(Vector3.up * (speed / 1.5f) * Time.deltaTime);
                        }
                        else
                        {
                            canJump = false;
                        }
                    }
                }
            }
        } else
        {
            if (!Input.GetKey(KeyCode.UpArrow))
            {
                // Letting go of Up mid-jump ends the jump, so the heart must fall back to the
                // floor before it can jump again.
                if (isBlue == true && canJump == true)
                {
                    canJump = false;
                }
            }
        }

        if (Input.GetKey(KeyCode.DownArrow))
        {
            if (!isPurple)
            {
                // Mirror of the Up logic: blue-reverse treats the top as the floor and jumps
                // downward toward jumpHeight. Blue mode gets no Down movement.
                if(!isBlueReverse)
                {
                    if (!isBlue)
                    {
                        if (GetComponent<RectTransform>().transform.localPosition.y > downBorder)
                        {
                            transform.Translate(Vector3.down * speed * Time.deltaTime);
                        }
                    }
                } else
                {
                    if (canJump == true)
                    {
                        if (GetComponent<RectTransform>().transform.localPosition.y > jumpHeight)
                        {
                            transform.Translate(Vector3.down * (speed /1.5f) * Time.deltaTime);
                        }
                        else
                        {
                            canJump = false;
                        }
                    }
                }
            }
        } else
        {
            if (!Input.GetKey(KeyCode.DownArrow))
            {
                if (isBlueReverse == true && canJump == true)
                {
                    canJump = false;
                }
            }
        }

        // Horizontal movement works in every mode. The border is checked before the step, so the
        // heart can pass a border by up to one frame's movement.
        if (Input.GetKey(KeyCode.LeftArrow) && GetComponent<RectTransform>().transform.localPosition.x > leftBorder)
        {
            transform.Translate(Vector3.left * speed * Time.deltaTime);
        }
        if (Input.GetKey(KeyCode.RightArrow) && GetComponent<RectTransform>().transform.localPosition.x < rightBorder)
        {
            transform.Translate(Vector3.right * speed * Time.deltaTime);
        }

        // Holding any arrow counts as moving, even when a border or mode blocks the motion;
        // OnTriggerStay's blue and orange rules depend on this.
        if (!Input.GetKey(KeyCode.RightArrow) && !Input.GetKey(KeyCode.LeftArrow) && !Input.GetKey(KeyCode.DownArrow) && !Input.GetKey(KeyCode.UpArrow))
        {
            isMoving = false;
        }
        else
        {
            isMoving = true;
        }

        // Gravity: with a 548.6 speed, a blue heart that is not jumping falls at about 365.7 units
        // per second until it reaches downBorder, where canJump turns true again.
        if (isBlue && !canJump)
        {
            if (GetComponent<RectTransform>().transform.localPosition.y > downBorder)
            {
                transform.Translate(Vector3.down * (speed / 1.5f) * Time.deltaTime);
            } else
            {
                canJump = true;
            }
        }

        // Same gravity for blue-reverse, but it falls upward to upBorder.
        if (isBlueReverse && !canJump)
        {
            if (GetComponent<RectTransform>().transform.localPosition.y < upBorder)
            {
                transform.Translate(Vector3.up * (speed / 1.5f) * Time.deltaTime);
            }
            else
            {
                canJump = true;
            }
        }

        ////////////////////////////////////////
        //Green shenanigans

        if(Input.GetKey(KeyCode.Space))
        {
            // While Space is held the shield stays active and loses 0.01 per frame. The drain
            // counts frames, not time, so a full meter of 3 lasts about 300 frames. At 0.01 or
            // less the meter is zeroed and locked out until Space is released.
            if(isGreen && greenlength != 0 && !didRunOutGreen)
            {
                isActiveGreen = true;
                

                if(greenlength > 0.01f)
                {
                    greenlength -= 0.01f;
                } else
                {
                    greenlength = 0f;
                    GetComponent<RawImage>().texture = heartSprites[1];
                    isActiveGreen = false;
                    didRunOutGreen = true;
                }
                refreshGreen();
            }
        } else
        {
            // Releasing Space clears the lockout, which lets the recharge below run.
            if(isGreen)
            {
                isActiveGreen = false;
                didRunOutGreen = false;
            }
        }

        if(isGreen)
        {
            if(isActiveGreen)
            {
                if(!didRunOutGreen)
                {
                    GetComponent<RawImage>().texture = heartSprites[2];
                } else
                {
                    GetComponent<RawImage>().texture = heartSprites[1];
                }
                
            } else
            {
                // The idle shield refills by 0.05 per frame, about 60 frames from empty. An
                // overshoot past 3 is clamped back on the next frame. A locked-out meter still
                // held on Space does not recharge.
                if (!didRunOutGreen)
                {
                    GetComponent<RawImage>().texture = heartSprites[1];
                    if (greenlength < 3)
                    {
                        greenlength += 0.05f;
                    } else
                    {
                        greenlength = 3;
                    }
                    refreshGreen();
                }
            }
        }

        ///////////////////////////////////
        //Shooty shenanigans
        if(isYellow)
        {
            GetComponent<RawImage>().texture = heartSprites[3];
            //Shoot stuff:
            if(Input.GetKeyDown(KeyCode.Z))
            {
                // The new shot is found by its default clone name, parented under Defend_Objects
                // at the heart's position, and then renamed. Renaming keeps the next
                // "shoot(Clone)" lookup from finding an older shot.
                Instantiate(shoot);
                GameObject.Find("shoot(Clone)").transform.SetParent(GameObject.Find("Defend_Objects").transform, false);
                GameObject.Find("shoot(Clone)").transform.localPosition = transform.localPosition;
                GameObject.Find("shoot(Clone)").name = "shoot(Used)";
            }
        }

        // While isInvince is set, a new blink coroutine is started every frame.
        if(isInvince)
        {
            StartCoroutine(InvinceFrames());
        } else
        {
            StopCoroutine(InvinceFrames());
        }

        // In stay-box mode the heart is hurt whenever it is outside the safe area (isBoxed false)
        // and canHit allows it.
        if(isStayBox)
        {
            if(canHit && !isBoxed)
            {
                StartCoroutine(DamageRecovery());
            }
        }

        //purple shenanigans
        if (Input.GetKeyDown(KeyCode.UpArrow) && isPurple == true)
        {
            // Each key press steps toggle one row, stopping at the ends, and snaps y to that row
            // while keeping x. From row 1, Down goes to row 2 and sets y to -58.2. A further Down
            // stays on row 2.
            if (toggle > 0)
            {
                toggle--;
            }
            if (toggle == 0)
            {
                GetComponent<RectTransform>().transform.localPosition = new Vector3(transform.localPosition.x, 19.6f, 0);
            }
            if (toggle == 1)
            {
                GetComponent<RectTransform>().transform.localPosition = new Vector3(transform.localPosition.x, -19.3f, 0);
            }
            if (toggle == 2)
            {
                GetComponent<RectTransform>().transform.localPosition = new Vector3(transform.localPosition.x, -58.2f, 0);
            }
            
        }

        if (Input.GetKeyDown(KeyCode.DownArrow) && isPurple == true)
        {
            if (toggle < 2)
            {
                toggle++;
            }
            if (toggle == 0)
            {
                GetComponent<RectTransform>().transform.localPosition = new Vector3(transform.localPosition.x, 19.6f, 0);
            }
            if (toggle == 1)
            {
                GetComponent<RectTransform>().transform.localPosition = new Vector3(transform.localPosition.x, -19.3f, 0);
            }
            if (toggle == 2)
            {
                GetComponent<RectTransform>().transform.localPosition = new Vector3(transform.localPosition.x, -58.2f, 0);
            }
        }
    }
    private void refreshGreen()
    {
        // The x scale is fixed; only the height tracks the meter, so 3 gives a full bar and 0 a
        // flat one.
        GameObject.Find("green_bar").GetComponent<RectTransform>().localScale = new Vector3(0.5375001f, greenlength, 0);
    }
    /// <summary>
    /// Fires on every physics step while overlapping, so canHit is what keeps one contact from
    /// hurting every step. Objects tagged bullet never hurt. Blue-tagged objects hurt only while
    /// the heart is moving, orange only while it is still, and any other tag always hurts.
    /// </summary>
    private void OnTriggerStay(Collider hit)
    {
        if (!isStayBox)
        {
            if (canHit)
            {
                print("ishitting");
                if (hit.tag != "bullet")
                {
                    if (hit.tag != "blue" && hit.tag != "orange")
                    {
                        StartCoroutine(DamageRecovery());
                    }
                    if (hit.tag == "blue")
                    {
                        if (isMoving)
                        {
                            StartCoroutine(DamageRecovery());
                        }
                    }
                    if (hit.tag == "orange")
                    {
                        if (!isMoving)
                        {
                            StartCoroutine(DamageRecovery());
                        }
                    }
                }
            }
        }
        // These two tags apply in any mode: safearea marks the heart as inside the box, and
        // safeareahit hurts even in stay-box mode.
        if (hit.tag == "safearea")
        {
            isBoxed = true;
        }
        if(hit.tag == "safeareahit")
        {
            if (canHit)
            {
                StartCoroutine(DamageRecovery());
            }
        }
    }

    /// <summary>
    /// Only in stay-box mode does leaving the safe area clear isBoxed, and Update then starts
    /// damage.
    /// </summary>
    private void OnTriggerExit(Collider hit)
    {
        if (isStayBox)
        {
            if (hit.tag == "safearea")
            {
                isBoxed = false;
            }
        }
    }

    /// <summary>
    /// Health is read after the decrease, so a hit that brings it to 0 goes straight to game over.
    /// Blinks give invulnerability: five 0.2 s waits (1 s) for most enemies, five 0.05 s waits
    /// (0.25 s) for Sans(Fight), and two 0.05 s waits (0.1 s) for Sans2(Fight).
    /// </summary>
    IEnumerator DamageRecovery()
    {
        // An active shield skips the health decrease.
        if(!isActiveGreen)
        {
            GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().PlayerHealthDecrease();
        }
        if(GetComponentInParent<ManageBattle>().Health > 0)
        {
            if (!isActiveGreen)
            {
                GetComponent<AudioSource>().Play();
                canHit = false;
                if(GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().Enemy != GameObject.Find("Sans2(Fight)"))
                {
                    if (GameObject.Find("Battle_Objects").GetComponent<ManageBattle>().Enemy != GameObject.Find("Sans(Fight)"))
                    {
                        GetComponent<RawImage>().enabled = false;
                        yield return new WaitForSeconds(0.2f);

                        GetComponent<RawImage>().enabled = true;
                        yield return new WaitForSeconds(0.2f);

                        GetComponent<RawImage>().enabled = false;
                        yield return new WaitForSeconds(0.2f);

                        GetComponent<RawImage>().enabled = true;
                        yield return new WaitForSeconds(0.2f);

                        GetComponent<RawImage>().enabled = false;
                        yield return new WaitForSeconds(0.2f);

                        GetComponent<RawImage>().enabled = true;
                    } else
                    {
                        GetComponent<RawImage>().enabled = false;
                        yield return new WaitForSeconds(0.05f);

                        GetComponent<RawImage>().enabled = true;
                        yield return new WaitForSeconds(0.05f);

                        GetComponent<RawImage>().enabled = false;
                        yield return new WaitForSeconds(0.05f);

                        GetComponent<RawImage>().enabled = true;
                        yield return new WaitForSeconds(0.05f);

                        GetComponent<RawImage>().enabled = false;
                        yield return new WaitForSeconds(0.05f);

                        GetComponent<RawImage>().enabled = true;
                    }
                } else
                {
                    GetComponent<RawImage>().enabled = false;
                    yield return new WaitForSeconds(0.05f);

                    GetComponent<RawImage>().enabled = true;
                    yield return new WaitForSeconds(0.05f);
                }
                
                canHit = true;
            } else
            {
                // Shielded hits leave canHit true, so each overlapping physics step costs 0.1 of
                // the meter. The meter can dip just below 0, for example 0.05 - 0.1 = -0.05,
                // before the next hit zeroes it and locks it out.
                GameObject.Find("green_bar").GetComponent<AudioSource>().Play();
                GetComponent<RawImage>().texture = heartSprites[1];
                if (greenlength > 0)
                {
                    greenlength -= 0.1f;
                } else
                {
                    greenlength = 0f;
                    didRunOutGreen = true;
                    isActiveGreen = false;
                }
                refreshGreen();
            }
            
        } else 
        {
            // Game over stops the music, shows the depleted sprite, enables the game-over objects
            // and turns Battle_Objects off.
            GameObject.Find("Music").GetComponent<MusicControl>().stopTrack();
            GetComponent<RawImage>().texture = heartSprites[1];
            gameOver_Objects.active = true;
            GameObject.Find("Battle_Objects").active = false;
        }
    }

    /// <summary>
    /// Hides the heart for 0.1 s and then shows it again.
    /// </summary>
    IEnumerator InvinceFrames()
    {
        GetComponent<RawImage>().enabled = false;
        yield return new WaitForSeconds(0.1f);
        GetComponent<RawImage>().enabled = true;
    }


}
