using UnityEngine;

public class CameraBorder : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D hit){ //Tells the camera which border was hit
		GameObject.Find("Main Camera").GetComponent<CameraControl>().hitSomething(hit, tag);
	}
}
