/*
 * Shows the level's record time as an on-screen label and decides, when a level finishes, whether
 * a new time beats the stored one. OnGUI picks a skin font from the screen height each frame.
 * While the static ShowRecordTimeMsg flag is on, it formats
 * ActionInGameInfoSetup.LevelLastTimeRecord as minutes, seconds and hundredths and places the
 * label by screen ratio. The two coroutines compare the static NewTimeRecord with that stored
 * record. When it wins, they wait, store it, call Save_RecordTime and trigger the pop-up effects
 * on OBJ_PopUpBestTime; Arcade keeps the lower value and Classic the higher.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InGameFinishedDisplayRecordTime : MonoBehaviour
{
	/// <summary>
	/// Candidate time that ShowArcadeFCN and ShowClassicFCN compare with the stored record and copy
	/// in when it wins.
	/// </summary>
	public static float NewTimeRecord;
	/// <summary>
	/// Last string built by OnGUI, e.g. "01:15:25"; it is rebuilt on every GUI pass while the
	/// message is shown.
	/// </summary>
	public string PlayerTimeRecordDigi;
	public float guiTime;

	/// <summary>
	/// Static, so it is shared by every instance; Start resets it to false, and OnGUI draws the
	/// label only while it is true.
	/// </summary>
	public static bool ShowRecordTimeMsg;
	
	public Font FontSize20;
	public Font FontSize22;
	public Font FontSize25;
	public Font FontSize28;
	public Font FontSize32;
	public Font FontSize36;
	public Font FontSize39;
	public Font FontSize44;
	public Font FontSize48;
	public Font FontSize58;
	public Font FontSize66;
	public Font FontSize74;
	public Font FontSize92;
	public Font FontSize100;
	
	public int InputFontSize;
	/// <summary>
	/// Fraction of Screen.height used as the label's top edge in every ratio band.
	/// </summary>
	public float InputTimeFontHeightScale;
	
	public void Start ()
	{
		ShowRecordTimeMsg = false;
	}
	
	public void Update ()
	{
		
	}
	
	public void OnGUI ()
	{
		// Each band sets GUI.skin.font by Screen.height and no two bands overlap, so at most one
		// applies; e.g. a 1080-pixel-high screen gets FontSize66 and anything 1300 or taller gets
		// FontSize100.
		if (Screen.height >= 1 && Screen.height < 399) { GUI.skin.font = FontSize20; }
		if (Screen.height >= 400 && Screen.height < 431) { GUI.skin.font = FontSize22; }
		if (Screen.height >= 432 && Screen.height < 479) { GUI.skin.font = FontSize25; }
		if (Screen.height >= 480 && Screen.height < 539) { GUI.skin.font = FontSize28; }
		if (Screen.height >= 540 && Screen.height < 599) { GUI.skin.font = FontSize32; }
		if (Screen.height >= 600 && Screen.height < 639) { GUI.skin.font = FontSize36; }
		if (Screen.height >= 640 && Screen.height < 719) { GUI.skin.font = FontSize39; }
		if (Screen.height >= 720 && Screen.height < 799) { GUI.skin.font = FontSize44; }
		if (Screen.height >= 800 && Screen.height < 959) { GUI.skin.font = FontSize48; }
		if (Screen.height >= 960 && Screen.height < 1079) { GUI.skin.font = FontSize58; }
		if (Screen.height >= 1080 && Screen.height < 1199) { GUI.skin.font = FontSize66; }
		if (Screen.height >= 1200 && Screen.height < 1299) { GUI.skin.font = FontSize74; }
		if (Screen.height >= 1300) { GUI.skin.font = FontSize100; }
		
		if (ShowRecordTimeMsg) {
			// The label shows the stored record, not NewTimeRecord, so once a coroutine stores a
			// new best the label shows that value.
			float TimeCount = ActionInGameInfoSetup.LevelLastTimeRecord;
			
			// Worked example: 75.25 seconds gives 75.25 / 60 → 1 minute, 75.25 % 60 → 15 seconds
			// and 7525 % 100 → 25, formatted as "01:15:25"; the third field is hundredths of a
			// second.
			int TimeCountMinute = (int)(TimeCount / 60);
			int TimeCountSecond = (int)(TimeCount % 60);
			int TimeCountMSecond = (int)((TimeCount * 100) % 100);
			PlayerTimeRecordDigi = string.Format("{0:00}:{1:00}:{2:00}", TimeCountMinute, TimeCountSecond, TimeCountMSecond);
			
			// Only the x position changes with the ratio band, from 0.402 to 0.428 of the width;
			// e.g. a SysScreenRatio of 1.78 on a 1920-wide screen falls in the 1.749–1.799 band
			// and draws at x = 0.419 × 1920 ≈ 804. A ratio below 1 or from 2.999 up draws nothing.
			if (ActionInGameInfoSetup.SysScreenRatio >= (1f) && ActionInGameInfoSetup.SysScreenRatio < (1.499f)) { GUI.Label(new Rect (Screen.width * (0.402f), Screen.height * InputTimeFontHeightScale, 500, 500), PlayerTimeRecordDigi.ToString()); }
			if (ActionInGameInfoSetup.SysScreenRatio >= (1.500f) && ActionInGameInfoSetup.SysScreenRatio < (1.599f)) { GUI.Label(new Rect (Screen.width * (0.404f), Screen.height * InputTimeFontHeightScale, 500, 500), PlayerTimeRecordDigi.ToString()); }
			if (ActionInGameInfoSetup.SysScreenRatio >= (1.600f) && ActionInGameInfoSetup.SysScreenRatio < (1.649f)) { GUI.Label(new Rect (Screen.width * (0.410f), Screen.height * InputTimeFontHeightScale, 500, 500), PlayerTimeRecordDigi.ToString()); }
			if (ActionInGameInfoSetup.SysScreenRatio >= (1.649f) && ActionInGameInfoSetup.SysScreenRatio < (1.699f)) { GUI.Label(new Rect (Screen.width * (0.417f), Screen.height * InputTimeFontHeightScale, 500, 500), PlayerTimeRecordDigi.ToString()); }
			if (ActionInGameInfoSetup.SysScreenRatio >= (1.700f) && ActionInGameInfoSetup.SysScreenRatio < (1.749f)) { GUI.Label(new Rect (Screen.width * (0.418f), Screen.height * InputTimeFontHeightScale, 500, 500), PlayerTimeRecordDigi.ToString()); }	
			if (ActionInGameInfoSetup.SysScreenRatio >= (1.749f) && ActionInGameInfoSetup.SysScreenRatio < (1.799f)) { GUI.Label(new Rect (Screen.width * (0.419f), Screen.height * InputTimeFontHeightScale, 500, 500), PlayerTimeRecordDigi.ToString()); }
			if (ActionInGameInfoSetup.SysScreenRatio >= (1.800f) && ActionInGameInfoSetup.SysScreenRatio < (2.999f)) { GUI.Label(new Rect (Screen.width * (0.428f), Screen.height * InputTimeFontHeightScale, 500, 500), PlayerTimeRecordDigi.ToString()); }
			
		}
		
	}
	
	public IEnumerator ShowArcadeFCN () // Best Time
	{
		// All three lookups run before the comparison, so each call searches the scene even when
		// no record is set; if a named object or component is absent, these lines throw before
		// anything is saved.
		ActionInGameInfoSetup ScriptWriteToRecord = (ActionInGameInfoSetup)GameObject.Find("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup));
		
		InGameObjUIDisplayMultiPictures ShowBestTimeTextA = (InGameObjUIDisplayMultiPictures)GameObject.Find("OBJ_PopUpBestTime").GetComponent(typeof(InGameObjUIDisplayMultiPictures));
		InGameInstantiate_Offset ShowStarSparks = (InGameInstantiate_Offset)GameObject.Find("OBJ_PopUpBestTime").GetComponent(typeof(InGameInstantiate_Offset));
		GameObject InGameStripePlay = GameObject.Find("OBJ_PopUpBestTime");
		
		// Arcade keeps the lower time: a stored 0 counts as no record, so any NewTimeRecord wins
		// then; otherwise, with 42.5 stored, a new 40.1 passes and 45 does not, and an equal time
		// doesn't count.
		if (ActionInGameInfoSetup.LevelLastTimeRecord == 0 || ActionInGameInfoSetup.LevelLastTimeRecord > NewTimeRecord)
		{
			yield return StartCoroutine(Wait.WaitForSecRealtime(3.4f));
			// put in delay follow InGameScoreStringA1/2/3/4 Animation Trigger
			
			ActionInGameInfoSetup.LevelLastTimeRecord = NewTimeRecord;
			// The static record is replaced before Save_RecordTime is called, and the pop-up
			// effects run only after both.
			ScriptWriteToRecord.Save_RecordTime();
			
			ShowBestTimeTextA.TextureChange();
			ShowStarSparks.GoInstantiate();
			ShowStarSparks.GoInstantiateSmall();
			// Plays the clip named PopAnimation on the legacy animation component of
			// OBJ_PopUpBestTime.
			InGameStripePlay.animation.Play("PopAnimation");
			
			print ("PopUp New Best Time");
		}
	}
	
	public IEnumerator ShowClassicFCN () // Best Time
	{
		ActionInGameInfoSetup ScriptWriteToRecord = (ActionInGameInfoSetup)GameObject.Find("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup));
		
		InGameObjUIDisplayMultiPictures ShowBestTimeTextA = (InGameObjUIDisplayMultiPictures)GameObject.Find("OBJ_PopUpBestTime").GetComponent(typeof(InGameObjUIDisplayMultiPictures));
		InGameInstantiate_Offset ShowStarSparks = (InGameInstantiate_Offset)GameObject.Find("OBJ_PopUpBestTime").GetComponent(typeof(InGameInstantiate_Offset));
		GameObject InGameStripePlay = GameObject.Find("OBJ_PopUpBestTime");

		// Classic keeps the higher value: with 42.5 stored, a NewTimeRecord of 45 wins and 40.1
		// does not, while a stored 0 is always replaced; apart from this test the coroutine
		// matches ShowArcadeFCN step for step.
		if (ActionInGameInfoSetup.LevelLastTimeRecord == 0 || ActionInGameInfoSetup.LevelLastTimeRecord < NewTimeRecord)
		{
			// put in delay follow InGameScoreStringA1/2/3/4 Animation Trigger
			yield return StartCoroutine(Wait.WaitForSecRealtime(3.4f));
			
			ActionInGameInfoSetup.LevelLastTimeRecord = NewTimeRecord;
			ScriptWriteToRecord.Save_RecordTime();
			
			ShowBestTimeTextA.TextureChange();
			ShowStarSparks.GoInstantiate();
			ShowStarSparks.GoInstantiateSmall();
			InGameStripePlay.animation.Play("PopAnimation");
			
			print ("PopUp New Best Time");
		}
	}

	
}
