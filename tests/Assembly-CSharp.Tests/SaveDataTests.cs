/*
 * Checks that SaveLoad reads back what it writes. A detached instance saves the defaults plus a
 * few changes, and a fresh instance loads them. Delete and TrueReset are then judged by which
 * files remain on disk.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveDataTests
{
    [Fact]
    public void J25_SaveLoadRoundTripDeleteAndTrueReset()
    {
        string dir = Game.Start("CreditsG");
        SaveLoad s = Saves.Detached();
        s.Save();                                    // no Player: the default save
        s.Gold = 77;
        s.Inventory[0] = "Pie";
        s.currentRoom = "r_005";
        s.certainObjects[0] = "whimsun";
        s.SaveRegen();
        s.SaveRoute();

        SaveLoad r = Saves.Read();
        // pHP 20, LVL 1, lastCheck Ruins and the SnowPiece box item are never set here, so they
        // come from the default Save.
        Assert.Equal(("Ruins", 20, 1, 77, "Pie", "SnowPiece"), (r.lastCheck, r.pHP, r.LVL, r.Gold, r.Inventory[0], r.BoxInventory[0]));
        Assert.Equal(("whimsun", 1), (r.certainObjects[0], r.completedRoutes));

        // Delete removes only playerInfo.dat, and TrueReset then empties the folder,
        // noDeleteData.dat included.
        s.Delete();
        Assert.False(File.Exists(dir + "/playerInfo.dat"));
        Assert.True(File.Exists(dir + "/noDeleteData.dat"));
        s.TrueReset();
        Assert.Empty(Directory.GetFiles(dir));
    }
}
