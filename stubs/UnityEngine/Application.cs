// Stand-in for the Unity engine (UnityEngine): not Unity's code, only what the game's scripts use.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        internal static string levelName = "";

        public static string loadedLevelName => levelName;
        public static int loadedLevel => Array.IndexOf(Host.Levels ?? new string[0], levelName);

        // The load happens at the end of the current frame.
        public static void LoadLevel(string name) => Engine.pendingLevel = name;
        public static void LoadLevel(int index) => Engine.pendingLevel = Host.Levels[index];

        public static void Quit() => Host.QuitRequested = true;

        // UNITY_PERSISTENT_DATA_PATH (read at each use) points it elsewhere.
        public static string persistentDataPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    var baseDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                    path = Path.Combine(string.IsNullOrEmpty(baseDir) ? Path.GetTempPath() : baseDir, "Undertale");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60f;
    }

    public static class Screen
    {
        public static int width => 640;
        public static int height => 480;
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }
}

// The scripts only import this namespace (using UnityEngine.SceneManagement;): nothing in it is used.
namespace UnityEngine.SceneManagement
{
    internal static class SceneManager { }
}
