// The host's part: the battle objects (Canvas child 5), the game-over objects and a monster, built in code as a Unity scene file would hold them.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    // "Battle_Objects", the next child of the Canvas (child 5), and the game-over objects at the root of the scene
    public static GameObject BuildBattleObjects(GameObject canvas)
    {
        GameObject battle = UI("Battle_Objects", canvas);
        battle.AddComponent<ManageBattle>();
        UI("Enemy_Sprite", battle).AddComponent<Image>();                              // 0
        Txt("Battle_Text", battle);                                                    // 1
        Txt("Battle_HP", battle);                                                      // 2

        // 3: the four buttons and the soul on them, well below the Defend_Box
        GameObject buttons = UI("Buttons", battle);
        buttons.transform.localPosition = new Vector3(0, -250, 0);
        string[] names = { "Fight_Button", "Act_Button", "Item_Button", "Mercy_Button" };
        string[] labels = { "FIGHT", "ACT", "ITEM", "MERCY" };
        for (int i = 0; i < 4; i++)
        {
            GameObject button = UI(names[i], buttons);
            button.transform.localPosition = new Vector3(-10 + 215 * i, -99.9f, 0);
            button.AddComponent<Image>().sprite = new Sprite();
            Txt(labels[i], button, labels[i]);
        }
        GameObject heartS = UI("Heart_s", buttons);
        heartS.AddComponent<RawImage>().texture = new Texture();
        heartS.AddComponent<AudioSource>();
        BoxCollider heartSBox = heartS.AddComponent<BoxCollider>();
        heartSBox.size = new Vector3(16, 16, 10);
        heartSBox.enabled = false;                                                     // only challenge mode's hits use it
        BattleSelect select = heartS.AddComponent<BattleSelect>();
        select.buttons = Sprites(8);
        select.sounds = Clips(4);
        // challenge mode's hazard in the menu (its animation not played here: it rests on MERCY)
        GameObject challenge = UI("ChallengeMode", buttons);
        challenge.transform.localPosition = new Vector3(596.5f, -99.9f, 0);
        challenge.AddComponent<Animator>();
        BoxCollider challengeBox = challenge.AddComponent<BoxCollider>();
        challengeBox.size = new Vector3(30, 30, 10);
        challengeBox.isTrigger = true;

        GameObject heartS2 = UI("Heart_s2", battle);                                   // 4
        heartS2.AddComponent<RawImage>().texture = new Texture();

        // 5, 6, 7: the option lists that ACT, ITEM and MERCY show
        GameObject acts = UI("Act_Options", battle, false);
        for (int i = 0; i < 4; i++) Option(acts, "a_" + (i + 1), i, 240 * (i % 2), i < 2 ? 108.6f : 21.9f);
        GameObject items = UI("Item_Options", battle, false);
        for (int i = 0; i < 8; i++) Option(items, "i_" + (i + 1), i, i < 4 ? 0 : 296, 109.9f - 35.5f * (i % 4));
        GameObject mercy = UI("Mercy_Options", battle, false);
        Option(mercy, "m_1", 0, 0, 108.6f).text = "Spare";
        Txt("m_2", mercy, "Flee").transform.localPosition = new Vector3(0, 21.9f, 0);

        // 8: the box the soul dodges in; its children are the boxes' extras that some attacks show
        GameObject defendBox = UI("Defend_Box", battle, false);
        defendBox.transform.localPosition = new Vector3(-13.9f, -21.7f, 0);
        defendBox.AddComponent<Image>().sprite = new Sprite();
        defendBox.AddComponent<Defend_Box_Stats>();
        for (int i = 0; i < 5; i++) UI("box extra " + i, defendBox, false).AddComponent<Image>();
        GameObject greenBar = UI("green_bar", defendBox);                              // the green soul's shield left
        greenBar.AddComponent<Image>().sprite = new Sprite();
        greenBar.AddComponent<AudioSource>();

        UI("Defend_Objects", battle);                                                  // 9

        // 10: the soul, moved inside the Defend_Box_Stats borders
        GameObject heart = UI("PlayerHeart", battle, false);
        heart.AddComponent<RawImage>();
        heart.AddComponent<AudioSource>();
        BoxCollider heartBox = heart.AddComponent<BoxCollider>();
        heartBox.size = new Vector3(16, 16, 10);
        heartBox.isTrigger = true;
        ManagePlayerHeart manageHeart = heart.AddComponent<ManagePlayerHeart>();
        manageHeart.heartSprites = Textures(7);
        manageHeart.gameOver_Objects = BuildGameOverObjects();
        // the yellow soul's shot (tag "bullet": it does not hit the soul)
        GameObject shoot = Host.Prefab(UI("shoot"));
        shoot.tag = "bullet";
        shoot.AddComponent<Image>().sprite = new Sprite();
        shoot.AddComponent<BoxCollider>().isTrigger = true;
        manageHeart.shoot = shoot.transform;
        return battle;
    }

    // An option of a list: its Text and the OptionClick that sends its number to ManageBattle
    static Text Option(GameObject list, string name, int number, float x, float y)
    {
        Text text = Txt(name, list);
        text.transform.localPosition = new Vector3(x, y, 0);
        text.gameObject.AddComponent<OptionClick>().OptionNumber = number;
        return text;
    }

    // The game-over objects, a root object of the scene that the soul switches on at 0 HP
    // ("GO_Canvas(Clone)", as ManageText_GameOver looks it up); BuildBattleObjects builds them
    public static GameObject BuildGameOverObjects()
    {
        GameObject gameOver = UI("GO_Canvas(Clone)", null, false);
        gameOver.AddComponent<AudioSource>();
        Txt("Game Over", gameOver, "GAME OVER").color = new Color(0, 0, 0);
        Text text = Txt("GameOver_Text", gameOver);
        text.gameObject.AddComponent<AudioSource>();
        ManageText_GameOver manage = text.gameObject.AddComponent<ManageText_GameOver>();
        manage.overText1 = new[] { "You cannot give up just yet...", "Chara! Stay determined...", "" };
        manage.overText2 = new[] { "Our fate rests upon you...", "Chara! Stay determined...", "" };
        manage.overText3 = new[] { "You're going to be alright!", "Chara! Stay determined...", "" };
        manage.overText4 = new[] { "Don't lose hope!", "Chara! Stay determined...", "" };
        manage.overText5 = new[] { "It cannot end now!", "Chara! Stay determined...", "" };
        return gameOver;
    }

    // A monster for a MonsterZone (its children are the monsters, taken by the player's Kills):
    // its InteractNPC and two attack prefabs
    public static GameObject BuildMonster(GameObject zone, string name = "Whimsun", string eventname = "whimsun")
    {
        GameObject monster = Obj(name, zone);
        InteractNPC npc = monster.AddComponent<InteractNPC>();
        npc.Name = name;
        npc.HP = 3;
        npc.Def = 0;
        npc.XPGained = 20;
        npc.goldEarned = 5;
        npc.Dialogue = "* " + name + " approached meekly!";
        npc.Eventname = eventname;
        npc.optionsCombinedUntilSpare = 2;
        npc.BattleSprite = new Sprite();
        npc.Battle_Dialogue = new[] { "* " + name + " continues to mutter apologies.", "* " + name + " avoids eye contact." };
        npc.Act_Options = new[] { "Check", "Console", "Terrorize", "" };
        npc.Act_Options_Interactable = new[] { true, true, true, false };
        npc.Act_Options_Spare = new[] { "* " + name.ToUpper() + " - ATK 5 DEF 0 / * This monster is too sensitive to fight.", "* You console " + name + ". It stops crying a little.", "* You wiggle your fingers. " + name + " looks scared.", "" };
        npc.Attacks = new[] { Attack("bone_top", 9, 70), Attack("bone_bottom", 8, -110) };
        npc.AttackDamage = new[] { 3, 4 };
        return monster;
    }

    // A monster's attacks that set the soul's modes, taken in turn: 7 blue, 16 green, 19 yellow, 45 purple
    // (each also a bar at the top, as Whimsun's bone_top)
    public static void GiveModeAttacks(GameObject monster)
    {
        InteractNPC npc = monster.GetComponent<InteractNPC>();
        npc.Attacks = new[] { Attack("blue_attack", 7, 70), Attack("green_attack", 16, 70), Attack("yellow_attack", 19, 70), Attack("purple_attack", 45, 70) };
        npc.AttackDamage = new[] { 3, 3, 3, 3 };
        npc.Attacks[0].GetComponent<ScriptedAttack>().sprites = Textures(2);           // the blue soul, then red
        // 16's five children: child 1 blinks, child 4's Animator starts at the end
        for (int i = 0; i < 5; i++) UI("arrow " + i, npc.Attacks[1]).AddComponent<Image>().sprite = new Sprite();
        npc.Attacks[1].transform.GetChild(4).gameObject.AddComponent<Animator>().enabled = false;
        Transform[] lanes = new Transform[5];                                          // 45's prefabs, one put in the attack each 0.75 s
        for (int i = 0; i < 5; i++)
        {
            GameObject lane = Host.Prefab(UI("07_09_0" + (i + 1)));
            lane.AddComponent<Image>().sprite = new Sprite();
            lane.AddComponent<Animator>();
            lanes[i] = lane.transform;
        }
        npc.Attacks[3].GetComponent<ScriptedAttack>().prefabs = lanes;
    }

    // An attack prefab (ManageBattle puts its clone under Defend_Objects): a bar across the Defend_Box
    // that hits the soul moving into it, its image shown after a delay
    static GameObject Attack(string name, int number, float y)
    {
        GameObject attack = Host.Prefab(UI(name));
        attack.transform.localPosition = new Vector3(0, y, 0);
        Image image = attack.AddComponent<Image>();
        image.sprite = new Sprite();
        image.enabled = false;
        attack.AddComponent<Animator>().enabled = false;
        attack.AddComponent<AudioSource>();
        BoxCollider box = attack.AddComponent<BoxCollider>();
        box.size = new Vector3(200, 16, 10);
        box.isTrigger = true;
        ScriptedAttack scripted = attack.AddComponent<ScriptedAttack>();
        scripted.number = number;
        scripted.delay = 0.5f;
        return attack;
    }

    // Blank placeholder art
    static Sprite[] Sprites(int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++) sprites[i] = new Sprite();
        return sprites;
    }

    static Texture[] Textures(int count)
    {
        Texture[] textures = new Texture[count];
        for (int i = 0; i < count; i++) textures[i] = new Texture();
        return textures;
    }
}
