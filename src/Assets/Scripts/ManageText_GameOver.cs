/*
 * Runs the game over screen. Start picks two message lines, FadeIn brightens the 'Game Over' text,
 * and FilterText types each line and waits for Z. FadeOut then darkens the text and lowers the
 * music volume of the named canvas before reloading the current scene. Each coroutine starts the
 * next through StartCoroutine, so each step begins only when the one before it ends.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ManageText_GameOver : MonoBehaviour
{
    string presentText;

    float timer; // RNG timer

    int random; // RNG int

    public bool canContinue;
    public int continueNumber;
    // text speed controls
    public float textSpeed;

    bool isRunning;

    AudioSource audioSource;

    // string holder
    public string[] theText = new string[2];

    // strings used for different possibilities
    public string[] overText1 = new string[3];
    public string[] overText2 = new string[3];
    public string[] overText3 = new string[3];
    public string[] overText4 = new string[3];
    public string[] overText5 = new string[3];

    AsyncOperation async;

    void Awake()
    {
        GetComponent<Text>().text = "";

        audioSource = GetComponent<AudioSource>();

        continueNumber = 0;
    }

    /// <summary>
    /// Z counts only between lines. While a line is typing, a press is ignored and a release clears
    /// the flag, so a tap made mid-line is not carried over; holding Z through the end of a line
    /// continues at once.
    /// </summary>
    void Update()
    {
        timer += Time.deltaTime;

        if (Input.GetKey(KeyCode.Z))
        {
            if (!isRunning)
                canContinue = true;
        }
        else
        {
            if (isRunning)
                canContinue = false;
        }
    }

    void Start()
    {
        if (!GameObject.Find("SaveLoad").GetComponent<SaveLoad>().isCharaBattle)
        {
            // With integer bounds the upper limit is left out, so random is 1 to 5. Only the first
            // two entries of the chosen overText array are copied.
            random = UnityEngine.Random.Range(1, 6); // selects a random number from 1 to 5

            print(random);

            if (random == 6)
                random = 5;

            // RNG string setup
            if (random == 1)
            {
                theText[0] = overText1[0];
                theText[1] = overText1[1];
            }

            if (random == 2)
            {
                theText[0] = overText2[0];
                theText[1] = overText2[1];
            }

            if (random == 3)
            {
                theText[0] = overText3[0];
                theText[1] = overText3[1];
            }

            if (random == 4)
            {
                theText[0] = overText4[0];
                theText[1] = overText4[1];
            }

            if (random == 5)
            {
                theText[0] = overText5[0];
                theText[1] = overText5[1];
            }
        }
        else // used strictly for chara fight
        {
            theText[0] = "...";
            theText[1] = "";
        }

        GameObject.Find("Game Over").GetComponent<Text>().color = new Color(0, 0, 0);

        StartCoroutine(FadeIn()); // used to start text and image
    }

    IEnumerator FilterText(string[] text)
    {
        isRunning = true;

        // This fixed value replaces any inspector setting for every line; blips play at i = 0, 3,
        // 6 and so on.
        textSpeed = 0.05f;

        for (int i = 0; i < text[continueNumber].Length; i++)
        {
            presentText += text[continueNumber][i].ToString();

            if (textSpeed > 0)
                yield return new WaitForSeconds(textSpeed);

            if (i % 3 == 0)
                audioSource.Play();

            GetComponent<Text>().text = presentText;
        }

        isRunning = false;

        // code below waits for a user press to continue
        while (!canContinue)
            yield return new WaitForSeconds(0.1f);

        continueNumber++;

        // Awake sets continueNumber to 0, so theText[0] and theText[1] are typed and then the
        // screen fades out.
        if (continueNumber <= 1) // assures text is not displayed too often
        {
            GetComponent<Text>().text = "";
            presentText = "";
            canContinue = false;

            StartCoroutine(FilterText(theText));
        }
        else
        {
            GetComponent<Text>().text = "";
            presentText = "";

            StartCoroutine(FadeOut());
        }
    }

    IEnumerator FadeIn()
    {
        // The colour rises in steps of 0.01 with a 0.01-second wait for each, about 100 steps, so
        // the fade takes at least a second.
        for (float x = 0; x < 1f; x += 0.01f)
        {
            GameObject.Find("Game Over").GetComponent<Text>().color = new Color(x, x, x);

            yield return new WaitForSeconds(0.01f);
        }

        canContinue = false;

        StartCoroutine(FilterText(theText));
    }

    IEnumerator FadeOut()
    { 
        for (float x = 1; x > 0f; x -= 0.01f)
        {
            GameObject.Find("Game Over").GetComponent<Text>().color = new Color(x, x, x);
            GameObject.Find("GO_Canvas(Clone)").GetComponent<AudioSource>().volume = x;

            yield return new WaitForSeconds(0.01f);
        }

        // Reloads the scene that is currently loaded.
        Application.LoadLevel(Application.loadedLevel);
    }
}
