/*
 * Runs the overworld player: it loads stats, inventory and one-time flags from the SaveLoad
 * object, restores the scene to match those flags, then reads the keyboard each frame to walk,
 * animate and drive the pause menu, stat screen and storage box UI. Update handles key presses and
 * animator flags, and FixedUpdate moves the Rigidbody2D and places the detection object. Both stop
 * while canMove is false, the shared gate that menus, events, the box and battle transitions all
 * set. Tagged barrier collisions clear side flags according to the current direction code. Trigger
 * zones start events, load areas or count steps toward a battle, and every battle begins through
 * Attacked, which hands an NPC to ManageBattle.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Other code reaches this component with GameObject.Find("Player"), so it is expected to sit on
/// the object named Player.
/// </summary>
public class ManagePlayer : MonoBehaviour {
	public Animator animator;
	public GameObject detection;
	public GameObject heart;
	public GameObject battle_Objects;
	/// <summary>
	/// Master movement gate: while false, Update skips walking and calls stopMoving, FixedUpdate
	/// returns at once, and the C key cannot open the menu.
	/// </summary>
	public bool canMove;
	/// <summary>
	/// Side flags cleared by checkCollision on barrier contact, and set back to true by the
	/// direction handling in Update, by OnCollisionExit2D and by load zones.
	/// </summary>
	public bool canR;
	public bool canL;
	public bool canU;
	public bool canD;
	public bool canUmove;
	public bool canDmove;
	/// <summary>
	/// When true, only the up arrow counts: the other arrows do not change direction, axis movement
	/// and the left, right and down detection offsets are skipped, and up moves the body slowly
	/// straight up.
	/// </summary>
	public bool isThatOneCharaEvent;
	/// <summary>
	/// Loaded from the save. When set, PlayerLoad keeps the saved HP and starts the fight at once,
	/// and attackedAnimation replaces the heart flash with a plain half-second wait.
	/// </summary>
	public bool isCharaBattle;
	public bool isEndRebellion; //Save for Endless Challenge
	public bool isChallenge; //Save for Endless Challenge
	public int playerHealth;
	public int playerMaxHealth;
	public float heartRegen;
	/// <summary>
	/// Sampled in Update only while moving; FixedUpdate places the detection object relative to
	/// this last sampled value.
	/// </summary>
	Vector3 playerPos;
	public int Gold;
	public int XP;
	public int LVL;
	public int Kills;
	public int completeRoutes;
	public string lastCheckpoint;
	public string currentRoom;
	public string Weapon;
	public string Armor;
	public int PacifistActs;
	public bool isOriginal;
	/// <summary>
	/// Track index that levelLoaded restarts after a death.
	/// </summary>
	public int currentAreaMusic;
	public int funValue;
	public GameObject Canvas;
	AudioSource audio;
	/// <summary>
	/// Counts OnTriggerStay2D calls inside a MonsterZone; when it passes 200 a battle starts and
	/// the count resets, and attackedAnimationNull also resets it.
	/// </summary>
	public int steps;
	/// <summary>
	/// Eight-way facing code, going clockwise from up: 0 up, 1 up-right, 2 right, 3 down-right, 4
	/// down, 5 down-left, 6 left, 7 up-left. Start sets 4, so the player first faces down.
	/// </summary>
	public int direction;
	/// <summary>
	/// Set to 0 by an LRBarrier hit and to 1 by a UDBarrier hit. On diagonal directions, 0 shows
	/// the vertical walk animation and 1 shows the horizontal one.
	/// </summary>
	public int HVwall;
	/// <summary>
	/// Indexed by code: 0 plays three times during the heart flash, 1 plays once that flash ends in
	/// attackedAnimation, 4 ends attackedAnimationNull, and 5 plays on level-up.
	/// </summary>
	public AudioClip[] sounds = new AudioClip[2];
	/// <summary>
	/// Item names by slot. The string "--" marks an empty slot, and addItem, the box transfer and
	/// the menu all test for it.
	/// </summary>
	public string[] Inventory = new string[4];
	public string[] BoxInventory = new string[8];
	Vector2 movement;
	/// <summary>
	/// Set by addMonsterDeath. The next OnTriggerStay2D inside a MonsterZone while movable adds one
	/// to that zone's monstersKilled and clears this flag, so each death is counted once.
	/// </summary>
	bool monsterWaiting;
	/// <summary>
	/// True while the pause menu (Canvas child 6) is open.
	/// </summary>
	public bool toggleInven;
	/// <summary>
	/// Cleared on entering any Event trigger or load zone, which blocks both opening the menu and
	/// backing out of it.
	/// </summary>
	public bool canInven;
	/// <summary>
	/// In the Use/Drop prompt, true means Use (left) is highlighted and false means Drop (right).
	/// </summary>
	public bool useIsSelect;
	/// <summary>
	/// Menu depth: 0 is the top choice of Item or Stat, 1 is the item list, 2 is the stat screen
	/// and 3 is the Use/Drop prompt for the selected item.
	/// </summary>
	public int Inven;
	/// <summary>
	/// In mode 0, 0 means Item and 1 means Stat. In the item list, values 2 to 9 map to Inventory
	/// slots 0 to 7 through invenSelect-2. The stat screen sets it to 11, so the Z handler's checks
	/// for 0 and 1 cannot fire again there.
	/// </summary>
	public int invenSelect;

	/// <summary>
	/// Box state: isInBox means the box UI is open, canBox stays false until Z is released,
	/// BoxSelect is the row from 0 to 7, and InvenPart is the column, 0 for the inventory and 1 for
	/// the box.
	/// </summary>
	bool isInBox;
	bool canBox;
	int BoxSelect;
	int InvenPart;
	
	/// <summary>
	/// PlayerLoad fills only x and y from the save, so z keeps its initial 0.
	/// </summary>
	public Vector3 checkpointCoords = new Vector3(0,0,0);
	public string[] checkpointList = new string[20];
	/// <summary>
	/// String flags that worldSetUp matches against per scene to remove or change objects already
	/// dealt with.
	/// </summary>
	public string[] certainOnceOnlyObjects = new string[40];

	/// <summary>
	/// When true, Start skips PlayerLoad and levelLoaded leaves the player where the scene placed
	/// it.
	/// </summary>
	public bool isTesting = false;
	// Use this for initialization
	void Awake () {
		Cursor.visible = false;
		levelLoaded(false);
	}

	/// <summary>
	/// Loads the scene named by the Player's lastCheckpoint, asks the Canvas to reload, then
	/// rebinds scene references through levelLoaded; didDie decides whether the area music
	/// restarts.
	/// </summary>
	public void loadNewLevel(bool didDie){
		Application.LoadLevel(GameObject.Find("Player").GetComponent<ManagePlayer>().lastCheckpoint);
		Canvas.GetComponent<CanvasControl>().loadCanvas();
		levelLoaded(didDie);
	}

	/// <summary>
	/// Rebinds references after a scene change and restores a movable state: it finds the Canvas
	/// and Battle_Objects by name, moves to the checkpoint unless testing, restarts area music
	/// after a death, and hides the battle objects and the heart.
	/// </summary>
	public void levelLoaded(bool didDie){
		Canvas = GameObject.Find("Canvas");
		if (isTesting == false) {
			GetComponent<RectTransform>().transform.position = checkpointCoords;
		}
		if (didDie == true) {
			GameObject.Find("Music").GetComponent<MusicControl> ().stopTrack ();
			GameObject.Find("Music").GetComponent<MusicControl> ().startTrack (currentAreaMusic);
		}
		print ("Loaded a level");
		canMove = true;
		// Battle_Objects has to be found while still active, because GameObject.Find does not
		// return inactive objects. The reference is kept in the field so attackedAnimation can
		// reactivate it.
		battle_Objects = GameObject.Find("Battle_Objects");
		battle_Objects.active = false;
		heart.active = false;
		Canvas.GetComponent<CanvasControl> ().refreshCanvas ();
	}

	// Use this for initialization
	void Start () {
		//Import from Title/Last Save
		animator = GetComponent<Animator> ();
		audio = GetComponent<AudioSource>();
		canMove = true;
		canR = true;
		canL = true;
		canU = true;
		canD = true;
		canDmove = true;
		canUmove = true;
		canInven = true;
		direction = 4;
		if (isTesting == false) {
			PlayerLoad ();
		}
	}

	/// <summary>
	/// Copies the saved values into this component, recomputes max HP from the level, restores the
	/// arrays and the world state, then places the camera.
	/// </summary>
	void PlayerLoad(){
		canMove = false;
		GameObject SaveLoad = GameObject.Find ("SaveLoad");
		playerHealth = SaveLoad.GetComponent<SaveLoad>().pHP;
		playerMaxHealth = SaveLoad.GetComponent<SaveLoad>().pMHP;
		Gold = SaveLoad.GetComponent<SaveLoad>().Gold;
		XP = SaveLoad.GetComponent<SaveLoad>().XP;
		LVL = SaveLoad.GetComponent<SaveLoad>().LVL;
		lastCheckpoint = SaveLoad.GetComponent<SaveLoad>().lastCheck;
		checkpointCoords.x = SaveLoad.GetComponent<SaveLoad>().checkCoordsx;
		checkpointCoords.y = SaveLoad.GetComponent<SaveLoad>().checkCoordsy;
		currentAreaMusic = SaveLoad.GetComponent<SaveLoad>().CurrentAMus;
		currentRoom = SaveLoad.GetComponent<SaveLoad>().currentRoom;
		PacifistActs = SaveLoad.GetComponent<SaveLoad>().PActs;
		Kills = SaveLoad.GetComponent<SaveLoad>().Kills;
		Weapon = SaveLoad.GetComponent<SaveLoad>().Weapon;
		Armor = SaveLoad.GetComponent<SaveLoad>().Armor;
		heartRegen = SaveLoad.GetComponent<SaveLoad>().heartRegen;
		funValue = SaveLoad.GetComponent<SaveLoad>().funValue;
		isCharaBattle = SaveLoad.GetComponent<SaveLoad>().isCharaBattle;
		isEndRebellion = SaveLoad.GetComponent<SaveLoad>().isEndRebellion;
		isChallenge = SaveLoad.GetComponent<SaveLoad>().isChallenge;
		// At LVL 20 the saved max HP is kept, which matches the fixed 99 set by LVLup20.
		if(LVL!=20){
			if(isChallenge == true){
				// This expression reduces to LVL + 4, so challenge mode starts at 5 max HP at LVL
				// 1 and reaches 9 at LVL 5, rising by 1 per level as LVLup does.
				playerMaxHealth = ((LVL - 1) * 4 + 20) - (15 + (LVL - 1) * 4) + (LVL - 1);
				if(isCharaBattle == false){
				// Outside the fight restore, HP is refilled to the recomputed maximum; in that
				// fight the saved pHP is kept.
				playerHealth = playerMaxHealth;
				}
			}else{
				// Normal mode max HP rises by 4 per level from 20 at LVL 1. For example, LVL 5
				// gives 4*4+20 = 36, which matches LVLup's +4 step.
				playerMaxHealth = (LVL - 1) * 4 + 20;
				if(isCharaBattle == false){
					playerHealth = playerMaxHealth;
				}
			}
		}
		// Each copy loop indexes the SaveLoad array by this component's array length, so each
		// saved array must be at least as long as its counterpart here.
		for (int x = 0; x < Inventory.Length; x++) {
			Inventory[x] = SaveLoad.GetComponent<SaveLoad>().Inventory[x];
		}
		for (int x = 0; x < BoxInventory.Length; x++) {
			BoxInventory[x] = SaveLoad.GetComponent<SaveLoad>().BoxInventory[x];
		}
		for (int x = 0; x < checkpointList.Length; x++){
			print("doing it: "+x);
			checkpointList[x] = SaveLoad.GetComponent<SaveLoad>().checkList[x];
		}
		for (int x = 0; x < certainOnceOnlyObjects.Length; x++){
			certainOnceOnlyObjects[x] = SaveLoad.GetComponent<SaveLoad>().certainObjects[x];
		}
		completeRoutes = SaveLoad.GetComponent<SaveLoad> ().completedRoutes;
		// The position is set before worldSetUp and the camera reset, so both see the player at
		// the checkpoint.
		GetComponent<RectTransform>().transform.position = checkpointCoords;
		worldSetUp ();
		GameObject.Find ("Main Camera").GetComponent<CameraControl>().ResetCamera(currentRoom, checkpointCoords, true, checkpointCoords, false);
		// A save made during this fight resumes it straight away with the object named
		// "Chara(Fight)", and movement stays locked.
		if(isCharaBattle){
			Attacked (GameObject.Find("Chara(Fight)"));
			canMove = false;
		}
		
	}
	/// <summary>
	/// Starts the fade-then-fight sequence below as a coroutine so it can wait.
	/// </summary>
	public void CharaTransition(){
		StartCoroutine (CharaIE ());
	}
	
	/// <summary>
	/// Flags the fight and adds one to PacifistActs, blacks out the camera's fifth child, waits one
	/// second, then calls Attacked. Because isCharaBattle is now true, attackedAnimation waits 0.5
	/// s instead of playing the heart flash.
	/// </summary>
	IEnumerator CharaIE(){
		isCharaBattle = true;
		PacifistActs++;
		GameObject blackBox = GameObject.Find ("Main Camera").transform.GetChild (4).gameObject;
		Color BlackBoxColor = new Color (0f, 0f, 0f, 0f);
		// The colour starts fully transparent and ends as opaque black (0,0,0,1).
		BlackBoxColor.a = 1f;
		blackBox.GetComponent<SpriteRenderer> ().color = BlackBoxColor;
		yield return new WaitForSeconds (1f);
		Attacked (GameObject.Find ("Chara(Fight)"));
	}

	/// <summary>
	/// Applies the saved one-time flags to the newly loaded scene: for the current scene name,
	/// every entry of certainOnceOnlyObjects is checked against that scene's known flags, and
	/// matches destroy, show or hide objects. Entries for other scenes, and empty ones, match
	/// nothing.
	/// </summary>
	void worldSetUp(){
		//WorldSetUp
		if (Application.loadedLevelName == "Ruins") {
			foreach (string item in certainOnceOnlyObjects) {
				if (item == "r_010 Monster") {
					Destroy (GameObject.Find ("candy"));
				}
				if (item == "ruins_puzzle_01") {
					GameObject[] buttons = GameObject.FindGameObjectsWithTag ("Ruins_button");
					foreach (GameObject button in buttons) {
						// Only the button numbered 1 is put back into its pressed state.
						if (button.GetComponent<InteractButton>().number == 1) {
							// The AudioSource is switched off around pressDown so restoring the
							// pressed button makes no sound.
							button.GetComponent<AudioSource>().enabled = false;
							button.GetComponent<InteractButton>().pressDown();
							button.GetComponent<AudioSource>().enabled = true;
						}
						
					}
					GameObject.Find ("background 3").transform.GetChild (1).gameObject.SetActive (true);
					GameObject.Find ("background 3").transform.GetChild (2).gameObject.SetActive (true);
					// Marks the puzzle solved on the ManageDetection found in this player's
					// children.
					GetComponentInChildren<ManageDetection> ().isSolved = true;
				}
				if (item == "ruins_puzzle_02") {
					GameObject.Find ("spike").SetActive (false);
					Color myColor = Color.white;
					myColor.a = 1f;
					// GetComponentInParent also checks the named object itself. Opaque white makes
					// both clicked levers show, and TotalLever005 is set to 2 to match.
					GameObject.Find ("lever_clicked 1").GetComponentInParent<SpriteRenderer> ().color = myColor;
					GameObject.Find ("lever_clicked 2").GetComponentInParent<SpriteRenderer> ().color = myColor;
					GetComponentInChildren<ManageDetection> ().TotalLever005 = 2;
				}
				if(item == "flowey_dust"){
					Destroy(GameObject.Find("Flowey"));
				}
				if(item == "dummy"){
					Destroy(GameObject.Find("dummy_image"));
					Destroy(GameObject.Find("r_006 dummy_collision"));
				}
				if(item == "r_017 Pie"){
					Destroy(GameObject.Find("Pie_Sprite"));
				}
			}
		}
		if (Application.loadedLevelName == "Snowdin") {
			foreach (string item in certainOnceOnlyObjects) {
				if (item == "rs_005 Sans") {
					Destroy (GameObject.Find ("rs_005 Sans"));
				}
				if(item == "rs_008 Sans"){
					Destroy(GameObject.Find("cutscene group"));
				}
			}
		}
		if (Application.loadedLevelName == "Waterfall") {
			foreach (string item in certainOnceOnlyObjects) {
				if (item == "rw_Undyne") {
					Destroy (GameObject.Find ("Undyne_Cutscene_Group"));
				}
			}
		}
		if (Application.loadedLevelName == "Hotland") {
			foreach (string item in certainOnceOnlyObjects) {
				if (item == "rh_005 Door Opened") {
					GameObject.Find("door group_opened").transform.GetChild(0).gameObject.SetActive(true);
					GameObject.Find("door group").SetActive(false);
				}
				if(item == "rh_002 Amalga"){
					GameObject.Find("AnimatedSprite").GetComponent<Animator>().SetInteger("character", 11);
					GameObject.Find("Amalga_Group").transform.GetChild(0).gameObject.SetActive(true);
				}
				if(item == "rh_008 Flower"){
					GameObject.Find("grave").transform.GetChild(0).gameObject.SetActive(true);
				}
				if(item == "rh_013 Pan"){
					Destroy(GameObject.Find("pan"));
					Destroy(GameObject.Find("rh_013 pan"));
				}
				if (item == "rl_005 Hero") {
					Destroy (GameObject.Find ("hero"));
					Destroy (GameObject.Find ("rl_005 hero"));
				}
			}
		}
		if (Application.loadedLevelName == "The Core") {
			foreach (string item in certainOnceOnlyObjects) {
				if (item == "Mettaton") {
					Destroy (GameObject.Find ("Mettaton_Overworld"));
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// C opens the menu only while movement is allowed. The menu starts in mode 0 with the
		// cursor on Item at (-152.5, 30.5), and the summary panel is filled with LVL, HP and Gold.
		if(Input.GetKeyDown (KeyCode.C) && canMove == true ){ //Open Inventory
			if(toggleInven == false){
				if(canInven == true){
					Inven = 0;
					invenSelect = 0;
					Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(-152.5f, 30.5f, 0);

					Canvas.transform.GetChild(6).gameObject.SetActive(true);
					Canvas.transform.GetChild(6).GetComponent<AudioSource>().Play();
					
					toggleInven = true;
					canMove = false;
					Canvas.transform.GetChild(6).gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).GetChild(0).GetComponent<UnityEngine.UI.Text>().text = ""+LVL;
					Canvas.transform.GetChild(6).gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).GetChild(1).GetComponent<UnityEngine.UI.Text>().text = ""+playerHealth;
					Canvas.transform.GetChild(6).gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).GetChild(2).GetComponent<UnityEngine.UI.Text>().text = ""+Gold;

				}
			}else{ //Close inventory menu
				if(canInven==true){
					if(Inven == 0){ //if we are in the modes
					canMove = true;
					toggleInven = false;
					Canvas.transform.GetChild(6).gameObject.SetActive(false);
					}
				}
			}
		}
		//Sometimes used for returning back, sometimes used for closing the menu, and sometimes for closing the box.
		if (Input.GetKeyDown(KeyCode.X) || Input.GetKeyDown(KeyCode.LeftShift)) {
			if(toggleInven == true && canInven == true){
				if(Inven == 0){ //if we are in the modes
					canMove = true;
					toggleInven = false;
					Canvas.transform.GetChild(6).gameObject.SetActive(false);
				}else if(Inven == 1){ //if we are in Use/Drop/Status Mode
					Inven = 0;
					invenSelect = 0;
					Canvas.transform.GetChild(6).transform.GetChild(5).gameObject.SetActive(false);
					Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(-152.5f, 30.5f, 0);
				}else if(Inven == 2){ //if we are in the status menu
					Inven=0;
					invenSelect = 1;
					Canvas.transform.GetChild(6).transform.GetChild(4).gameObject.SetActive(false);
					// The stat screen hides the cursor image, so backing out turns it on again.
					Canvas.transform.GetChild(6).GetChild(6).GetComponent<UnityEngine.UI.RawImage>().enabled = true;
				}else if(Inven == 3){ //Go to Inventory menu
					Inven=1;
					// List row position is 138.6 - (invenSelect-2)*38.7. For example, slot 3
					// (invenSelect 5) sits at y = 138.6 - 116.1 = 22.5.
					Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(-24.6f, 138.6f - (invenSelect-2)*38.7f, 0);
				}

			}
			if(isInBox == true){
				isInBox=false;
				Canvas.transform.GetChild(8).gameObject.SetActive(false);
				canMove = true;

			}

		}
		// Menu navigation uses key presses, not held keys, so each press moves one step.
		if(toggleInven==true){
			if(Input.GetKeyDown (KeyCode.UpArrow)){
				if(Inven == 0){
					
					invenSelect = 0;
					// The menu sound plays only when the cursor actually moves, so pressing Up
					// while already on Item stays silent.
					if(Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition!=new Vector3(-152.5f, 30.5f, 0)){
						Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(-152.5f, 30.5f, 0);
						Canvas.transform.GetChild(6).gameObject.GetComponent<AudioSource>().Play ();
					}
				}
				if(Inven == 1){
					// Keeps the list cursor at invenSelect 2 or higher, which is slot 0; the
					// description is refreshed even when the cursor stays at the edge.
					if(invenSelect>2){
					invenSelect--;
					Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(-24.6f, 138.6f - (invenSelect-2)*38.7f, 0);
					Canvas.transform.GetChild(6).gameObject.GetComponent<AudioSource>().Play ();
					}
					refreshDesc(invenSelect-2);
				}
			}
			if(Input.GetKeyDown (KeyCode.DownArrow)){
				if(Inven == 0){
					
					invenSelect = 1;
					if(Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition!=new Vector3(-152.5f, -7.8f, 0)){
						Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(-152.5f, -7.8f, 0);
						Canvas.transform.GetChild(6).gameObject.GetComponent<AudioSource>().Play ();
					}
				}
				if(Inven == 1){
					// Keeps the list cursor at invenSelect 9 or lower, which is slot 7.
					if(invenSelect<9){
					invenSelect++;
					Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(-24.6f, 138.6f - (invenSelect-2)*38.7f, 0);
					Canvas.transform.GetChild(6).gameObject.GetComponent<AudioSource>().Play ();
					}
					refreshDesc(invenSelect-2);
				}
			}
			if(Input.GetKeyDown (KeyCode.LeftArrow)){
				if(Inven == 3){
					// Left picks Use at x -15.2 and Right picks Drop at x 107.9; the sound plays
					// only when the choice changes.
					if(useIsSelect == false){
						Canvas.transform.GetChild(6).gameObject.GetComponent<AudioSource>().Play ();
					}
					useIsSelect = true;
					Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(-15.2f, -182.1f, 0);
				
				}

			}
			if(Input.GetKeyDown (KeyCode.RightArrow)){
				if(Inven == 3){
					if(useIsSelect == true){
						Canvas.transform.GetChild(6).gameObject.GetComponent<AudioSource>().Play ();
					}
					useIsSelect = false;
					Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(107.9f, -182.1f, 0);
				
				}
				
			}
			if(Input.GetKeyDown (KeyCode.Z)){ 
				// Snapshots the equipment before Use can swap it. If Use equipped something, the
				// check below fails and the same Z press does not reopen the prompt.
				string checkWeapon = Weapon;
				string checkArmor = Armor;
				if(Inven == 3){ //If already in use menu, go back to inventory menu and get rid of item slot
					
					if(useIsSelect == true){
						getItemType(invenSelect-2);
					}
					if(useIsSelect == false){
						// Drop empties the slot, redraws the list and returns the cursor to that
						// row.
						Inventory[invenSelect-2] = "--"; 
						SetUpInven();
					Inven = 1;
					Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(-24.6f, 138.6f - (invenSelect-2)*38.7f, 0);
					refreshDesc(invenSelect-2);
						
					}
				}
				// The && stops evaluating at Inven == 1, so Inventory[invenSelect-2] is not read
				// in mode 0, where invenSelect is 0 or 1.
				if(Inven == 1 && Inventory[invenSelect-2] != "--" && checkWeapon == Weapon && checkArmor == Armor){
						Inven = 3;
						useIsSelect = true;
						Canvas.transform.GetChild(6).GetChild(6).gameObject.GetComponent<AudioSource>().Play ();
						Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(-15.2f, -182.1f, 0);
				}

				// These two checks can match only in mode 0. The list keeps invenSelect between 2
				// and 9 and the stat screen sets it to 11, so opening one screen cannot also
				// trigger the other in the same press.
				if(invenSelect == 0){ //Open Inventory Menu
					Canvas.transform.GetChild(6).GetChild(6).gameObject.GetComponent<AudioSource>().Play ();
					Inven = 1;
					invenSelect = 2;
					Canvas.transform.GetChild(6).transform.GetChild(5).gameObject.SetActive(true);
					Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(-24.6f, 138.6f, 0);
					SetUpInven();
					refreshDesc(invenSelect-2);


				}
				if(invenSelect == 1){ //Open Stat Menu
					Canvas.transform.GetChild(6).GetChild(6).gameObject.GetComponent<AudioSource>().Play ();
					Inven = 2; 
					invenSelect = 11;
					Canvas.transform.GetChild(6).transform.GetChild(4).gameObject.SetActive(true);
					Canvas.transform.GetChild(6).GetChild(6).GetComponent<UnityEngine.UI.RawImage>().enabled = false;
					SetUpStat();

				}
			}
				
		}
		// canBox stays false until Z is released (waitUntilKeyUpBox), so the Z press that opened
		// the box does not also move an item.
		if(isInBox == true && canBox == true){
			if(Input.GetKeyDown (KeyCode.UpArrow)){
				if(BoxSelect>0){
					BoxSelect--;
				}
				// Box cursor is at x = -112.7 + 250.9*InvenPart and y = 136.9 - BoxSelect*38.7.
				// For example, box column row 2 is (138.2, 59.5).
				Canvas.transform.GetChild(8).GetChild(1).GetComponent<RectTransform>().localPosition = new Vector3(-112.7f + 250.9f*InvenPart, 136.9f - (BoxSelect)*38.7f, 0);
			}
			if(Input.GetKeyDown (KeyCode.DownArrow)){
				if(BoxSelect<7){
					BoxSelect++;
				}
				Canvas.transform.GetChild(8).GetChild(1).GetComponent<RectTransform>().localPosition = new Vector3(-112.7f + 250.9f*InvenPart, 136.9f - (BoxSelect)*38.7f, 0);
			}
			if(Input.GetKeyDown (KeyCode.LeftArrow)){
				if(InvenPart == 1){
					InvenPart = 0;
				}
				Canvas.transform.GetChild(8).GetChild(1).GetComponent<RectTransform>().localPosition = new Vector3(-112.7f + 250.9f*InvenPart, 136.9f - (BoxSelect)*38.7f, 0);
			
			}
			if(Input.GetKeyDown (KeyCode.RightArrow)){
				if(InvenPart == 0){
					InvenPart = 1;
				}
				Canvas.transform.GetChild(8).GetChild(1).GetComponent<RectTransform>().localPosition = new Vector3(-112.7f + 250.9f*InvenPart, 136.9f - (BoxSelect)*38.7f, 0);
				
			}
			if(Input.GetKeyDown (KeyCode.Z)){ 
				// Moves the selected item to the first empty box slot; setting x to the length
				// ends the loop after one move. With no empty slot, nothing changes.
				if(InvenPart == 0){ //From Player to Box
					print("Trying to switch item to Box");
					if(Inventory[BoxSelect]!="--"){
						for(int x = 0; x<BoxInventory.Length; x++){
							if(BoxInventory[x]=="--"){
								print("found the opening");
								BoxInventory[x] = Inventory[BoxSelect];
								Inventory[BoxSelect] = "--";
								x = BoxInventory.Length;
							}
						}

						refreshBox();
					}
				}
				// Same as above in the other direction: the box item goes to the first empty
				// inventory slot, or nowhere if the inventory is full.
				if(InvenPart == 1){ //From Box to Player
					print("Trying to switch item to Inventory");
					if(BoxInventory[BoxSelect]!="--"){
						for(int x = 0; x<Inventory.Length; x++){
							if(Inventory[x]=="--"){
								print("found the opening");
								Inventory[x] = BoxInventory[BoxSelect];
								BoxInventory[BoxSelect] = "--";
								x = Inventory.Length;
							}
						}
						refreshBox();
					}
				}

			}
		}

		// The facing is rebuilt from the held arrows, and later checks override earlier ones.
		// Holding up and down together ends at 4, because the down check runs second. With no
		// arrow held, direction keeps its last value, and the animator walk flags set below are
		// then cleared by the checks further down, so only PlayerDirection survives.
		if (canMove == true) {
			playerPos = this.gameObject.transform.position;
			if (Input.GetKey (KeyCode.UpArrow)) {
				if(Input.GetKey (KeyCode.RightArrow) == false){ //UP - If the right arrow is not pressed
					if(Input.GetKey (KeyCode.LeftArrow) == false){ //UP - If the right and left arrows are not pressed
						direction = 0;
					}else{ //UP - If the left arrow is pressed
						direction = 7;
					}
				}else{ //UP - If the right arrow is pressed
					direction = 1;
				}
			}
			if (!isThatOneCharaEvent) {
				if (Input.GetKey (KeyCode.DownArrow)) {
				
					if (Input.GetKey (KeyCode.RightArrow) == false) { //DOWN - If the right arrow is not pressed
						if (Input.GetKey (KeyCode.LeftArrow) == false) { //DOWN - If the right and left arrows are not pressed
							direction = 4;
						} else { //DOWN - If the left arrow is pressed
							direction = 5;
						}
					} else { //DOWN - If the right arrow is pressed
						direction = 3;
					}
				
				}
				if (Input.GetKey (KeyCode.RightArrow)) {
				
					if (Input.GetKey (KeyCode.UpArrow) == false) { //RIGHT - If the up arrow is not pressed
						if (Input.GetKey (KeyCode.DownArrow) == false) { //RIGHT - If the up and down arrows are not pressed
							direction = 2;
						} else { //RIGHT - If the down arrow is pressed
							direction = 3;
						}
					} else { //RIGHT - If the up arrow is pressed
						direction = 1;
					}
				}
				if (Input.GetKey (KeyCode.LeftArrow)) {
				
					if (Input.GetKey (KeyCode.UpArrow) == false) { //LEFT - If the up arrow is not pressed
						if (Input.GetKey (KeyCode.DownArrow) == false) { //LEFT - If the up and down arrows are not pressed
							direction = 6;
						} else { //LEFT - If the down arrow is pressed
							direction = 5;
						}
					} else { //LEFT - If the up arrow is pressed
						direction = 7;
					}
				}
			}
			if(direction == 0){ //UP
				animator.SetBool("isMoving_up", true);
				animator.SetInteger("PlayerDirection", 0);
				canD = true;
				canL = true;
				canR = true;
			}
			// On a diagonal, HVwall picks the animation, and the side flags open the two sides
			// facing away and, per HVwall, one of the two sides being walked toward.
			if(direction == 1){
				if(HVwall == 0){
					animator.SetBool("isMoving_right", false);
					animator.SetBool("isMoving_up", true);
					animator.SetInteger("PlayerDirection", 0);
				}
				if(HVwall == 1){
					animator.SetBool("isMoving_up", false);
					animator.SetBool("isMoving_right", true);
					animator.SetInteger("PlayerDirection", 1);
				}
					canD = true;
				canL = true;
				
				if(HVwall == 0){
					canU = true;
				}
				if(HVwall == 1){
					canR = true;
				}
			}
			if(direction == 2){ //RIGHT
				animator.SetBool("isMoving_right", true);
				animator.SetInteger("PlayerDirection", 1);
				canU = true;
				canD = true;
				canL = true;
			}
			if(direction == 3){
				if(HVwall == 0){
					animator.SetBool("isMoving_right", false);
					animator.SetBool("isMoving_down", true);
					animator.SetInteger("PlayerDirection", 2);
				}
				if(HVwall == 1){
					animator.SetBool("isMoving_down", false);
					animator.SetBool("isMoving_right", true);
					animator.SetInteger("PlayerDirection", 1);
				}
				canL = true;
				canU = true;
				if(HVwall == 0){
					canD = true;
				}
				if(HVwall == 1){
					canR = true;
				}
			}
			if(direction == 4){ //DOWN
				animator.SetBool("isMoving_down", true);
				animator.SetInteger("PlayerDirection", 2);
				canL = true;
				canR = true;
				canU = true;
			}
			if(direction == 5){
				if(HVwall == 0){
					animator.SetBool("isMoving_left", false);
					animator.SetBool("isMoving_down", true);
					animator.SetInteger("PlayerDirection", 2);
				}
				if(HVwall == 1){
					animator.SetBool("isMoving_down", false);
					animator.SetBool("isMoving_left", true);
					animator.SetInteger("PlayerDirection", 3);
				}
				canR = true;
				canU = true;
				if(HVwall == 0){
					canD = true;
				}
				if(HVwall == 1){
					canL = true;
				}
			}
			if(direction == 6){ //LEFT
				animator.SetBool("isMoving_left", true);
				animator.SetInteger("PlayerDirection", 3);
				canR = true;
				canU = true;
				canD = true;
			}
			if(direction == 7){
				if(HVwall == 0){
					animator.SetBool("isMoving_left", false);
					animator.SetBool("isMoving_up", true);
					animator.SetInteger("PlayerDirection", 0);
				}
				if(HVwall == 1){
					animator.SetBool("isMoving_up", false);
					animator.SetBool("isMoving_left", true);
					animator.SetInteger("PlayerDirection", 3);
				}
				canD = true;
				canR = true;
				if(HVwall == 0){
					canU = true;
				}
				if(HVwall == 1){
					canL = true;
				}
			}

			// Clears each walk flag whose arrow is no longer held. This undoes the flags set above
			// when no key is pressed, while PlayerDirection keeps the facing.
			if(Input.GetKey (KeyCode.UpArrow) == false){ //If the up arrow not pressed
				animator.SetBool("isMoving_up", false);
			}
			if (!isThatOneCharaEvent) {
				
				if (Input.GetKey (KeyCode.RightArrow) == false) { //If the right arrow not pressed
					animator.SetBool ("isMoving_right", false);
				}
				if (Input.GetKey (KeyCode.LeftArrow) == false) { //If the left arrow is not pressed
					animator.SetBool ("isMoving_left", false);
				}
				if (Input.GetKey (KeyCode.DownArrow) == false) { //If the down arrow is not pressed
					animator.SetBool ("isMoving_down", false);
				}
			}
		}else{
			stopMoving();
		}

	}

	/// <summary>
	/// Physics movement plus placing the detection object, skipped whenever canMove is false.
	/// </summary>
	void FixedUpdate(){ //FixedUpdate is used for objects with rigidbodies
		if(canMove == false){
			return;
		}
		//CHARACTER OVERWORLD MOVEMENTS WITH RIGIDBODIES
		movement = new Vector2 (Input.GetAxisRaw ("Horizontal"), Input.GetAxisRaw ("Vertical"));
		
		if (!isThatOneCharaEvent) {
			// Speed is 1 / (1 + 16/256) ≈ 0.94 units per second on each axis. Raw axes are not
			// normalised, so a diagonal moves at that speed on both axes at once.
			GetComponent<Rigidbody2D> ().MovePosition ((Vector2)transform.position + movement * Time.deltaTime / (1f + (16.0F/256.0F))); //This is to slow down your walking.
		}
		if (Input.GetKey (KeyCode.UpArrow)) {
			if(isThatOneCharaEvent){
				// In the event mode only up moves the body, at 1 / 5.125 ≈ 0.195 units per second.
				GetComponent<Rigidbody2D> ().MovePosition ((Vector2)transform.position + Vector2.up * Time.deltaTime / (5f + (16.0F/128.0F))); //This is to slow down your walking.
				direction = 3;
			}
			// Offsets come from playerPos sampled in Update. Later checks override earlier ones,
			// so with several arrows held the last matching key sets the position.
			detection.transform.position =  new Vector3 (playerPos.x - 0.02f, playerPos.y + 0.22f, playerPos.z);
		}
		if (!isThatOneCharaEvent) {
			if (Input.GetKey (KeyCode.DownArrow)) {
					detection.transform.position = new Vector3 (playerPos.x - 0.02f, playerPos.y, playerPos.z);
				}
			if (Input.GetKey (KeyCode.LeftArrow)) {
					detection.transform.position = new Vector3 (playerPos.x - 0.213f, playerPos.y + 0.145f, playerPos.z);
				}
			if (Input.GetKey (KeyCode.RightArrow)) {
					detection.transform.position = new Vector3 (playerPos.x + 0.171f, playerPos.y + 0.145f, playerPos.z);

				}
		}
	}

	/// <summary>
	/// Clears all four walk flags; PlayerDirection is left as it is, so the idle pose keeps the
	/// last facing.
	/// </summary>
	public void stopMoving(){
		animator.SetBool("isMoving_up", false);
		animator.SetBool("isMoving_right", false);
		animator.SetBool("isMoving_left", false);
		animator.SetBool("isMoving_down", false);
	}

	/// <summary>
	/// Freezes the walk animation, then runs the flash and battle start as a coroutine.
	/// </summary>
	public void Attacked(GameObject NPC){ //Attacked by player
		stopMoving ();
		StartCoroutine (attackedAnimation (NPC));
	}

	/// <summary>
	/// Plays the same flash as Attacked but starts no battle; control returns when it ends.
	/// </summary>
	public void AttackedNull(){ //Attacked by player
		stopMoving ();
		StartCoroutine (attackedAnimationNull ());
	}

	/// <summary>
	/// Outside the fight restore, the heart blinks on for 0.1 s, off for 0.025 s, on for 0.1 s, off
	/// for 0.025 s, then on for 0.125 s, about 0.375 s in all, with sounds[0] on each blink and
	/// sounds[1] at the end. Then the battle objects turn on and get this NPC.
	/// </summary>
	IEnumerator attackedAnimation(GameObject NPC){ //Attacked Animation
		canMove = false;
		print ("Attacked");
		if (!isCharaBattle) {
			audio.clip = sounds [0];
			heart.active = true;
			audio.Play ();
			yield return new WaitForSeconds (0.1f);
			heart.active = false;
			yield return new WaitForSeconds (0.025f);
			heart.active = true;
			audio.Play ();
			yield return new WaitForSeconds (0.1f);
			heart.active = false;
			yield return new WaitForSeconds (0.025f);
			heart.active = true;
			audio.Play ();
			yield return new WaitForSeconds (0.125f);
			audio.clip = sounds [1];
			audio.Play ();
			heart.active = false;
		} else {
			yield return new WaitForSeconds (0.5f);
		}


		battle_Objects.active = true;
		// This Find works only because the line above has just reactivated the object. Enemy is
		// set before StartBattle, so the battle starts with this NPC already assigned.
		GameObject.Find ("Battle_Objects").GetComponent<ManageBattle> ().Enemy = NPC;
		battle_Objects.GetComponent<ManageBattle> ().StartBattle ();
	}

	/// <summary>
	/// Same blink timing as attackedAnimation, but it ends with sounds[4], gives movement back and
	/// resets the step count, so the player keeps walking without a battle.
	/// </summary>
	IEnumerator attackedAnimationNull(){ //Attacked Animation
		canMove = false;
		print ("Attacked");
		audio.clip = sounds[0];
		heart.active = true;
		audio.Play ();
		yield return new WaitForSeconds (0.1f);
		heart.active = false;
		yield return new WaitForSeconds (0.025f);
		heart.active = true;
		audio.Play ();
		yield return new WaitForSeconds (0.1f);
		heart.active = false;
		yield return new WaitForSeconds (0.025f);
		heart.active = true;
		audio.Play ();
		yield return new WaitForSeconds (0.125f);
		heart.active = false;
		audio.clip = sounds[4];
		audio.Play ();
		canMove = true;
		steps = 0;
	}

	/// <summary>
	/// Only the two barrier tags matter: they record which kind was hit in HVwall, then close the
	/// sides for the current direction.
	/// </summary>
	void OnCollisionEnter2D(Collision2D hit){
		if (hit.gameObject.tag == "LRBarrier") {
			HVwall = 0;
		}
		if (hit.gameObject.tag == "UDBarrier") {
			HVwall = 1;
		}
		if (hit.gameObject.tag == "LRBarrier" || hit.gameObject.tag == "UDBarrier") {
			checkCollision(true);
		}
	}

	/// <summary>
	/// Closes the side flags that match the current direction code. For example, direction 5
	/// (down-left) clears canD and canL. A false isEnter does nothing.
	/// </summary>
	void checkCollision(bool isEnter){
		if(isEnter == true){
			if(direction == 0){ //UP
				canU = false;
			}
			if(direction == 1){ //UP and RIGHT
				canU = false;
				canR = false;
			}
			if(direction == 2){ //RIGHT
				canR = false;
				canD = true;
			}
			if(direction == 3){ //RIGHT and DOWN
				canD = false;
				canR = false;
			}
			if(direction == 4){ //DOWN
				canD = false;
			}
			if(direction == 5){ //DOWN and LEFT
				canD = false;
				canL = false;
			}
			if(direction == 6){ //LEFT
				canL = false;
			}
			if(direction == 7){ //LEFT and UP
				canU = false;
				canL = false;
			}
		}
	}

	void OnCollisionStay2D(Collision2D hit){
		
	}

	/// <summary>
	/// Leaving a barrier reopens that barrier's pair of sides, whatever the facing: UDBarrier
	/// reopens up and down, and LRBarrier reopens left and right.
	/// </summary>
	void OnCollisionExit2D(Collision2D hit){
		if(hit.gameObject.tag == "UDBarrier"){
			canU = true;
			canD = true;
		}
		if(hit.gameObject.tag == "LRBarrier"){
			canR = true;
			canL = true;
		}
	}

	/// <summary>
	/// Waits until any arrow is held, then one more second, and only then sets canMove back to
	/// true.
	/// </summary>
	IEnumerator toMoveAgain(){
		while(!Input.GetKey (KeyCode.UpArrow) && !Input.GetKey (KeyCode.RightArrow) && !Input.GetKey (KeyCode.LeftArrow) && !Input.GetKey (KeyCode.DownArrow)){
			yield return null;
		}
		yield return new WaitForSeconds(1.0f);
		canMove = true;
	}

	/// <summary>
	/// Every Event trigger disables the menu. Movement is frozen and startEvent is called only when
	/// the event's EventNumber is not one of the numbers listed in the condition.
	/// </summary>
	void OnTriggerEnter2D(Collider2D hit){ //Player enter Events
		if(hit.tag == "Event"){ //Events
			canInven = false;
			if(hit.GetComponent<Event>().EventNumber != 0 && hit.GetComponent<Event>().EventNumber != 47 && hit.GetComponent<Event>().EventNumber != 45 && hit.GetComponent<Event>().EventNumber != 44 && hit.GetComponent<Event>().EventNumber != 43  && hit.GetComponent<Event>().EventNumber != 42  && hit.GetComponent<Event>().EventNumber != 41  && hit.GetComponent<Event>().EventNumber != 35 && hit.GetComponent<Event>().EventNumber != 32 && hit.GetComponent<Event>().EventNumber != 30 && hit.GetComponent<Event>().EventNumber != 29 && hit.GetComponent<Event>().EventNumber != 28 && hit.GetComponent<Event>().EventNumber != 25 && hit.GetComponent<Event>().EventNumber != 24 && hit.GetComponent<Event>().EventNumber != 13 && hit.GetComponent<Event>().EventNumber != 10 && hit.GetComponent<Event>().EventNumber != 8  && hit.GetComponent<Event>().EventNumber != 2 && hit.GetComponent<Event>().EventNumber != 3 && hit.GetComponent<Event>().EventNumber != 4 && hit.GetComponent<Event>().EventNumber != 6){
				canMove = false;
				stopMoving();
				hit.GetComponent<Event>().startEvent();
			}
		}

		// Clearing canEnter first stops the same zone from firing again before the area load. All
		// side flags are reopened, and the zone's music, if any, is started before LoadNewArea
		// runs.
		if(hit.tag == "LoadZone" && hit.gameObject.GetComponent<InteractLoadZone>().canEnter){ //Load Zone Events
			
			hit.gameObject.GetComponent<InteractLoadZone>().canEnter = false;
			canInven = false;
			canU = true;
			canD = true;
			canL = true;
			canR = true;

			if(hit.GetComponent<InteractLoadZone>().isMusicEvent == true){ //Update the music if it has a music event
				GameObject.Find("Music").GetComponent<MusicControl>().stopTrack ();
				GameObject.Find("Music").GetComponent<MusicControl>().startTrack(hit.GetComponent<InteractLoadZone>().MusicNumber);
			}
			hit.GetComponent<InteractLoadZone>().LoadNewArea(this.gameObject);
		}

	}

	/// <summary>
	/// Same steps as the LoadZone branch of OnTriggerEnter2D, for callers that pass a zone object
	/// directly instead of through a trigger.
	/// </summary>
	public void ReEnterLoadZone(GameObject hit){ //Player enter Events
		if(hit.gameObject.GetComponent<InteractLoadZone>().canEnter){ //Load Zone Events
			
			hit.gameObject.GetComponent<InteractLoadZone>().canEnter = false;
			canInven = false;
			canU = true;
			canD = true;
			canL = true;
			canR = true;
			
			if(hit.GetComponent<InteractLoadZone>().isMusicEvent == true){ //Update the music if it has a music event
				GameObject.Find("Music").GetComponent<MusicControl>().stopTrack ();
				GameObject.Find("Music").GetComponent<MusicControl>().startTrack(hit.GetComponent<InteractLoadZone>().MusicNumber);
			}
			hit.GetComponent<InteractLoadZone>().LoadNewArea(this.gameObject);
		}
		
	}

	/// <summary>
	/// Counts only while movable inside a MonsterZone. The 201st counted call starts a battle with
	/// the zone's child at index Kills, so Kills 3 picks child 3, and the zone needs more than
	/// Kills children.
	/// </summary>
	void OnTriggerStay2D(Collider2D hit){
		if(hit.tag == "MonsterZone" && canMove == true){
			if(monsterWaiting == true){
				monsterWaiting = false;
				hit.GetComponent<MonsterZone>().monstersKilled++;
			}
			steps++;
			if(steps > 200){
				steps = 0;
				int rand = 1;
				if(rand == 1){
					rand = Kills;
					GameObject.Find("Player").GetComponent<ManagePlayer>().Attacked (hit.transform.GetChild (rand).gameObject);
				}
			}
		}
	}

	/// <summary>
	/// Puts the item in the first empty slot. If every slot is full, the inventory is unchanged and
	/// the item is not stored.
	/// </summary>
	public void addItem(string itemName){
		for (int i = 0; i < Inventory.Length; i++) {
			if(Inventory[i] == "--"){
				Inventory[i] = itemName;
				i = Inventory.Length;
			}
		}
	}

	public void addMonsterDeath(){
		monsterWaiting = true;
	}

	/// <summary>
	/// Raises HP and max HP together, by 4 in normal mode and by 1 in challenge mode, which keeps
	/// the PlayerLoad formulas in step after a reload.
	/// </summary>
	public void LVLup(){
		audio.clip = sounds[5];
		audio.Play ();
		LVL++;
		if(isChallenge == false){
			playerHealth = playerHealth + 4;
			playerMaxHealth = playerMaxHealth + 4;
		}else{
			playerHealth++;
			playerMaxHealth++;
		}
	}

	/// <summary>
	/// Sets the top level directly with fixed 99/99 HP, which PlayerLoad then keeps for LVL 20.
	/// </summary>
	public void LVLup20(){
		audio.clip = sounds[5];
		audio.Play ();
		LVL = 20;
		playerHealth = 99;
		playerMaxHealth = 99;
	}

	/// <summary>
	/// Looks up the equipped weapon and armor by name in ItemData's parallel arrays; a name with no
	/// match adds 0. Base ATK and DEF show as LevelAtk[LVL]-10 and LevelDef[LVL]-10, so those
	/// tables need more than LVL entries, and LevelXPToNext needs more than LVL+1.
	/// </summary>
	void SetUpStat(){
		int weaponATK = 0;
		for (int i = 0; i < GetComponent<ItemData>().ItemName.Length; i++) {
			if(GetComponent<ItemData>().ItemName[i] == Weapon){
				weaponATK = GetComponent<ItemData>().ItemAtk[i];
				i = GetComponent<ItemData>().ItemName.Length;
			}
		}
		int armorDEF = 0;
		for (int i = 0; i < GetComponent<ItemData>().ItemName.Length; i++) {
			if(GetComponent<ItemData>().ItemName[i] == Armor){
				armorDEF = GetComponent<ItemData>().ItemDef[i];
				i = GetComponent<ItemData>().ItemName.Length;
			}
		}
		GameObject StatsBox = GameObject.Find("StatBox");
		if (LVL != 20) { //If I can just use LVL every time
			StatsBox.transform.GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "LV " + LVL;
			StatsBox.transform.GetChild(2).gameObject.GetComponent<UnityEngine.UI.Text>().text = "HP " + playerHealth + "/" + playerMaxHealth;
			StatsBox.transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Text>().text = "ATK " + (GetComponent<ItemData>().LevelAtk[LVL] - 10) + "(" + weaponATK + ")";
			StatsBox.transform.GetChild(4).gameObject.GetComponent<UnityEngine.UI.Text>().text = "DEF " + (GetComponent<ItemData>().LevelDef[LVL] - 10) + "(" + armorDEF + ")";
			StatsBox.transform.GetChild(5).gameObject.GetComponent<UnityEngine.UI.Text>().text = "EXP: " + XP;
			StatsBox.transform.GetChild(6).gameObject.GetComponent<UnityEngine.UI.Text>().text = "NEXT: " + GetComponent<ItemData>().LevelXPToNext[LVL + 1];
			StatsBox.transform.GetChild(7).gameObject.GetComponent<UnityEngine.UI.Text>().text = "WEAPON: " + Weapon;
			StatsBox.transform.GetChild(8).gameObject.GetComponent<UnityEngine.UI.Text>().text = "ARMOR: " + Armor;
			StatsBox.transform.GetChild(9).gameObject.GetComponent<UnityEngine.UI.Text>().text = "GOLD: " + Gold;
			StatsBox.transform.GetChild(10).gameObject.GetComponent<UnityEngine.UI.Text>().text = "KILLS: " + Kills;
		} else {
			StatsBox.transform.GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = "LV " + LVL;
			StatsBox.transform.GetChild(2).gameObject.GetComponent<UnityEngine.UI.Text>().text = "HP " + playerHealth + "/" + playerMaxHealth;
			StatsBox.transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Text>().text = "ATK 38(" + weaponATK + ")";
			StatsBox.transform.GetChild(4).gameObject.GetComponent<UnityEngine.UI.Text>().text = "DEF 4("+armorDEF+")";
			StatsBox.transform.GetChild(5).gameObject.GetComponent<UnityEngine.UI.Text>().text = "EXP: " + XP;
			StatsBox.transform.GetChild(6).gameObject.GetComponent<UnityEngine.UI.Text>().text = "NEXT: N/A";
			StatsBox.transform.GetChild(7).gameObject.GetComponent<UnityEngine.UI.Text>().text = "WEAPON: " + Weapon;
			StatsBox.transform.GetChild(8).gameObject.GetComponent<UnityEngine.UI.Text>().text = "ARMOR: " + Armor;
			StatsBox.transform.GetChild(9).gameObject.GetComponent<UnityEngine.UI.Text>().text = "GOLD:" + Gold;
			StatsBox.transform.GetChild(10).gameObject.GetComponent<UnityEngine.UI.Text>().text = "KILLS: " + Kills;
		}

	}
	
	/// <summary>
	/// Writes Inventory slots 0 to 7 into InvenBox children 3 to 10, in order.
	/// </summary>
	void SetUpInven(){
		GameObject Player_Inventory = GameObject.Find("InvenBox");
		Player_Inventory.transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[0];
		Player_Inventory.transform.GetChild(4).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[1];
		Player_Inventory.transform.GetChild(5).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[2];
		Player_Inventory.transform.GetChild(6).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[3];
		Player_Inventory.transform.GetChild(7).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[4];
		Player_Inventory.transform.GetChild(8).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[5];
		Player_Inventory.transform.GetChild(9).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[6];
		Player_Inventory.transform.GetChild(10).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[7];
	}

	/// <summary>
	/// Shows the box panel (Canvas child 8), fills both columns and puts the cursor at the top of
	/// the inventory column. Transfers stay blocked until Z is released.
	/// </summary>
	public void SetUpBox(){
		Canvas.transform.GetChild(8).gameObject.SetActive(true);
		GameObject Player_Inventory = GameObject.Find("Inventory#");
		GameObject Player_Box = GameObject.Find("Box#");
		Player_Inventory.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[0];
		Player_Inventory.transform.GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[1];
		Player_Inventory.transform.GetChild(2).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[2];
		Player_Inventory.transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[3];
		Player_Inventory.transform.GetChild(4).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[4];
		Player_Inventory.transform.GetChild(5).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[5];
		Player_Inventory.transform.GetChild(6).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[6];
		Player_Inventory.transform.GetChild(7).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[7];
		Player_Box.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[0];
		Player_Box.transform.GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[1];
		Player_Box.transform.GetChild(2).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[2];
		Player_Box.transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[3];
		Player_Box.transform.GetChild(4).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[4];
		Player_Box.transform.GetChild(5).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[5];
		Player_Box.transform.GetChild(6).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[6];
		Player_Box.transform.GetChild(7).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[7];
		isInBox = true;
		InvenPart = 0;
		BoxSelect = 0;
		canBox = false;
		StartCoroutine (waitUntilKeyUpBox());
		Canvas.transform.GetChild(8).GetChild(1).GetComponent<RectTransform>().localPosition = new Vector3(-112.7f + 250.9f*InvenPart, 136.9f - (BoxSelect)*38.7f, 0);
	}

	/// <summary>
	/// Redraws both box columns from the arrays after a transfer, using the same child layout as
	/// SetUpBox.
	/// </summary>
	void refreshBox(){
		GameObject Player_Inventory = GameObject.Find("Inventory#");
		GameObject Player_Box = GameObject.Find("Box#");
		Player_Inventory.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[0];
		Player_Inventory.transform.GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[1];
		Player_Inventory.transform.GetChild(2).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[2];
		Player_Inventory.transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[3];
		Player_Inventory.transform.GetChild(4).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[4];
		Player_Inventory.transform.GetChild(5).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[5];
		Player_Inventory.transform.GetChild(6).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[6];
		Player_Inventory.transform.GetChild(7).gameObject.GetComponent<UnityEngine.UI.Text>().text = Inventory[7];
		Player_Box.transform.GetChild(0).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[0];
		Player_Box.transform.GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[1];
		Player_Box.transform.GetChild(2).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[2];
		Player_Box.transform.GetChild(3).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[3];
		Player_Box.transform.GetChild(4).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[4];
		Player_Box.transform.GetChild(5).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[5];
		Player_Box.transform.GetChild(6).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[6];
		Player_Box.transform.GetChild(7).gameObject.GetComponent<UnityEngine.UI.Text>().text = BoxInventory[7];
	}

	IEnumerator waitUntilKeyUpBox(){
		while(Input.GetKey (KeyCode.Z)){
			yield return null;
		}
		canBox = true;
		
	}

	/// <summary>
	/// Shows the description and stat line for one slot. An empty slot clears both texts.
	/// itemNumber defaults to 0, so a name not found in ItemName shows entry 0's text. Types other
	/// than 0 to 3 leave the second line unchanged.
	/// </summary>
	void refreshDesc(int number){
		int itemNumber = 0;
		if(Inventory[number] != "--"){
			for (int i = 0; i < GetComponent<ItemData>().ItemName.Length; i++) {
				if(GetComponent<ItemData>().ItemName[i]==Inventory[number]){
					itemNumber = i;
					i = GetComponent<ItemData>().ItemName.Length;
					print ("item number is: "+itemNumber);
				}
			}
			GameObject.Find("DescBoxt").GetComponent<UnityEngine.UI.Text>().text = GetComponent<ItemData>().ItemDesc[itemNumber];
			if(GetComponent<ItemData>().ItemType[itemNumber] == 0){ //weapon
				GameObject.Find("DescBoxt 1").GetComponent<UnityEngine.UI.Text>().text = "Atk " + GetComponent<ItemData>().ItemAtk[itemNumber];
			}
			if(GetComponent<ItemData>().ItemType[itemNumber] == 1){ //armor
				GameObject.Find("DescBoxt 1").GetComponent<UnityEngine.UI.Text>().text = "Def " + GetComponent<ItemData>().ItemDef[itemNumber];
			}
			if(GetComponent<ItemData>().ItemType[itemNumber] == 2){ //healing
				GameObject.Find("DescBoxt 1").GetComponent<UnityEngine.UI.Text>().text = "Heals " + GetComponent<ItemData>().ItemHeal[itemNumber];
			}
			if(GetComponent<ItemData>().ItemType[itemNumber] == 3){ //other
				GameObject.Find("DescBoxt 1").GetComponent<UnityEngine.UI.Text>().text = "";
			}
		}else{
			GameObject.Find("DescBoxt").GetComponent<UnityEngine.UI.Text>().text = "";
			GameObject.Find("DescBoxt 1").GetComponent<UnityEngine.UI.Text>().text = "";
		}
	}

	/// <summary>
	/// Applies Use to one slot. A weapon or armor swaps with the equipped one, so the slot gets the
	/// old equipment's name. A healing item adds ItemHeal capped at max HP, so 15 HP with max 20
	/// and a heal of 10 gives 20, and it empties the slot. Type 3 changes nothing. All paths then
	/// redraw the list in mode 1.
	/// </summary>
	void getItemType(int number){
		int itemNumber = 0;
		string checkItem = "";
		for (int i = 0; i < GetComponent<ItemData>().ItemName.Length; i++) {
			if(GetComponent<ItemData>().ItemName[i]==Inventory[number]){
				itemNumber = i;
				i = GetComponent<ItemData>().ItemName.Length;
				print ("item number is: "+itemNumber);
			}
		}
		if(GetComponent<ItemData>().ItemType[itemNumber] == 0){ //If  weapon -> SWITCH ITEMS
			GameObject Player_Switch = Canvas.transform.GetChild(6).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject;
			Player_Switch.GetComponent<AudioSource>().Play ();
			checkItem = Inventory[number];
			Inventory[number] = Weapon;
			Weapon = checkItem;
		}
		if(GetComponent<ItemData>().ItemType[itemNumber] == 1){ //If armor -> SWITCH ITEMS
			GameObject Player_Switch = Canvas.transform.GetChild(6).gameObject.transform.GetChild(5).gameObject.transform.GetChild(0).gameObject;
			Player_Switch.GetComponent<AudioSource>().Play ();
			checkItem = Inventory[number];
			Inventory[number] = Armor;
			Armor = checkItem;
		}
		if(GetComponent<ItemData>().ItemType[itemNumber] == 2){ //if healing -> HEAL
			Canvas.transform.GetChild(6).gameObject.transform.GetChild(5).gameObject.GetComponent<AudioSource>().Play ();
			playerHealth = playerHealth + GetComponent<ItemData>().ItemHeal[itemNumber];
			if(playerHealth > playerMaxHealth){
				playerHealth = playerMaxHealth;
			}
			Canvas.transform.GetChild(6).gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(1).gameObject.GetComponent<UnityEngine.UI.Text>().text = ""+playerHealth;
			// The only caller passes invenSelect-2 as number, so this is the slot that was used.
			Inventory[invenSelect-2] = "--";
		}
		SetUpInven();
		Inven = 1;
		Canvas.transform.GetChild(6).GetChild(6).GetComponent<RectTransform>().localPosition = new Vector3(-24.6f, 138.6f - (invenSelect-2)*38.7f, 0);
		refreshDesc(invenSelect-2);
	}
}
