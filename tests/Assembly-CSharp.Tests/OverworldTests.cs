/*
 * Checks the overworld end to end: loading the player from a save, walking and wall stops, room
 * changes through load zones, the C menu, cutscene typing, music, the hold-Escape quit and direct
 * calls on ManagePlayer. Most tests start from a save written by Saves, often via InR003, drive
 * the player with held or tapped keys, and then compare positions, text and fields. Vector3Near
 * allows a 0.002 distance where movement makes exact float values unreliable. Each test ends by
 * requiring Host.Errors to be empty.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OverworldTests
{
    /// <summary>
    /// Looked up on each use, since loading a level (as in J26) replaces the Player object.
    /// </summary>
    static ManagePlayer Player => Game.Find<ManagePlayer>("Player");
    static MusicControl Music => Game.Find<MusicControl>("Music");
    static Vector3 At(string name) => GameObject.Find(name).transform.position;
    static string Shown(string name) => Game.Find<Text>(name).text;

    // Ruins over the default save, the player saved in room r_003 at (9.2, Y)
    static void InR003(float y, System.Action<SaveLoad> more = null)
    {
        // The 1 s wait lets the level finish loading the player from the save before any assert.
        Saves.StartIn("r_003", 9.2f, y, more);
        Game.Wait(1);
    }

    [Fact]
    public void J5_EnteringALevelLoadsThePlayerFromTheSave()
    {
        InR003(6.5f, s => { s.LVL = 3; s.pHP = 5; s.Gold = 9; s.certainObjects[0] = "r_010 Monster"; });
        // The saved LVL sets maximum health: 20 at LVL 1, 24 at 2, 28 at 3. Health starts at that
        // maximum, so the saved pHP of 5 does not show.
        Assert.Equal((3, 28, 28, 9, "r_003"), (Player.LVL, Player.playerHealth, Player.playerMaxHealth, Player.Gold, Player.currentRoom));
        Assert.Equal(new Vector3(9.2f, 6.5f, 0), At("Player"));
        // The camera sits 0.006 right of the player and at z -2.
        Assert.Equal(new Vector3(9.206f, 6.5f, -2f), At("Main Camera"));
        Assert.Equal((3, 3), (Music.trackPlaying, Player.currentAreaMusic));
        Assert.Null(GameObject.Find("candy"));                        // once-only: the shop's candy was taken
        Assert.Null(GameObject.Find("Text_box"));                     // CanvasControl closed the panels left open
        Assert.Null(GameObject.Find("menu"));
        Assert.Null(GameObject.Find("Battle_Objects"));
        Assert.True(Player.canMove);

        Saves.StartWith("Ruins", s => { s.LVL = 3; s.isChallenge = true; });
        // In challenge mode the same LVL 3 gives a maximum of only 7, and health starts full at 7.
        Assert.Equal((7, 7), (Player.playerHealth, Player.playerMaxHealth));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J6_ArrowsWalkAndTheWallStopsUp()
    {
        Game.Start("Ruins");
        Game.Wait(1);
        Game.Hold(KeyCode.UpArrow, 0.6f);                              // into the wall above the start: it stops the player
        Assert.Equal((false, 1, 0), (Player.canU, Player.HVwall, Player.direction));
        // The player stops at the wall edge 2.2 minus 0.05 and 0.1, so y 2.05, to three decimals.
        // Up then reads as blocked (canU false, HVwall 1).
        Assert.Equal(2.2f - 0.05f - 0.1f, At("Player").y, 3);
        Host.Press(KeyCode.UpArrow);                                   // along it
        Game.Hold(KeyCode.RightArrow, 0.2f);
        Host.Release(KeyCode.UpArrow);
        // Holding Up against the wall does not stop sideways movement. Over 0.2 s (12 frames) the
        // player moves 12 / 60 / 1.0625 ≈ 0.188 right, to x ≈ -1.704, while y stays 2.05.
        Assert.Equal(new Vector3(-1.892f + 12 / 60f / 1.0625f, 2.05f, 0), At("Player"), new Vector3Near());
        Game.Hold(KeyCode.DownArrow, 0.3f);                            // out of it
        Assert.True(Player.canU);

        Animator animator = Game.Find<Animator>("Player");
        Host.Press(KeyCode.RightArrow);
        Game.Wait(0.5f);
        Vector3 p = At("Player");
        // 0.5 s more at 1 / 1.0625 units per second adds about 0.47, checked as a range around
        // -1.704 + 0.47.
        Assert.InRange(p.x, -1.704f + 0.45f, -1.704f + 0.48f);
        // Facing right, the Detection object sits 0.171 right of and 0.145 above the player.
        Assert.Equal(new Vector3(p.x + 0.171f, p.y + 0.145f, 0), At("Detection"), new Vector3Near());
        Assert.True(animator.GetBool("isMoving_right"));
        // Direction 2 shows up as animator PlayerDirection 1, so the two numbering schemes differ.
        Assert.Equal((2, 1), (Player.direction, animator.GetInteger("PlayerDirection")));
        Host.Release(KeyCode.RightArrow);
        Host.Frame();
        // One frame after release is enough for isMoving_right to clear.
        Assert.False(animator.GetBool("isMoving_right"));
        Game.Hold(KeyCode.UpArrow, 0.5f);                              // into the sign: it stops the player below its zone
        Assert.Equal(2.06f - 0.07f - 0.1f, At("Player").y, 3);
        Game.Tap(KeyCode.C);
        Assert.NotNull(GameObject.Find("menu"));
        Game.Tap(KeyCode.X);
        Game.Hold(KeyCode.RightArrow, 0.3f);                           // round the sign, then down onto it from above
        Game.Hold(KeyCode.UpArrow, 0.6f);
        Game.Hold(KeyCode.LeftArrow, 0.2f);
        Game.Hold(KeyCode.DownArrow, 0.3f);
        Assert.Equal(2.06f + 0.07f + 0.1f, At("Player").y, 3);
        Game.Tap(KeyCode.Z);
        Game.Wait(1);
        Assert.Equal("* The Ruins.", Shown("text"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J8_LoadZonesChangeRoomBothWaysAndTheExitLoadsSnowdin()
    {
        Game.Start("Ruins");
        Game.Wait(1);
        // 5.5 s to the right walks the player through the r_001 door. The 1.5 s wait covers the
        // room change.
        Game.Hold(KeyCode.RightArrow, 5.5f);                           // through the r_001 door
        Game.Wait(1.5f);
        Assert.Equal(("r_003", 3), (Player.currentRoom, Music.trackPlaying));
        Assert.Equal(new Vector3(9.2f, 9.1f, 0), At("Player"));
        Assert.Equal(9.206f, At("Main Camera").x);

        Game.Hold(KeyCode.UpArrow, 0.3f);                              // back up through the r_003 door
        Game.Wait(1.5f);
        // r_001 has no area track, so music is -1.
        Assert.Equal(("r_001", -1), (Player.currentRoom, Music.trackPlaying));
        Assert.Equal(new Vector3(3.3f, 1.62f, 0), At("Player"), new Vector3Near());
        // The camera stops at x 3.725 - 1.274 = 2.451, away from the player's 3.3.
        Assert.Equal(new Vector3(3.725f - 1.274f, 1.94f, -2f), At("Main Camera"), new Vector3Near());
        Assert.Single(GameObject.FindGameObjectsWithTag("cRight"));    // at the bar: walking left into its border, the camera follows again
        // The player lands inside the door just used, so a short step right goes straight back to
        // r_003 at the same spot.
        Game.Hold(KeyCode.RightArrow, 0.2f);                           // landed in the door just come through: straight back in
        Game.Wait(1.5f);
        Assert.Equal(("r_003", new Vector3(9.2f, 9.1f, 0)), (Player.currentRoom, At("Player")));
        Game.Hold(KeyCode.UpArrow, 0.3f);
        Game.Wait(1.5f);
        Game.Hold(KeyCode.LeftArrow, 2.2f);
        // After 2.2 s left along r_001, the camera's x follows the player's again.
        Assert.Equal(At("Player").x, At("Main Camera").x, 3);

        InR003(6.2f);                                                  // the long-wait door to rh_005: dots while it is black
        Game.Hold(KeyCode.RightArrow, 0.3f);
        Game.Wait(0.7f);
        // About 0.7 s into this door's fade, while the screen is black, the dots text shows ".".
        // It is empty again once rh_005 is reached.
        Assert.Equal(".", Shown("fade dots"));
        Game.Wait(1.5f);
        Assert.Equal(("rh_005", ""), (Player.currentRoom, Shown("fade dots")));
        Game.Hold(KeyCode.RightArrow, 1.35f);                          // up through the toggle zone into rh_005a, then down again
        Game.Hold(KeyCode.UpArrow, 0.5f);
        // Crossing the toggle zone switches the room between rh_005 and rh_005a, and the camera's
        // y jumps between 4.13 and 1.82.
        Assert.Equal(("rh_005a", 4.13f), (Player.currentRoom, At("Main Camera").y));
        Game.Hold(KeyCode.DownArrow, 0.3f);
        Assert.Equal(("rh_005", 1.82f), (Player.currentRoom, At("Main Camera").y));

        InR003(6.2f);
        Game.Hold(KeyCode.DownArrow, 0.6f);                            // into the new-world exit
        Game.Wait(1);
        Assert.Equal("Ruins", Application.loadedLevelName);
        // A second after entering the exit the level is still Ruins, and the black overlay is
        // partly faded in.
        Assert.InRange(GameObject.Find("black").GetComponent<SpriteRenderer>().color.a, 0.1f, 0.9f);
        Game.Wait(5);
        Assert.Equal("Snowdin", Application.loadedLevelName);
        Assert.Equal(("rs_001", "Snowdin"), (Player.currentRoom, Player.lastCheckpoint));
        Assert.Equal(new Vector3(-15.011f, 1.492f, 0), At("Player"));
        SaveLoad save = Saves.Read();
        // Arriving in Snowdin also writes the save with Snowdin's checkpoint, room and x.
        Assert.Equal(("Snowdin", "rs_001", -15.011f), (save.lastCheck, save.currentRoom, save.checkCoordsx));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J9_MenuShowsStatsAndItemsAndUsesEquipsDrops()
    {
        Saves.StartWith("Ruins", s =>
        {
            s.Gold = 12;
            s.Inventory[0] = "Monster Candy";
            s.Inventory[1] = "Toy Knife";
            s.Inventory[2] = "Shield";
            s.Inventory[3] = "Spider Donut";
        });
        Game.Wait(1);
        Player.playerHealth = 5;                                        // hurt
        Game.Tap(KeyCode.C);
        // The menu shows the current health 5, not the saved maximum.
        Assert.Equal(("1", "5", "12"), (Shown("LV"), Shown("HP"), Shown("G")));

        Game.Tap(KeyCode.Z);                                            // ITEM
        Assert.Equal(("Monster Candy", "Toy Knife"), (Shown("item 0"), Shown("item 1")));
        Assert.Equal(("Only for true monsters like us.", "Heals 10"), (Shown("DescBoxt"), Shown("DescBoxt 1")));
        Game.Tap(KeyCode.Z, KeyCode.Z);                                 // USE: heals 10
        // The candy heals 10 (5 to 15), empties its slot and updates the menu's HP right away.
        Assert.Equal((15, "--", "15"), (Player.playerHealth, Player.Inventory[0], Shown("HP")));

        Game.Tap(KeyCode.DownArrow);
        Assert.Equal(("Back where it belongs.", "Atk 3"), (Shown("DescBoxt"), Shown("DescBoxt 1")));
        Game.Tap(KeyCode.Z, KeyCode.Z, KeyCode.DownArrow, KeyCode.Z, KeyCode.Z);   // equip the knife, then the shield
        // Each equip swaps with the item worn: the knife puts the Stick in slot 1, and the Shield
        // puts the Bandage in slot 2.
        Assert.Equal(("Toy Knife", "Stick", "Shield", "Bandage"), (Player.Weapon, Player.Inventory[1], Player.Armor, Player.Inventory[2]));

        Game.Tap(KeyCode.DownArrow, KeyCode.Z, KeyCode.RightArrow, KeyCode.Z);     // DROP the donut
        // Dropping leaves "--" and clears the description.
        Assert.Equal(("--", ""), (Player.Inventory[3], Shown("DescBoxt")));

        Game.Tap(KeyCode.X, KeyCode.DownArrow, KeyCode.Z);                         // back, STAT
        // With the knife and shield worn, the stats read ATK 0(3) and DEF 0(1), and NEXT is 20 at
        // LVL 1.
        Assert.Equal(("HP 15/20", "ATK 0(3)", "DEF 0(1)"), (Shown("stat HP"), Shown("stat ATK"), Shown("stat DEF")));
        Assert.Equal(("NEXT: 20", "WEAPON: Toy Knife", "GOLD: 12"), (Shown("stat NEXT"), Shown("stat WEAPON"), Shown("stat GOLD")));
        // X backs out to the main menu, and LeftShift then closes the menu and gives movement
        // back.
        Game.Tap(KeyCode.X, KeyCode.LeftShift);                                    // back, close
        Assert.Null(GameObject.Find("menu"));
        Assert.True(Player.canMove);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J13_CutsceneTypesItsLinesWithoutTheCodes()
    {
        InR003(8.9f);                                                   // below r_003's door
        Game.Hold(KeyCode.DownArrow, 0.4f);                             // into "r_003 cutscene"
        Assert.False(Player.canMove);
        Text text = Game.Find<Text>("text");
        Game.Wait(1.2f);
        // After 1.2 s only the first sentence is shown. The #1f code pauses the typing and is
        // never printed.
        Assert.Equal("* (The air is cold.)", text.text);               // the #1f pause
        Game.Wait(2);
        Assert.Equal("* (The air is cold.) Something watches...", text.text);

        Game.Tap(KeyCode.Z);
        // Steps up to 60 frames until typing reaches "Do", so the colour is checked mid-line.
        for (int i = 0; i < 60 && !text.text.Contains("Do"); i++) Host.Frame();
        Assert.Equal(Color.red, text.color);                            // %redf
        Host.Press(KeyCode.X);                                          // skips the typing
        Game.Wait(0.05f);
        // Holding X finishes the line at once, with the codes removed and the colour back to
        // white.
        Assert.Equal("* Don't look back.", text.text);
        Assert.Equal(Color.white, text.color);
        Host.Release(KeyCode.X);
        Game.Tap(KeyCode.Z);
        Game.Wait(0.2f);
        Assert.Null(GameObject.Find("text"));
        Assert.True(Player.canMove);
        // The cutscene is added to checkpointList.
        Assert.Contains("r_003 cutscene", Player.checkpointList);
        Assert.Empty(Host.Errors);

        InR003(12.3f, s => s.checkCoordsx = 8f);                       // below "r_004 Chara" (event 49)
        Game.Hold(KeyCode.UpArrow, 3);
        // Taps Z up to 600 times and stops as soon as the level changes; the cutscene's end loads
        // Flowey.
        for (int i = 0; i < 600 && Application.loadedLevelName == "Ruins"; i++) Game.Tap(KeyCode.Z);   // its 61 lines
        Assert.Equal("Flowey", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J22_MusicStartsPausesResumesAndKeepsTheAreaMusic()
    {
        InR003(6.5f);                                                   // r_003 plays track 3
        AudioSource audio = Game.Find<AudioSource>("Music");
        Assert.True(audio.isPlaying && audio.loop);
        Assert.Equal((3, 3), (Music.trackPlaying, Player.currentAreaMusic));
        Music.pauseTrack();
        Assert.False(audio.isPlaying);
        Music.resumeTrack();
        Assert.True(audio.isPlaying);
        // startTrack changes trackPlaying but not currentAreaMusic, so after the battle track the
        // area's track 3 is still recorded.
        Music.startTrack(0);                                            // battle music is no area music
        Assert.Equal((0, 3), (Music.trackPlaying, Player.currentAreaMusic));
        Music.startTrack(-1);                                           // silence
        Assert.Equal((-1, false), (Music.trackPlaying, audio.isPlaying));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J23_HoldingEscapeInALevelQuitsAfterThreeSeconds()
    {
        Game.Start("Ruins");
        Host.Press(KeyCode.Escape);
        // The dots grow with time held: one at 1.5 s, two at 2.5 s, three at 3.1 s. QuitRequested
        // is set only with the third.
        Game.Wait(1.5f);
        Assert.Equal("QUITTING.", Shown("quit_text"));
        Host.Release(KeyCode.Escape);
        Host.Frame();
        // Releasing for one frame resets both the text and the timer.
        Assert.Equal("", Shown("quit_text"));                           // let go early: starts over

        Host.Press(KeyCode.Escape);
        Game.Wait(2.5f);
        Assert.Equal("QUITTING..", Shown("quit_text"));
        Assert.False(Host.QuitRequested);
        Game.Wait(0.6f);
        Assert.Equal("QUITTING...", Shown("quit_text"));
        Assert.True(Host.QuitRequested);
        Host.Release(KeyCode.Escape);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J26_PlayerCallsChangeThePlayer()
    {
        InR003(7.5f);                                                   // inside the monster zone
        ManagePlayer p = Player;
        // addItem fills the first "--" slot, here slot 0, leaving slot 1 empty.
        p.addItem("Pie");
        Assert.Equal(("Pie", "--"), (p.Inventory[0], p.Inventory[1]));
        p.LVLup();
        // Each level-up raises maximum health and fills health to it: 20 to 24 at LVL 2. LVLup20
        // goes straight to 99.
        Assert.Equal((2, 24, 24), (p.LVL, p.playerHealth, p.playerMaxHealth));
        p.LVLup20();
        Assert.Equal((20, 99, 99), (p.LVL, p.playerHealth, p.playerMaxHealth));
        p.addMonsterDeath();
        // The zone's monstersKilled is updated only after a frame has run.
        Host.Frame();
        Assert.Equal(1, Game.Find<MonsterZone>("r_003 monster zone").monstersKilled);

        p.AttackedNull();
        Assert.False(p.canMove);
        // AttackedNull freezes the player. Within 60 frames movement is back and steps is reset to
        // 0.
        for (int i = 0; i < 60 && !p.canMove; i++) Host.Frame();
        Assert.Equal((true, 0), (p.canMove, p.steps));

        p.CharaTransition();
        Game.Wait(2);
        // CharaTransition starts the Chara battle and counts one pacifist act.
        Assert.Equal((true, 1), (p.isCharaBattle, p.PacifistActs));
        Assert.Equal("Chara(Fight)", Game.Find<ManageBattle>("Battle_Objects").Enemy.name);

        Text dialogue = GameObject.Find("Canvas").transform.GetChild(2).GetComponent<Text>();
        dialogue.text = "* left over";
        p.loadNewLevel(true);
        // loadNewLevel clears leftover dialogue text at once, before the level reloads.
        Assert.Equal("", dialogue.text);
        Game.Wait(1);
        Assert.NotSame(p, Player);                                      // the level again, from the save
        // The reload comes from the save, so the level-ups and the Chara battle flag are gone and
        // the player is back at the saved spot.
        Assert.Equal((1, false), (Player.LVL, Player.isCharaBattle));
        Assert.Equal(new Vector3(9.2f, 7.5f, 0), At("Player"));
        Assert.Empty(Host.Errors);
    }

    /// <summary>
    /// Counts two vectors as equal when they are less than 0.002 apart.
    /// </summary>
    class Vector3Near : System.Collections.Generic.IEqualityComparer<Vector3>
    {
        public bool Equals(Vector3 a, Vector3 b) => Vector3.Distance(a, b) < 0.002f;
        /// <summary>
        /// Every vector hashes to 0, so near-equal vectors never disagree on their hash and Equals
        /// decides.
        /// </summary>
        public int GetHashCode(Vector3 v) => 0;
    }
}
