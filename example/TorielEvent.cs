// The host's part: Toriel's fireball cutscene (event 9), below the r_001 path.
using UnityEngine;

public static partial class Scenes
{
    static void BuildToriel(GameObject rooms)
    {
        GameObject.Find("Main Camera").AddComponent<Animator>().enabled = false;   // the event turns it on
        Event toriel = EventZone(rooms, "EventZone (Toriel)", -0.4f, 1.35f, 9, 0.3f);
        toriel.gameObject.AddComponent<AudioSource>();
        toriel.fonts = new[] { new Font(), new Font() };
        toriel.sprites = new[] { new Sprite() };
        toriel.text_Array = new string[25];
        for (int i = 0; i < 25; i++) toriel.text_Array[i] = "* (line " + i + ")";

        GameObject body = Obj("r_018b Toriel", rooms, -0.4f, 1f);
        body.AddComponent<SpriteRenderer>().enabled = false;
        body.AddComponent<Animation>();
        // The order of these names fixes the child indexes: "fireball" is sixth, so GetChild(5)
        // below finds it.
        foreach (string name in new[] { "true form", "effect 1", "effect 2", "effect 3", "after fireball", "fireball", "happy Toriel" })
        {
            GameObject child = Obj(name, body, 0, 0, false);
            child.AddComponent<SpriteRenderer>();
            child.AddComponent<Animation>();
        }
        // The fireball stands where its animation ends, on animationDetection
        GameObject fireball = body.transform.GetChild(5).gameObject;
        fireball.tag = "AnimatedSprite";
        // The body's x of -0.4 plus this -0.5 gives -0.9, the x given to "fireball end" below, on
        // the same y of 1, so these numbers must change together.
        fireball.transform.localPosition = new Vector3(-0.5f, 0, 0);
        Box(fireball, 0.1f, 0.1f, true);
        Thing(rooms, "fireball end", -0.9f, 1f).AddComponent<animationDetection>();
    }
}
