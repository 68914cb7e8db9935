/*
 * Drives the title screen with simulated key taps and timed waits. Each test starts Start_Screen
 * over a save written through Saves.StartWith, then checks which screens are active, which level
 * loads and what the save files hold afterwards. Most tests finish by asserting Host.Errors is
 * empty, so an error logged anywhere in the flow fails the test.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartScreenTests
{
    /// <summary>
    /// GameObject.Find returns only active objects, so a hidden panel counts as not shown.
    /// </summary>
    static bool Shown(string name) => GameObject.Find(name) != null;

    [Fact]
    public void J1_TitleIntroContinueAndCorruptedSave()
    {
        Game.Start("Start_Screen");                                   // no save, no intro seen yet
        Assert.Equal("Intro", Application.loadedLevelName);

        // A save exists but the intro has not been seen, so the intro panels play first, and 3.1
        // seconds moves from panel 1 to panel 2.
        Saves.StartWith("Start_Screen", s => s.LVL = 3);
        Assert.True(Shown("intro panel 1"));
        Game.Wait(3.1f);
        Assert.True(Shown("intro panel 2") && !Shown("intro panel 1"));
        Game.Tap(KeyCode.Z);                                          // skips the rest
        Assert.False(Shown("intro"));
        // The stats line shows LVL 3 from the save and Ruins, the default save's lastCheck.
        Assert.Equal("CHARA\tLVL3\t0m\nRuins", Game.Find<Text>("Stats").text);

        Saves.StartWith("Start_Screen", null);                        // an empty playerInfo.dat
        // The empty file can't be loaded, so once the intro has run its course the new game screen
        // appears with the corrupted notice.
        Game.Wait(9.5f);
        Assert.True(Shown("newgame_screen") && Shown("corrupted"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J2_NewGameWritesTheDefaultSaveAndLoadsRuins()
    {
        string dir = Game.Start("CreditsG");
        // DontDestroyOnLoad keeps this object through the level load, so Start_Screen treats the
        // intro as seen and goes straight to the title.
        Object.DontDestroyOnLoad(new GameObject("didIntroDetector"));   // what the intro leaves behind
        Application.LoadLevel("Start_Screen");
        Game.Wait(0.1f);
        Game.Tap(KeyCode.Z);
        Assert.True(Shown("newgame_screen") && !Shown("corrupted"));
        Assert.False(File.Exists(dir + "/playerInfo.dat"));

        // Confirming the new game is what writes the default save, and Ruins is loaded within 8
        // seconds.
        Game.Tap(KeyCode.Z);
        Game.Wait(8);
        Assert.Equal("Ruins", Application.loadedLevelName);
        SaveLoad save = Saves.Read();
        Assert.Equal(("Ruins", "r_001", 20, 1, "Stick", "SnowPiece"), (save.lastCheck, save.currentRoom, save.pHP, save.LVL, save.Weapon, save.BoxInventory[0]));
    }

    [Fact]
    public void J3_ContinueLoadsTheSavedLevelAndResetDeletesTheSave()
    {
        Saves.StartWith("Start_Screen", s => s.lastCheck = "Snowdin");
        Game.Tap(KeyCode.Z);
        // Right then left brings the cursor back to Continue, which is drawn in yellow.
        Game.Tap(KeyCode.RightArrow, KeyCode.LeftArrow);
        Assert.Equal(Color.yellow, Game.Find<Text>("Continue").color);
        Game.Tap(KeyCode.Z);
        Game.Wait(0.1f);
        Assert.Equal("Snowdin", Application.loadedLevelName);

        // This save carries a room and a once-only record, so the test can show that Reset
        // discards both.
        string dir = Saves.StartWith("Start_Screen", s => { s.currentRoom = "r_003"; s.certainObjects[0] = "r_010 Monster"; });
        Game.Tap(KeyCode.Z);
        Game.Tap(KeyCode.RightArrow);
        Assert.True(GameObject.Find("continuegame_screen").GetComponent<ContinueScreen>().isSecondToggle);
        Game.Tap(KeyCode.Z);
        Assert.False(File.Exists(dir + "/playerInfo.dat"));
        Assert.True(Shown("newgame_screen") && !Shown("continuegame_screen"));
        Game.Tap(KeyCode.Z);                                          // the new game: none of the old game's records
        Game.Wait(8);
        Assert.All(Game.Find<ManagePlayer>("Player").certainOnceOnlyObjects, o => Assert.Equal("-", o));
        Assert.True(Shown("candy"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J4_OptionsCycleAutoHealAndChallengeAndAreSaved()
    {
        Saves.StartWith("Start_Screen", s => { });
        Game.Tap(KeyCode.Z);
        Game.Tap(KeyCode.RightArrow, KeyCode.K);                      // Reset picked: K does nothing
        Assert.False(Shown("options menu"));

        Game.Tap(KeyCode.LeftArrow, KeyCode.K, KeyCode.Z);
        Assert.Equal("25%", Game.Find<Text>("AutoHealthNumber").text);
        Game.Tap(KeyCode.K);
        SaveLoad save = Saves.Read();
        Assert.Equal((0.25f, false), (save.heartRegen, save.isChallenge));

        Game.Tap(KeyCode.K, KeyCode.DownArrow, KeyCode.Z);
        Assert.Equal(("On", "0%"), (Game.Find<Text>("ChallengeEnableText").text, Game.Find<Text>("AutoHealthNumber").text));
        Game.Tap(KeyCode.K);
        Assert.False(Shown("options menu"));
        save = Saves.Read();
        Assert.Equal((0f, true), (save.heartRegen, save.isChallenge));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J21_RebellionEndWipesBothSavesAndLoadsIntro()
    {
        // StartWith calls only Save and SaveRegen, so the rebellion flag needs its own SaveRoute
        // call to reach disk.
        string dir = Saves.StartWith("Start_Screen", s => { s.isEndRebellion = true; s.SaveRoute(); });
        Game.Tap(KeyCode.Z);
        Assert.True(Shown("rebellion_screen"));
        Assert.Equal("CHARA\tLVL1\t0m\nRuins", Game.Find<Text>("Stats").text);
        Game.Tap(KeyCode.Z);
        Assert.Empty(Directory.GetFiles(dir));
        // The level change takes some frames, so the loop polls one frame at a time for up to 600
        // frames.
        for (int frame = 0; frame < 600 && Application.loadedLevelName != "Intro"; frame++) Host.Frame();
        Assert.Equal("Intro", Application.loadedLevelName);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J23_EscapeOnTheTitleQuitsAtOnce()
    {
        Saves.StartWith("Start_Screen", s => { });
        Game.Tap(KeyCode.Escape);
        Assert.True(Host.QuitRequested);
    }
}
