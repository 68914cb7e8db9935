/*
 * Moves the Player between rooms through trigger zones. LoadNewArea either teleports within the
 * scene, by pairing this zone with its sibling under the same parent and handing the destination
 * to CameraControl.ResetCamera, or, for new-world zones, stops the music and starts a camera fade
 * to the named scene. Toggle zones skip LoadNewArea and instead switch the camera and currentRoom
 * while the Player stands in them holding an arrow key. Re-entry flags let a Player already inside
 * a zone walk back through it, latched by didJustReEnter until the Player leaves.
 */
using UnityEngine;

public class InteractLoadZone : MonoBehaviour {

    /// <summary>
    /// Destination for in-scene loads; overwritten from the sibling zone's position whenever this
    /// zone sits at the position of one of its parent's first two children.
    /// </summary>
    public Vector3 LoadCoords;
    public Vector3 cameraPos;
    public string NewWorld;
    public string roomGoingInto;
    public bool isNewWorldLoad;
    public bool isMusicEvent;
    public int MusicNumber;
    public bool canEnter;
    public bool isLongWait;
    public bool isLoadToggle;
    public bool isSpecialCamera;
    public bool isLoadToggle2;

    /// <summary>
    /// Each flag allows re-entry with one arrow key; more than one may be set, and the first
    /// matching key in right, left, up, down order wins.
    /// </summary>
    public bool reGoInRight;
    public bool reGoInLeft;
    public bool reGoInUp;
    public bool reGoInDown;
    /// <summary>
    /// Set on a re-entry and cleared on trigger exit, so one stay in the zone triggers at most one
    /// re-entry.
    /// </summary>
    bool didJustReEnter;


    void Start() {
        canEnter = true;
    }

	void Update () {

	}

    //Loads in a new scene, reseats the camera (not based on position), and moves the Player to the proper spot

    public void LoadNewArea(GameObject Player) {
        // Toggle zones are handled entirely in OnTriggerStay2D, so loading is refused here.
        if (isLoadToggle || isLoadToggle2) {
            return;
        }

        // When the current room is rw_007, the statue's sound is stopped; if the Music source is
        // not playing, trackPlaying is set to -2.
        if (GameObject.Find("Player").GetComponent<ManagePlayer>().currentRoom == "rw_007") {
            GameObject.Find("rw_007 Statue").GetComponent<AudioSource>().Stop();
            if (!GameObject.Find("Music").GetComponent<AudioSource>().isPlaying) { //For if Waterfall statue noise is restarting
                GameObject.Find("Music").GetComponent<MusicControl>().trackPlaying = -2;
            }
        }

        if (!isNewWorldLoad) {                                                                                                  //Set up dialogue box and Player at new position
            // Paired zones are the parent's children 0 and 1. Positions are compared to find which
            // one this is, the Player is placed 0.2 units below the other, and the other's
            // canEnter is cleared. Example: a partner at (4, 2) gives LoadCoords (4, 1.8, 0).
            if (gameObject.transform.parent.GetChild(0).transform.position == gameObject.transform.position) {
                LoadCoords = new Vector3(gameObject.transform.parent.GetChild(1).transform.position.x,
                    gameObject.transform.parent.GetChild(1).transform.position.y - 0.2f, 0);
                gameObject.transform.parent.GetChild(1).GetComponent<InteractLoadZone>().canEnter = false;
            }

            if (gameObject.transform.parent.GetChild(1).transform.position == gameObject.transform.position) {
                LoadCoords = new Vector3(gameObject.transform.parent.GetChild(0).transform.position.x,
                    gameObject.transform.parent.GetChild(0).transform.position.y - 0.2f, 0);
                gameObject.transform.parent.GetChild(0).GetComponent<InteractLoadZone>().canEnter = false;
            }

        }

        if (!isNewWorldLoad) {
            // isLongWait is copied to the camera before ResetCamera is called, and currentRoom is
            // updated after it.
            GameObject.Find("Main Camera").GetComponent<CameraControl>().isLongWait = isLongWait;
            GameObject.Find("Main Camera").GetComponent<CameraControl>().ResetCamera(roomGoingInto, LoadCoords, false, cameraPos, isSpecialCamera);
            GameObject.Find("Player").GetComponent<ManagePlayer>().currentRoom = roomGoingInto;
        } else if (isNewWorldLoad) {
            // New-world loads ignore LoadCoords and the camera settings; only NewWorld is passed
            // on.
            GameObject.Find("Music").GetComponent<MusicControl>().stopTrack();
            GameObject.Find("Main Camera").GetComponent<CameraControl>().startFadeIn(NewWorld);
        }
    }

