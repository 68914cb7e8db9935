using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FloweyControl : MonoBehaviour {

    /// <summary>
    /// Lines in display order; index 12 is the slot Start may replace with a hint, and StartScene
    /// may swap it a second time.
    /// </summary>
    private string[] texts = new string[16];
    /// <summary>
    /// Characters typed so far for the current line; cleared after each Z press.
    /// </summary>
    private string presentText;
    /// <summary>
    /// True means the normal per-character delay; it is set false for one character at a pause
    /// point, then reset in the else branch.
    /// </summary>
    private bool canDo;

	void Start () {

        canDo = true;

        texts[0] = "Howdy!";
        texts[1] = "Remember me?";
        texts[2] = "Of course you do.";
        texts[3] = "How could you forget?";

        texts[4] = "Anyway, I need your help.";
        texts[5] = "I hate this timeline.";
        texts[6] = "I can’t predict it. And I can't change it because...";
        texts[7] = "Well, I'm sure you've figured that out already.";

        texts[8] = "But you can change it, Frisk!";
        texts[9] = "See, you were on your way to restoring this timeline.";
        texts[10] = "But you missed some things.";
        texts[11] = "So next time...";
        texts[12] = "Actually, I'm not really sure what you missed this time.";

        texts[13] = "That being said, my time in between resets here is up.";
        texts[14] = "Just try being a little more rebellious, okay?";
        texts[15] = "I know you can do it, Frisk!";

        // Scans saved object names in array order, and the first element that yields a hint ends
        // the scan by setting i to Length. Example: ["-", "whimsun", "dummy"] stops at index 1, so
        // the whimsun hint wins even though dummy is also present.
        for (int i = 0; i < GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects.Length; i++) {
            // The PActs == 4 term does not depend on i, so with four acts every element enters
            // this block and reaches the flower check unless it matches one of the four names.
            if (GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects[i] == "dummy" ||
                GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects[i] == "whimsun" ||
                GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects[i] == "movedSnowdin" ||
                GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects[i] == "charaKill" ||
                GameObject.Find("SaveLoad").GetComponent<SaveLoad>().PActs == 4) {

                if (GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects[i] == "dummy") {
                    i = GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects.Length;
                    texts[12] = "Don't kill the dummy in the Ruins.";
                } else if (GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects[i] == "whimsun") {
                    i = GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects.Length;
                    texts[12] = "Try to spare the very first monster you encounter.";
                } else if (GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects[i] == "movedSnowdin") {
                    i = GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects.Length;
                    texts[12] = "Don't move forward when Chara tells you to.";
                } else if (GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects[i] == "charaKill") {
                    i = GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects.Length;
                    texts[12] = "Tell Chara you won't kill Undyne.";
                } else if (GameObject.Find("SaveLoad").GetComponent<SaveLoad>().PActs < 5) {
                    bool hasFlower = false;
                    for (int y = 0; y < GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects.Length; y++) {
                        if (GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects[y] == "rh_008 Flower") {
                            hasFlower = true;
                        }
                    }
                    if (!hasFlower) {
                        i = GameObject.Find("SaveLoad").GetComponent<SaveLoad>().certainObjects.Length;
                        texts[12] = "Find something to place on Muffet's grave.";
                    }
                }

            }
        }

        StartCoroutine(StartScene());
	}

    IEnumerator StartScene() {

        // Keeps the speaker hidden for eight seconds, then enables its Animator and Image and
        // waits two more seconds before typing.
        yield return new WaitForSeconds(8f);
        GetComponent<Animator>().enabled = true;
        GetComponent<Image>().enabled = true;
        yield return new WaitForSeconds(2f);

        // Index 12 can run twice: when its text is still the default, the end of the loop body
        // decrements i and swaps in a follow-up line, giving seventeen lines in all.
        for (int i = 0; i < texts.Length; i++) {
            if (i == 0) {
                GetComponent<Animator>().SetInteger("next", 1);
            }
            if (i == 2) {
                GetComponent<Animator>().SetInteger("next", 2);
            }
            if (i == 4) {
                GetComponent<Animator>().SetInteger("next", 3);
            }
            if (i == 5) {
                GetComponent<Animator>().SetInteger("next", 2);
            }
            if (i == 6) {
                GetComponent<Animator>().SetInteger("next", 3);
            }
            if (i == 8) {
                GetComponent<Animator>().SetInteger("next", 1);
            }
            if (i == 10) {
                GetComponent<Animator>().SetInteger("next", 3);
            }
            if (i == 12) {
                if (texts[12] != "I'm sure you can figure it out, though.") {
                    if (texts[12] != "Actually, I'm not really sure what you missed this time.") {
                        GetComponent<Animator>().SetInteger("next", 2);
                    } else {
                        GetComponent<Animator>().SetInteger("next", 3);
                    }
                } else {
                    GetComponent<Animator>().SetInteger("next", 1);
                }
            }
            if (i == 13) {
                GetComponent<Animator>().SetInteger("next", 3);
            }
            if (i == 15) {
                GetComponent<Animator>().SetInteger("next", 1);
            }

            // Types one character per pass; each gets the blip sound and an isTalking pulse
            // spanning its delay.
            for (int j = 0; j < texts[i].Length; j++) {

                GetComponent<Animator>().SetBool("isTalking", true);

                if (i == 4 && j == 6) {
                    canDo = false;
                }
                if (i == 6 && j == 19) {
                    canDo = false;
                }
                if (i == 6 && j == 50) {
                    canDo = false;
                }
                if (i == 6 && j == 51) {
                    canDo = false;
                }
                if (i == 7 && j == 4) {
                    canDo = false;
                }
                if (i == 8 && j == 21) {
                    canDo = false;
                }
                if (i == 9 && j == 3) {
                    canDo = false;
                }
                if (i == 11 && j == 12) {
                    canDo = false;
                }
                if (i == 14 && j == 39) {
                    canDo = false;
                }
                if (i == 15 && j == 20) {
                    canDo = false;
                }
                if (i == 12 && j == 8 && texts[12] == "Actually, I'm not really sure what you missed this time.") {
                    canDo = false;
                }
                if (i == 12 && j == 30 && texts[12] == "I'm sure you can figure it out, though.") {
                    canDo = false;
                }
                if (i == 13 && j == 15) {
                    canDo = false;
                }

                presentText += texts[i][j];

                // The whole accumulated string is reassigned each time, so the label grows by one
                // character.
                transform.GetChild(0).gameObject.GetComponent<Text>().text = presentText;

                GetComponent<AudioSource>().Play();

                if (canDo) {
                    yield return new WaitForSeconds(0.0375f);
                } else {
                    // Resetting here limits each pause flag to the single marked character.
                    canDo = true;
                    if (i == 4 && j == 6) {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 6 && j == 19) {
                        yield return new WaitForSeconds(0.5f);
                    }
                    if (i == 8 && j == 21) {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 9 && j == 3) {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 11 && j == 12) {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 11 && j == 13) {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 14 && j == 39) {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 15 && j == 20) {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 12 && j == 8 && texts[12] == "Actually, I'm not really sure what you missed this time.") {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 13 && j == 15) {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 12 && j == 30 && texts[12] == "I'm sure you can figure it out, though.") {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 13 && j == 15) {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 6 && j == 50) {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 6 && j == 51) {
                        yield return new WaitForSeconds(0.25f);
                    }
                    if (i == 7 && j == 4) {
                        yield return new WaitForSeconds(0.25f);
                    }
                }
                GetComponent<Animator>().SetBool("isTalking", false);
            }
            // Polls once per frame until Z is pressed; typing cannot be skipped, since Z is only
            // read after the line finishes.
            while (!Input.GetKeyDown(KeyCode.Z)) {
                yield return null;
            }
            presentText = "";
            transform.GetChild(0).gameObject.GetComponent<Text>().text = "";
            if (i == 12 && texts[12] == "Actually, I'm not really sure what you missed this time.") {
                i--;
                texts[12] = "I'm sure you can figure it out, though.";
            }
        }

        // After half a second, next is set to 4, and two seconds later CreditsG is loaded.
        yield return new WaitForSeconds(0.5f);
        GetComponent<Animator>().SetInteger("next", 4);
        yield return new WaitForSeconds(2f);
        Application.LoadLevel("CreditsG");
    }
}
