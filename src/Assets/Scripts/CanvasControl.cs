using UnityEngine;
using UnityEngine.UI;

public class CanvasControl : MonoBehaviour {

	public void refreshCanvas(){ //Close the overworld panels left open
		transform.GetChild(0).gameObject.SetActive(false); //Text box
		transform.GetChild(2).gameObject.SetActive(false); //Text
		transform.GetChild(3).gameObject.SetActive(false); //Icon
		transform.GetChild(6).gameObject.SetActive(false); //Inventory menu
		transform.GetChild(7).gameObject.SetActive(false); //Yes/No box
		transform.GetChild(8).gameObject.SetActive(false); //Item box
		transform.GetChild(9).gameObject.SetActive(false); //Save box
	}

	public void loadCanvas(){ //Before the reload after dying
		refreshCanvas();
		transform.GetChild(2).GetComponent<Text>().text = "";
	}
}
