/*
 * Draws ActionInGameInfoSetup.BeatTime as an mm:ss:hh label while the static LvTimeMsg flag is
 * set. Each OnGUI pass first picks a skin font from fixed screen-height bands. It then picks the
 * label's horizontal position from ActionInGameInfoSetup.SysScreenRatio bands and takes its
 * vertical position from InputTimeFontHeightScale. Start clears the flag, so the label stays
 * hidden until the flag is set again, and PassChangeColor swaps the label style.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityEngine.SceneManagement;

[Serializable]
public partial class InGameFinishedDisplayBeatTime : MonoBehaviour
{
/// <summary>
/// Static, so one flag is shared by all instances; OnGUI draws the time only while it is true.
/// </summary>
public static bool LvTimeMsg;
public GUIStyle labelStyle1;
public GUIStyle labelStyle2;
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
public float InputTimeFontWidhScale;
/// <summary>
/// Fraction of Screen.height used as the label's top edge; for example, 0.5 on a 1080-pixel screen
/// puts it at y 540.
/// </summary>
public float InputTimeFontHeightScale;

public virtual void Start()
{
    LvTimeMsg = false;
}

public virtual void Update()
{
}

/// <summary>
/// The bands are checked top to bottom and a match overwrites GUI.skin.font. For example, a
/// 768-pixel screen falls in 720–798 and gets FontSize44.
/// </summary>
public virtual void OnGUI()
{
    if(Screen.height >= 1 && (Screen.height < 399))
    {
    GUI.skin.font = FontSize20;
    }
    if(Screen.height >= 400 && (Screen.height < 431))
    {
    GUI.skin.font = FontSize22;
    }
    if(Screen.height >= 432 && (Screen.height < 479))
    {
    GUI.skin.font = FontSize25;
    }
    if(Screen.height >= 480 && (Screen.height < 539))
    {
    GUI.skin.font = FontSize28;
    }
    if(Screen.height >= 540 && (Screen.height < 599))
    {
    GUI.skin.font = FontSize32;
    }
    if(Screen.height >= 600 && (Screen.height < 639))
    {
    GUI.skin.font = FontSize36;
    }
    if(Screen.height >= 640 && (Screen.height < 719))
    {
    GUI.skin.font = FontSize39;
    }
    if(Screen.height >= 720 && (Screen.height < 799))
    {
    GUI.skin.font = FontSize44;
    }
    if(Screen.height >= 800 && (Screen.height < 959))
    {
    GUI.skin.font = FontSize48;
    }
    if(Screen.height >= 960 && (Screen.height < 1079))
    {
    GUI.skin.font = FontSize58;
    }
    if(Screen.height >= 1080 && (Screen.height < 1199))
    {
    GUI.skin.font = FontSize66;
    }
    if(Screen.height >= 1200 && (Screen.height < 1299))
    {
    GUI.skin.font = FontSize74;
    }
    // Every height of 1300 or more uses FontSize100.
    if(Screen.height >= 1300)
    {
    GUI.skin.font = FontSize100;
    }
    if(LvTimeMsg)
    {
    float recordtime = ActionInGameInfoSetup.BeatTime;
    string timestr = null;
    // For example, 83.456 s gives minutes 1, seconds 23 and hundredths 45 (8345.6 % 100,
    // truncated), shown as 01:23:45.
    var minutes = (int)(recordtime / 60);
    var seconds = (int)(recordtime % 60);
    var fraction = (int)(recordtime * 100 % 100);
    timestr = String.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
    // At most one ratio band can match; a ratio below 1.0, or 2.999 and above, draws no label.
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.0f && (ActionInGameInfoSetup.SysScreenRatio < 1.499f))
    {
    // Each label gets a 500 by 500 box starting at the given fraction of Screen.width, so only its
    // left and top edges depend on screen size.
    GUI.Label(new Rect(Screen.width * 0.402f, Screen.height * InputTimeFontHeightScale, 500f, 500f), timestr.ToString(), labelStyle1);
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.5f && (ActionInGameInfoSetup.SysScreenRatio < 1.599f))
    {
    GUI.Label(new Rect(Screen.width * 0.404f, Screen.height * InputTimeFontHeightScale, 500f, 500f), timestr.ToString(), labelStyle1);
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.6f && (ActionInGameInfoSetup.SysScreenRatio < 1.649f))
    {
    GUI.Label(new Rect(Screen.width * 0.41f, Screen.height * InputTimeFontHeightScale, 500f, 500f), timestr.ToString(), labelStyle1);
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.649f && (ActionInGameInfoSetup.SysScreenRatio < 1.699f))
    {
    GUI.Label(new Rect(Screen.width * 0.417f, Screen.height * InputTimeFontHeightScale, 500f, 500f), timestr.ToString(), labelStyle1);
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.7f && (ActionInGameInfoSetup.SysScreenRatio < 1.749f))
    {
    GUI.Label(new Rect(Screen.width * 0.418f, Screen.height * InputTimeFontHeightScale, 500f, 500f), timestr.ToString(), labelStyle1);
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.749f && (ActionInGameInfoSetup.SysScreenRatio < 1.799f))
    {
    GUI.Label(new Rect(Screen.width * 0.419f, Screen.height * InputTimeFontHeightScale, 500f, 500f), timestr.ToString(), labelStyle1);
    }
    if(ActionInGameInfoSetup.SysScreenRatio >= 1.8f && (ActionInGameInfoSetup.SysScreenRatio < 2.999f))
    {
    GUI.Label(new Rect(Screen.width * 0.428f, Screen.height * InputTimeFontHeightScale, 500f, 500f), timestr.ToString(), labelStyle1);
    }
    }
}

/// <summary>
/// This assigns the reference, so from then on labelStyle1 and labelStyle2 name the same GUIStyle
/// object and the next OnGUI draws the time in labelStyle2.
/// </summary>
public virtual void PassChangeColor()
{
    labelStyle1 = labelStyle2;
}

}
