/*
 * Component with two public integer fields and no behaviour.
 */
using UnityEngine;

public class MonsterZone : MonoBehaviour
{
    public int maxMonsters;
    public int monstersKilled;
}
