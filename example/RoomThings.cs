// The host's part: what stands in the overworld's rooms (r_001 along y 1.82, r_003 up from y 5.4).
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    static void BuildRoomThings(GameObject rooms, GameObject canvas)
    {
        // r_001, above the path (Z on them, facing up): sign, shop, box, NPC, levers (the sign and the bowl can be read again)
        Event sign = EventZone(rooms, "r_001 sign", -1.2f, 2.06f, 0, 0.1f);
        sign.text_Array = new[] { "* The Ruins.", "* Press [C] to open the menu." };
        sign.isNoDelete = true;
        Box(sign.gameObject, 0.12f, 0.14f, false);                    // solid round its zone: the player stops below it, facing it
        Event shop = EventZone(rooms, "r_010 Monster", -0.8f, 2.06f, 2, 0.1f);
        shop.text_Array = new[] { "* Take a candy?", "* You're carrying too much.", "* You took a candy." };
        shop.isNoDelete = true;
        shop.canContinue = false;                                      // the emptied bowl's branch waits on it without setting it
        Box(shop.gameObject, 0.12f, 0.14f, false);
        Obj("candy", rooms, -0.8f, 2.3f).AddComponent<SpriteRenderer>();
        Thing(rooms, "box", 0f, 2.06f).tag = "Box";
        Thing(rooms, "r_001 froggit", 0.4f, 2.06f).AddComponent<InteractNPC>().Dialogue = "* Ribbit, ribbit. (Time to go, human.)";
        for (int i = 1; i <= 2; i++)
        {
            GameObject lever = Obj("lever " + i, rooms, 0.4f + 0.4f * i, 2.06f);
            lever.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
            Thing(lever, "lever_clicked " + i, 0, 0);
        }
        GameObject spike = Obj("spike", rooms, 1f, 1.5f);
        spike.AddComponent<SpriteRenderer>();
        Box(spike, 0.2f, 0.1f, false);

        // r_001, on the path: spikes, the Ruins buttons and "background 3" to the left; water and sounds to the right
        GameObject spikes = Thing(rooms, "spikes", -2.3f, 1.75f);
        spikes.AddComponent<SpriteRenderer>();
        spikes.AddComponent<stepSpike>();
        for (int i = 1; i <= 2; i++)
        {
            GameObject button = Thing(rooms, "ruins button " + i, -3.2f + 0.3f * i, 1.75f);
            button.tag = "Ruins_button";
            button.AddComponent<AudioSource>();
            button.AddComponent<InteractButton>().number = 3 - i;
        }
        GameObject background = Obj("background 3", rooms);
        Obj("background", background);
        Obj("door opened", background, 0, 0, false);
        Obj("bridge", background, 0, 0, false);
        GameObject water = Thing(rooms, "water", 2.2f, 1.82f);
        water.AddComponent<AudioSource>();
        water.AddComponent<Water>();
        GameObject sounds = Thing(rooms, "sound zone", 2.6f, 1.82f);
        sounds.AddComponent<AudioSource>();
        sounds.AddComponent<SoundZone>().sounds = Clips(4);

        // r_003, down the path from its door: the save point to the right (Z on it, facing right; not in r_001,
        // whose saves drop the once-only lists), a cutscene, the monster zone; the Chara event up to the left
        GameObject sparkle = Thing(rooms, "save point", 9.45f, 9.25f);
        sparkle.AddComponent<SpriteRenderer>();
        sparkle.AddComponent<InteractSparkle>().text = canvas.transform.GetChild(9).GetChild(1).gameObject;
        Event cutscene = EventZone(rooms, "r_003 cutscene", 9.2f, 8.6f, 12, 0.4f);
        cutscene.text_Array = new[] { "* (The air is cold.)#1f @0.05fSomething watches...", "* %redfDon't%whitef look back." };
        GameObject zone = Thing(rooms, "r_003 monster zone", 9.2f, 7.5f);
        zone.GetComponent<BoxCollider2D>().size = new Vector2(0.4f, 1f);
        zone.tag = "MonsterZone";
        zone.AddComponent<MonsterZone>().maxMonsters = 3;
        BuildMonster(zone, "Whimsun", "whimsun");
        GiveModeAttacks(BuildMonster(zone, "Moldsmal", "moldsmal"));
        BuildMonster(zone, "Froggit", "froggit");
        Event chara = EventZone(rooms, "r_004 Chara", 8f, 12.6f, 49, 0.4f);
        chara.text_Array = new string[102];                           // lines 0-60, or up to 101 by completeRoutes
        for (int i = 0; i < 102; i++) chara.text_Array[i] = "* ...";
        GameObject charaSprite = Obj("Chara", chara.gameObject, 0, 1f, false);   // walks down as far as the player walks up
        charaSprite.AddComponent<SpriteRenderer>();
        charaSprite.AddComponent<Animator>();
        charaSprite.AddComponent<CharaMove>();
        Obj("r_004 dark", chara.gameObject, 0, 0, false).AddComponent<SpriteRenderer>();      // children 1 and 2: shown before the level loads
        Obj("r_004 Chara close", chara.gameObject, 0, 0, false).AddComponent<SpriteRenderer>();

        BuildToriel(rooms);

        // an animated enemy, away from the path
        GameObject enemy = UI("dummy enemy", rooms);
        enemy.AddComponent<Image>();
        enemy.AddComponent<AnimateEnemy>().sprites = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        UI("feet", enemy).AddComponent<Image>();
    }

    // A small trigger object
    static GameObject Thing(GameObject parent, string name, float x, float y)
    {
        GameObject thing = Obj(name, parent, x, y);
        Box(thing, 0.1f, 0.1f, true);
        return thing;
    }

    // An event zone (tag "Event")
    static Event EventZone(GameObject parent, string name, float x, float y, int number, float width)
    {
        GameObject zone = Thing(parent, name, x, y);
        zone.tag = "Event";
        zone.GetComponent<BoxCollider2D>().size = new Vector2(width, 0.1f);
        Event e = zone.AddComponent<Event>();
        e.EventNumber = number;
        e.sounds = Clips(10);
        return e;
    }
}
