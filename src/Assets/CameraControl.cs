/*
 * Drives a room-based 2D camera. Start and the room-change entry points (ResetCamera,
 * ToggleCamera, ToggleCamera2) set Room and call whichLocked, which loads that room's lock mode,
 * fixed coordinate, bounds and music track. Update then makes the camera follow the player along
 * one free axis while its edge markers stay inside the bounds, and it shows barrier objects when
 * they leave; hitSomething hides a barrier and nudges the camera back. ResetCamera runs fadeInOut,
 * which fades an overlay, moves the player, re-applies the room settings and clamps the camera
 * before fading back. The isTransition flag stops Update during these changes, and startFadeIn
 * fades out, writes a checkpoint, saves, loads and switches scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The camera depends on a fixed child order. Children 0 and 1 are edge markers checked against
/// xBarL/xBarR, and 5 and 6 are checked against yBarU/yBarD. Children 2, 3, 7 and 8 are barrier
/// objects toggled on contact, and child 4 holds the SpriteRenderer used as the fade overlay.
/// Reordering children breaks all of these lookups.
/// </summary>
public class CameraControl : MonoBehaviour {

	public bool isStuck = false;
	/// <summary>
	/// When true, fadeInOut spends an extra 1.5 s between fading out and fading in, writing a
	/// growing dot string into the "fade dots" text.
	/// </summary>
	public bool isLongWait = false;
	/// <summary>
	/// There are three lock modes. isYLocked keeps y at yCoord and follows the player on x inside
	/// xBarL..xBarR. isXLocked keeps x at xCoord and follows on y inside yBarD..yBarU. isLocked
	/// pins the camera at (xCoord, yCoord).
	/// </summary>
	public bool isYLocked = false;
	public bool isXLocked = false;
	/// <summary>
	/// While true, Update neither moves the camera nor touches barriers; it is set during room
	/// changes.
	/// </summary>
	public bool isTransition = false;
	public bool isLocked = false;
	/// <summary>
	/// Fixed y used by y-lock and locked modes; xCoord plays the same role for x-lock and locked
	/// modes.
	/// </summary>
	public float yCoord = 0;
	public float xCoord = 0;
	public float specificCoord = 0;
	/// <summary>
	/// Horizontal bounds for y-lock mode, compared with the x of child 0 (left) and child 1
	/// (right).
	/// </summary>
	private float xBarL = 0;
	private float xBarR = 0;
	/// <summary>
	/// Vertical bounds for x-lock mode, compared with the y of child 5 (top) and child 6 (bottom).
	/// </summary>
	private float yBarU = 0;
	private float yBarD = 0;
	/// <summary>
	/// Current room key; it must match a case string in whichLocked exactly.
	/// </summary>
	public string Room;
    /// <summary>
    /// Track number passed to MusicControl.startTrack at the end of whichLocked, with some rooms
    /// using -1. If Room matches no case, the previous room's value is kept.
    /// </summary>
    private int roomMusic = 0;
    public AudioClip[] sounds = new AudioClip[4];

	/// <summary>
	/// Loop condition for soundBattle; it is set false before starting the coroutine and true to
	/// let it end.
	/// </summary>
	private bool shouldStop = false;
	/// <summary>
	/// Handle to the running soundBattle coroutine so StopCoroutine can end it.
	/// </summary>
	private IEnumerator battleSounds;

	/// <summary>
	/// Set by fadeInOut for four listed rooms; when true, it turns off the save-load camera
	/// positions near the end of fadeInOut.
	/// </summary>
	public bool isGoingIntoRoomWithSpecial = false;
	/// <summary>
	/// Cached player that Update follows; fadeInOut re-caches it at its end.
	/// </summary>
	private GameObject Player;

	/// <summary>
	/// Starts with isTransition false so Update may follow at once, then applies the room set on
	/// the component through whichLocked.
	/// </summary>
	void Start () 
	{
		Player = GameObject.Find ("Player");
		isLocked = false;
		isStuck = true;
		isTransition = false;
		shouldStop = false;
		whichLocked ();

	}
	/// <summary>
	/// Maps the current Room string to camera settings. Each case is a separate if, so every test
	/// runs, though each room string matches at most one. Only isLocked is cleared here. isYLocked
	/// and isXLocked must be cleared by the caller, as ResetCamera and the toggles do, or an
	/// earlier room's flag stays set. A room with no matching case keeps all previous coordinates,
	/// bounds and music.
	/// </summary>
	void whichLocked()
	{
		isLocked = false;

		// Worked y-lock example: the camera stays at y = 1.94 and follows the player's x while the
		// left marker is right of -3.252 and the right marker is left of 3.725.
		if (Room == "r_001") {
			yCoord = 1.94F;
			isYLocked = true;
			xBarL = -3.252F;
			xBarR = 3.725F;
            roomMusic = -1;
		}
		if (Room == "r_002") {
			xCoord = 9.216F;
			isXLocked = true;
			yBarU = 2.894F;
			yBarD = -0.614F;
            roomMusic = -1;
        }
		if (Room == "r_003") {
            xCoord = 9.206F;
			isXLocked = true;
			yBarU = 9.53F;
			yBarD = 5.39F;
            roomMusic = 003;
        }
        if (Room == "r_004") {
			xCoord = 9.206F;
			yCoord = 12.48F;
			isLocked = true;
            roomMusic = 003;
        }
		if (Room == "r_005") {
			isYLocked = true;
			xBarL = 8.234F;
			xBarR = 14.600F;
			yCoord = 16.062F;
            roomMusic = 003;
        }
		if (Room == "r_006") {
			isLocked = true;
			xCoord = 17.62F;
			yCoord = 16.17F;
            roomMusic = 003;
        }
		if (Room == "r_007") {
			isYLocked = true;
			xBarL = 16.875F;
			xBarR = 28.031F;
			yCoord = 19.23F;
            roomMusic = 003;
        }
		if (Room == "r_008") {
			isYLocked = true;
			xBarL = 25.776F;
			xBarR = 50.232F;
			yCoord = 16.777F;
            roomMusic = 004;
        }
		if (Room == "r_009") {
			isXLocked = true;
			yBarU = 17.664F;
			yBarD = 13.800F;
			xCoord = 53.200F;

            // Music depends on the kill count. With Kills = 8 this picks track 5; with Kills = 7
            // or fewer it picks track 3. r_010 repeats the same rule, and rw_005 uses a threshold
            // of 8 instead.
            if (GameObject.Find("Player").GetComponent<ManagePlayer>().Kills > 7)
            {
                roomMusic = 005;
            }
            else
            {
                roomMusic = 003;
            }
		}
		if (Room == "r_010") {
			isLocked = true;
			yCoord = 19.797F;
			xCoord = 53.265F;

            if (GameObject.Find("Player").GetComponent<ManagePlayer>().Kills > 7)
            {
                roomMusic = 005;
            }
            else
            {
                roomMusic = 003;
            }
		}
		if (Room == "r_011") {
			isLocked = true;
			yCoord = 14.522F;
			xCoord = 57.960F;
            roomMusic = 003;
        }
		if (Room == "r_012") {
			isLocked = true;
			yCoord = 14.522F;
			xCoord = 61.950F;
            roomMusic = 003;
        }
		if (Room == "r_013") {
			isYLocked = true;
			xBarL = 57.681F;
			xBarR = 63.141F;
			yCoord = 18.633F;
            roomMusic = 003;
        }
		if (Room == "r_013a") {
			isLocked = true;
			yCoord = 20.15F;
			xCoord = 60.42F;
            roomMusic = 003;
        }
		if (Room == "r_014") {
			isLocked = true;
			yCoord = 18.8F;
			xCoord = 66.120F;
            roomMusic = 003;
        }
		if (Room == "r_015") {
			isLocked = true;
			yCoord = 22.04F;
			xCoord = 66.177F;
            roomMusic = 003;
        }
        if (Room == "r_016") {
			isXLocked = true;
			yBarU = 26.927F;
			yBarD = 22.265F;
			xCoord = 60.416F;
            roomMusic = 003;
            // When PacifistActs is exactly 1, entering this room activates the first child of the
            // scene object named r_016.
            if (GameObject.Find("Player").GetComponent<ManagePlayer>().PacifistActs == 1)
            {
                GameObject.Find("r_016").transform.GetChild(0).gameObject.SetActive(true);
            }
		}
		if (Room == "r_017a") {
			isLocked = true;
			yCoord = 29.21F;
			xCoord = 60.43F;
            roomMusic = 006;
        }
		if (Room == "r_017b") {
			isLocked = true;
			yCoord = 29.279F;
			xCoord = 56.053F;
            roomMusic = 006;
        }
		if (Room == "r_017c") {
			isLocked = true;
			yCoord = 32.335F;
			xCoord = 55.984F;
            roomMusic = 006;
        }
		if (Room == "r_017d") {
			isYLocked = true;
			xBarL = 62.898F;
			xBarR = 69.732F;
			yCoord = 29.253F;
            roomMusic = 006;
        }
		if (Room == "r_018a") {
			isYLocked = true;
			xBarL = 60.016F;
			xBarR = 69.32335F;
			yCoord = 33.091F;
            roomMusic = -1;
        }
		if (Room == "r_018b") {
			isXLocked = true;
			yBarU = 36.41F;
			yBarD = 32.551F;
			xCoord = 72.51F;
            roomMusic = -1;
        }
		if (Room == "r_019") {
			isXLocked = true;
			yBarU = 36.411F;
			yBarD = 20.671F;
			xCoord = 75.500F;
            roomMusic = -1;
        }
		if (Room == "r_020") {
			isXLocked = true;
			yBarU = 36.43F;
			yBarD = 33.34F;
			xCoord = 78.924F;
            roomMusic = -1;
        }
        //---------------SNOWDIN
        if (Room == "rs_001") {
			isYLocked = true;
			xBarL = -12.98824F;
			xBarR = 12.78824F;
			yCoord = 1.93F;
            roomMusic = -1;
        }
		if (Room == "rs_002") {
			isLocked = true;
			yCoord = 2.11F;
			xCoord = 19.78F;
            roomMusic = 005;
        }
		if (Room == "rs_002a") {
			isLocked = true;
			yCoord = 4.432F;
			xCoord = 20.203F;
            roomMusic = 005;
        }
		if (Room == "rs_003") {
			isYLocked = true;
			xBarL = 27.626F;
			xBarR = 30.68F;
			yCoord = 2.27F;
            roomMusic = 007;
        }
		if (Room == "rs_004") {
			isYLocked = true;
			xBarL = 17.846F;
			xBarR = 25.400F;
			yCoord = -2.05F;
            roomMusic = 007;
        }
		if (Room == "rs_005") {
			isXLocked = true;
			yBarU = -5.55F;
			yBarD = -10.699F;
			xCoord = 19.380F;
            roomMusic = 009;
        }
		if (Room == "rs_006") {
			isYLocked = true;
			xBarL = 37.212F;
			xBarR = 43.252F;
			yCoord = 2.316F;
            roomMusic = 007;
        }
		if (Room == "rs_007") {
			isYLocked = true;
			xBarL = 50.887F;
			xBarR = 72.477F;
			yCoord = 2.378F;
            roomMusic = 008;
        }
		if (Room == "rs_008") {
			isYLocked = true;
			xBarL = 79.806F;
			xBarR = 85.262F;
			yCoord = 2.3F;
            roomMusic = -1;
        }
		if (Room == "rs_009") {
			isLocked = true;
			yCoord = 6.635F;
			xCoord = 61.144F;
            roomMusic = 012;
        }

        //----WATERFALL
        if (Room == "rw_001"){
			isYLocked = true;
			xBarL = -12.71359F;
			xBarR = -12.11978F;
			yCoord = 2.032F;
            roomMusic = 012;
        }
		if (Room == "rw_002") {
			isLocked = true;
			yCoord = 2.03F;
			xCoord = -6.63F;
            roomMusic = 012;
        }
		if (Room == "rw_003a") {
			isYLocked = true;
			xBarL = -0.605F;
			xBarR = -0.51F;
			yCoord = 1.85F;
            roomMusic = 012;
        }
		if (Room == "rw_003b") {
			isYLocked = true;
			xBarL = -0.605F;
			xBarR = -0.51F;
			yCoord = -0.09F;
            roomMusic = 012;
        }
		if (Room == "rw_004") {
			isYLocked = true;
			xBarL = 8.207F;
			xBarR = 8.307F;
			yCoord = 2.069F;
            roomMusic = 012;
        }
		if (Room == "rw_005") {
			isYLocked = true;
			xBarL = 15.955F;
			xBarR = 16.056F;
			yCoord =2.069F;
            
            if (GameObject.Find("Player").GetComponent<ManagePlayer>().Kills > 8)
            {
                roomMusic = 005;
            }
            else
            {
                roomMusic = 012;
            }
            
		}
		if (Room == "rw_006a") {
			isYLocked = true;
			xBarL = 24.946F;
			xBarR = 26.796F;
			yCoord = 1.853F;
            roomMusic = 012;
        }
		if (Room == "rw_006b") {
			isYLocked = true;
			xBarL = 24.946F;
			xBarR = 26.796F;
			yCoord = 3.91F;
            roomMusic = 012;
        }
		if (Room == "rw_007") {
			isLocked = true;
			xCoord = 31.300F;
			yCoord = 4.93F;
            roomMusic = 012;
        }
		if (Room == "rw_007+") {
			isYLocked = true;
			xBarL = 25.933F;
			xBarR = 29.594F;
			yCoord = 8.15F;
            roomMusic = 012;
        }
		if (Room == "rw_008") {
			isXLocked = true;
			yBarU = 5.130F;
			yBarD = 1.491F;
			xCoord = 37.160F;
            roomMusic = -1;
        }
		if (Room == "rw_009") {
			isXLocked = true;
			yBarU = 13.720F;
			yBarD = 9.361F;
			xCoord = 37.160F;
            roomMusic = -1;
        }
		if (Room == "rw_010") {
			isYLocked = true;
			xBarL = 47.936F;
			xBarR = 48.772F;
			yCoord = 14.34F;
            roomMusic = -1;
        }

       // ----HOTLAND
        if (Room == "rh_001") {
			isYLocked = true;
			xBarL = -12.203F;
			xBarR = -12.154F;
			yCoord = 1.946F;
            roomMusic = 014;
        }
		if (Room == "rh_002") {
			isLocked = true;
			xCoord = -7.33F;
			yCoord = 1.75F;
            roomMusic = 014;
        }
		if (Room == "rh_003") {
			isLocked = true;
			xCoord = -2.268F;
			yCoord = 1.75F;
            roomMusic = 014;
        }
		if (Room == "rh_003up") {
			isLocked = true;
			xCoord = -3F;
			yCoord = 5.11F;
            roomMusic = 014;
        }
		if (Room == "rh_003down") {
			isLocked = true;
			xCoord = -2.408F;
			yCoord = -1.48F;
            roomMusic = 014;
        }
		if (Room == "rh_004") {
			isLocked = true;
			xCoord = 1.930F;
			yCoord = 1.82F;
            roomMusic = 014;
        }
		if (Room == "rh_005") {
			isYLocked = true;
			xBarL = 9.056F;
			xBarR = 14.312F;
			yCoord = 1.82F;
            roomMusic = 014;
        }
		if (Room == "rh_005a") {
			isYLocked = true;
			xBarL = 9.056F;
			xBarR = 14.312F;
			yCoord = 4.13F;
            roomMusic = 014;
        }
		if (Room == "rh_006") {
			isYLocked = true;
			xBarL = 21.786F;
			xBarR = 21.850F;
			yCoord = 2.33F;
            roomMusic = 014;
        }
		if (Room == "rh_007") {
			isYLocked = true;
			xBarL = 22.376F;
			xBarR = 24.582F;
			yCoord = 8.15F;
            roomMusic = 015;
        }
		if (Room == "rh_008") {
			isYLocked = true;
			xBarL = 31.586F;
			xBarR = 36.142F;
			yCoord = 8.36F;
            roomMusic = -1;
        }
		if (Room == "rl_001") {
			isYLocked = true;
			xBarL = 7.485F;
			xBarR = 16.032F;
			yCoord = 7.68F;
            roomMusic = 016;
        }
		if (Room == "rl_002a") {
			isXLocked = true;
			yBarU = 12.120F;
			yBarD = 9.421F;
			xCoord = 17.862F;
            roomMusic = 016;
        }
		if (Room == "rl_002b") {
			isYLocked = true;
			xBarL = 18.145F;
			xBarR = 19.707F;
			yCoord = 12.82F;
            roomMusic = 016;
        }
		if (Room == "rl_002c") {
			isYLocked = true;
			xBarL = 18.145F;
			xBarR = 19.707F;
			yCoord = 13.82F;
            roomMusic = 016;
        }
		if (Room == "rl_003") {
			isYLocked = true;
			xBarL = 2.626F;
			xBarR = 4.372F;
			yCoord = 18.12F;
            roomMusic = 016;
        }
		if (Room == "rl_004a") {
			isYLocked = true;
			xBarL = 11.342F;
			xBarR = 11.140F;
			yCoord = 18.62F;
            roomMusic = 016;
        }
		if (Room == "rl_004b") {
			isYLocked = true;
			xBarL = 11.342F;
			xBarR = 11.140F;
			yCoord = 20.54F;
            roomMusic = 016;
        }
		if (Room == "rl_005") {
			isYLocked = true;
			xBarL = 17.806F;
			xBarR = 18.062F;
			yCoord = 20.54F;
            roomMusic = 016;
        }
		if (Room == "rl_006") {
			isYLocked = true;
			xBarL = 6.356F;
			xBarR = 12.216F;
			yCoord = 23.39F;
            roomMusic = 016;
        }
		if (Room == "rl_007") {
			isLocked = true;
			xCoord = 5.300F;
			yCoord = 25.83F;
            roomMusic = 016;
        }
		if (Room == "rl_008") {
			isYLocked = true;
			xBarL = 1.108F;
			xBarR = -0.099F;
			yCoord = 23.362F;
            roomMusic = 016;
        }
		if (Room == "rl_009") {
			isLocked = true;
			xCoord = 1.460F;
			yCoord = 26.38F;
            roomMusic = 016;
        }
		if (Room == "rh_009") {
			isLocked = true;
			xCoord = 41.765F;
			yCoord = 8.373F;
            roomMusic = 015;
        }
		if (Room == "rh_010a") {
			isLocked = true;
			xCoord = 45.810F;
			yCoord = 8.42F;
            roomMusic = 015;
        }
		if (Room == "rh_010b") {
			isLocked = true;
			xCoord = 45.810F;
			yCoord = 9.9F;
            roomMusic = 015;
        }
		if (Room == "rh_011") {
			isYLocked = true;
			xBarL = 51.816F;
			xBarR = 51.817F;
			yCoord = 8.45F;
            roomMusic = 015;
        }
		if (Room == "rh_012") {
			isLocked = true;
			xCoord = 58.190F;
			yCoord = 8.32F;
            roomMusic = 015;
        }
		if (Room == "rh_013") {
			isYLocked = true;
			xBarL = 38.996F;
			xBarR = 52.392F;
			yCoord = 4.970F;
            roomMusic = 015;
        }
		if (Room == "rh_014") {
			isXLocked = true;
			yBarU = 16.73F;
			yBarD = 11.671F;
			xCoord = 51.51F;
            roomMusic = 017;
        }

        //------MTT
        if (Room == "rhmtt_001") {
			isXLocked = true;
			yBarU = 15.02F;
			yBarD = 11.641F;
			xCoord = 58.11F;
            roomMusic = 015;
        }
		if (Room == "rhmtt_001b") {
			isXLocked = true;
			yBarU = 15.02F;
			yBarD = 11.641F;
			xCoord = 58.915F;
            roomMusic = 015;
        }
		if (Room == "rhmtt_002a") {
			isXLocked = true;
			yBarU = 23.310F;
			yBarD = 17.691F;
			xCoord = 57.8F;
            roomMusic = 020;
        }
		if (Room == "rhmtt_002b") {
			isYLocked = true;
			xBarL = 59.066F;
			xBarR = 62.872F;
			yCoord = 20.28F;
            roomMusic = 020;
        }
		if (Room == "rhmtt_003") {
			isYLocked = true;
			xBarL = 47.956F;
			xBarR = 51.582F;
			yCoord = 20.212F;
            roomMusic = 020;
        }
		if (Room == "rhmtt_001c") {
			isXLocked = true;
			yBarU = 15.020F;
			yBarD = 11.641F;
			xCoord = 57.205F;
            roomMusic = 015;
        }
        //-----CORE
        if (Room == "rc_001") {
			isLocked = true;
			xCoord = -13.41F;
			yCoord = 3.42F;
            roomMusic = 018;
        }
		if (Room == "rc_002") {
			isLocked = true;
			xCoord = -9.84F;
			yCoord = 6.75F;
            roomMusic = 018;
        }
		if (Room == "rc_003") {
			isXLocked = true;
			yBarU = 9.73F;
			yBarD = 5.971F;
			xCoord = -14.82F;
            roomMusic = 018;
        }
		if (Room == "rc_004") {
			isYLocked = true;
			xBarL = -12.305F;
			xBarR = -8.737F;
			yCoord = 12.727F;
            roomMusic = 018;
        }
		if (Room == "rc_005") {
			isXLocked = true;
			yBarU = 20.41F;
			yBarD = 15.841F;
			xCoord = -7.26F;
            roomMusic = 018;
        }
		if (Room == "rc_006") {
			isYLocked = true;
			xBarL = -8.534F;
			xBarR = 0.342F;
			yCoord = 23.66F;
            roomMusic = 018;
        }
		if (Room == "rnh_001") {
			isYLocked = true;
			xBarL = -18.455F;
			xBarR = -7.001F;
			yCoord = 3.512F;
            roomMusic = -1;
        }
		if (Room == "rnh_002") {
			isYLocked = true;
			xBarL = -27.737F;
			xBarR = -25.726F;
			yCoord = 3.66F;
            roomMusic = -1;
        }
		if (Room == "rnh_003") {
			isLocked = true;
			xCoord = -26.890F;
			yCoord = 6.572F;
            roomMusic = -1;
        }
		if (Room == "rnh_004") {
			isLocked = true;
			xCoord = -18.255F;
			yCoord = 6.572F;
            roomMusic = -1;
        }
		if (Room == "rnh_005a") {
			isLocked = true;
			xCoord = -7.202492F;
			yCoord = 7.53F;
            roomMusic = -1;
        }
		if (Room == "rnh_005b") {
			isYLocked = true;
			xBarL = -8.464001F;
			xBarR = -1.498001F;
			yCoord = 9.25F;
            roomMusic = -1;
        }
		if (Room == "rnh_005c") {
			isLocked = true;
			xCoord = -2.268425F;
			yCoord = 7.53F;
            roomMusic = -1;
        }
		if (Room == "rnh_006") {
			isXLocked = true;
			yBarU = 3.180F;
			yBarD = -1.759F;
			xCoord = -2.200F;
            roomMusic = -1;
        }
		if (Room == "rnh_007") {
			isLocked = true;
			xCoord = 2.730F;
			yCoord = 0.72F;
            roomMusic = -1;
        }
		if (Room == "rnh_008") {
			isLocked = true;
			xCoord = -4.99F;
			yCoord = 12.99F;
            roomMusic = 031;
        }

		// In the Waterfall scene only, this scans the player's once-only list for the entry
		// rw_Undyne to decide whether the looping battle sounds play.
		if (Application.loadedLevelName == "Waterfall") {
			bool achievedUndyne = false; 
			for (int i = 0; i < GameObject.Find("Player").GetComponent<ManagePlayer>().certainOnceOnlyObjects.Length; i++) {
				if (GameObject.Find("Player").GetComponent<ManagePlayer>().certainOnceOnlyObjects [i] == "rw_Undyne") {
					achievedUndyne = true;
				}
			}
            if (achievedUndyne == false)
            {
                // Before that entry exists, entering rw_007+ enables the AudioSource and starts
                // soundBattle, and any other Waterfall room disables it and stops the coroutine.
                // Once the entry is recorded, neither branch runs and the AudioSource is left as
                // it was.
                if (Room == "rw_007+")
                {
                    // Setting randomInt to 0, not 100, makes the first loop pass wait 1.5 s before
                    // choosing a clip.
                    randomInt = 0;
                    this.GetComponent<AudioSource>().enabled = true;
                    shouldStop = false;
                    battleSounds = soundBattle();
                    StartCoroutine(battleSounds);
                }
                else
                {
                    this.GetComponent<AudioSource>().enabled = false;
                    shouldStop = true;
                    if (battleSounds != null)
                    {
                        StopCoroutine(battleSounds);
                    }
                }
            }
		}
        // Runs on every call, so each room entry requests its track, including -1.
        GameObject.Find("Music").GetComponent<MusicControl>().startTrack(roomMusic);
		
	}

	/// <summary>
	/// Follows the player on the free axis each frame, unless a transition is running.
	/// </summary>
	void Update()
	{
		if (isYLocked == true && isTransition == false)
		{
			// Both edge markers must be strictly inside the bounds for the camera to follow; z is
			// kept at -2.
			if (xBarL < transform.GetChild (0).transform.position.x && transform.GetChild (1).transform.position.x < xBarR)
			{
				transform.position = new Vector3(Player.transform.position.x, yCoord, -2F);
			}
			else
			{
				print ("HIT THE BARRIER");
				// Once a marker crosses a bound, the camera stops following and the barrier on
				// that side is shown. It stays shown until hitSomething or a room change hides it.
				// The camera moves again only when both markers are back inside.
				if (xBarL > transform.GetChild (0).transform.position.x)
				{
					transform.GetChild (2).transform.gameObject.SetActive (true);
				}
				if (transform.GetChild (1).transform.position.x > xBarR)
				{
					transform.GetChild (3).transform.gameObject.SetActive (true);
				}
			}
		}
		if (isXLocked == true && isTransition == false)
		{
			// Same rule vertically: child 6 must be above yBarD and child 5 below yBarU.
			if (yBarD < transform.GetChild (6).transform.position.y && transform.GetChild (5).transform.position.y < yBarU)
			{
				transform.position = new Vector3(xCoord, Player.transform.position.y, -2F);
			}
			else
			{
				print ("HIT THE BARRIER");
				// A bottom crossing shows child 8, and a top crossing shows child 7.
				if (yBarD > transform.GetChild (6).transform.position.y)
				{
					transform.GetChild (8).transform.gameObject.SetActive (true);
				}
				if (transform.GetChild (5).transform.position.y > yBarU)
				{
					transform.GetChild (7).transform.gameObject.SetActive (true);
				}
			}
		}
	}

    /// <summary>
    /// Holds the last clip index; the value 100 marks that the previous pick repeated the current
    /// clip.
    /// </summary>
    int randomInt;
    /// <summary>
    /// Plays a random clip from sounds about every 1.5 s until shouldStop becomes true.
    /// </summary>
    private IEnumerator soundBattle()
    {
        while (shouldStop == false)
        {
            // The wait is skipped after a repeat, so a duplicate pick is re-rolled at once instead
            // of costing another 1.5 s.
            if (randomInt != 100)
            {
                yield return new WaitForSeconds(1.5F);
            }
            // Random.Range with int arguments excludes the upper bound, so the index is 0 to 4.
            randomInt = Random.Range(0, 5);
            // Picking the clip already assigned counts as a repeat: nothing new plays and the next
            // pass rolls again without waiting.
            if (GetComponent<AudioSource>().clip == sounds[randomInt])
            {
                randomInt = 100;
            }
            else
            {
                GetComponent<AudioSource>().clip = sounds[randomInt];
                GetComponent<AudioSource>().Play();
            }


        }
    }

    /// <summary>
    /// Entry point for a room change with a fade. It freezes player movement, sets isTransition so
    /// Update stops following, hides all four barriers and clears both axis locks before
    /// whichLocked runs inside fadeInOut. LoadCoords is where the player is placed, and CameraPos
    /// is used only when isSpecialCamera is true.
    /// </summary>
    public void ResetCamera(string roomGoingInto, Vector3 LoadCoords, bool isLoadingFromSave, Vector3 CameraPos, bool isSpecialCamera)
    {
        GameObject.Find("Player").GetComponent<ManagePlayer>().canMove = false;
        isTransition = true;
		transform.GetChild (2).transform.gameObject.SetActive (false);
		transform.GetChild (3).transform.gameObject.SetActive (false);
		transform.GetChild (7).transform.gameObject.SetActive (false);
		transform.GetChild (8).transform.gameObject.SetActive (false);
        isYLocked = false;
        isXLocked = false;
        Room = roomGoingInto;
        StartCoroutine (fadeInOut(LoadCoords, isLoadingFromSave, CameraPos, isSpecialCamera));
    }

	/// <summary>
	/// Sequence: fade the overlay to black, show optional dots, move the player, load the new
	/// room's settings, place and clamp the camera, end the transition, apply the special and
	/// save-load overrides, fade back, then return control.
	/// </summary>
	private IEnumerator fadeInOut(Vector3 LoadCoords, bool isLoadingFromSave, Vector3 CameraPos, bool isSpecialCamera)
	{
		GameObject black = transform.GetChild (4).gameObject;
		// The fade to black is skipped when loading from a save or during isCharaBattle; the
		// overlay then keeps whatever alpha it already had.
		if (GameObject.Find("Player").GetComponent<ManagePlayer> ().isCharaBattle == false && isLoadingFromSave == false) 
		{	
			// Alpha runs 0, 0.1, … up to about 1 in roughly eleven steps of 0.04 s, about 0.44 s
			// in total.
			for (float i = 0f; i < 1.1f; i += 0.1f) 
			{
				Color tmp = new Color (0f, 0f, 0f);
				tmp.a = i;
				black.GetComponent<SpriteRenderer>().color = tmp;
				yield return new WaitForSeconds (0.04f);
			}
		}

		if (isLongWait == true) {
			GameObject.Find("fade dots").GetComponent<Text> ().text = ".";
			yield return new WaitForSeconds (0.5F);
			GameObject.Find("fade dots").GetComponent<Text> ().text = "..";
			yield return new WaitForSeconds (0.5F);
			GameObject.Find("fade dots").GetComponent<Text> ().text = "...";
			yield return new WaitForSeconds (0.5F);
			GameObject.Find("fade dots").GetComponent<Text> ().text = "";
		}

		// The player must be moved before whichLocked and the camera snap, because the snap and
		// the clamps read the player's new position.
		GameObject.Find ("Player").GetComponent<RectTransform> ().transform.position = LoadCoords;
		// These four rooms mark a special entry, which turns off the save-load overrides below.
		if (Room == "rs_002" || Room == "rnh_001" || Room == "rh_002" || Room == "rw_002") {
			isGoingIntoRoomWithSpecial = true;
		} else {
			isGoingIntoRoomWithSpecial = false;
		}
		whichLocked ();
		// Centres the camera on the player first; the clamps below then pull it back inside the
		// room's bounds if a marker ends up outside.
		transform.position = GameObject.Find("Player").transform.position;
		

		if (isYLocked == true) 
		{
			// Clamp example for r_005 (xBarL = 8.234, yCoord = 16.062): if the left marker is not
			// right of the bound, the camera moves to (9.434, 16.062). Children move with the
			// camera, so the right-side check after it sees the updated position.
			if (!(xBarL < transform.GetChild (0).transform.position.x)) 
			{
				transform.position = new Vector3(xBarL + 1.2f, yCoord, -2F);
				print ("is less than x Left vborder");
			}
			if (!(transform.GetChild (1).transform.position.x < xBarR)) 
			{
				transform.position = new Vector3(xBarR - 1.274f, yCoord, -2F);
			}
		}
		if (isXLocked == true) 
		{
			// Vertical clamps place the camera about 0.939 above yBarD or about 0.940 below yBarU.
			if (!(yBarD < transform.GetChild (6).transform.position.y)) 
			{
				transform.position = new Vector3(xCoord, yBarD + 0.938996F, -2F);
			}
			if (!(transform.GetChild (5).transform.position.y < yBarU)) 
			{
				transform.position = new Vector3(xCoord, yBarU - 0.940002F, -2F);
			}
		}

		// A locked room ignores the player position and the clamps and pins the camera at its
		// fixed point.
		if (isLocked == true) 
		{
			transform.position = new Vector3 (xCoord, yCoord, -2F);
		}
		// From here Update may follow again, including during the fade back in.
		isTransition = false;


		if (isYLocked) {
            print("Killed the camera in the YLock for " + CameraPos.x);
			// With isSpecialCamera, the free axis comes from CameraPos instead of the clamped
			// value, while the fixed axis keeps the room's coordinate.
			if (isSpecialCamera) {
				transform.position = new Vector3 (CameraPos.x, yCoord, -2F);
			}
		}
		if (isXLocked) {
            print("Killed the camera in the XLock" + CameraPos.y);
			if (isSpecialCamera) {
				transform.position = new Vector3 (xCoord, CameraPos.y, -2F);
			}
		}

		// Loading a save into the first room of these scenes puts the camera at a fixed point,
		// unless the room was a special entry. For New Home it is also skipped when the saved
		// checkpoint equals the listed coordinates.
		if (Application.loadedLevelName == "Snowdin" & isLoadingFromSave == true && Room == "rs_001" && isGoingIntoRoomWithSpecial == false) {
			transform.position = new Vector3 (-14.26591F, 1.93F, -2F);
		}
		if (Application.loadedLevelName == "Hotland" & isLoadingFromSave == true && Room == "rh_001" && isGoingIntoRoomWithSpecial == false) {
			transform.position = new Vector3 (-13.500F, 1.946F, -2F);
		}
		if (Application.loadedLevelName == "New Home" & isLoadingFromSave == true && Room == "rnh_002" && isGoingIntoRoomWithSpecial == false && GameObject.Find ("Player").GetComponent<ManagePlayer> ().checkpointCoords != new Vector3 (-26.318f, 3.243f, 0f)) {
			transform.position = new Vector3 (-29.0122F, 3.660F, -2F);
		}
		if (Application.loadedLevelName == "Waterfall" & isLoadingFromSave == true && Room == "rw_001" && isGoingIntoRoomWithSpecial == false) {
			transform.position = new Vector3 (-13.9981f, 2.032F, -2F);
		}
        // In Waterfall, the player sprite is tinted black only in rw_004 and set back to white in
        // every other room.
        if (Application.loadedLevelName == "Waterfall")
        {
            if (Room == "rw_004")
            {
                GameObject.Find("Player").GetComponent<SpriteRenderer>().color = Color.black;
            }
            else
            {
                GameObject.Find("Player").GetComponent<SpriteRenderer>().color = Color.white;
            }
        }
		// Normally the overlay fades from opaque to clear over about 0.44 s; during isCharaBattle
		// it is set fully black and left that way.
		if (GameObject.Find("Player").GetComponent<ManagePlayer> ().isCharaBattle == false) {
			for (float i = 1f; i > -0.1f; i -= 0.1f) {
				Color tmp = new Color (0f, 0f, 0f);
				tmp.a = i;
				black.GetComponent<SpriteRenderer> ().color = tmp;
				yield return new WaitForSeconds (0.04f);
			}
		} else {
			Color tmp = new Color (0f, 0f, 0f);
			tmp.a = 1;
			black.GetComponent<SpriteRenderer> ().color = tmp;

		}
		// Control returns only when no object named Text_box exists and isCharaBattle is false;
		// otherwise canMove stays false.
		if (GameObject.Find("Text_box") == null && GameObject.Find("Player").GetComponent<ManagePlayer> ().isCharaBattle == false) {
			GameObject.Find("Player").GetComponent<ManagePlayer>().canMove = true;
			GameObject.Find("Player").GetComponent<ManagePlayer>().canInven = true;
		}
        Player = GameObject.Find("Player");
    }
    /// <summary>
    /// Instant room switch with no fade: it clears the locks, loads the new room's settings, keeps
    /// the current x and jumps y to the room's yCoord. isTransition is set and cleared within the
    /// same call, so Update never sees it true. Movement and inventory are re-enabled
    /// unconditionally.
    /// </summary>
    public void ToggleCamera(string roomGoingInto)
    {
        GameObject.Find("Player").GetComponent<ManagePlayer>().canMove = false;
        isTransition = true;
        transform.GetChild(2).transform.gameObject.SetActive(false);
        transform.GetChild(3).transform.gameObject.SetActive(false);
        transform.GetChild(7).transform.gameObject.SetActive(false);
        transform.GetChild(8).transform.gameObject.SetActive(false);
        isYLocked = false;
        isXLocked = false;
        Room = roomGoingInto;
        whichLocked();
        transform.position = new Vector3(transform.position.x, yCoord, -2F);
        isTransition = false;
        GameObject.Find("Player").GetComponent<ManagePlayer>().canMove = true;
        GameObject.Find("Player").GetComponent<ManagePlayer>().canInven = true;
    }

    /// <summary>
    /// Counterpart of ToggleCamera for the other axis: it keeps the current y and moves x to the
    /// room's xCoord.
    /// </summary>
    public void ToggleCamera2(string roomGoingInto)
    {
        GameObject.Find("Player").GetComponent<ManagePlayer>().canMove = false;
        isTransition = true;
        transform.GetChild(2).transform.gameObject.SetActive(false);
        transform.GetChild(3).transform.gameObject.SetActive(false);
        transform.GetChild(7).transform.gameObject.SetActive(false);
        transform.GetChild(8).transform.gameObject.SetActive(false);
        isYLocked = false;
        isXLocked = false;
        Room = roomGoingInto;
        whichLocked();
        transform.position = new Vector3(xCoord, transform.position.y, -2F);
        isTransition = false;
        GameObject.Find("Player").GetComponent<ManagePlayer>().canMove = true;
        GameObject.Find("Player").GetComponent<ManagePlayer>().canInven = true;
    }

    /// <summary>
    /// Freezes the player and starts the scene-change fade; nothing here unfreezes the player,
    /// since fadeIn ends by loading another scene.
    /// </summary>
    public void startFadeIn(string NewWorld)
    {
        GameObject.Find("Player").GetComponent<ManagePlayer>().canMove = false;
        StartCoroutine(fadeIn(NewWorld));
    }

	private IEnumerator fadeIn(string NewWorld)
	{
		// Snowdin fades to white in 0.01 alpha steps, about 110 steps of 0.04 s (roughly 4.4 s);
		// every other target fades to black in about 0.44 s.
		if (NewWorld == "Snowdin") {
			for (float i = 0F; i < 1.1f; i += 0.01f) {
				Color tmp = new Color (1f, 1f, 1f);
				tmp.a = i;
				transform.GetChild (4).transform.gameObject.GetComponent<SpriteRenderer> ().color = tmp;
				yield return new WaitForSeconds (0.04f);
			}
		} else {
			for (float i = 0f; i < 1.1f; i += 0.1f) {
				Color tmp = new Color (0f, 0f, 0f);
				tmp.a = i;
				transform.GetChild (4).transform.gameObject.GetComponent<SpriteRenderer> ().color = tmp;
				yield return new WaitForSeconds (0.04f);
			}
		}
		// For each known scene name, the checkpoint scene, coordinates and starting room are
		// written to ManagePlayer, then Save and Load are called on SaveLoad in that order before
		// the scene switch.
		if (NewWorld == "Snowdin") {
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().lastCheckpoint = "Snowdin";
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().checkpointCoords = new Vector3 (-15.011F, 1.492F, 0F);
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().currentRoom = "rs_001";
			GameObject.Find ("SaveLoad").GetComponent<SaveLoad> ().Save ();
			GameObject.Find ("SaveLoad").GetComponent<SaveLoad> ().Load ();
		}
		if (NewWorld == "Waterfall") {
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().lastCheckpoint = "Waterfall";
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().checkpointCoords = new Vector3 (-14.470F, 1.63792F, 0F);
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().currentRoom = "rw_001";
			GameObject.Find ("SaveLoad").GetComponent<SaveLoad> ().Save ();
			GameObject.Find ("SaveLoad").GetComponent<SaveLoad> ().Load ();
		}
		if (NewWorld == "Hotland") {
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().lastCheckpoint = "Hotland";
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().checkpointCoords = new Vector3 (-14.407F, 1.736F, 0F);
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().currentRoom = "rh_001";
			GameObject.Find ("SaveLoad").GetComponent<SaveLoad> ().Save ();
			GameObject.Find ("SaveLoad").GetComponent<SaveLoad> ().Load ();
		}
		if (NewWorld == "The Core") {
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().lastCheckpoint = "The Core";
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().checkpointCoords = new Vector3 (-13.477F, 2.608F, 0F);
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().currentRoom = "rc_001";
			GameObject.Find ("SaveLoad").GetComponent<SaveLoad> ().Save ();
			GameObject.Find ("SaveLoad").GetComponent<SaveLoad> ().Load ();
		}
		if (NewWorld == "New Home") {
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().lastCheckpoint = "New Home";
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().checkpointCoords = new Vector3 (-29.599F, 3.222F, 0F);
			GameObject.Find ("Player").GetComponent<ManagePlayer> ().currentRoom = "rnh_002";
			GameObject.Find ("SaveLoad").GetComponent<SaveLoad> ().Save ();
			GameObject.Find ("SaveLoad").GetComponent<SaveLoad> ().Load ();
		}
		// Runs for any name, so an unlisted name changes scene without writing a checkpoint.
		Application.LoadLevel (NewWorld);
	}


    /// <summary>
    /// Called with the collider that touched a barrier and that barrier's tag. It acts only in an
    /// axis-locked mode and only when the collider's tag is Player: it hides the touched barrier
    /// and moves the camera back toward the inside so Update can follow again.
    /// </summary>
    public void hitSomething(Collider2D hit, string BorderTag)
    {
        if (isYLocked == true || isXLocked == true)
        {
            print(hit.gameObject.tag);
            if (isYLocked) {
                if (BorderTag == "cLeft" && hit.gameObject.tag == "Player") {
                    transform.GetChild(2).transform.gameObject.SetActive(false);
                    // The left nudge is +0.5 on x; the right nudge below is -1, larger than the
                    // other three nudges of 0.5.
                    transform.position = new Vector3(transform.position.x + 0.5f, yCoord, -2F);

                }
                if (BorderTag == "cRight" && hit.gameObject.tag == "Player") {
                    transform.GetChild(3).transform.gameObject.SetActive(false);
                    transform.position = new Vector3(transform.position.x - 1f, yCoord, -2F);

                }
            }
            if (isXLocked) {
                if (BorderTag == "cUp" && hit.gameObject.tag == "Player") {
                    transform.GetChild(7).transform.gameObject.SetActive(false);
                    // The top nudge moves y down by 0.5 and the bottom nudge moves it up by 0.5; x
                    // is reset to xCoord in both.
                    transform.position = new Vector3(xCoord, transform.position.y - 0.5f, -2F);

                }
                if (BorderTag == "cDown" && hit.gameObject.tag == "Player") {
                    transform.GetChild(8).transform.gameObject.SetActive(false);
                    transform.position = new Vector3(xCoord, transform.position.y + 0.5f, -2F);

                }
            }


        }
    }
}
