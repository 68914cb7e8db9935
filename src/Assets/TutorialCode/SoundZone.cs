/*
 * While the player is inside this trigger, plays a random one of the four clips every three
 * seconds. The zone destroys itself when the player's checkpoint list holds "EventZone (METTATON
 * FIGHT)".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundZone : MonoBehaviour {
	public AudioClip[] sounds = new AudioClip[4];
	private bool canPlay;
	private IEnumerator soundLoop;

	void Start(){
		
	}

	void OnTriggerEnter2D(Collider2D hit){
		if(hit.tag == "Player"){
			canPlay = true;

			bool metCP = false;
			GameObject player = GameObject.Find("Player");

			for(int i = 0; i < player.GetComponent<ManagePlayer>().checkpointList.Length; i++){
				if (player.GetComponent<ManagePlayer>().checkpointList[i] == "EventZone (METTATON FIGHT)"){
					metCP = true;
				}
			}

			if(metCP){
				Destroy(this.gameObject);
			}

			soundLoop = playSounds();
			StartCoroutine(soundLoop);
		}
	}

	void OnTriggerExit2D(Collider2D hit){
		if(hit.tag == "Player"){
			StopCoroutine(soundLoop);
			canPlay = false;
		}
	}

	IEnumerator playSounds() {
		while(canPlay){
			// Integer Range excludes the upper bound, so random is 0 to 3, one slot of the
			// four-element sounds array.
			int random = UnityEngine.Random.Range(0, 4);
			GetComponent<AudioSource>().clip = sounds[random];
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(3);
		}
	}
}
