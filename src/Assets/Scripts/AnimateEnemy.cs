/*
 * Cycles an enemy's two-frame UI animation with two coroutines that run side by side. One swaps
 * this object's Image between sprites 0 and 1. The other swaps its first child's Image between
 * sprites 2 and 3. Each frame holds for speed seconds while isStopped stays false.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class AnimateEnemy : MonoBehaviour
{
    public Sprite[] sprites = new Sprite[4];
    bool isStopped;
    public float speed;

    void Start()
    {
        isStopped = false;
        // Start overwrites any inspector value, so each sprite shows for 0.75 seconds and a full
        // two-frame cycle takes 1.5 seconds.
        speed = 0.75f;
        StartCoroutine(AnimateHead());
        StartCoroutine(AnimateFeet());
    }

    IEnumerator AnimateHead() //animations for enemies head
    {
        while(isStopped == false)//loop until animation is stopped
        {
            print("Animation Loop");
            GetComponent<Image>().sprite = sprites[0];
            yield return new WaitForSeconds(speed);
            GetComponent<Image>().sprite = sprites[1];
            yield return new WaitForSeconds(speed);
        }
    }

    IEnumerator AnimateFeet() //animations for enemies feet
    {
        while(isStopped == false)//loop until animation is stopped
        {
            print("Animation Loop");
            transform.GetChild(0).transform.gameObject.GetComponent<Image>().sprite = sprites[2];
            yield return new WaitForSeconds(speed);
            transform.GetChild(0).transform.gameObject.GetComponent<Image>().sprite = sprites[3];
            yield return new WaitForSeconds(speed);
        }
    }
}
