/*
 * Shows the player's stored coin count as an immediate-mode GUI label near the bottom of the
 * screen. Update copies the "Coins" PlayerPrefs value into Coins each frame, and OnGUI draws it,
 * picking a font from Screen.height and a horizontal offset from PlayerPrefsLevel.SysScreenRatio.
 * The static MsgOn flag gates the drawing for every instance at once: Start turns it on, and
 * Update turns it off while SceneLoad.Loading is set.
 */
using System;
using UnityEngine;

[Serializable]
public class Action_Coins_Display : MonoBehaviour
{
	public Action_Coins_Display()
	{
	}

	public int Coins;
	public UnityEngine.Font MyFont;
	[NonSerialized]
	public static bool MsgOn;
	public UnityEngine.Font FontSize20;
	public UnityEngine.Font FontSize22;
	public UnityEngine.Font FontSize25;
	public UnityEngine.Font FontSize28;
	public UnityEngine.Font FontSize32;
	public UnityEngine.Font FontSize36;
	public UnityEngine.Font FontSize39;
	public UnityEngine.Font FontSize44;
	public UnityEngine.Font FontSize48;
	public UnityEngine.Font FontSize58;
	public UnityEngine.Font FontSize66;
	public UnityEngine.Font FontSize74;
	public UnityEngine.Font FontSize92;
	/// <summary>
	/// Fractions of Screen.width used as the label's left edge, one for each aspect-ratio band
	/// tested in OnGUI.
	/// </summary>
	public float InputCenter100;
	public float InputCenter150;
	public float InputCenter155;
	public float InputCenter160;
	public float InputCenter165;
	public float InputCenter170;
	public float InputCenter175;
	public float InputCenter180;

	public virtual void Start() 
	{
		MsgOn = true;
	}
	
	public virtual void Update()
	{
		// Read each frame so the label follows coin changes made by other scripts, such as
		// purchases; a missing key reads as 0.
		Coins = UnityEngine.PlayerPrefs.GetInt("Coins");
		if(SceneLoad.Loading)
			MsgOn = false;
	}

	public virtual void OnGUI()
	{
		if(MsgOn)
		{
			// Each height band maps to one preset font, e.g. a height of 768 falls in 720 to 798
			// and gets FontSize44; the font is set on the current GUI.skin, so later GUI calls
			// that use that skin draw with it too.
			if(Screen.height >=1 && Screen.height <399)
				GUI.skin.font = FontSize20;
			if(Screen.height >=400 && Screen.height <431)
				GUI.skin.font = FontSize22;
			if(Screen.height >=432 && Screen.height <479)
				GUI.skin.font = FontSize25;
			if(Screen.height >=480 && Screen.height <539)
				GUI.skin.font = FontSize28;
			if(Screen.height >=540 && Screen.height <599)
				GUI.skin.font = FontSize32;
			if(Screen.height >=600 && Screen.height <639)
				GUI.skin.font = FontSize36;
			if(Screen.height >=640 && Screen.height <719)
				GUI.skin.font = FontSize39;
			if(Screen.height >=720 && Screen.height <799)
				GUI.skin.font = FontSize44;
			if(Screen.height >=800 && Screen.height <959)
				GUI.skin.font = FontSize48;
			if(Screen.height >=960 && Screen.height <1079)
				GUI.skin.font = FontSize58;
			if(Screen.height >=1080 && Screen.height <1199)
				GUI.skin.font = FontSize66;
			if(Screen.height >=1200 && Screen.height <1535)
				GUI.skin.font = FontSize74;
			if(Screen.height >=1536)
				GUI.skin.font = FontSize92;

			// The ratio bands do not overlap, so at most one label is drawn; e.g. a 1920x1080
			// screen whose ratio is 1.78 uses InputCenter175, and with InputCenter175 = 0.45 the
			// label starts at x 864, y 950.4.
			if(PlayerPrefsLevel.SysScreenRatio >= 1 && PlayerPrefsLevel.SysScreenRatio < 1.499f) 
				GUI.Label(new Rect(Screen.width*InputCenter100, Screen.height*0.88f, 1000, 500), Coins.ToString());

			if(PlayerPrefsLevel.SysScreenRatio >= 1.5f && PlayerPrefsLevel.SysScreenRatio < 1.599f)
				GUI.Label(new Rect(Screen.width*InputCenter150, Screen.height*0.88f, 1000, 500), Coins.ToString());

			if(PlayerPrefsLevel.SysScreenRatio >= 1.6f && PlayerPrefsLevel.SysScreenRatio < 1.649f)
				GUI.Label(new Rect(Screen.width*InputCenter160, Screen.height*0.88f, 1000, 500), Coins.ToString());

			if(PlayerPrefsLevel.SysScreenRatio >= 1.649f && PlayerPrefsLevel.SysScreenRatio < 1.699f)
				GUI.Label(new Rect(Screen.width*InputCenter165, Screen.height*0.88f, 1000, 500), Coins.ToString());

			if(PlayerPrefsLevel.SysScreenRatio >= 1.7f && PlayerPrefsLevel.SysScreenRatio < 1.749f)
				GUI.Label(new Rect(Screen.width*InputCenter170, Screen.height*0.88f, 1000, 500), Coins.ToString());

			if(PlayerPrefsLevel.SysScreenRatio >= 1.749f && PlayerPrefsLevel.SysScreenRatio < 1.799f)
				GUI.Label(new Rect(Screen.width*InputCenter175, Screen.height*0.88f, 1000, 500), Coins.ToString());

			if(PlayerPrefsLevel.SysScreenRatio >= 1.8f && PlayerPrefsLevel.SysScreenRatio < 2.999f)
				GUI.Label(new Rect(Screen.width*InputCenter180, Screen.height*0.88f, 1000, 500), Coins.ToString());
		}
	}

	public virtual void Main()
	{
	}
}
