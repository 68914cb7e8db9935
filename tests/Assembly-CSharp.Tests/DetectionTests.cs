/*
 * Drives the Ruins scene with key presses and checks what Z does in front of each thing on the
 * r_001 path: the item box, the save point, the sign, the candy shop, a talking NPC and the two
 * levers. Each test starts a fresh scene or save, walks the player into place with FaceUpAt, and
 * then reads the Canvas children, the player's fields and ManageDetection's flags. Every test ends
 * by requiring Host.Errors to be empty, so anything collected there during the run fails it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Z in front of the things above the r_001 path (ManageDetection)
public class DetectionTests
{
    static ManagePlayer Player => Game.Find<ManagePlayer>("Player");
    static ManageDetection Detection => Game.Find<ManageDetection>("Detection");
    /// <summary>
    /// Panels are picked by their index among Canvas's children. Reordering those children in the
    /// scene breaks every lookup here.
    /// </summary>
    static GameObject Canvas(int child) => GameObject.Find("Canvas").transform.GetChild(child).gameObject;
    /// <summary>
    /// Child 2 holds the dialogue line being typed, so Said is the text shown so far, not the whole
    /// line.
    /// </summary>
    static string Said => Canvas(2).GetComponent<Text>().text;

    // Walks right along the path to X and faces up at the thing standing there
    static void FaceUpAt(float x)
    {
        // OverworldTests shows 0.2 s of holding moving the player 0.2 / 1.0625 units, so holding
        // for distance × 1.0625 seconds lands on X. For example, from x -1.892 to 0 takes about
        // 2.01 s. This only holds while nothing blocks the path.
        Game.Hold(KeyCode.RightArrow, (x - Player.transform.position.x) * 1.0625f);
        // The walk leaves the player facing right. The final Up tap turns the player toward the
        // thing above, which is where the Z check looks.
        Game.Tap(KeyCode.DownArrow, KeyCode.UpArrow);
    }

    [Fact]
    public void J10_BoxGivesAnItemAndXClosesIt()
    {
        Game.Start("Ruins");
        Game.Wait(1);
        FaceUpAt(0f);
        Game.Tap(KeyCode.Z);
        Assert.True(Canvas(8).activeSelf);
        Assert.Equal("SnowPiece", GameObject.Find("Box#").transform.GetChild(0).GetComponent<Text>().text);

        // Right moves the cursor to the box column, and Z takes the box's first item. The item
        // moves into the first free inventory slot and leaves "--" in the box.
        Game.Tap(KeyCode.RightArrow, KeyCode.Z);                       // box column, first item
        Assert.Equal(("SnowPiece", "--"), (Player.Inventory[0], Player.BoxInventory[0]));
        Assert.Equal("SnowPiece", GameObject.Find("Inventory#").transform.GetChild(0).GetComponent<Text>().text);
        Game.Tap(KeyCode.X);
        Assert.False(Canvas(8).activeSelf);
        Assert.True(Player.canMove);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J11_SavePointHealsSavesKeepsTheOnceOnlyListAndTheNextZClosesIt()
    {
        // The once-only list is seeded here so the final check can confirm that saving and
        // continuing keep it.
        Saves.StartIn("r_003", 9.75f, 9.25f, s => s.certainObjects[0] = "ruins_puzzle_01");  // right of the save point, at its height
        Game.Wait(1);
        // Health and gold are set to differ from the save, so the asserts that follow show the
        // save point healed to full and wrote the current gold.
        Player.playerHealth = 5;                                      // hurt, and richer than the save
        Player.Gold = 9;
        Game.Tap(KeyCode.LeftArrow, KeyCode.Z);                       // facing the save point
        Assert.Equal(20, Player.playerHealth);
        SaveLoad save = Saves.Read();
        // The saved x is 9.45, not the roughly 9.75 the player stands at. Continuing later puts
        // the player at 9.45.
        Assert.Equal((20, 9, 9.45f, "r_003"), (save.pHP, save.Gold, save.checkCoordsx, save.currentRoom));
        Assert.True(Canvas(9).activeSelf);
        Assert.StartsWith("CHARA LVL1 ", Canvas(9).transform.GetChild(1).GetComponent<Text>().text);
        Assert.EndsWith("m Ruins", Canvas(9).transform.GetChild(1).GetComponent<Text>().text);

        Game.Tap(KeyCode.Z);
        Assert.False(Canvas(9).activeSelf);
        Assert.True(Player.canMove && !Detection.textRunning);

        // Restarting at the title and pressing Z twice continues from the file just written.
        Program.Start("Start_Screen");                                // continue: the solved puzzle is still solved
        Game.Tap(KeyCode.Z, KeyCode.Z);
        Game.Wait(1);
        Assert.Equal((9, new Vector3(9.45f, 9.25f, 0)), (Player.Gold, Player.transform.position));
        Assert.Equal("ruins_puzzle_01", Player.certainOnceOnlyObjects[0]);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J12_SignLinesThenShopSellsOnceAndNoRoomWhenFull()
    {
        Game.Start("Ruins");
        Game.Wait(1);
        FaceUpAt(-1.2f);
        Game.Tap(KeyCode.Z);
        Game.Wait(1);
        Assert.Equal("* The Ruins.", Said);
        Assert.False(Player.canMove);
        Game.Tap(KeyCode.Z);
        Game.Wait(1);
        Assert.Equal("* Press [C] to open the menu.", Said);
        Game.Tap(KeyCode.Z);
        Game.Wait(0.2f);
        // After the sign's last line, the next Z closes text box Canvas(0). After that, movement,
        // zCanPress and textRunning must all be back to idle.
        Assert.False(Canvas(0).activeSelf);
        Assert.True(Player.canMove && Detection.zCanPress && !Detection.textRunning);

        FaceUpAt(-0.8f);
        Game.Tap(KeyCode.Z);
        Game.Wait(1);
        Assert.Equal("* Take a candy?", Said);
        Game.Tap(KeyCode.Z);
        // The question opens the yes/no panel with the cursor already on yes, so the next Z
        // accepts.
        Assert.True(Canvas(7).activeSelf);                            // yes/no, on yes
        Game.Tap(KeyCode.Z);
        Game.Wait(1);
        Assert.Equal("* You took a candy.", Said);
        Game.Tap(KeyCode.Z);
        Game.Wait(0.2f);
        Assert.Equal("Monster Candy", Player.Inventory[0]);
        Assert.Single(Player.certainOnceOnlyObjects, "r_010 Monster");
        // A destroyed or missing object converts to false through Unity's object-to-bool
        // conversion, so this asserts that the candy is gone.
        Assert.False(GameObject.Find("candy"));

        // The saved room is r_003 while the position is r_001's start spot, so the once-only list
        // holding the candy loads while the player stands on the r_001 path.
        Saves.StartIn("r_003", -1.892f, 1.822f, s => s.certainObjects[0] = "r_010 Monster");   // emptied in a saved game
        Game.Wait(1);                                                 // (the once-only list is loaded outside r_001 only)
        FaceUpAt(-0.8f);
        // Run twice to show the emptied shop repeats only its second line, gives no candy, and
        // leaves the detection flags idle each time.
        for (int i = 0; i < 2; i++)                                   // its line 2, each time, and no candy
        {
            Game.Tap(KeyCode.Z);
            Game.Wait(1);
            Assert.Equal((true, "* You took a candy."), (Canvas(2).activeSelf, Said));
            Game.Tap(KeyCode.Z);
            Game.Wait(0.2f);
        }
        Assert.Equal("--", Player.Inventory[0]);
        Assert.True(Player.canMove && Detection.zCanPress && !Detection.textRunning);

        // Every slot filled with Pie leaves no free slot.
        Saves.StartWith("Ruins", s => Array.Fill(s.Inventory, "Pie"));
        Game.Wait(1);
        FaceUpAt(-0.8f);
        Game.Tap(KeyCode.Z);
        Game.Wait(1);
        Game.Tap(KeyCode.Z, KeyCode.Z);                               // on to the question, yes
        Game.Wait(1);
        // With a full inventory, nothing changes: no item is added, the shop is not recorded as
        // used, and the candy object stays.
        Assert.Equal("* You're carrying too much.", Said);
        Assert.All(Player.Inventory, item => Assert.Equal("Pie", item));
        Assert.DoesNotContain("r_010 Monster", Player.certainOnceOnlyObjects);
        Assert.True(GameObject.Find("candy"));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J14_NpcDialogueIsTypedThenZClosesTheBox()
    {
        Game.Start("Ruins");
        Game.Wait(1);
        FaceUpAt(0.4f);
        Game.Tap(KeyCode.Z);
        // Right after Z the box is open, typing is running and movement is off, before any text
        // has appeared.
        Assert.True(Canvas(0).activeSelf && Detection.textRunning && !Player.canMove);
        Game.Wait(1.5f);
        Assert.Equal("* Ribbit, ribbit. (Time to go, human.)", Canvas(1).GetComponent<Text>().text);
        Assert.True(Detection.canClose);

        Game.Tap(KeyCode.Z);
        Assert.False(Canvas(0).activeSelf);
        // Closing clears the typed text as well as hiding the box.
        Assert.Equal("", Canvas(1).GetComponent<Text>().text);
        Assert.True(Player.canMove && !Detection.canClose);
        // textRunning stays true for a short while after the box closes. Within 1.1 s it is false
        // again.
        Game.Wait(1.1f);
        Assert.False(Detection.textRunning);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J15_BothLeversLowerTheSpikeAndRecordThePuzzle()
    {
        Game.Start("Ruins");
        Game.Wait(1);
        FaceUpAt(0.8f);
        Game.Tap(KeyCode.Z);
        // The first lever is pulled, but one of two is not enough: the spike stays.
        Assert.Equal(1f, Game.Find<SpriteRenderer>("lever 1").color.a);
        Assert.Equal(1, Detection.TotalLever005);
        Assert.True(GameObject.Find("spike"));

        FaceUpAt(1.2f);
        // Two Z taps on the second lever still add only 1, bringing the count to 2. That removes
        // the spike and records ruins_puzzle_02.
        Game.Tap(KeyCode.Z, KeyCode.Z);                               // the second Z on a pulled lever counts nothing
        Assert.Equal(2, Detection.TotalLever005);
        Assert.False(GameObject.Find("spike"));
        Assert.Contains("ruins_puzzle_02", Player.certainOnceOnlyObjects);
        Assert.Empty(Host.Errors);
    }
}
