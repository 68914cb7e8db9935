 /*
  * On Z, deletes both save files through SaveLoad.TrueReset, then fades the background in and the
  * music out over 200 steps before loading the Intro scene. didClick stops a second press from
  * starting another reset and fade.
  */
 using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class RebellionScreen : MonoBehaviour
{
    bool didClick;
    
    void Start()
    {
        didClick = false;
        Destroy(GameObject.Find("Canvas").transform.GetChild(2).gameObject);
    }

    void Update()
    {
        if (!didClick && Input.GetKeyDown(KeyCode.Z))
        {
            didClick = true;
            GameObject.Find("SaveLoad").GetComponent<SaveLoad>().TrueReset();
            StartCoroutine(FadeOutNewGame());
        }
    }

    IEnumerator FadeOutNewGame()
    {
        GameObject background = GameObject.Find("Background");

        yield return new WaitForSeconds(1);

        for (float i = 0; i < 1f; i+= 0.005f)
        {
            print(i);
            Color tmp = new Color(255, 255, 255);
            tmp.a = i;

            background.GetComponent<RawImage>().color = tmp;
            // Each step lowers the volume by 0.005, so the 200 steps lower it by 1 in total.
            GameObject.Find("Music").GetComponent<AudioSource>().volume -= 0.005f;
            yield return new WaitForSeconds(0.005f);
        }
        Application.LoadLevel("Intro");
    }
}
