/*
 * Copies saved player preferences into public fields every frame, so the stored values can be seen
 * on this component. Start resets the time scale, caps the frame rate at 60 and prints the
 * screen's width-to-height ratio. Update then reads each key again. The six power-level fields
 * come from a key set chosen by PlayerStyle, so they change only while PlayerStyle is between 1
 * and 5.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class PlayerPrefsInformation : MonoBehaviour
{
	/// <summary>
	/// Becomes 0 when "Music" was never saved, because PlayerPrefs.GetInt returns 0 for a missing
	/// key.
	/// </summary>
	public int MusicToggle;

	public int SoundToggle;

	public string Language;

	public int Coins;

	/// <summary>
	/// Filled from the key "DoubleCrystalsPrefs", not from a key matching the field name.
	/// </summary>
	public int DoubleCoins;

	public int UnlockAllLevels;

	/// <summary>
	/// Chooses which power-level keys Update reads: 1 to 5 map to the prefixes PlayerStyleA to
	/// PlayerStyleE.
	/// </summary>
	public int PlayerStyle;

	/// <summary>
	/// The six power fields keep their last values when PlayerStyle is outside 1 to 5, because no
	/// branch assigns them then.
	/// </summary>
	public int PowerSlowLevel;

	public int PowerSlowTimerLevel;

	public int PowerSlowRecoverLevel;

	public int PowerFastLevel;

	public int PowerFastTimerLevel;

	public int PowerFastRecoverLevel;

	public Font MyFont;

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		// Time.timeScale is global and survives scene loads, so setting it to 1 undoes any pause
		// or slow-down left by an earlier scene.
		Time.timeScale = 1f;
		Application.targetFrameRate = 60;
		float width = Screen.width;
		float height = Screen.height;
		// Both operands are floats, so the fraction is kept: 1920 by 1080 gives about 1.78 rather
		// than integer 1.
		float ratio = width / height;
		MonoBehaviour.print(RuntimeServices.op_Addition("Screen Ratio = ", ratio));
	}

	public virtual void Update()
	{
		// Reading every key on each frame keeps the fields in step with writes made anywhere else
		// during play.
		MusicToggle = PlayerPrefs.GetInt("Music");
		SoundToggle = PlayerPrefs.GetInt("Sound");
		Language = PlayerPrefs.GetString("Language");
		Coins = PlayerPrefs.GetInt("Coins");
		DoubleCoins = PlayerPrefs.GetInt("DoubleCrystalsPrefs");
		UnlockAllLevels = PlayerPrefs.GetInt("UnlockAllLevels");
		PlayerStyle = PlayerPrefs.GetInt("PlayerStyle");
		// The style checks are separate ifs, but only one can match because PlayerStyle holds a
		// single value; for example, 3 reads the PlayerStyleC_ keys.
		if (PlayerStyle == 1)
		{
			PowerSlowLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel");
			PowerSlowTimerLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowTimerLevel");
			PowerSlowRecoverLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowRecoverLevel");
			PowerFastLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerFastLevel");
			PowerFastTimerLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerFastTimerLevel");
			PowerFastRecoverLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerFastRecoverLevel");
		}
		if (PlayerStyle == 2)
		{
			PowerSlowLevel = PlayerPrefs.GetInt("PlayerStyleB_PowerSlowLevel");
			PowerSlowTimerLevel = PlayerPrefs.GetInt("PlayerStyleB_PowerSlowTimerLevel");
			PowerSlowRecoverLevel = PlayerPrefs.GetInt("PlayerStyleB_PowerSlowRecoverLevel");
			PowerFastLevel = PlayerPrefs.GetInt("PlayerStyleB_PowerFastLevel");
			PowerFastTimerLevel = PlayerPrefs.GetInt("PlayerStyleB_PowerFastTimerLevel");
			PowerFastRecoverLevel = PlayerPrefs.GetInt("PlayerStyleB_PowerFastRecoverLevel");
		}
		if (PlayerStyle == 3)
		{
			PowerSlowLevel = PlayerPrefs.GetInt("PlayerStyleC_PowerSlowLevel");
			PowerSlowTimerLevel = PlayerPrefs.GetInt("PlayerStyleC_PowerSlowTimerLevel");
			PowerSlowRecoverLevel = PlayerPrefs.GetInt("PlayerStyleC_PowerSlowRecoverLevel");
			PowerFastLevel = PlayerPrefs.GetInt("PlayerStyleC_PowerFastLevel");
			PowerFastTimerLevel = PlayerPrefs.GetInt("PlayerStyleC_PowerFastTimerLevel");
			PowerFastRecoverLevel = PlayerPrefs.GetInt("PlayerStyleC_PowerFastRecoverLevel");
		}
		if (PlayerStyle == 4)
		{
			PowerSlowLevel = PlayerPrefs.GetInt("PlayerStyleD_PowerSlowLevel");
			PowerSlowTimerLevel = PlayerPrefs.GetInt("PlayerStyleD_PowerSlowTimerLevel");
			PowerSlowRecoverLevel = PlayerPrefs.GetInt("PlayerStyleD_PowerSlowRecoverLevel");
			PowerFastLevel = PlayerPrefs.GetInt("PlayerStyleD_PowerFastLevel");
			PowerFastTimerLevel = PlayerPrefs.GetInt("PlayerStyleD_PowerFastTimerLevel");
			PowerFastRecoverLevel = PlayerPrefs.GetInt("PlayerStyleD_PowerFastRecoverLevel");
		}
		if (PlayerStyle == 5)
		{
			PowerSlowLevel = PlayerPrefs.GetInt("PlayerStyleE_PowerSlowLevel");
			PowerSlowTimerLevel = PlayerPrefs.GetInt("PlayerStyleE_PowerSlowTimerLevel");
			PowerSlowRecoverLevel = PlayerPrefs.GetInt("PlayerStyleE_PowerSlowRecoverLevel");
			PowerFastLevel = PlayerPrefs.GetInt("PlayerStyleE_PowerFastLevel");
			PowerFastTimerLevel = PlayerPrefs.GetInt("PlayerStyleE_PowerFastTimerLevel");
			PowerFastRecoverLevel = PlayerPrefs.GetInt("PlayerStyleE_PowerFastRecoverLevel");
		}
	}
}
