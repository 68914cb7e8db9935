/*
 * Holds inspector-set NPC data: battle stats, rewards, dialogue, event name, act options, attacks
 * and damage; it has no behavior of its own.
 */
using UnityEngine;

public class InteractNPC : MonoBehaviour {

    public string Name;
    public Transform prefab;
    public int HP;
    public int Def;
    public int XPGained;
    public string Dialogue;
    public string Eventname;
    public int optionsCombinedUntilSpare;
    public int goldEarned;
    public bool otherIsBossBattle;
    public Sprite BattleSprite;
    
    //Should be consistent between all enemies
    public string[] Battle_Dialogue = new string[2];
    /// <summary>
    /// The three act arrays start at four matching slots, while Attacks and AttackDamage each start
    /// with one.
    /// </summary>
    public string[] Act_Options = new string[4];
    public bool[] Act_Options_Interactable = new bool[4];
    public GameObject[] Attacks = new GameObject[1];
    public int[] AttackDamage = new int[1];
    public string[] Act_Options_Spare = new string[4];
}
