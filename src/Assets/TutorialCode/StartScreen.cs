/*
 * On the first Z press, waits one second, then fades the background image in while lowering this
 * object's volume, saves, and loads the Ruins scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartScreen : MonoBehaviour {

	private bool isZ;
	private GameObject background;

	void Awake(){
		background = GameObject.Find("Background");
	}

	void Update() {
		// isZ latches, so later presses cannot start a second fade.
		if(Input.GetKeyDown(KeyCode.Z) && isZ != true) {
			isZ = true;
			StartCoroutine(Fadeout());
		} 
	}

	IEnumerator Fadeout(){
		yield return new WaitForSeconds(1);

		// 200 steps of 0.005 raise alpha toward 1, and each step waits at least one frame.
		for(float i = 0f;i < 1;i += 0.005f){
			print("" + i);
			Color myColor = new Color(255, 255, 255);
			myColor.a = i;
			background.GetComponent<RawImage>().color = myColor;

			GetComponent<AudioSource>().volume -= 0.005f;

			yield return new WaitForSeconds(.005f);
		}

		GameObject.Find("SaveLoad").GetComponent<SaveLoad>().Save();
		Application.LoadLevel("Ruins");
	}
}
