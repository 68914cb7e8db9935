// The host's part: each scene's objects built in code, as a Unity scene file would hold them.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    // Build order of the levels (Application.loadedLevel, LoadLevel(int))
    public static readonly string[] Levels = { "Start_Screen", "Intro", "Ruins", "Snowdin", "Waterfall", "Hotland", "Chara", "Flowey", "CreditsG", "Credits" };

    public static void Build(string level)
    {
        if (level == "Start_Screen") BuildStartScreen();
        else if (level == "Flowey") BuildFlowey();
        else if (level == "Intro")
        {
            // The intro film ends, and the title comes back knowing the intro was seen
            UnityEngine.Object.DontDestroyOnLoad(Obj("didIntroDetector"));
            Application.LoadLevel("Start_Screen");
        }
        else if (level == "CreditsG" || level == "Credits") Txt("quit_text", UI(level));
        else BuildOverworld(level);
    }

    // An object, optionally under a parent, at a local position
    public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, bool active = true)
    {
        GameObject o = new GameObject(name);
        if (parent != null) o.transform.SetParent(parent.transform);
        o.transform.localPosition = new Vector3(x, y, 0);
        if (!active) o.SetActive(false);
        return o;
    }

    // A UI object with a RectTransform
    public static GameObject UI(string name, GameObject parent = null, bool active = true)
    {
        GameObject o = Obj(name, parent, 0, 0, active);
        o.AddComponent<RectTransform>();
        return o;
    }

    // A UI object with a Text
    public static Text Txt(string name, GameObject parent, string text = "", bool active = true)
    {
        Text t = UI(name, parent, active).AddComponent<Text>();
        t.text = text;
        return t;
    }

    // A box collider on an object
    public static BoxCollider2D Box(GameObject o, float w, float h, bool trigger)
    {
        BoxCollider2D b = o.AddComponent<BoxCollider2D>();
        b.size = new Vector2(w, h);
        b.isTrigger = trigger;
        return b;
    }

    // The level's name (with the player's place) and every Text on screen that is not empty
    public static string Screen()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder("[" + Application.loadedLevelName + "]");
        GameObject player = GameObject.Find("Player");
        if (player != null)
        {
            // where the player is: the room, the player's and the camera's positions, the camera borders shown
            sb.Append(" room " + player.GetComponent<ManagePlayer>().currentRoom + "  player " + (Vector2)player.transform.position
                + "  camera " + (Vector2)GameObject.Find("Main Camera").transform.position + "  borders:");
            foreach (string tag in new[] { "cLeft", "cRight", "cUp", "cDown" })
                if (GameObject.FindGameObjectsWithTag(tag).Length > 0) sb.Append(" " + tag);
        }
        foreach (GameObject o in Host.Objects)
        {
            Text t = o.GetComponent<Text>();
            if (o.activeInHierarchy && t != null && t.enabled && !string.IsNullOrEmpty(t.text))
                sb.Append("\n  " + (t.color == Color.yellow ? "* " : "") + o.name + ": " + t.text.Replace("\n", " / "));
        }
        return sb.ToString();
    }
}
