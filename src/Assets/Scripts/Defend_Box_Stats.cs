using UnityEngine;

/// <summary>
/// Public field, so values set in the Inspector on each instance replace these four defaults.
/// </summary>
public class Defend_Box_Stats : MonoBehaviour
{
    //the soul's local limits inside the box: up, right, down, left
    public float[] borders = new float[] { 90.7f, 98.87f, -134.1f, -126.63f };
}
