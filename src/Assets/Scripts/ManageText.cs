/*
 * Types a string into the Text component one character at a time with a short delay and a sound
 * every other character, and stops the player from moving while it runs. When typing finishes,
 * ManageDetection.canClose is set. CloseBox clears and hides the box, lets the player move again,
 * and only after one more second clears ManageDetection.textRunning.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ManageText : MonoBehaviour
{
    private string presentText;
    private float timer;

    public bool textCancelled;
    public GameObject Text_box;
    public GameObject Detector;
    public GameObject Player;
    public float textSpeed;
    private AudioSource audioSource;
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Text>().text = "";
        textCancelled = false;
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        timer += Time.deltaTime;
    }
    public void DisplayText(string text)
    {
        Player.GetComponent<ManagePlayer>().stopMoving();
        StartCoroutine(FilterText(text));
    }
    IEnumerator FilterText(string text)
    {
        // Reset on every call, so any value set beforehand is overridden; at 0.025 s per
        // character, a 40-character line takes about 1 s.
        textSpeed = .025f;
        for (int i= 0; i < text.Length; i++)
        {
            presentText += text[i].ToString();
            if (textSpeed > 0)
            {
                yield return new WaitForSeconds(textSpeed);
            }
            // Sound plays on even indexes 0, 2, 4 and so on, so every other character.
            if(i % 2 == 0)
            {
                audioSource.Play();
            }
            GetComponent<Text>().text = presentText + "";
        }
        Detector.GetComponent<ManageDetection>().canClose = true;
    }

    public void CloseBox()
    {
        StartCoroutine(WaitBox());
    }
    IEnumerator WaitBox()
    {
        // presentText must be cleared here, because FilterText appends to it and the next message
        // would otherwise start with the old one.
        GetComponent<Text>().text = "";
        presentText = "";
        Text_box.active = false;
        Player.GetComponent<ManagePlayer>().canMove = true;
        // textRunning stays true for one second after the box hides.
        yield return new WaitForSeconds(1f);
        Detector.GetComponent<ManageDetection>().textRunning = false;
    }

}
