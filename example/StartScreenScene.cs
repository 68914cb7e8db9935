// The host's part: the "Start_Screen" scene (intro panels, continue, new-game and rebellion screens) and the SaveLoad object.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    // "SaveLoad": made once, in the first scene played; its Awake keeps it through every level (DontDestroyOnLoad)
    public static GameObject BuildSaveLoad()
    {
        GameObject saveLoad = GameObject.Find("SaveLoad");
        if (saveLoad == null)
        {
            saveLoad = Obj("SaveLoad");
            SaveLoad save = saveLoad.AddComponent<SaveLoad>();
            for (int i = 0; i < 40; i++) save.checkList[i] = save.certainObjects[i] = "-"; // as the scene holds them
        }
        return saveLoad;
    }

    // The SaveLoad of a level started straight (not through the title): with the save that is there, if any
    static SaveLoad SaveLoadOfLevel()
    {
        SaveLoad saveLoad = BuildSaveLoad().GetComponent<SaveLoad>();
        string save = Application.persistentDataPath + "/playerInfo.dat";
        if (saveLoad.lastCheck == null && System.IO.File.Exists(save) && new System.IO.FileInfo(save).Length > 0) saveLoad.Load();
        return saveLoad;
    }

    static void BuildStartScreen()
    {
        BuildSaveLoad();
        Obj("Music").AddComponent<AudioSource>().clip = new AudioClip();
        GameObject canvas = UI("Canvas");

        // 0: the three intro panels that SaveLoad.controlIntro shows in turn
        GameObject intro = UI("intro", canvas);
        intro.AddComponent<AudioSource>().clip = new AudioClip();
        for (int i = 1; i <= 3; i++) UI("intro panel " + i, intro, false).AddComponent<Image>().sprite = new Sprite();

        // 1: the continue screen, with the options on its child "options"
        GameObject continueScreen = UI("continuegame_screen", canvas, false);
        continueScreen.AddComponent<ContinueScreen>();
        Txt("Stats", continueScreen);
        Txt("Continue", continueScreen, "Continue");
        Txt("Reset", continueScreen, "Reset");
        GameObject options = UI("options", continueScreen);
        options.AddComponent<OptionsStartScreen>();
        Txt("AutoHealthNumber", options);                                   // 0
        GameObject optionsMenu = UI("options menu", options, false);        // 1: opened with K
        UI("heartselect", optionsMenu).AddComponent<AudioSource>();
        Txt("ChallengeEnableText", options);                                // 2

        // 2: the new-game screen; its child 4 says that the save was corrupted
        GameObject newGame = UI("newgame_screen", canvas, false);
        newGame.AddComponent<AudioSource>().clip = new AudioClip();
        newGame.AddComponent<StartScreen>();
        Txt("title", newGame, "UNDERTALE");
        Txt("instruction", newGame, "--- Instruction ---");
        Txt("controls", newGame, "[Z] Confirm  [X] Cancel  [C] Menu  [Esc] Quit");
        Txt("begin", newGame, "Begin Game");
        Txt("corrupted", newGame, "Your save file was corrupted. A new game will begin.", false);

        // 3: the screen after the rebellion ending
        GameObject rebellion = UI("rebellion_screen", canvas, false);
        rebellion.AddComponent<RebellionScreen>();
        Txt("Stats", rebellion);
        Txt("rebellion", rebellion, "It is over. Press Z to begin anew.");

        // 4: the white cover that StartScreen and RebellionScreen fade in
        Color clear = Color.white;
        clear.a = 0;
        RawImage background = UI("Background", canvas).AddComponent<RawImage>();
        background.texture = new Texture2D();
        background.color = clear;
    }
}
