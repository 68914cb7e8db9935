/*
 * Plays its sound on every press. Button 1, while the puzzle is unsolved, shows two children of
 * "background 3", marks the puzzle solved and records "ruins_puzzle_01" once.
 */
using UnityEngine;

public class InteractButton : MonoBehaviour {
	public int number;

	public void pressDown(){
		GetComponent<AudioSource>().Play();
		ManagePlayer player = GameObject.Find("Player").GetComponent<ManagePlayer>();
		if(number == 1 && !player.GetComponentInChildren<ManageDetection>().isSolved){ //Button 1 solves the puzzle
			GameObject.Find("background 3").transform.GetChild(1).gameObject.SetActive(true);
			GameObject.Find("background 3").transform.GetChild(2).gameObject.SetActive(true);
			player.GetComponentInChildren<ManageDetection>().isSolved = true;
			for(int i = 0; i < player.certainOnceOnlyObjects.Length; i++){ //Record it once
				if(player.certainOnceOnlyObjects[i] == "ruins_puzzle_01"){
					// Setting i to the length ends the loop: an entry already stored blocks a
					// second copy, and otherwise the first "-" slot takes it.
					i = player.certainOnceOnlyObjects.Length;
				}else if(player.certainOnceOnlyObjects[i] == "-"){
					player.certainOnceOnlyObjects[i] = "ruins_puzzle_01";
					i = player.certainOnceOnlyObjects.Length;
				}
			}
		}
	}
}
