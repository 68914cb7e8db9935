// The start: does the host's part (builds the scenes, runs frames, feeds keys) and prints the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "Start_Screen");
        Console.WriteLine(Scenes.Screen());
        string line;
        while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0) continue;
            if (words[0] == "wait" && words.Length == 2) Host.Run(Seconds(words[1]));
            else if (words[0] == "hold" && words.Length == 3 && Key(words[1], out KeyCode held))
            {
                Host.Press(held);
                Host.Run(Seconds(words[2]));
                Console.WriteLine(Scenes.Screen());     // as the screen is while the key is still held
                Host.Release(held);
                Host.Frame();
                continue;
            }
            else if (words.Length == 1 && Key(words[0], out KeyCode key)) Tap(key);
            else { Console.WriteLine("? keys: Z X C K Escape LeftShift Space Up Down Left Right; hold KEY SECONDS; wait SECONDS"); continue; }
            Console.WriteLine(Scenes.Screen());
        }
        return 0;
    }

    // Sets the host going at a level
    public static void Start(string level)
    {
        Host.Reset();
        Host.SceneBuilder = Scenes.Build;
        Host.Levels = Scenes.Levels;
        Host.LoadScene(level);
        Host.Frame();
    }

    // A key tapped as a player does: down for a tenth of a second
    public static void Tap(KeyCode key)
    {
        Host.Press(key);
        Host.Run(0.1f);
        Host.Release(key);
        Host.Frame();
    }

    static float Seconds(string s)
    {
        float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f);
        return f;
    }

    static bool Key(string name, out KeyCode key)
    {
        string[] arrows = { "Up", "Down", "Left", "Right" };
        if (Array.IndexOf(arrows, name) >= 0) name += "Arrow";
        return Enum.TryParse(name, true, out key);
    }
}
