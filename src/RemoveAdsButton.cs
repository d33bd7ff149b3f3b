/*
 * A Unity button that, depending on the stored RemoveAD value, either spawns an in-app purchase
 * prefab or leaves the level for the store scene, and after a finished level shows a one-time
 * pop-up or moves on to the next level. Start picks the button texture from the stored language
 * and RemoveAD value. OnMouseDown tests game-over, paused and finished as separate ifs rather than
 * else-ifs. Every scene change resets many static flags on other classes, sets
 * InGameBackgroundFadeInOut.NextLevel and then starts its fade coroutine. IAP_RemoveADS_FCN arms
 * LateUpdate to poll PlayerPrefs until RefreshBTN is 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class RemoveAdsButton : MonoBehaviour
{
	/// <summary>
	/// Limits the finished-level pop-up to once per instance, because the cached prefs string below
	/// is not re-read after it is written.
	/// </summary>
	public bool PopMessageAlready;

	/// <summary>
	/// PlayerPrefs key that is set to 1 just before jumping to the store scene.
	/// </summary>
	public string TargetPageNumberName;

	[NonSerialized]
	public static string NextLevel;

	public Texture2D BtnTextureStore;

	public Texture2D BtnTextureNoAds_ENG;

	public Texture2D BtnTextureNoAds_JPN;

	public Texture2D BtnTextureNext;

	public string TargetObjTag;

	public bool showMsg;

	/// <summary>
	/// Copy of PlayerPrefs "RemoveAD". The code treats 0 as "offer the remove-ads purchase" and 1
	/// as "go to the store", and any other value matches no branch.
	/// </summary>
	public int RemoveAD;

	/// <summary>
	/// Read once in Start. An empty value is what allows the pop-up to show.
	/// </summary>
	public string OptionPopMesssageNamePrefs;

	public GameObject IAP_Prefab_Object;

	/// <summary>
	/// Set by IAP_RemoveADS_FCN and cleared only in Start. While it is true, LateUpdate polls
	/// PlayerPrefs every frame.
	/// </summary>
	public bool IAP_RefreshBTNTGL;

	public int RefreshBTN;

	public string SysLANGUAGE;

	public RemoveAdsButton()
	{
	}

	public virtual void Start()
	{
		IAP_RefreshBTNTGL = false;
		RemoveAD = PlayerPrefs.GetInt("RemoveAD");
		// The button stays hidden until BtnOn or BtnOnFadeIn enables the renderer.
		renderer.enabled = false;
		OptionPopMesssageNamePrefs = PlayerPrefs.GetString(ActionInGameInfoSetup.OptionPopMesssageNamePrefs);
		print(RuntimeServices.op_Addition("NamePrefs = ", OptionPopMesssageNamePrefs));
		SysLANGUAGE = PlayerPrefs.GetString("Language");
		// A language other than ENG or JPN leaves the material's existing texture in place.
		if (SysLANGUAGE == "ENG")
		{
			if (RemoveAD == 0)
			{
				renderer.material.mainTexture = BtnTextureNoAds_ENG;
			}
			if (RemoveAD == 1)
			{
				renderer.material.mainTexture = BtnTextureStore;
			}
		}
		if (SysLANGUAGE == "JPN")
		{
			if (RemoveAD == 0)
			{
				renderer.material.mainTexture = BtnTextureNoAds_JPN;
			}
			if (RemoveAD == 1)
			{
				renderer.material.mainTexture = BtnTextureStore;
			}
		}
	}

	public virtual void LateUpdate()
	{
		if (IAP_RefreshBTNTGL)
		{
			// Re-reading RemoveAD here means the next click takes the store path once the purchase
			// flow has stored 1.
			RemoveAD = PlayerPrefs.GetInt("RemoveAD");
			RefreshBTN = PlayerPrefs.GetInt("RefreshBTN");
			if (RefreshBTN == 1)
			{
				renderer.material.mainTexture = BtnTextureStore;
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		InGameBackgroundFadeInOut inGameBackgroundFadeInOut = (InGameBackgroundFadeInOut)UnityEngine.Object.FindObjectOfType(typeof(InGameBackgroundFadeInOut));
		RemoveAD = PlayerPrefs.GetInt("RemoveAD");
		Action_InGameSound action_InGameSound = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
		// Game over with RemoveAD 1 goes to the store. This branch clears
		// InGameBtn_Pause.GamePaused, so the paused branch below is skipped on the same click.
		if (InGameLifeCount.GameOverTag && RemoveAD == 1)
		{
			print("GAME OVER and GO TO STORE");
			action_InGameSound.SoundClick();
			PlayerPrefs.SetInt("JumpFromGame", 1);
			PlayerPrefs.SetInt(TargetPageNumberName, 1);
			InGameFinishedDisplayStageNumber.CodeOn = false;
			InGameFinishedDisplayPlayerCoins.ShowGUI = false;
			InGameFinishedDisplayStarA_FX.Enlarge = false;
			InGameFinishedDisplayStarB_FX.Enlarge = false;
			InGameFinishedDisplayStarC_FX.Enlarge = false;
			InGameMenu.GamePaused = false;
			InGameBtn_Pause.GamePaused = false;
			InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
			InGameFinishedDisplayBeatTime.LvTimeMsg = false;
			InGameBtn_Pause.LockPaused = false;
			InGameFinishedTrigger.GameFinished = false;
			CubeMotor.CanMove = false;
			// The life count goes back to 3, so a game-over scene does not carry zero lives into
			// the next play.
			InGameLifeCount.LifeCount = 3;
			CubeMotor.ShowTimeMsg = false;
			BtnCalibrate.ResetDelay = true;
			// Time scale is restored to 1 before the fade starts, so normal time applies after the
			// scene change.
			Time.timeScale = 1f;
			InGameBackgroundFadeInOut.NextLevel = "Menu_Store";
			StartCoroutine(inGameBackgroundFadeInOut.FadeOutAndLoadLevel());
		}
		if (InGameLifeCount.GameOverTag && RemoveAD == 0)
		{
			print("GAME OVER and BUY REMOVE ADS");
			action_InGameSound.SoundClick();
			IAP_RemoveADS_FCN();
		}
		// Mirrors the game-over branch. With RemoveAD 0, when the game is both over and paused,
		// both branches run and spawn the purchase prefab twice.
		if (InGameBtn_Pause.GamePaused)
		{
			if (RemoveAD == 1)
			{
				print("PAUSED and GO TO STORE");
				action_InGameSound.SoundClick();
				PlayerPrefs.SetInt("JumpFromGame", 1);
				PlayerPrefs.SetInt(TargetPageNumberName, 1);
				InGameFinishedDisplayStageNumber.CodeOn = false;
				InGameFinishedDisplayPlayerCoins.ShowGUI = false;
				InGameFinishedDisplayStarA_FX.Enlarge = false;
				InGameFinishedDisplayStarB_FX.Enlarge = false;
				InGameFinishedDisplayStarC_FX.Enlarge = false;
				InGameMenu.GamePaused = false;
				InGameBtn_Pause.GamePaused = false;
				InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
				InGameFinishedDisplayBeatTime.LvTimeMsg = false;
				InGameBtn_Pause.LockPaused = false;
				InGameFinishedTrigger.GameFinished = false;
				CubeMotor.CanMove = false;
				InGameLifeCount.LifeCount = 3;
				CubeMotor.ShowTimeMsg = false;
				BtnCalibrate.ResetDelay = true;
				Time.timeScale = 1f;
				InGameBackgroundFadeInOut.NextLevel = "Menu_Store";
				StartCoroutine(inGameBackgroundFadeInOut.FadeOutAndLoadLevel());
			}
			if (RemoveAD == 0)
			{
				print("PAUSED and BUY REMOVE ADS");
				action_InGameSound.SoundClick();
				IAP_RemoveADS_FCN();
			}
		}
		if (InGameFinishedTrigger.GameFinished)
		{
			// The pop-up needs three things: the setup flag on, no saved prefs value, and no
			// earlier pop-up from this instance.
			if (ActionInGameInfoSetup.PopMessage && string.IsNullOrEmpty(OptionPopMesssageNamePrefs) && !PopMessageAlready)
			{
				print("POP UP MESSAGE");
				action_InGameSound.SoundClick();
				// Writing a non-empty value makes the Start of later scenes see the key as used,
				// so the pop-up does not return.
				PlayerPrefs.SetString(ActionInGameInfoSetup.OptionPopMesssageNamePrefs, "LevelPlayed");
				PopMessageAlready = true;
				InGameFinishedDisplayPlayerCoins.ShowGUI = false;
				InGameFinishedDisplayBeatTime.LvTimeMsg = false;
				InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
				InGameFinishedDisplayNewCoins.ShowGUI = false;
				PopUpMessage popUpMessage = (PopUpMessage)UnityEngine.Object.FindObjectOfType(typeof(PopUpMessage));
				popUpMessage.PopUpMessageFCN();
			}
			// The level advances only while no message is showing. After the pop-up branch, the
			// outcome depends on what PopUpMessageFCN does to MessageOn.
			if (!ActionInGameInfoSetup.MessageOn)
			{
				print(RuntimeServices.op_Addition("LOADING NEXT LEVEL", ActionInGameInfoSetup.SYSNextLevel));
				action_InGameSound.SoundClick();
				// A stored 0 means there is no record yet. Otherwise the time is saved only if it
				// is strictly lower: a last record of 42.5 with a new time of 40 saves, and a new
				// time of 45 does not.
				if (ActionInGameInfoSetup.LevelLastTimeRecord == 0 || !(ActionInGameInfoSetup.LevelLastTimeRecord <= InGameFinishedDisplayRecordTime.NewTimeRecord))
				{
					print("NEW RECORD OK : Save NEW TIME RECORD to PlayerPrefs");
					ActionInGameInfoSetup.LevelLastTimeRecord = InGameFinishedDisplayRecordTime.NewTimeRecord;
					ActionInGameInfoSetup actionInGameInfoSetup = (ActionInGameInfoSetup)GameObject.Find("Action Game Information").GetComponent(typeof(ActionInGameInfoSetup));
					actionInGameInfoSetup.Save_RecordTime();
				}
				LoadingNextLevelFCN();
			}
		}
	}

	public virtual void IAP_RemoveADS_FCN()
	{
		// The purchase prefab spawns at the button's position and rotation.
		UnityEngine.Object.Instantiate(IAP_Prefab_Object, transform.position, transform.rotation);
		IAP_RefreshBTNTGL = true;
	}

	/// <summary>
	/// Same resets as GoToNextLevel, without its log line. Unlike the store paths, it clears
	/// GameOverTag and leaves CubeMotor and LifeCount untouched.
	/// </summary>
	public virtual void LoadingNextLevelFCN()
	{
		InGameFinishedDisplayStageNumber.CodeOn = false;
		InGameFinishedDisplayStarA_FX.Enlarge = false;
		InGameFinishedDisplayStarB_FX.Enlarge = false;
		InGameFinishedDisplayStarC_FX.Enlarge = false;
		InGameMenu.GamePaused = false;
		InGameBtn_Pause.GamePaused = false;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
		InGameFinishedDisplayBeatTime.LvTimeMsg = false;
		InGameBtn_Pause.LockPaused = false;
		InGameFinishedTrigger.GameFinished = false;
		BtnCalibrate.ResetDelay = true;
		InGameFinishedDisplayPlayerCoins.ShowGUI = false;
		InGameFinishedDisplayNewCoins.ShowGUI = false;
		InGameLifeCount.GameOverTag = false;
		Time.timeScale = 1f;
		InGameBackgroundFadeInOut.NextLevel = ActionInGameInfoSetup.SYSNextLevel;
		InGameBackgroundFadeInOut inGameBackgroundFadeInOut = (InGameBackgroundFadeInOut)UnityEngine.Object.FindObjectOfType(typeof(InGameBackgroundFadeInOut));
		StartCoroutine(inGameBackgroundFadeInOut.FadeOutAndLoadLevel());
	}

	public virtual void BtnOn()
	{
		renderer.enabled = true;
	}

	/// <summary>
	/// Fades the renderer in over 10 steps of 0.03 seconds, about 0.3 seconds in all.
	/// </summary>
	public virtual System.Collections.IEnumerator BtnOnFadeIn()
	{
		Color color = renderer.material.color;
		color.a = 0f;
		renderer.material.color = color;
		renderer.enabled = true;
		for (int step = 1; step <= 10; step++)
		{
			yield return new WaitForSeconds(0.03f);
			Color stepColor = renderer.material.color;
			// Float division gives alpha 0.1 to 1.0, so step 3 gives 0.3.
			stepColor.a = step / 10f;
			renderer.material.color = stepColor;
		}
	}

	/// <summary>
	/// Switches the button to the next-level texture, replacing any store or no-ads texture.
	/// </summary>
	public virtual void NextLevelTexture()
	{
		renderer.material.mainTexture = BtnTextureNext;
	}

	public virtual void BtnOff()
	{
		renderer.enabled = false;
	}

	/// <summary>
	/// The "To Store" label is drawn every GUI pass while showMsg is true.
	/// </summary>
	public virtual void OnGUI()
	{
		if (showMsg)
		{
			GUI.Label(new Rect(15f, 70f, 200f, 100f), "To Store");
		}
	}

	/// <summary>
	/// Fades the guiTexture rather than the renderer. t2 advances by deltaTime divided by duration,
	/// so a duration of 0.5 gives a speed of 2 and finishes in about half a second. Alpha is set
	/// before t2 advances, so the last value written comes from the last t2 below 1.
	/// </summary>
	public virtual System.Collections.IEnumerator BtnFadeIn(float startLevel, float endLevel, float duration)
	{
		guiTexture.enabled = true;
		float speed = 1f / duration;
		float t2 = 0f;
		while (t2 < 1f)
		{
			float a = Mathf.Lerp(startLevel, endLevel, t2);
			Color color = guiTexture.color;
			color.a = a;
			guiTexture.color = color;
			yield return null;
			t2 += Time.deltaTime * speed;
		}
	}

	/// <summary>
	/// Does the same resets and scene load as LoadingNextLevelFCN, plus a log of the target level.
	/// </summary>
	public virtual void GoToNextLevel()
	{
		print(RuntimeServices.op_Addition("Going to next Level > ", ActionInGameInfoSetup.SYSNextLevel));
		InGameFinishedDisplayStageNumber.CodeOn = false;
		InGameFinishedDisplayStarA_FX.Enlarge = false;
		InGameFinishedDisplayStarB_FX.Enlarge = false;
		InGameFinishedDisplayStarC_FX.Enlarge = false;
		InGameMenu.GamePaused = false;
		InGameBtn_Pause.GamePaused = false;
		InGameFinishedDisplayRecordTime.ShowRecordTimeMsg = false;
		InGameFinishedDisplayBeatTime.LvTimeMsg = false;
		InGameBtn_Pause.LockPaused = false;
		InGameFinishedTrigger.GameFinished = false;
		BtnCalibrate.ResetDelay = true;
		InGameFinishedDisplayPlayerCoins.ShowGUI = false;
		InGameFinishedDisplayNewCoins.ShowGUI = false;
		InGameLifeCount.GameOverTag = false;
		Time.timeScale = 1f;
		InGameBackgroundFadeInOut.NextLevel = ActionInGameInfoSetup.SYSNextLevel;
		InGameBackgroundFadeInOut inGameBackgroundFadeInOut = (InGameBackgroundFadeInOut)UnityEngine.Object.FindObjectOfType(typeof(InGameBackgroundFadeInOut));
		StartCoroutine(inGameBackgroundFadeInOut.FadeOutAndLoadLevel());
	}

	public virtual void Main()
	{
	}
}
