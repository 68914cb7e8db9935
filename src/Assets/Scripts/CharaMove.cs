using UnityEngine;

public class CharaMove : MonoBehaviour {

	void Start () {
		GetComponent<Animator>().SetBool("isMoving_down", true);
	}

	void FixedUpdate () { //Walks down at the pace of the player in event 49
		transform.position = transform.position + Vector3.down * Time.deltaTime / (5f + (16.0F/128.0F));
	}
}
