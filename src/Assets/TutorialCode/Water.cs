/*
 * While the player stays in this trigger, shows the player's sixth child object and replays this
 * object's sound at intervals while an arrow key is held.
 */
using UnityEngine;

public class Water : MonoBehaviour {

	private float time;

	void Start(){
		time = 0.2f;
	}
	
	void Update () {
	}

	void OnTriggerStay2D(Collider2D hit){
		if(hit.gameObject.tag == "Player"){
			GameObject.Find("Player").transform.GetChild(5).gameObject.SetActive(true);
			if(Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.DownArrow)){
				// Time resets to 0.2, so the first move plays at once; after that, adding 0.01 per
				// call needs about 21 calls before the next play.
				if(time > 0.2f){
					GetComponent<AudioSource>().Play();
					time = 0;
				}else
					time += 0.01f;
			}else
				time = 0.2f;
		}
	}

	void OnTriggerExit2D(Collider2D hit){
		if(hit.gameObject.tag == "Player"){
			GameObject.Find("Player").transform.GetChild(5).gameObject.SetActive(false);
		}
		time = 0.2f;
	}
}
