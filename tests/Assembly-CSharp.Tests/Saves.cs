using System;
using System.IO;
using UnityEngine;

// The save files of a test's folder, written and read through SaveLoad itself
public static class Saves
{
    // Starts LEVEL over a save written first: the default save changed by SET, or an empty file when SET is null
    public static string StartWith(string level, Action<SaveLoad> set)
    {
        string dir = Game.Start("CreditsG");
        // An empty player file, for tests of a save that holds nothing.
        if (set == null) File.WriteAllBytes(dir + "/playerInfo.dat", new byte[0]);
        else
        {
            SaveLoad s = Detached();
            // The default save is written first, so fields that SET leaves alone keep their
            // default values.
            s.Save();
            set(s);
            s.SaveRegen();
        }
        // The save is written between the two starts, so LEVEL loads it on entering.
        Program.Start(level);
        return dir;
    }

    // Starts the Ruins over the default save with the player saved in ROOM at (X, Y), changed by MORE
    public static void StartIn(string room, float x, float y, Action<SaveLoad> more = null)
    {
        StartWith("Ruins", s =>
        {
            s.currentRoom = room;
            s.checkCoordsx = x;
            s.checkCoordsy = y;
            more?.Invoke(s);
        });
    }

    // What the save files hold now
    public static SaveLoad Read()
    {
        SaveLoad s = Detached();
        s.Load();
        return s;
    }

    // A SaveLoad on an inactive object (no Awake, no Update), its lists as the scene holds them
    public static SaveLoad Detached()
    {
        GameObject o = new GameObject("save reader");
        // Made inactive before the component is added. Otherwise its Awake would run on
        // AddComponent.
        o.SetActive(false);
        SaveLoad s = o.AddComponent<SaveLoad>();
        // Every entry starts as "-". Tests then overwrite single indexes.
        Array.Fill(s.checkList, "-");
        Array.Fill(s.certainObjects, "-");
        return s;
    }
}
