// The host's part: the "Flowey" scene, where FloweyControl talks and then loads "CreditsG".
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildFlowey()
    {
        SaveLoadOfLevel();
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
