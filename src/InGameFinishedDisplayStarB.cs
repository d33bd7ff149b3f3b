/*
 * Shows the time star on a GUITexture, which starts hidden, and lights it only when the new time
 * record is below the level's required time. ShowResult waits 1.8 s of real time, then turns the
 * beat-time text's colour, swaps in the lit texture, raises the shared static Enlarge flag and
 * starts the burst object's fade-out.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
 public class InGameFinishedDisplayStarB : MonoBehaviour {

    public float LvTime;

    public Texture2D StarAOff;
    public Texture2D StarAOn;

    public void Start () {

        guiTexture.enabled = false;

	// Only a screen exactly 320 pixels tall gets this scale; every other height keeps the scale
	// set in the scene.
	if(Screen.height == 320)
        transform.localScale = new Vector3(-0.5f,-0.8f,0);
    }
 
    public void Update () {

    }

    public void TurnOnStarBOff () {

    guiTexture.enabled = true;

    }

    public void TurnOffStarBOff () {

    guiTexture.enabled = false;

    }

    public IEnumerator ShowResult () {

    // The test is strictly greater, so a record equal to the required time earns no star and the
    // coroutine ends at once.
    if (ActionInGameInfoSetup.LevelRequireTime > InGameFinishedDisplayRecordTime.NewTimeRecord){

    yield return StartCoroutine(Wait.WaitForSecRealtime(1.8f));

    InGameFinishedDisplayBeatTime ChangeBeatTimeColor =
    (InGameFinishedDisplayBeatTime)FindObjectOfType(typeof(InGameFinishedDisplayBeatTime));
    ChangeBeatTimeColor.PassChangeColor();

    guiTexture.texture = StarAOn;

    // Static flag read in Update by every StarB effect instance.
    InGameFinishedDisplayStarB_FX.Enlarge = true;

    GameObject objaS = GameObject.Find("InGamePauseScoreStarB_Enlarge");
    InGameFinishedDisplayStarB_FX InGameFadeOut =
    objaS.GetComponent(typeof (InGameFinishedDisplayStarB_FX)) as InGameFinishedDisplayStarB_FX;
    StartCoroutine(InGameFadeOut.FadeOut());

      }

    }
   
    public void Main () {

    }

 }
