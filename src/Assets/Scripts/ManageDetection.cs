/*
 * Picks what the player's Z key acts on. The trigger callbacks keep a single touched object, and
 * Update either closes an open text box (checked first) or passes that object to Interact.
 * Interact chooses by component, tag or name: events, save points, NPC dialogue, item boxes or the
 * two levers. textRunning, zCanPress and the player's canMove block further presses while
 * something runs.
 */
using UnityEngine;

public class ManageDetection : MonoBehaviour {
	public bool textRunning;
	public bool canClose;
	public bool zCanPress = true;
	public bool isSolved;
	public int TotalLever005;

	GameObject touching;
	//Events started with Z, the ones ManagePlayer does not start on entering
	int[] zEvents = {0, 2, 3, 4, 6, 8, 10, 13, 24, 25, 28, 29, 30, 32, 35, 41, 42, 43, 44, 45, 47};

	void OnTriggerEnter2D(Collider2D hit){
		touching = hit.gameObject;
	}

	void OnTriggerStay2D(Collider2D hit){ //Keeps the newest one entered
		if(touching == null){
			touching = hit.gameObject;
		}
	}

	void OnTriggerExit2D(Collider2D hit){
		// Clears only when the held object is the one left, so leaving an older overlap keeps the
		// newer target.
		if(hit.gameObject == touching){
			touching = null;
		}
	}

	void Update () {
		if(Input.GetKeyDown (KeyCode.Z)){
			ManagePlayer player = GameObject.Find("Player").GetComponent<ManagePlayer>();
			if(canClose){ //Close the text box
				canClose = false;
				FindObjectOfType<ManageText>().CloseBox();
			}else if(zCanPress && !textRunning && player.canMove && touching != null){
				Interact(player);
			}
		}
	}

	void Interact(ManagePlayer player){
		if(touching.GetComponent<Event>() != null){ //Signs, shops and choices
			if(System.Array.IndexOf(zEvents, touching.GetComponent<Event>().EventNumber) >= 0){
				textRunning = true;
				zCanPress = false;
				player.canMove = false;
				player.stopMoving();
				touching.GetComponent<Event>().startEvent();
				// startEvent may finish at once and give movement back; then the locks set above
				// are undone here, otherwise they stay set.
				if(player.canMove){ //Event already done
					textRunning = false;
					zCanPress = true;
				}
			}
		}else if(touching.GetComponent<InteractSparkle>() != null){ //Save point
			touching.GetComponent<InteractSparkle>().StartCoroutine(touching.GetComponent<InteractSparkle>().saveSparkle());
		}else if(touching.GetComponent<InteractNPC>() != null && !string.IsNullOrEmpty(touching.GetComponent<InteractNPC>().Dialogue)){ //Simple text box
			textRunning = true;
			player.canMove = false;
			FindObjectOfType<ManageText>().Text_box.SetActive(true);
			FindObjectOfType<ManageText>().DisplayText(touching.GetComponent<InteractNPC>().Dialogue);
		}else if(touching.tag == "Box"){ //Item box
			player.canMove = false;
			player.SetUpBox();
		}else if(touching.name == "lever_clicked 1" || touching.name == "lever_clicked 2"){ //r_005 levers
			// Alpha exactly 1 marks a pulled lever, so each lever counts once: pulling lever 1
			// twice leaves TotalLever005 at 1.
			if(touching.GetComponentInParent<SpriteRenderer>().color.a != 1f){
				Color myColor = Color.white;
				myColor.a = 1f;
				touching.GetComponentInParent<SpriteRenderer>().color = myColor;
				TotalLever005++;
				if(TotalLever005 == 2){
					GameObject.Find("spike").SetActive(false);
					// Writes only into the first "-" slot, and setting i to Length ends the loop;
					// with no free slot nothing is recorded.
					for(int i = 0; i < player.certainOnceOnlyObjects.Length; i++){
						if(player.certainOnceOnlyObjects[i] == "-"){
							player.certainOnceOnlyObjects[i] = "ruins_puzzle_02";
							i = player.certainOnceOnlyObjects.Length;
						}
					}
				}
			}
		}
	}
}
