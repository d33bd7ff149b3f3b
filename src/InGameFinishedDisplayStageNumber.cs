/*
 * Draws the level's code string on screen when a level finishes. OnGUI sets a skin font from the
 * screen height each frame. While the static CodeOn flag is true, it draws
 * ActionInGameInfoSetup.SYSLevelCode in a 500×500 label whose corner comes from the two inspector
 * scale fields. Start clears CodeOn, so the code stays hidden until the flag is set again.
 */
using UnityEngine;

[System.Serializable]
public class InGameFinishedDisplayStageNumber : MonoBehaviour
{
	/// <summary>
	/// Static and shared by all instances, so one Start call hides the label for every one of them.
	/// </summary>
	public static bool CodeOn;
	public static bool ShowRecordTimeMsg;
	
	public Font FontSize8;
	public Font FontSize14;
	public Font FontSize16;
	public Font FontSize18;
	public Font FontSize20;
	public Font FontSize22;
	public Font FontSize24;
	public Font FontSize28;
	public Font FontSize30;
	public Font FontSize44;
	
	public int InputFontSize;
	/// <summary>
	/// Fractions of Screen.width and Screen.height that give the label's top-left corner; e.g. 0.45
	/// and 0.6 on a 1920×1080 screen place it at about (864, 648).
	/// </summary>
	public float InputTimeFontWidhScale;
	public float InputTimeFontHeightScale;
	
	public void Start ()
	{
		CodeOn = false;
	}
	
	public void Update ()
	{
		
	}
	
	public void OnGUI ()
	{
		// Uses the same height bands as the record-time display but with smaller fonts, and
		// several bands share one: the three bands between 400 and 539 all set FontSize14, and the
		// two from 1080 to 1299 set FontSize30.
		if (Screen.height >= 1 && Screen.height < 399) { GUI.skin.font = FontSize8; }
		if (Screen.height >= 400 && Screen.height < 431) { GUI.skin.font = FontSize14; }
		if (Screen.height >= 432 && Screen.height < 479) { GUI.skin.font = FontSize14; }
		if (Screen.height >= 480 && Screen.height < 539) { GUI.skin.font = FontSize14; }
		if (Screen.height >= 540 && Screen.height < 599) { GUI.skin.font = FontSize16; }
		if (Screen.height >= 600 && Screen.height < 639) { GUI.skin.font = FontSize18; }
		if (Screen.height >= 640 && Screen.height < 719) { GUI.skin.font = FontSize20; }
		if (Screen.height >= 720 && Screen.height < 799) { GUI.skin.font = FontSize22; }
		if (Screen.height >= 800 && Screen.height < 959) { GUI.skin.font = FontSize24; }
		if (Screen.height >= 960 && Screen.height < 1079) { GUI.skin.font = FontSize28; }
		if (Screen.height >= 1080 && Screen.height < 1199) { GUI.skin.font = FontSize30; }
		if (Screen.height >= 1200 && Screen.height < 1299) { GUI.skin.font = FontSize30; }
		if (Screen.height >= 1300) { GUI.skin.font = FontSize44; }
		
		if (CodeOn)
		{
			// Every ratio band draws the same label at the same place, so the bands matter only in
			// that a SysScreenRatio outside them draws nothing.
			if (ActionInGameInfoSetup.SysScreenRatio >= (1f) && ActionInGameInfoSetup.SysScreenRatio < (1.499f)) {GUI.Label(new Rect (Screen.width * InputTimeFontWidhScale, Screen.height * InputTimeFontHeightScale, 500, 500), ActionInGameInfoSetup.SYSLevelCode);}
			if (ActionInGameInfoSetup.SysScreenRatio >= (1.500f) && ActionInGameInfoSetup.SysScreenRatio < (1.599f)) {GUI.Label(new Rect (Screen.width * InputTimeFontWidhScale, Screen.height * InputTimeFontHeightScale, 500, 500), ActionInGameInfoSetup.SYSLevelCode);}
			if (ActionInGameInfoSetup.SysScreenRatio >= (1.600f) && ActionInGameInfoSetup.SysScreenRatio < (1.649f)) {GUI.Label(new Rect (Screen.width * InputTimeFontWidhScale, Screen.height * InputTimeFontHeightScale, 500, 500), ActionInGameInfoSetup.SYSLevelCode);}
			if (ActionInGameInfoSetup.SysScreenRatio >= (1.649f) && ActionInGameInfoSetup.SysScreenRatio < (1.699f)) {GUI.Label(new Rect (Screen.width * InputTimeFontWidhScale, Screen.height * InputTimeFontHeightScale, 500, 500), ActionInGameInfoSetup.SYSLevelCode);}
			if (ActionInGameInfoSetup.SysScreenRatio >= (1.700f) && ActionInGameInfoSetup.SysScreenRatio < (1.749f)) {GUI.Label(new Rect (Screen.width * InputTimeFontWidhScale, Screen.height * InputTimeFontHeightScale, 500, 500), ActionInGameInfoSetup.SYSLevelCode);}	
			if (ActionInGameInfoSetup.SysScreenRatio >= (1.749f) && ActionInGameInfoSetup.SysScreenRatio < (1.799f)) {GUI.Label(new Rect (Screen.width * InputTimeFontWidhScale, Screen.height * InputTimeFontHeightScale, 500, 500), ActionInGameInfoSetup.SYSLevelCode);}
			if (ActionInGameInfoSetup.SysScreenRatio >= (1.800f) && ActionInGameInfoSetup.SysScreenRatio < (2.999f)) {GUI.Label(new Rect (Screen.width * InputTimeFontWidhScale, Screen.height * InputTimeFontHeightScale, 500, 500), ActionInGameInfoSetup.SYSLevelCode);}
		}
		
	}
}
