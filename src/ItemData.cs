/*
 * Fills fixed-size lookup tables for items and player levels when the scene starts, indexed by
 * item ID and by level number. Item heal values are lowered when the Player's ManagePlayer has
 * isChallenge set, so that flag must hold its value before this Start runs. Slots never assigned
 * keep default values: null names and descriptions, and zero stats.
 */
using UnityEngine;

public class ItemData : MonoBehaviour
{
    /// <summary>
    /// The item arrays are parallel, so index i in each one describes the same item, and IDs run
    /// from 0 to 19.
    /// </summary>
    public string[] ItemName = new string[20];
    public string[] ItemDesc = new string[20];
    public int[] ItemHeal = new int[20];
    public int[] ItemAtk = new int[20];
    public int[] ItemDef = new int[20];
    public int[] ItemType = new int[20];
    /// <summary>
    /// The level arrays are parallel and indexed by level number, from 0 to 29.
    /// </summary>
    public int[] LevelXPToNext = new int[30];
    public int[] LevelAtk = new int[30];
    public int[] LevelDef = new int[30];

    void Start()
    {
        #region Item Data

        ItemName[0] = "Stick";
        ItemDesc[0] = "Nothing but garbage now.";
        ItemAtk[0] = 0;
        ItemType[0] = 0;

        ItemName[1] = "Bandage";
        ItemDesc[1] = "We're going to need more than this to survive.";
        ItemAtk[1] = 0;
        ItemHeal[1] = 10;
        // A Player object with ManagePlayer must exist here, or GameObject.Find returns null and
        // the GetComponent call throws. Challenge mode overwrites the heal value just set, so
        // Bandage goes from 10 to 2.
        if (GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge){ItemHeal[1] = 2;}
        ItemType[1] = 2;

        ItemName[2] = "Monster Candy";
        ItemDesc[2] = "Only for true monsters like us.";
        // This is the same rule written as if/else: 10 in normal mode and 2 in challenge mode.
        if (!GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge) {ItemHeal[2] = 10;}
        else {ItemHeal[2] = 2;}
        ItemType[2] = 2;

        ItemName[3] = "Spider Donut";
        ItemDesc[3] = "They're donating to a good cause.";
        ItemHeal[3] = 10;
        if (GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge) {ItemHeal[3] = 2;}
        ItemType[3] = 2;

        ItemName[4] = "Sword";
        ItemDesc[4] = "Test object.";
        ItemAtk[4] = 25;
        ItemType[4] = 0;

        ItemName[5] = "Shield";
        ItemDesc[5] = "Test object.";
        ItemDef[5] = 1;
        ItemType[5] = 1;

        ItemName[6] = "Spider Cider";
        ItemDesc[6] = "They're donating to a good cause.";
        ItemHeal[6] = 24;
        if (GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge) {ItemHeal[6] = 3;}
        ItemType[6] = 2;

        ItemName[7] = "Pie";
        ItemDesc[7] = "Taking what's rightfully ours.";
        ItemHeal[7] = 99;
        if (GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge) { ItemHeal[7] = 7; }
        ItemType[7] = 2;

        ItemName[8] = "Toy Knife";
        ItemDesc[8] = "Back where it belongs.";
        ItemAtk[8] = 3;
        ItemType[8] = 0;

        // Index 10 is filled before index 9, which has no effect because each line writes only its
        // own slot.
        ItemName[10] = "SnowPiece";
        ItemDesc[10] = "Well, they're ours now.";
        ItemHeal[10] = 45;
        if (GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge) {ItemHeal[10] = 5;}
        ItemType[10] = 2;

        ItemName[9] = "Golden Flower";
        ItemDesc[9] = "It's a flower.";
        // Type 3 entries set no heal, attack or defense, so those values stay zero.
        ItemType[9] = 3;

        ItemName[11] = "The Key";
        ItemDesc[11] = "This should be useful.";
        ItemType[11] = 3;

        ItemName[12] = "Inst. Noodles";
        ItemDesc[12] = "Always better dry.";
        ItemHeal[12] = 90;
        if (GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge) {ItemHeal[12] = 6;}
        ItemType[12] = 2;

        ItemName[13] = "Better Chisps";
        ItemDesc[13] = "The quality kind.";
        ItemHeal[13] = 52;
        if (GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge) {ItemHeal[13] = 6;}
        ItemType[13] = 2;

        ItemName[14] = "Burnt Pan";
        ItemDesc[14] = "Left behind and forgotten.";
        ItemAtk[14] = 10;
        ItemType[14] = 0;

        ItemName[15] = "L. Hero";
        ItemDesc[15] = "Looks like somebody's going to go hungry.";
        ItemHeal[15] = 40;
        if (GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge) {ItemHeal[15] = 5;}
        ItemType[15] = 2;

        ItemName[16] = "Junk Food";
        ItemDesc[16] = "At least it's something.";
        ItemHeal[16] = 17;
        if (GameObject.Find("Player").GetComponent<ManagePlayer>().isChallenge) { ItemHeal[16] = 3; }
        ItemType[16] = 2;

        ItemName[17] = "Last Hope";
        ItemDesc[17] = "It's me, Frisk.";
        // Index 17 has no challenge-mode override, so it heals 44 in both modes; indices 18 and 19
        // are never filled.
        ItemHeal[17] = 44;
        ItemType[17] = 2;

        #endregion Item Data

        #region Player Levelup Data

        // Level 0 is never filled and stays zero; each filled level sets an XP value, an attack
        // value and a defense value.
        LevelXPToNext[1] = 10;
        LevelAtk[1] = 10;
        LevelDef[1] = 10;

        LevelXPToNext[2] = 20;
        LevelAtk[2] = 12;
        LevelDef[2] = 10;

        LevelXPToNext[3] = 40;
        LevelAtk[3] = 14;
        LevelDef[3] = 10;

        LevelXPToNext[4] = 50;
        LevelAtk[4] = 16;
        LevelDef[4] = 10;

        LevelXPToNext[5] = 80;
        LevelAtk[5] = 18;
        LevelDef[5] = 11;

        LevelXPToNext[6] = 100;
        LevelAtk[6] = 20;
        LevelDef[6] = 11;

        LevelXPToNext[7] = 999;
        LevelAtk[7] = 22;
        LevelDef[7] = 11;

        LevelXPToNext[8] = 999;
        LevelAtk[8] = 24;
        LevelDef[8] = 11;

        // Levels 9 to 19 and 22 to 29 are skipped and keep zero in all three tables.
        LevelXPToNext[20] = 99999;
        LevelAtk[20] = 48;
        LevelDef[20] = 14;

        LevelXPToNext[21] = 999999;
        // Level 21 has the largest XP value and sets attack and defense to zero.
        LevelAtk[21] = 0;
        LevelDef[21] = 0;

        #endregion
    }
}
