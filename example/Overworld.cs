// The host's part: the overworld, built the same way for every level that the scripts load.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildOverworld(string level)
    {
        SaveLoad saveLoad = SaveLoadOfLevel();
        // with no save there, the default one, as a new game writes it
        if (!System.IO.File.Exists(Application.persistentDataPath + "/playerInfo.dat")) saveLoad.Save();

        BuildCamera();
        // BuildCanvas runs before BuildRooms and BuildPlayer. BuildRooms reads the canvas's save
        // box (child 9) for the save point, and BuildPlayer finds the ManageText that BuildCanvas
        // puts on "NPC text", so moving either call above this one breaks them.
        GameObject canvas = BuildCanvas();
        BuildRooms(canvas);
        BuildPlayer();
    }

    // "Main Camera": the follow markers, the four borders and the black fade
    static void BuildCamera()
    {
        GameObject camera = Obj("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<AudioSource>();
        camera.AddComponent<CameraControl>().sounds = new AudioClip[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
        // Children are made in this order so their sibling indices match the numbers at the line
        // ends, from 0 for "left edge" to 8 for the cDown border; putting a new child earlier
        // shifts every later index.
        Obj("left edge", camera, -1.201f, 0);                    // 0 (just past the clamps of ResetCamera, as the top and bottom edges)
        Obj("right edge", camera, 1.275f, 0);                    // 1
        // Borders are thin trigger boxes at camera-local offsets: the side ones are 0.05 wide and
        // 3 tall, the cUp and cDown ones 3 wide and 0.05 tall.
        Border(camera, "cLeft", 0.5f, 0, 0.05f, 3f);             // 2
        Border(camera, "cRight", -1f, 0, 0.05f, 3f);             // 3
        // Alpha 0 leaves the fade sprite fully transparent until something raises it.
        Obj("black", camera).AddComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0); // 4
        Obj("top edge", camera, 0, 0.941f);                      // 5
        Obj("bottom edge", camera, 0, -0.939f);                  // 6
        Border(camera, "cUp", 0, -0.5f, 3f, 0.05f);              // 7
        Border(camera, "cDown", 0, 0.5f, 3f, 0.05f);             // 8
    }

    // A camera border: shown when the camera stops at a bar
    static void Border(GameObject camera, string tag, float x, float y, float w, float h)
    {
        // Each border starts inactive. Screen reports a border as shown only when
        // FindGameObjectsWithTag finds an active object with its tag, so the tag set here is what
        // it searches for.
        GameObject border = Obj(tag + " border", camera, x, y, false);
        border.tag = tag;
        Box(border, w, h, true);
        border.AddComponent<CameraBorder>();
    }

    // "Canvas" and its numbered children
    static GameObject BuildCanvas()
    {
        // The order of UI calls below fixes the canvas children's indices, 0 to 12, as the
        // line-end numbers show; later code reaches them with GetChild.
        GameObject canvas = UI("Canvas");
        canvas.AddComponent<CanvasControl>();
        UI("Text_box", canvas).AddComponent<Image>();                                 // 0 (left open: CanvasControl closes it)
        GameObject npcText = UI("NPC text", canvas);                                   // 1
        npcText.AddComponent<Text>();
        npcText.AddComponent<AudioSource>();
        // The "text" child starts inactive and carries ManageText_Event, with a "choices" Text as
        // its only child.
        GameObject text = UI("text", canvas, false);                                   // 2
        text.AddComponent<Text>();
        text.AddComponent<AudioSource>();
        text.AddComponent<ManageText_Event>();
        Txt("choices", text);
        GameObject icon = UI("icon", canvas, false);                                   // 3
        icon.AddComponent<Image>();
        icon.AddComponent<Animator>();
        Txt("quit_text", canvas);                                                      // 4
        // Battle_Objects and the menu must be built at this point, so that they land at indices 5
        // and 6.
        BuildBattleObjects(canvas);                                                    // 5
        BuildMenu(canvas);                                                             // 6
        GameObject yesNo = UI("yes/no box", canvas, false);                            // 7
        Txt("Yes", yesNo, "Yes");
        Txt("No", yesNo, "No");
        UI("heartSelectO", yesNo);
        GameObject itemBox = UI("item box", canvas, false);                            // 8
        UI("box frame", itemBox);
        UI("box heart", itemBox);
        Txt("INVENTORY", itemBox, "INVENTORY");
        Txt("BOX", itemBox, "BOX");
        GameObject inventory = UI("Inventory#", itemBox);
        GameObject box = UI("Box#", itemBox);
        // Each pass adds one slot to each of two parents, so both "Inventory#" and "Box#" end with
        // children 0 to 7.
        for (int i = 0; i < 8; i++) { Txt("inventory " + i, inventory); Txt("box " + i, box); }
        GameObject saveBox = UI("save box", canvas, false);                            // 9
        saveBox.AddComponent<AudioSource>();
        UI("save frame", saveBox);
        Txt("save text", saveBox);
        Txt("Save", saveBox, "Save");
        // This empty object keeps index 10 taken, so "vhs box" and "fade dots" stay at 11 and 12.
        UI("canvas 10", canvas, false);                                                // 10
        UI("vhs box", canvas, false);                                                  // 11
        Txt("fade dots", canvas);                                                      // 12: a long wait's dots
        // ManageText is added only after all children exist, and its Text_box is child 0, the
        // "Text_box" Image. Its Detector and Player are filled later by BuildPlayer.
        npcText.AddComponent<ManageText>().Text_box = canvas.transform.GetChild(0).gameObject;
        return canvas;
    }

    // Canvas child 6: the menu that C opens (LV/HP/G, ITEM, STAT)
    static void BuildMenu(GameObject canvas)
    {
        GameObject menu = UI("menu", canvas);                                          // left open: CanvasControl closes it
        menu.AddComponent<AudioSource>();
        UI("menu frame", menu);                                                        // 0
        GameObject modes = UI("modes", menu);                                          // 1
        Txt("ITEM", modes, "ITEM");
        Txt("STAT", modes, "STAT");
        GameObject stats = UI("stats", menu);                                          // 2
        GameObject numbers = UI("numbers", stats);
        Txt("LV", numbers);
        Txt("HP", numbers);
        Txt("G", numbers);
        UI("stats frame", menu);                                                       // 3
        GameObject statBox = UI("StatBox", menu, false);                               // 4
        UI("stat frame", statBox);
        // "stat frame" is StatBox child 0, so the ten stat lines are children 1 to 10, from "stat
        // LV" to "stat KILLS".
        foreach (string line in new[] { "LV", "HP", "ATK", "DEF", "EXP", "NEXT", "WEAPON", "ARMOR", "GOLD", "KILLS" }) Txt("stat " + line, statBox);
        GameObject invenBox = UI("InvenBox", menu, false);                             // 5
        invenBox.AddComponent<AudioSource>();
        UI("switch", invenBox).AddComponent<AudioSource>();
        Txt("DescBoxt", invenBox);
        Txt("DescBoxt 1", invenBox);
        // After "switch" (0) and the two description texts (1, 2), the eight item slots become
        // InvenBox children 3 to 10, followed by USE at 11 and DROP at 12.
        for (int i = 0; i < 8; i++) Txt("item " + i, invenBox);
        Txt("USE", invenBox, "USE");
        Txt("DROP", invenBox, "DROP");
        GameObject heart = UI("menu heart", menu);                                     // 6
        heart.AddComponent<RawImage>();
        heart.AddComponent<AudioSource>();
    }

    // "Player": the player and its children (Detection, Music, heart, feet, ..., splash)
    static void BuildPlayer()
    {
        GameObject player = UI("Player");
        player.tag = "Player";
        player.AddComponent<SpriteRenderer>().sprite = new Sprite();
        player.AddComponent<Animator>();
        player.AddComponent<AudioSource>();
        player.AddComponent<Rigidbody2D>();
        // The player's own box is solid, not a trigger, so with the Rigidbody2D it collides with
        // walls and barriers.
        Box(player, 0.16f, 0.2f, false);
        player.AddComponent<ItemData>();
        GameObject detection = Obj("Detection", player, -0.02f, 0);                    // 0
        // tall enough for ManagePlayer's offsets to reach below the player and beside him
        Box(detection, 0.12f, 0.3f, true);
        detection.AddComponent<ManageDetection>();
        GameObject music = Obj("Music", player);                                       // 1
        music.AddComponent<AudioSource>();
        music.AddComponent<MusicControl>().Tracks = Clips(20);
        GameObject heart = Obj("heart", player, 0, 0, false);                          // 2
        heart.AddComponent<SpriteRenderer>();
        GameObject feet = Obj("Feet", player, 0, -0.08f);                              // 3
        feet.tag = "PlayerFeet";
        Box(feet, 0.1f, 0.04f, true);
        feet.AddComponent<FeetDetection>();
        Obj("shadow", player).AddComponent<SpriteRenderer>();                          // 4
        Obj("splash", player, 0, 0, false).AddComponent<SpriteRenderer>();             // 5
        // ManagePlayer is added after its children exist, and its detection and heart fields are
        // set directly rather than looked up.
        ManagePlayer manage = player.AddComponent<ManagePlayer>();
        manage.detection = detection;
        manage.heart = heart;
        manage.sounds = Clips(6);
        // Inventory has eight slots and checkpointList forty, all starting null.
        manage.Inventory = new string[8];
        manage.checkpointList = new string[40];
        // This finds the ManageText added in BuildCanvas; if that had not run, npc would be null
        // and the next line would throw.
        ManageText npc = Object.FindObjectOfType<ManageText>();
        npc.Detector = detection;
        npc.Player = player;
    }

    // The rooms of the level and what stands in them
    static void BuildRooms(GameObject canvas)
    {
        GameObject rooms = Obj("rooms");
        GameObject animated = Obj("AnimatedSprite", rooms);
        animated.AddComponent<SpriteRenderer>();
        animated.AddComponent<Animator>();
        Obj("sprite 0", animated);
        Obj("sprite 1", animated, 0, 0, false);
        Obj("sprite 2", animated, 0, 0, false);

        // r_001 and r_003, joined by a load-zone pair; r_003 leads on to the next level
        GameObject zones = Obj("r_001 <-> r_003", rooms);
        // Music 3 makes LoadZone set isMusicEvent true with MusicNumber 3; the door back on the
        // next line passes -1, so it has no music event.
        Door(zones, "r_001 door", 3.3f, 1.82f, "r_003", 3).reGoInRight = true;
        Door(zones, "r_003 door", 9.2f, 9.3f, "r_001", -1).reGoInUp = true;
        // Its empty room name goes with isNewWorldLoad and NewWorld "Snowdin", which is index 3 in
        // Levels.
        InteractLoadZone next = LoadZone(rooms, "r_003 exit", 9.2f, 5.6f, "", -1);
        next.isNewWorldLoad = true;
        next.NewWorld = "Snowdin";
        // r_003 and rh_005, a long wait (dots while the screen is black); rh_005 and rh_005a above it, a toggle zone between
        GameObject far = Obj("r_003 <-> rh_005", rooms);
        InteractLoadZone longDoor = Door(far, "r_003 long door", 9.6f, 6.2f, "rh_005", -1);
        longDoor.isLongWait = true;
        longDoor.reGoInRight = true;
        Door(far, "rh_005 door", 10.5f, 2f, "r_003", -1).reGoInUp = true;
        InteractLoadZone toggle = LoadZone(rooms, "rh_005 stairs", 11.5f, 2.4f, "rh_005a", -1);
        toggle.isLoadToggle = true;
        toggle.NewWorld = "rh_005";
        // The toggle zone is made taller than a plain load zone's 0.3 by 0.1.
        toggle.GetComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.6f);
        // The walls stand at 11.5 ∓ 0.175. For example, the left one at 11.325 is 0.05 wide,
        // spanning 11.3 to 11.35, which meets the toggle's left edge at 11.5 − 0.15. Both are 0.6
        // tall, like the toggle, and both are solid.
        foreach (float side in new[] { -1f, 1f })                     // the stairs' walls: in and out only up and down
        {
            GameObject stairsWall = Obj("rh_005 stairs wall", rooms, 11.5f + 0.175f * side, 2.4f);
            stairsWall.tag = "LRBarrier";
            Box(stairsWall, 0.05f, 0.6f, false);
        }
        GameObject wall = Obj("r_001 wall", rooms, -1.892f, 2.2f);
        wall.tag = "UDBarrier";
        Box(wall, 0.6f, 0.1f, false);
        // BuildRoomThings takes the canvas to reach the save box's text for the save point.
        BuildRoomThings(rooms, canvas);
        // The enemy of the Chara battle (ManagePlayer.CharaTransition, a save with isCharaBattle)
        BuildMonster(rooms, "Chara(Fight)", "").GetComponent<InteractNPC>().otherIsBossBattle = true;
    }

    /// <summary>
    /// Every load zone is a trigger tagged "LoadZone", 0.3 by 0.1 unless the caller resizes it; a
    /// music of -1 means no music event.
    /// </summary>
    static InteractLoadZone LoadZone(GameObject parent, string name, float x, float y, string room, int music)
    {
        GameObject zone = Obj(name, parent, x, y);
        zone.tag = "LoadZone";
        Box(zone, 0.3f, 0.1f, true);
        InteractLoadZone load = zone.AddComponent<InteractLoadZone>();
        load.roomGoingInto = room;
        load.isMusicEvent = music != -1;
        load.MusicNumber = music;
        return load;
    }

    // A door of a pair: the player coming through the other door lands inside it, 0.2 below its centre
    static InteractLoadZone Door(GameObject pair, string name, float x, float y, string room, int music)
    {
        // Door uses LoadZone and then raises the box from 0.1 to 0.5 tall.
        InteractLoadZone door = LoadZone(pair, name, x, y, room, music);
        door.GetComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.5f);
        return door;
    }

    // Blank placeholder sounds
    public static AudioClip[] Clips(int count)
    {
        // This is public because the battle objects and the room things use it for their sound
        // lists as well.
        AudioClip[] clips = new AudioClip[count];
        for (int i = 0; i < count; i++) clips[i] = new AudioClip();
        return clips;
    }
}
