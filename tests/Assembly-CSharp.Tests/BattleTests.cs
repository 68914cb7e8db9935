using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests
{
    // The Ruins with the player saved in r_003 at (9.2, Y); the zone "r_003 monster zone" spans y 7.0..8.0
    static ManagePlayer StartInR003(float y, Action<SaveLoad> set = null)
    {
        Saves.StartIn("r_003", 9.2f, y, set);
        return Game.Find<ManagePlayer>("Player");
    }

    /// <summary>
    /// GameObject.Find skips inactive objects, and the battle object is inactive outside a battle,
    /// so it is reached as child 5 of the Canvas.
    /// </summary>
    static ManageBattle Battle() => GameObject.Find("Canvas").transform.GetChild(5).GetComponent<ManageBattle>();
    static string Line() => Game.Find<Text>("Battle_Text").text;
    static bool InBattle() => Battle().gameObject.activeSelf;

    // A menu choice, then the enemy's turn (if any) played out
    static void Choose(params KeyCode[] keys)
    {
        Game.Tap(keys);
        Game.Wait(6);
    }

    [Fact]
    public void J16_StepsInTheMonsterZoneStartTheBattleWithMonsterNumberKills()
    {
        // At y 8.3 the player stands just above the zone, which spans 7.0..8.0.
        ManagePlayer player = StartInR003(8.3f, s => s.Kills = 1);
        Game.Wait(4);
        Assert.False(InBattle());                                    // above the zone: no encounter

        Game.Hold(KeyCode.DownArrow, 0.5f);                          // into the zone
        Game.Wait(4);
        Assert.True(InBattle());
        Assert.Equal("Moldsmal", Battle().Enemy.name);               // child 1 of the zone, as Kills = 1
        Assert.Equal("* Moldsmal approached meekly!", Line());
        Assert.Equal((20, false, 0), (Battle().Health, player.canMove, Game.Find<MusicControl>("Music").trackPlaying));
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J17_FightUntilTheKillGivesXpGoldKillsALevelAndTheOnceOnlyName()
    {
        ManagePlayer player = StartInR003(7.5f);
        Game.Wait(5);
        InteractNPC whimsun = Battle().Enemy.GetComponent<InteractNPC>();
        Game.Tap(KeyCode.Z);                                         // FIGHT: 1 damage of 3 HP
        Assert.Equal("* You hit Whimsun for 1 damage.", Line());
        Game.Wait(6);
        // The second hit; with 3 HP, Whimsun falls to the third.
        Choose(KeyCode.Z);
        Assert.True(InBattle());
        Game.Tap(KeyCode.Z);                                         // the kill
        Assert.StartsWith("* YOU WON!", Line());
        Game.Wait(2);

        Assert.False(InBattle());
        Assert.True(player.canMove);
        Assert.Equal((20, 5, 1, 2, 24), (player.XP, player.Gold, player.Kills, player.LVL, player.playerMaxHealth));
        Assert.Equal("whimsun", player.certainOnceOnlyObjects[0]);
        Assert.Equal(3, whimsun.HP);                                 // the monster keeps its own HP
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J17_ActUntilSpareItemsAndFlee()
    {
        // Slot 1 is left empty for the ITEM check in the second battle.
        ManagePlayer player = StartInR003(7.5f, s => { s.Inventory[0] = "Monster Candy"; s.Inventory[2] = "Toy Knife"; });
        Game.Wait(5);
        Game.Tap(KeyCode.LeftArrow, KeyCode.Z, KeyCode.Z);           // MERCY, Spare before any act
        Assert.Equal("* Whimsun doesn't want to be spared.", Line());
        Game.Wait(6);
        // The cursor stays on MERCY after the refused spare, so two Rights wrap through FIGHT to
        // ACT.
        Choose(KeyCode.RightArrow, KeyCode.RightArrow, KeyCode.Z, KeyCode.Z);   // ACT, Check
        Assert.False(Battle().canSpare);
        // The cursor is still on ACT.
        Choose(KeyCode.Z, KeyCode.Z);                                // ACT, Check again: acts reach 2
        Assert.True(Battle().canSpare);
        Game.Tap(KeyCode.RightArrow, KeyCode.RightArrow, KeyCode.Z);
        // Once canSpare is set, the menu text m_1 turns yellow.
        Assert.Equal(Color.yellow, Game.Find<Text>("m_1").color);
        Game.Tap(KeyCode.Z);                                         // Spare
        Game.Wait(2);
        Assert.False(InBattle());
        // Sparing counts no kill and gives no XP.
        Assert.Equal((0, 0), (player.Kills, player.XP));

        // Health 5 makes the candy's heal visible: 5 + 10 = 15.
        player.playerHealth = 5;                                     // still in the zone: the next battle
        Game.Wait(4);
        // The cursor is still on MERCY from the spare, so Left lands on ITEM.
        Game.Tap(KeyCode.LeftArrow, KeyCode.Z, KeyCode.DownArrow, KeyCode.Z);  // ITEM, the empty slot 2
        Assert.True(Game.Find<Text>("i_2").gameObject.activeInHierarchy);
        // Choosing an empty slot uses no turn: the item list stays up and no action starts.
        Assert.Equal((5, false), (Battle().Health, Battle().actionInProgress));
        Choose(KeyCode.UpArrow, KeyCode.Z);                          // slot 1: the candy heals 10
        Assert.Equal((15, 15, "--"), (Battle().Health, player.playerHealth, player.Inventory[0]));
        // The cursor is still on ITEM; the equipped weapon goes into the slot the knife left.
        Choose(KeyCode.Z, KeyCode.DownArrow, KeyCode.DownArrow, KeyCode.Z);  // slot 3: the knife swaps with the Stick
        Assert.Equal(("Toy Knife", "Stick"), (player.Weapon, player.Inventory[2]));
        // ITEM to MERCY, then Flee is the entry below Spare.
        Game.Tap(KeyCode.RightArrow, KeyCode.Z, KeyCode.DownArrow, KeyCode.Z);  // MERCY, Flee
        Game.Wait(2);
        Assert.False(InBattle());
        Assert.True(player.canMove);

        Game.Wait(4);                                                // a boss can't be fled
        Battle().Enemy.GetComponent<InteractNPC>().otherIsBossBattle = true;
        // The cursor is still on MERCY from the flee.
        Game.Tap(KeyCode.Z, KeyCode.DownArrow, KeyCode.Z);
        Assert.Equal("* You can't escape.", Line());
        Game.Wait(2);
        Assert.True(InBattle());
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J18_TheSoulStaysInsideTheBordersAndAHitLowersHealth()
    {
        ManagePlayer player = StartInR003(7.5f);
        Game.Wait(5);
        Game.Tap(KeyCode.Z);                                         // FIGHT, then the enemy's first attack
        Game.Wait(1.5f);
        Transform heart = Game.Find<Transform>("PlayerHeart");
        float[] borders = Game.Find<Defend_Box_Stats>("Defend_Box").borders;
        Game.Hold(KeyCode.UpArrow, 1);                               // through the bar at y 70 to the top
        // borders[0] is the top edge, borders[3] the left and borders[2] the floor; the soul may
        // sit up to 4 units past an edge.
        Assert.InRange(heart.localPosition.y, borders[0], borders[0] + 4);
        Game.Hold(KeyCode.LeftArrow, 1);
        Assert.InRange(heart.localPosition.x, borders[3] - 4, borders[3]);
        // 20 - 3 = 17.
        Assert.Equal((17, 17), (Battle().Health, player.playerHealth));   // one hit of AttackDamage 3
        Game.Hold(KeyCode.RightArrow, 0.5f);                         // back into the bar, resting there
        Game.Hold(KeyCode.DownArrow, 0.1f);
        Game.Wait(3);
        // Two more hits of 3 while resting in the bar: 17 - 6 = 11.
        Assert.Equal((false, 11), (Battle().actionInProgress, Battle().Health));   // the turn still ends
        Assert.Empty(Host.Errors);

        StartInR003(7.5f, s => s.Kills = 1);                         // Moldsmal: blue, green, yellow, purple in turn
        Game.Wait(5);
        Game.Tap(KeyCode.RightArrow, KeyCode.Z, KeyCode.Z);          // ACT, Check
        Game.Wait(2.5f);
        heart = Game.Find<Transform>("PlayerHeart");
        borders = Game.Find<Defend_Box_Stats>("Defend_Box").borders;
        Assert.InRange(heart.localPosition.y, borders[2] - 4, borders[2] + 1);   // blue: on the floor
        Game.Hold(KeyCode.UpArrow, 0.3f);
        // A blue soul jumps: holding Up lifts it more than 20 above the floor.
        Assert.True(heart.localPosition.y > borders[2] + 20);
        Game.Wait(3.2f);
        Game.Tap(KeyCode.Z, KeyCode.Z);
        // Space is pressed and not released, so it stays held through the waits below.
        Host.Press(KeyCode.Space);                                   // green: the shield uses up green_bar, held on
        Game.Wait(5);
        Assert.True(Game.Find<RectTransform>("green_bar").localScale.y < 3);
        Game.Wait(1);
        Game.Tap(KeyCode.Z, KeyCode.Z);
        Game.Wait(3);                                                // into the next turn: green_bar runs out
        ManagePlayerHeart soul = heart.GetComponent<ManagePlayerHeart>();
        Assert.Equal((false, true, 0f), (soul.isActiveGreen, soul.didRunOutGreen, soul.greenlength));   // and the shield stays down
        Host.Release(KeyCode.Space);                                 // let go a frame: a little refill, used up again
        Host.Frame();
        Host.Press(KeyCode.Space);
        Game.Wait(0.5f);
        Assert.Equal((false, true, 0f), (soul.isActiveGreen, soul.didRunOutGreen, soul.greenlength));
        Game.Tap(KeyCode.Z);                                         // yellow: a shot
        Host.Release(KeyCode.Space);
        Assert.Equal("Defend_Objects", GameObject.Find("shoot(Used)").transform.parent.name);
        Game.Wait(3.5f);
        Game.Tap(KeyCode.Z, KeyCode.Z);
        Game.Wait(2);
        Game.Tap(KeyCode.DownArrow);                                 // purple: the lane below
        Assert.Equal(-58.2f, heart.localPosition.y);
        Assert.Empty(Host.Errors);

        player = StartInR003(7.5f, s => s.isChallenge = true);       // challenge mode: the menu hits too
        Game.Wait(5);
        Game.Tap(KeyCode.RightArrow, KeyCode.RightArrow);            // ITEM: out of the hazard's way
        Assert.Equal(5, Battle().Health);
        Game.Tap(KeyCode.RightArrow);                                // MERCY, under the hazard: to 0, game over
        Game.Wait(1);
        Assert.Equal(0, Battle().Health);
        Assert.False(InBattle());
        Assert.True(GameObject.Find("GO_Canvas(Clone)").activeSelf);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void J19_GameOverAtZeroHealthThenBackAtTheLastSave()
    {
        ManagePlayer player = StartInR003(8.3f);
        Game.Wait(2);
        Game.Hold(KeyCode.DownArrow, 0.5f);
        // Lowered after entering the zone, so a single hit of 3 ends the battle at 0.
        player.playerHealth = 3;
        Game.Wait(4);
        Game.Tap(KeyCode.Z);
        Game.Wait(1.5f);
        Game.Hold(KeyCode.UpArrow, 1);                               // a hit of 3: Health 0
        Assert.Equal(0, Battle().Health);
        Assert.False(InBattle());
        ManageText_GameOver over = Game.Find<ManageText_GameOver>("GameOver_Text");
        Game.Wait(4);
        Assert.Equal(over.theText[0], Game.Find<Text>("GameOver_Text").text);
        Game.Tap(KeyCode.Z);
        Game.Wait(3);
        Game.Tap(KeyCode.Z);
        Game.Wait(3);

        player = Game.Find<ManagePlayer>("Player");
        // The game-over canvas clone is gone after the reload.
        Assert.Null(GameObject.Find("GO_Canvas(Clone)"));
        // Back at the saved spot in r_003 with health restored to 20.
        Assert.Equal((9.2f, 8.3f, "r_003", 20), (player.transform.position.x, player.transform.position.y, player.currentRoom, player.playerHealth));
        Assert.Empty(Host.Errors);
    }
}
