/*
 * Serializable snapshot of a run that SaveLoad writes to and reads from playerInfo.dat with
 * BinaryFormatter; it mirrors SaveLoad's fields except completedRoutes, which is kept in a
 * separate file.
 */
using System;

[Serializable]
class PlayerData
{
    public int pHP;
    public int pMHP;
    public int Gold;
    public int XP;
    public int LVL;
    public int CurrentAMus;
    public int Kills;
    public int PActs;
    public int funValue;

    public string lastCheck;
    public string currentRoom;
    public string Weapon;
    public string Armor;
    /// <summary>
    /// These lengths must be at least SaveLoad's (8, 8, 40, 40), because its copy loops index these
    /// arrays by SaveLoad's lengths.
    /// </summary>
    public string[] Inventory = new string[8];
    public string[] BoxInventory = new string[8];
    public string[] checkList = new string[40];
    public string[] certainObjects = new string[40];

    public float checkCoordsx;
    public float checkCoordsy;
    public float timer;

    public float heartRegen;

    public bool hasSpark;
    public bool isGene;
    public bool hasMetta;
    public bool hasJarans;
    public bool RuinsC;
    public bool SnowC;
    public bool HotC;

    public bool isLockedOutSpare;
    public bool isLockedOutFight;
    public bool isCharaBattle;
    public bool isEndRebellion;
    public bool isChallenge;
}
