/*
 * Shows the coin star, which lights only when the collected coin count reaches the level's total.
 * ShowResult waits 2.6 s of real time, swaps in the lit texture, raises the StarC effect's static
 * Enlarge flag and starts that object's Fade from full alpha to zero.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
 public class InGameFinishedDisplayStarC : MonoBehaviour {

    public Texture2D StarAOff;
    public Texture2D StarAOn;

    public static int InGameStarCollect;
    public static int LvStarsCollect;

    public void Start () {

    // The static counter is zeroed each time this component starts, so each scene begins counting
    // from none.
    InGameStarCollect = 0;

        guiTexture.enabled = false;

	if(Screen.height == 320)
        transform.localScale = new Vector3(-0.5f,-0.8f,0);
    }
 
    public void Update () {

    }

    public void TurnOnStarCOff () {

    guiTexture.enabled = true;

    }

    public void TurnOffStarCOff () {

    guiTexture.enabled = false;

    }

    public IEnumerator ShowResult () {

    // Using >= means 10 of 10 coins earns the star, and so does a count of 0 when the level's
    // total is 0.
    if (InGameStarCollect >= ActionInGameInfoSetup.TotalCoinsNumberInLevel){

    yield return StartCoroutine(Wait.WaitForSecRealtime(2.6f));

    guiTexture.texture = StarAOn;

    InGameFinishedDisplayStarC_FX.Enlarge = true;

    // The effect object is found by its scene name at run time.
    GameObject objaS = GameObject.Find("InGamePauseScoreStarC_Enlarge");
    InGameFinishedDisplayStarC_FX InGameFailJS =
    objaS.GetComponent(typeof (InGameFinishedDisplayStarC_FX)) as InGameFinishedDisplayStarC_FX;
    StartCoroutine(InGameFailJS.Fade(1.0f,0.0f,2.0f));

      }

    }
   
    public void Main () {

    }

 }
