/*
 * Runs a short grow-and-fade burst for the time star, started when ShowResult sets the static
 * Enlarge flag. Update grows the texture for as long as the flag stays up. DelayDestroy ends the
 * burst about 0.3 s of real time later by clearing the flag and hiding the texture. FadeOut, which
 * ShowResult starts, lowers the alpha from 0.3 to 0. Fade sets the alpha from a given start to a
 * given end.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
 public class InGameFinishedDisplayStarB_FX : MonoBehaviour {

    public static bool Enlarge;
    public bool OneTimeOnly;

    public void Start () {

        guiTexture.enabled = false;
        // Starts at a small negative scale so that the burst grows from -0.3 on each axis.
        transform.localScale = new Vector3(-0.3f,-0.3f,0);

	if(Screen.height == 320)
        transform.localScale = new Vector3(-0.5f,-0.8f,0);
    }
 
    public void Update () {

       if (Enlarge) {

        // Puts the scale back to -0.3 only on the first frame of the first burst, because
        // OneTimeOnly then stays set.
        ResetScale ();

        guiTexture.enabled = true;  

        // Growth depends on frame time, so the texture reaches about the same size at any frame
        // rate.
        transform.localScale += new Vector3 (5 * Time.deltaTime, 5 * Time.deltaTime, 0);

        // Started on every frame the flag is up; the earliest one, after 0.3 s, clears Enlarge and
        // stops the growth.
        StartCoroutine(DelayDestroy());

        }
 
    }

    public void ResetScale () {

       if (!OneTimeOnly) {

        transform.localScale = new Vector3(-0.3f,-0.3f,0);

        OneTimeOnly = true;

        }

    }

    public IEnumerator DelayDestroy () {

    yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));

    Enlarge = false;

    guiTexture.enabled = false;

    }

       public IEnumerator Fade (float startLevel,float endLevel,float duration) {

        guiTexture.enabled = true;

        var speed = 8.0f;

        var t = 0.0f;

        while(t < 1.0f) {

       float a = Mathf.Lerp(startLevel,endLevel,t);
       Color c = guiTexture.color;
       c.a = a;
       guiTexture.color = c;

        yield return null;

        t += Time.deltaTime * speed;
        }
    }

      public IEnumerator FadeOut () {

        // At speed 5, t passes 1 after about 0.2 s, so the alpha falls from 0.3 toward 0 over that
        // time.
        var speed = 5.0f;

        var t = 0.0f;

        while(t < 1.0f) {
 
       float a = Mathf.Lerp(0.3f,0.0f,t);
       Color c = guiTexture.color;
       c.a = a;
       guiTexture.color = c;

        yield return null;

        t += Time.deltaTime * speed;
        }
    }

    public void UIOn () {

    guiTexture.enabled = true;

    }

    public void UIOff () {

    guiTexture.enabled = false;

    }

    public void Main () {

    }

 }