    void OnTriggerStay2D(Collider2D hit) {
        if (isLoadToggle && hit.tag == "Player") {
            // Runs each physics step while the key is held, so ToggleCamera and the room update
            // repeat. Up selects roomGoingInto and down selects NewWorld; right and left do the
            // same for the second toggle type.
            if (Input.GetKey(KeyCode.UpArrow)) { 
                GameObject.Find("Main Camera").GetComponent<CameraControl>().ToggleCamera(roomGoingInto);
                GameObject.Find("Player").GetComponent<ManagePlayer>().currentRoom = roomGoingInto;
            }
            if (Input.GetKey(KeyCode.DownArrow)) {
                GameObject.Find("Main Camera").GetComponent<CameraControl>().ToggleCamera(NewWorld);
                GameObject.Find("Player").GetComponent<ManagePlayer>().currentRoom = NewWorld;
            }
        }

        if (isLoadToggle2 && hit.tag == "Player") {
            if (Input.GetKey(KeyCode.RightArrow)) {
                GameObject.Find("Main Camera").GetComponent<CameraControl>().ToggleCamera2(roomGoingInto);
                GameObject.Find("Player").GetComponent<ManagePlayer>().currentRoom = roomGoingInto;
            }
            if (Input.GetKey(KeyCode.LeftArrow)) {
                GameObject.Find("Main Camera").GetComponent<CameraControl>().ToggleCamera2(NewWorld);
                GameObject.Find("Player").GetComponent<ManagePlayer>().currentRoom = NewWorld;
            }
        }

        // Re-entry needs a Player that can move and open the inventory, and no re-entry yet during
        // this stay.
        if (hit.tag == "Player" && !didJustReEnter && hit.gameObject.GetComponent<ManagePlayer>().canMove && hit.gameObject.GetComponent<ManagePlayer>().canInven) {
            if (reGoInRight && Input.GetKey(KeyCode.RightArrow)) {
                canEnter = true;
                didJustReEnter = true;
                hit.gameObject.GetComponent<ManagePlayer>().stopMoving();
                hit.gameObject.GetComponent<Animator>().SetBool("isMoving_right", true);
                // Direction codes used with PlayerDirection here: 0 up, 1 right, 2 down, 3 left.
                hit.gameObject.GetComponent<Animator>().SetInteger("PlayerDirection", 1);
                hit.gameObject.GetComponent<ManagePlayer>().ReEnterLoadZone(gameObject);
                // Returning keeps a diagonal key combination from starting two re-entries in one
                // step.
                return;
            }
            if (reGoInLeft && Input.GetKey(KeyCode.LeftArrow)) {
                canEnter = true;
                didJustReEnter = true;
                hit.gameObject.GetComponent<ManagePlayer>().stopMoving();
                hit.gameObject.GetComponent<Animator>().SetBool("isMoving_left", true);
                hit.gameObject.GetComponent<Animator>().SetInteger("PlayerDirection", 3);
                hit.gameObject.GetComponent<ManagePlayer>().ReEnterLoadZone(gameObject);
                return;
            }
            if (reGoInUp && Input.GetKey(KeyCode.UpArrow)) {
                canEnter = true;
                didJustReEnter = true;
                hit.gameObject.GetComponent<ManagePlayer>().stopMoving();
                hit.gameObject.GetComponent<Animator>().SetBool("isMoving_up", true);
                hit.gameObject.GetComponent<Animator>().SetInteger("PlayerDirection", 0);
                hit.gameObject.GetComponent<ManagePlayer>().ReEnterLoadZone(gameObject);
                return;
            }
            if (reGoInDown && Input.GetKey(KeyCode.DownArrow)) {
                canEnter = true;
                didJustReEnter = true;
                hit.gameObject.GetComponent<ManagePlayer>().stopMoving();
                hit.gameObject.GetComponent<Animator>().SetBool("isMoving_down", true);
                hit.gameObject.GetComponent<Animator>().SetInteger("PlayerDirection", 2);
                hit.gameObject.GetComponent<ManagePlayer>().ReEnterLoadZone(gameObject);
            }
        }
    }

    /// <summary>
    /// Leaving resets both flags so the zone can be used again.
    /// </summary>
    void OnTriggerExit2D(Collider2D hit) {
        if (hit.tag == "Player") {
            canEnter = true;
            didJustReEnter = false;
        }
    }
}
