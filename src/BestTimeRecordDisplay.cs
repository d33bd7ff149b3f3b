/*
 * Draws the level's stored time record as a minutes:seconds:hundredths label in OnGUI. Through the
 * ShowResult coroutine, it replaces that record with NewTimeRecord when no record exists or the
 * new time is smaller. OnGUI picks a font from the screen height and a horizontal position from
 * ActionInGameInfoSetup.SysScreenRatio, and it draws only while the static ShowRecordTimeMsg is
 * true. ShowResult writes the new time into ActionInGameInfoSetup.LevelLastTimeRecord and asks the
 * "Action Game Information" object to save it. It then triggers the texture change, spark effects
 * and PopAnimation on OBJ_PopUpBestTime.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BestTimeRecordDisplay : MonoBehaviour
{
	/// <summary>
	/// Static, so one value is shared by every instance. ShowResult compares it with the stored
	/// record, and a smaller value than the stored time counts as a new best.
	/// </summary>
	[System.NonSerialized]
	public static float NewTimeRecord;
	public string PlayerTimeRecordDigi;
	public float guiTime;
	/// <summary>
	/// Static flag that gates the label in OnGUI. Start clears it, so the label stays hidden until
	/// it is set to true.
	/// </summary>
	[System.NonSerialized]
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

	public int InputFontSize;
	/// <summary>
	/// Fraction of Screen.height used as the label's top edge; for example, 0.3 on a 1080-pixel
	/// screen puts it at y = 324.
	/// </summary>
	public float InputTimeFontHeightScale;
	public virtual void  Start ()
	{
		ShowRecordTimeMsg = false;
	}
	public virtual void  Update ()
	{
	}
	public virtual void  OnGUI ()
	{
		// Each band sets GUI.skin.font for the labels drawn afterwards, with taller screens
		// getting larger fonts; for example, a height of 1080 falls in the 1080 to 1198 band and
		// uses FontSize66.
		if (Screen.height >= 1 && Screen.height < 399) {
			GUI.skin.font = FontSize20;
		}
		if (Screen.height >= 400 && Screen.height < 431) {
			GUI.skin.font = FontSize22;
		}
		if (Screen.height >= 432 && Screen.height < 479) {
			GUI.skin.font = FontSize25;
		}
		if (Screen.height >= 480 && Screen.height < 539) {
			GUI.skin.font = FontSize28;
		}
		if (Screen.height >= 540 && Screen.height < 599) {
			GUI.skin.font = FontSize32;
		}
		if (Screen.height >= 600 && Screen.height < 639) {
			GUI.skin.font = FontSize36;
		}
		if (Screen.height >= 640 && Screen.height < 719) {
			GUI.skin.font = FontSize39;
		}
		if (Screen.height >= 720 && Screen.height < 799) {
			GUI.skin.font = FontSize44;
		}
		if (Screen.height >= 800 && Screen.height < 959) {
			GUI.skin.font = FontSize48;
		}
		if (Screen.height >= 960 && Screen.height < 1079) {
			GUI.skin.font = FontSize58;
		}
		if (Screen.height >= 1080 && Screen.height < 1199) {
			GUI.skin.font = FontSize66;
		}
		if (Screen.height >= 1200 && Screen.height < 1535) {
			GUI.skin.font = FontSize74;
		}
		if (Screen.height >= 1536) {
			GUI.skin.font = FontSize92;
		}
		if (ShowRecordTimeMsg) {
			// The local guiTime hides the field of the same name, so the field is not updated, and
			// the value shown is the stored LevelLastTimeRecord rather than NewTimeRecord. For
			// example, 125.5 seconds gives gc = 2, gs = 5 and gc2 = 12550 % 100 = 50, formatted as
			// 02:05:50.
			float guiTime = ActionInGameInfoSetup.LevelLastTimeRecord;
			int gc = (int)(guiTime / 60);
			int gs = (int)(guiTime % 60);
			int gc2 = (int)(guiTime * 100 % 100);
			PlayerTimeRecordDigi = string.Format("{0:00}:{1:00}:{2:00}", gc, gs, gc2);
			// Only the left edge changes with the aspect ratio, moving from 0.394 to 0.428 of
			// Screen.width as the ratio grows. The 500 by 500 rect leaves room for the text.
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.00f && ActionInGameInfoSetup.SysScreenRatio < 1.499f) {
				GUI.Label(new Rect((Screen.width * 0.394f), (Screen.height*InputTimeFontHeightScale), 500, 500), PlayerTimeRecordDigi.ToString());
			}
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.500f && ActionInGameInfoSetup.SysScreenRatio < 1.599f) {
				GUI.Label(new Rect((Screen.width * 0.404f), (Screen.height*InputTimeFontHeightScale), 500, 500), PlayerTimeRecordDigi.ToString());
			}
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.600f && ActionInGameInfoSetup.SysScreenRatio < 1.649f) {
				GUI.Label(new Rect((Screen.width * 0.41f), (Screen.height*InputTimeFontHeightScale), 500, 500), PlayerTimeRecordDigi.ToString());
			}
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.649f && ActionInGameInfoSetup.SysScreenRatio < 1.699f) {
				GUI.Label(new Rect((Screen.width * 0.417f), (Screen.height*InputTimeFontHeightScale), 500, 500), PlayerTimeRecordDigi.ToString());
			}
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.700f && ActionInGameInfoSetup.SysScreenRatio < 1.749f) {
				GUI.Label(new Rect((Screen.width * 0.418f), (Screen.height*InputTimeFontHeightScale), 500, 500), PlayerTimeRecordDigi.ToString());
			}
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.749f && ActionInGameInfoSetup.SysScreenRatio < 1.799f) {
				GUI.Label(new Rect((Screen.width * 0.419f), (Screen.height*InputTimeFontHeightScale), 500, 500), PlayerTimeRecordDigi.ToString());
			}
			if (ActionInGameInfoSetup.SysScreenRatio >= 1.800f && ActionInGameInfoSetup.SysScreenRatio < 2.999f) {
				GUI.Label(new Rect((Screen.width * 0.428f), (Screen.height*InputTimeFontHeightScale), 500, 500), PlayerTimeRecordDigi.ToString());
			}
		} 
	}
	public virtual IEnumerator ShowResult ()
	{
		// Runs the new-record sequence when no record is stored (0) or when the stored time is
		// larger than NewTimeRecord. Otherwise the coroutine ends at once without waiting.
		if (ActionInGameInfoSetup.LevelLastTimeRecord == 0 || (ActionInGameInfoSetup.LevelLastTimeRecord > BestTimeRecordDisplay.NewTimeRecord)) {
			yield return StartCoroutine(Wait.WaitForSecRealtime(3.4f));				
			// After the 3.4 second wait, the record is overwritten before Save_RecordTime is
			// called.
			ActionInGameInfoSetup.LevelLastTimeRecord = BestTimeRecordDisplay.NewTimeRecord;
			// GameObject.Find returns null when no active object has this name, and the
			// GetComponent call would then throw. These scene objects must therefore exist under
			// these exact names.
			ActionInGameInfoSetup ScriptWriteToRecord = (ActionInGameInfoSetup)GameObject.Find("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup));
			ScriptWriteToRecord.Save_RecordTime();
			InGameObjUIDisplayMultiPictures ShowBestTimeTextA = (InGameObjUIDisplayMultiPictures)GameObject.Find("OBJ_PopUpBestTime").GetComponent(typeof(InGameObjUIDisplayMultiPictures));
			ShowBestTimeTextA.TextureChange();
			InGameInstantiate_Offset ShowStarSparks = (InGameInstantiate_Offset)GameObject.Find("OBJ_PopUpBestTime").GetComponent(typeof(InGameInstantiate_Offset));
			ShowStarSparks.GoInstantiate();
			ShowStarSparks.GoInstantiateSmall();
			GameObject InGameStripePlay = GameObject.Find("OBJ_PopUpBestTime");
			InGameStripePlay.animation.Play("PopAnimation");
			print ("PopUp New Best Time");
			// Holds the coroutine for one more second after the pop-up starts, so a caller
			// yielding on ShowResult resumes only then.
			yield return StartCoroutine(Wait.WaitForSecRealtime(1.0f));
		} 
	}
	public virtual void  Main ()
	{
	}
}
