/*
 * Plays the animation on the object named toy_knife when knifeDrop is invoked.
 */
using UnityEngine;

public class scriptedEventCases : MonoBehaviour {

	void knifeDrop(){
		GameObject.Find("toy_knife").GetComponent<Animation>().Play();
	}
}
