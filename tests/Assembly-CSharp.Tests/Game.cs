using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example's scenes for a test, each with its own empty save folder
public static class Game
{
    public static string Start(string level)
    {
        // A new folder for each start, so a save written by one test is never loaded by another.
        string dir = Path.Combine(Path.GetTempPath(), "undertale-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // Set before Program.Start, so the level reads and writes in this folder.
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dir);
        Program.Start(level);
        return dir;
    }

    public static void Tap(params KeyCode[] keys)
    {
        foreach (KeyCode k in keys) Program.Tap(k);
    }

    public static void Wait(float seconds) => Host.Run(seconds);

    // A key held down for SECONDS, then let go
    public static void Hold(KeyCode key, float seconds)
    {
        Host.Press(key);
        Host.Run(seconds);
        Host.Release(key);
        // One frame after the release, so the next step starts with the key seen as up.
        Host.Frame();
    }

    /// <summary>
    /// Throws if no object has that name, because GameObject.Find then gives null.
    /// </summary>
    public static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    public static string Screen() => Scenes.Screen();
}
