using UnityEngine;

//This script is used by Toriel's Fireball Animation, this script serves as a trigger to bring Event.cs out of the inCutscene state when Toriel's Fireball Animation has finished playing.

public class animationDetection : MonoBehaviour
{
    /// <summary>
    /// Only colliders tagged AnimatedSprite count. Anything else entering the trigger leaves
    /// canContinue unchanged.
    /// </summary>
    void OnTriggerEnter2D(Collider2D hit) //Brings Event.cs out of the inCutscene state.
    {
        if(hit.tag == "AnimatedSprite")
        {
            GameObject.Find("EventZone (Toriel)").GetComponent<Event>().canContinue = true;
        }
    }
}
