using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests
{
    /// <summary>
    /// Looked up on every use, so it finds the new Player after a scene reload.
    /// </summary>
    static Transform Player => GameObject.Find("Player").transform;

    [Fact]
    public void J7_CameraStopsAtTheLeftBarAndFollowsAgainAfterTheBorder()
    {
        Game.Start("Ruins");
        Game.Wait(1);
        Transform camera = GameObject.Find("Main Camera").transform;
        // The left bar is found by child index 2; reordering the camera's children breaks this.
        GameObject cLeft = camera.GetChild(2).gameObject;
        Game.Hold(KeyCode.LeftArrow, 0.6f);                            // past the bar at about x -2.05
        // The player keeps walking past the bar while the camera stays near x -2.05.
        Assert.InRange(Player.position.x, -2.5f, -2.4f);
        Assert.InRange(camera.position.x, -2.07f, -2.04f);
        Assert.True(cLeft.activeSelf);

        Game.Hold(KeyCode.RightArrow, 0.6f);                           // not yet at the border (camera x + 0.5)
        Assert.True(cLeft.activeSelf);
        Assert.InRange(camera.position.x, -2.07f, -2.04f);
        Game.Hold(KeyCode.RightArrow, 0.3f);                           // into it: the camera moves back and follows
        Assert.False(cLeft.activeSelf);
        // Compared to 3 decimal places; y stays at 1.94 once the camera follows.
        Assert.Equal(Player.position.x, camera.position.x, 3);
        Assert.Equal(1.94f, camera.position.y, 3);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J15_ButtonOneSolvesThePuzzleTheOtherClicksAndASpikeHidesUnderTheFeet()
    {
        Game.Start("Ruins");
        Game.Wait(1);
        ManagePlayer player = Player.GetComponent<ManagePlayer>();
        Transform background = GameObject.Find("background 3").transform;
        AudioSource right = GameObject.Find("ruins button 2").GetComponent<AudioSource>();
        AudioSource wrong = GameObject.Find("ruins button 1").GetComponent<AudioSource>();
        Game.Hold(KeyCode.DownArrow, 0.2f);                            // below the path, past both buttons
        Game.Hold(KeyCode.LeftArrow, 1.06f);
        Game.Hold(KeyCode.UpArrow, 0.2f);                              // onto button number 2
        Assert.True(wrong.isPlaying);
        Assert.False(right.isPlaying || background.GetChild(1).gameObject.activeSelf || Player.GetComponentInChildren<ManageDetection>().isSolved);
        Assert.DoesNotContain("ruins_puzzle_01", player.certainOnceOnlyObjects);

        Game.Hold(KeyCode.RightArrow, 0.3f);                           // onto button number 1
        Assert.True(right.isPlaying && background.GetChild(1).gameObject.activeSelf && background.GetChild(2).gameObject.activeSelf);
        Assert.True(Player.GetComponentInChildren<ManageDetection>().isSolved);
        // The id is appended after existing records, just before the first "-": with "-" at index
        // 3, the id sits at index 2.
        Assert.Equal("ruins_puzzle_01", player.certainOnceOnlyObjects[Array.IndexOf(player.certainOnceOnlyObjects, "-") - 1]);

        SpriteRenderer spike = GameObject.Find("spikes").GetComponent<SpriteRenderer>();
        // The spike is hidden only while the player stands on it and shows again after stepping
        // off.
        Game.Hold(KeyCode.RightArrow, 0.3f);                           // onto the spike at x -2.3
        Assert.False(spike.enabled);
        Game.Hold(KeyCode.RightArrow, 0.2f);
        Assert.True(spike.enabled);
        Assert.Empty(Host.Errors);

        Saves.StartWith("Ruins", s =>                                  // solved before: pressed silently, recorded once
        {
            s.currentRoom = "r_003";                                  // (once-only objects are not loaded in r_001)
            s.certainObjects[0] = "ruins_puzzle_01";
        });
        player = Player.GetComponent<ManagePlayer>();
        // Already solved: the background stays open, the button stays silent, and the id is held
        // once with "-" right after it.
        Assert.True(GameObject.Find("background 3").transform.GetChild(2).gameObject.activeSelf);
        Assert.False(GameObject.Find("ruins button 2").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(new[] { "ruins_puzzle_01", "-" }, player.certainOnceOnlyObjects[0..2]);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J24_WaterSplashesSoundZonePlaysFireballEndsItsWaitAndCharaWalksUntilThePlayerArrives()
    {
        Game.Start("Ruins");
        Game.Wait(1);
        // The splash is the player's child at index 5.
        GameObject splash = Player.GetChild(5).gameObject;
        Game.Hold(KeyCode.RightArrow, 4.3f);                           // into the water at x 2.2
        Assert.True(splash.activeSelf);
        Game.Hold(KeyCode.RightArrow, 0.4f);                           // out of it, into the sound zone at x 2.6
        Assert.False(splash.activeSelf);
        Assert.True(GameObject.Find("sound zone").GetComponent<AudioSource>().isPlaying);

        // A fresh Ruins scene, so the first walk does not affect this part.
        Game.Start("Ruins");
        Game.Wait(1);
        Game.Hold(KeyCode.RightArrow, 1.6f);
        Game.Hold(KeyCode.DownArrow, 0.4f);                            // into event 9, below the path at x -0.4
        Event toriel = GameObject.Find("EventZone (Toriel)").GetComponent<Event>();
        for (int i = 0; i < 100 && toriel.text.GetComponent<Text>().text != "* (line 12)"; i++) { Game.Tap(KeyCode.Z); Game.Wait(0.4f); }
        Host.Press(KeyCode.Z);                                         // Z closes line 12 and is up before the box hides
        for (int i = 0; i < 60 && !toriel.canContinue; i++) Host.Frame();   // (held on, the hidden text would go on to a line
        Host.Release(KeyCode.Z);                                       // it can't start: Unity's inactive-object error)
        Game.Wait(6.5f);                                               // the fireball on animationDetection: no Z for lines 13-21
        Assert.Null(GameObject.Find("text"));
        // Unity's == reports a destroyed object as null, so the loop stops once the event object
        // is gone.
        for (int i = 0; i < 300 && toriel != null; i++) Game.Tap(KeyCode.Z);
        Assert.Null(GameObject.Find("EventZone (Toriel)"));            // played to its end
        Assert.True(Player.GetComponent<ManagePlayer>().canMove);
        Assert.Empty(Host.Errors);

        Saves.StartIn("r_003", 8f, 12.3f);
        Game.Wait(1);
        Transform chara = GameObject.Find("r_004 Chara").transform.GetChild(0);
        Host.Press(KeyCode.UpArrow);
        Host.Run(1);                                                   // into event 49: Chara shows and walks down
        float y = chara.position.y;
        // At 1/5.125 a second, 0.5 s moves about 0.098, inside the range below.
        Host.Run(0.5f);
        Assert.True(chara.GetComponent<CharaMove>().enabled && chara.GetComponent<Animator>().GetBool("isMoving_down"));
        Assert.InRange(y - chara.position.y, 0.09f, 0.11f);            // the player's slow pace, 1/5.125 a second
        // Up to 600 frames for the player to reach y 12.81453.
        for (int frame = 0; frame < 600 && Player.position.y < 12.81453f; frame++) Host.Frame();
        Host.Frame();
        y = chara.position.y;
        Assert.True(y - Player.position.y > 0.3f);                     // stopped above the player
        Host.Run(1);
        Host.Release(KeyCode.UpArrow);
        Assert.False(chara.GetComponent<CharaMove>().enabled || chara.GetComponent<Animator>().GetBool("isMoving_down"));
        // Exact equality: Chara must not move at all during the second with Up still held.
        Assert.Equal(y, chara.position.y);
        Assert.Empty(Host.Errors);
    }
}
