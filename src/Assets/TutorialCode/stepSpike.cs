/*
 * Hides this sprite while an object tagged PlayerFeet overlaps its trigger, and shows it again on
 * exit.
 */
using UnityEngine;

public class stepSpike : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D hit){
		if(hit.tag == "PlayerFeet"){
			GetComponent<SpriteRenderer>().enabled = false;
		}
	}

	void OnTriggerExit2D(Collider2D hit){
		if(hit.tag == "PlayerFeet"){
			GetComponent<SpriteRenderer>().enabled = true;
		}
	}
}
