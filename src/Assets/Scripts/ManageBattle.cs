/*
 * Runs a turn-based battle against the NPC in Enemy, using the numbered children listed below.
 * StartBattle copies the enemy's HP and the player's health into counters of its own. Each fight,
 * act, item or mercy choice shows a line and then starts EnemyTurn, which plays the enemy's next
 * attack in the Defend_Box and hands the menu back to BattleSelect. A kill, spare or flight ends
 * through EndBattle, which returns health, movement and the area music to the player; health
 * reaching 0 through PlayerHealthDecreaseCM leads to GameOver instead.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ManageBattle : MonoBehaviour
{
    public GameObject Enemy;
    /// <summary>
    /// The player's HP within the battle: read from ManagePlayer.playerHealth at the start and
    /// written back after each hit, heal, kill and ending.
    /// </summary>
    public int Health;
    public int RebelCount;

    /// <summary>
    /// Becomes true once acts reaches the enemy's optionsCombinedUntilSpare, and stays so until the
    /// next StartBattle.
    /// </summary>
    public bool canSpare;
    public bool isLockedOutSpare;
    public bool isLockedOutFight;
    public bool actionInProgress;

    int enemyHP;
    /// <summary>
    /// acts counts ACT choices of any kind; turns counts enemy turns and picks the attacks in
    /// rotation.
    /// </summary>
    int acts;
    int turns;
    /// <summary>
    /// Index of the attack now playing, set by EnemyTurn; PlayerHealthDecrease reads it, so each
    /// hit costs that attack's AttackDamage.
    /// </summary>
    int attack;

    //Children of Battle_Objects: 0 enemy sprite, 1 battle text, 2 HP text, 3 buttons, 4 Heart_s2,
    //5 act options, 6 item options, 7 mercy options, 8 Defend_Box, 9 Defend_Objects, 10 PlayerHeart

    public void StartBattle()
    {
        InteractNPC npc = Enemy.GetComponent<InteractNPC>();

        enemyHP = npc.HP; //the enemy keeps its own HP
        Health = GameObject.Find("Player").GetComponent<ManagePlayer>().playerHealth;
        canSpare = false;
        acts = 0;
        turns = 0;
        RebelCount = 0;
        isLockedOutSpare = GameObject.Find("SaveLoad").GetComponent<SaveLoad>().isLockedOutSpare;
        isLockedOutFight = GameObject.Find("SaveLoad").GetComponent<SaveLoad>().isLockedOutFight;

        transform.GetChild(0).GetComponent<Image>().sprite = npc.BattleSprite;
        ShowText(npc.Dialogue);
        GameObject.Find("Music").GetComponent<MusicControl>().startTrack(0);

        GetComponentInChildren<BattleSelect>().isSelected = false;
        // EndBattle turns this object off with actionInProgress still true, so every new battle
        // has to clear it here.
        actionInProgress = false;
    }

    public void DoFight()
    {
        ManagePlayer player = GameObject.Find("Player").GetComponent<ManagePlayer>();
        ItemData data = player.GetComponent<ItemData>();
        InteractNPC npc = Enemy.GetComponent<InteractNPC>();

        //attack as the STAT screen shows it: the level's plus the weapon's
        int weapon = ItemNumber(data, player.Weapon);
        // For example, LevelAtk[LVL] 12, a weapon with ItemAtk 2 and an enemy Def of 1 give 12 -
        // 10 + 2 - 1 = 3. A weapon not found in ItemName adds 0, and the floor of 1 makes every
        // hit count.
        int damage = data.LevelAtk[player.LVL] - 10 + (weapon < 0 ? 0 : data.ItemAtk[weapon]) - npc.Def;
        if (damage < 1)
        {
            damage = 1;
        }
        enemyHP -= damage;

        // Only the local enemyHP drops; npc.HP is untouched, so the next StartBattle against this
        // enemy starts from npc.HP again.
        if (enemyHP > 0)
        {
            ShowText("* You hit " + npc.Name + " for " + damage + " damage.");
            StartCoroutine(EnemyTurn());
            return;
        }

        //the kill
        player.Kills++;
        player.XP += npc.XPGained;
        player.Gold += npc.goldEarned;
        if (!string.IsNullOrEmpty(npc.Eventname))
        {
            // The event name takes the first "-" slot; if none is free, it is not recorded.
            for (int i = 0; i < player.certainOnceOnlyObjects.Length; i++)
            {
                if (player.certainOnceOnlyObjects[i] == "-")
                {
                    player.certainOnceOnlyObjects[i] = npc.Eventname;
                    break;
                }
            }
        }
        player.addMonsterDeath();
        // Health goes to the player before the level-ups and is read back after them, so whatever
        // LVLup does to playerHealth carries into the battle.
        player.playerHealth = Health;
        // The loop ends only when LVLup has changed LVL or XP so that the check fails; one large
        // XP gain can pass several thresholds.
        while (player.XP >= data.LevelXPToNext[player.LVL + 1])
        {
            player.LVLup();
        }
        Health = player.playerHealth;
        StartCoroutine(EndBattle("* YOU WON! You earned " + npc.XPGained + " XP and " + npc.goldEarned + " gold."));
    }

    public void DoAct()
    {
        for (int i = 0; i < 4; i++)
        {
            transform.GetChild(5).GetChild(i).GetComponent<Text>().text = Enemy.GetComponent<InteractNPC>().Act_Options[i];
        }
        ShowOptions(5);
    }

    public void DoActOption(int option)
    {
        InteractNPC npc = Enemy.GetComponent<InteractNPC>();
        acts++;
        // Any option counts: with optionsCombinedUntilSpare at 2, the second ACT of the battle
        // unlocks sparing.
        if (acts >= npc.optionsCombinedUntilSpare)
        {
            canSpare = true;
        }
        ShowText(npc.Act_Options_Spare[option]);
        StartCoroutine(EnemyTurn());
    }

    public void DoItem()
    {
        for (int i = 0; i < 8; i++)
        {
            transform.GetChild(6).GetChild(i).GetComponent<Text>().text = GameObject.Find("Player").GetComponent<ManagePlayer>().Inventory[i];
        }
        ShowOptions(6);
    }

    public void DoItemOption(string item, int slot)
    {
        //an empty slot does nothing, the list stays open
        if (item == "--" || item == "")
        {
            return;
        }

        ManagePlayer player = GameObject.Find("Player").GetComponent<ManagePlayer>();
        ItemData data = player.GetComponent<ItemData>();
        int number = ItemNumber(data, item);
        // An item not in ItemName gets type -1, matches no branch below and only shows "You used",
        // yet still costs the turn.
        int type = number < 0 ? -1 : data.ItemType[number];
        string line = "* You used the " + item + ".";

        //as the menu uses it (ManagePlayer.getItemType): a weapon or armor swaps, a healing item heals
        if (type == 0)
        {
            // Equipping swaps: the item worn until now goes into the slot the new one leaves.
            player.Inventory[slot] = player.Weapon;
            player.Weapon = item;
            line = "* You equipped the " + item + ".";
        }
        if (type == 1)
        {
            player.Inventory[slot] = player.Armor;
            player.Armor = item;
            line = "* You equipped the " + item + ".";
        }
        if (type == 2)
        {
            // Healing is capped at playerMaxHealth: Health 15, ItemHeal 10 and a max of 20 give
            // 20, while the line still reports 10 HP.
            Health += data.ItemHeal[number];
            if (Health > player.playerMaxHealth)
            {
                Health = player.playerMaxHealth;
            }
            player.playerHealth = Health;
            player.Inventory[slot] = "--";
            line += " You recovered " + data.ItemHeal[number] + " HP!";
        }
        ShowText(line);
        StartCoroutine(EnemyTurn());
    }

    public void DoMercy()
    {
        //a boss can't be fled: no Flee line
        transform.GetChild(7).GetChild(1).gameObject.SetActive(!Enemy.GetComponent<InteractNPC>().otherIsBossBattle);
        ShowOptions(7);
    }

    public void Spare()
    {
        if (canSpare && !isLockedOutSpare)
        {
            StartCoroutine(EndBattle("* YOU WON! You spared " + Enemy.GetComponent<InteractNPC>().Name + "."));
            return;
        }
        ShowText("* " + Enemy.GetComponent<InteractNPC>().Name + " doesn't want to be spared.");
        StartCoroutine(EnemyTurn());
    }

    public void Flee()
    {
        if (!Enemy.GetComponent<InteractNPC>().otherIsBossBattle)
        {
            StartCoroutine(EndBattle("* You fled."));
            return;
        }
        ShowText("* You can't escape.");
        StartCoroutine(EnemyTurn());
    }

    public void WipeScreen()
    {
        //back from the options to the battle text
        transform.GetChild(5).gameObject.SetActive(false);
        transform.GetChild(6).gameObject.SetActive(false);
        transform.GetChild(7).gameObject.SetActive(false);
        transform.GetChild(1).gameObject.SetActive(true);
    }

    public void PlayerHealthDecrease()
    {
        ManagePlayer player = GameObject.Find("Player").GetComponent<ManagePlayer>();
        ItemData data = player.GetComponent<ItemData>();

        //defense as the STAT screen shows it: the level's plus the armor's
        int armor = ItemNumber(data, player.Armor);
        // For example, AttackDamage 5, LevelDef[LVL] 10 and an armor ItemDef of 2 give 5 - (10 -
        // 10 + 2) = 3; at least 1 HP is always lost.
        int damage = Enemy.GetComponent<InteractNPC>().AttackDamage[attack] - (data.LevelDef[player.LVL] - 10 + (armor < 0 ? 0 : data.ItemDef[armor]));
        if (damage < 1)
        {
            damage = 1;
        }
        // Health stops at 0, but this method does not end the battle; only PlayerHealthDecreaseCM
        // starts GameOver.
        Health -= damage;
        if (Health < 0)
        {
            Health = 0;
        }
        player.playerHealth = Health;
        ShowHP();
    }

    public void PlayerHealthDecreaseCM()
    {
        PlayerHealthDecrease();
        if (Health <= 0)
        {
            StartCoroutine(GameOver());
        }
    }

    IEnumerator GameOver()
    {
        //a frame later, so that BattleSelect still finds the battle this frame
        yield return null;
        GameObject.Find("Music").GetComponent<MusicControl>().stopTrack();
        transform.GetChild(10).GetComponent<ManagePlayerHeart>().gameOver_Objects.SetActive(true);
        gameObject.SetActive(false);
    }

    IEnumerator EnemyTurn()
    {
        actionInProgress = true;
        InteractNPC npc = Enemy.GetComponent<InteractNPC>();
        yield return new WaitForSeconds(1.5f);

        //the enemy's attack in the Defend_Box, taken in turn
        transform.GetChild(1).GetComponent<Text>().text = "";
        transform.GetChild(8).gameObject.SetActive(true);
        transform.GetChild(10).gameObject.SetActive(true);
        // Attacks are taken in rotation: with three attacks, turns 0, 1, 2 and 3 use attacks 0, 1,
        // 2 and 0. An empty Attacks array throws here on the modulo.
        attack = turns % npc.Attacks.Length;
        turns++;
        GameObject attackObject = Instantiate(npc.Attacks[attack]);
        attackObject.transform.SetParent(transform.GetChild(9), false);
        yield return new WaitForSeconds(4f);
        Destroy(attackObject);

        //let the soul finish blinking from a hit
        while (!transform.GetChild(10).GetComponent<ManagePlayerHeart>().canHit)
        {
            yield return null;
        }
        transform.GetChild(8).gameObject.SetActive(false);
        transform.GetChild(10).gameObject.SetActive(false);
        ShowText(npc.Battle_Dialogue[Random.Range(0, npc.Battle_Dialogue.Length)]);

        //hand the menu back
        GetComponentInChildren<BattleSelect>().isSelected = false;
        actionInProgress = false;
    }

    IEnumerator EndBattle(string line)
    {
        actionInProgress = true;
        ShowText(line);
        yield return new WaitForSeconds(1.5f);

        ManagePlayer player = GameObject.Find("Player").GetComponent<ManagePlayer>();
        player.playerHealth = Health;
        player.canMove = true;
        player.canInven = true;
        GameObject.Find("Music").GetComponent<MusicControl>().startTrack(player.currentAreaMusic);
        gameObject.SetActive(false);
    }

    int ItemNumber(ItemData data, string item) //the item's place in ItemData, -1 when not there
    {
        // With LastIndexOf, a name listed twice resolves to its later place: {"Stick", "Bandage",
        // "Stick"} gives 2 for "Stick".
        return System.Array.LastIndexOf(data.ItemName, item);
    }

    void ShowOptions(int child) //an options list in place of the battle text
    {
        transform.GetChild(1).gameObject.SetActive(false);
        transform.GetChild(child).gameObject.SetActive(true);
    }

    void ShowText(string line)
    {
        // Closing any options list first lets each text line replace a menu that is still open,
        // and the HP line is refreshed with it.
        WipeScreen();
        transform.GetChild(1).GetComponent<Text>().text = line;
        ShowHP();
    }

    void ShowHP()
    {
        ManagePlayer player = GameObject.Find("Player").GetComponent<ManagePlayer>();
        transform.GetChild(2).GetComponent<Text>().text = "LV " + player.LVL + "  HP " + Health + " / " + player.playerMaxHealth;
    }
}
