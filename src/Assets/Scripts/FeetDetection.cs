/*
 * When a collider tagged Ruins_button enters this trigger, calls pressDown on its InteractButton.
 */
using UnityEngine;
using UnityEngine.UI;

public class FeetDetection : MonoBehaviour {

    private void OnTriggerEnter2D(Collider2D hit) {
        if (hit.tag == "Ruins_button") {
            hit.GetComponent<InteractButton>().pressDown();
        }
    }
}
