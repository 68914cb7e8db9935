// Stand-in for the Unity engine (UnityEngine): not Unity's code, only the hooks through which
// a program (the example, the tests) plays the part of Unity's player.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Host
    {
        // Builds the objects of a level; called with the level's name.
        public static System.Action<string> SceneBuilder;
        // Build order: Application.loadedLevel is the index of the level's name here, LoadLevel(int) takes it.
        public static string[] Levels = new string[0];
        public static bool QuitRequested;
        // Messages of the exceptions thrown by the scripts (and of the errors Unity would log).
        public static List<string> Errors = new List<string>();

        // Every live object of the scene, active or not (prefabs excluded).
        public static IEnumerable<GameObject> Objects =>
            Engine.objects.Where(o => !o.destroyed && !o.transform.root.gameObject.isPrefab).ToArray();

        // Right away: destroys what is not DontDestroyOnLoad, builds the level, runs Awake/OnEnable.
        public static void LoadScene(string level)
        {
            Engine.pendingLevel = null;
            Engine.LoadLevelNow(level);
        }

        // Everything is gone (DontDestroyOnLoad objects too), no keys, time 0, no errors.
        public static void Reset()
        {
            Engine.Reset();
            Errors.Clear();
            QuitRequested = false;
        }

        public static void Frame() => Engine.Frame();

        public static void Run(float seconds)
        {
            int frames = System.Math.Max(1, (int)System.Math.Round(seconds * 60f, System.MidpointRounding.ToEven));
            for (int i = 0; i < frames; i++) Engine.Frame();
        }

        // The key goes down (or up) at the start of the next frame.
        public static void Press(KeyCode key) => Input.Queue(key, true);
        public static void Release(KeyCode key) => Input.Queue(key, false);

        // Takes a root object out of the scene to serve as a prefab for Instantiate: it is not found,
        // gets no messages, and its clones are ordinary scene objects. Returns the object.
        public static GameObject Prefab(GameObject go)
        {
            go.transform.SetParent(null, true);
            go.isPrefab = true;
            Engine.Refresh(go);
            return go;
        }
    }
}
