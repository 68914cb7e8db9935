// The host's part: the "Flowey" scene, where FloweyControl talks and then loads "CreditsG".
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildFlowey()
    {
        SaveLoad saveLoad = BuildSaveLoad().GetComponent<SaveLoad>();
        // Started straight at this level: the save that is there
        string save = Application.persistentDataPath + "/playerInfo.dat";
        if (saveLoad.lastCheck == null && File.Exists(save) && new FileInfo(save).Length > 0) saveLoad.Load();

        GameObject canvas = UI("Canvas");
        Txt("quit_text", canvas);
        GameObject flowey = UI("Flowey", canvas);
        Image image = flowey.AddComponent<Image>();
        image.sprite = new Sprite();
        image.enabled = false;
        flowey.AddComponent<Animator>().enabled = false;
        flowey.AddComponent<AudioSource>().clip = new AudioClip();
        Txt("Flowey text", flowey);
        flowey.AddComponent<FloweyControl>();
    }
}
