/*
 * Drives a 37-frame gauge texture from a shared count, draining it one point every 0.333 s while
 * the static PowerOn is set and switching the right in-game button off when it empties. Update
 * starts at most one NumIncrease or NumDecrease coroutine at a time, gated by Interval, and then
 * UISwitch shows the frame that matches the count. NumIncrease only waits and does not change the
 * count; within this class, only FullFadeIn raises it. Start calls DisableBtn, so the gauge begins
 * empty, with the button off and RecoverMode set until the count reaches 1.
 */
using System;
using UnityEngine;

[Serializable]
public class PowerUpGauge : MonoBehaviour
{
	/// <summary>
	/// Set while a count coroutine is waiting, so Update starts no second one and the count moves
	/// one step per delay.
	/// </summary>
	public bool Interval;

	public bool RecoverMode;

	[NonSerialized]
	public static bool PowerOn;

	[NonSerialized]
	public static int PowerUpSpeedNum;

	public Texture2D SpeedPoint00;

	public Texture2D SpeedPoint01;

	public Texture2D SpeedPoint02;

	public Texture2D SpeedPoint03;

	public Texture2D SpeedPoint04;

	public Texture2D SpeedPoint05;

	public Texture2D SpeedPoint06;

	public Texture2D SpeedPoint07;

	public Texture2D SpeedPoint08;

	public Texture2D SpeedPoint09;

	public Texture2D SpeedPoint10;

	public Texture2D SpeedPoint11;

	public Texture2D SpeedPoint12;

	public Texture2D SpeedPoint13;

	public Texture2D SpeedPoint14;

	public Texture2D SpeedPoint15;

	public Texture2D SpeedPoint16;

	public Texture2D SpeedPoint17;

	public Texture2D SpeedPoint18;

	public Texture2D SpeedPoint19;

	public Texture2D SpeedPoint20;

	public Texture2D SpeedPoint21;

	public Texture2D SpeedPoint22;

	public Texture2D SpeedPoint23;

	public Texture2D SpeedPoint24;

	public Texture2D SpeedPoint25;

	public Texture2D SpeedPoint26;

	public Texture2D SpeedPoint27;

	public Texture2D SpeedPoint28;

	public Texture2D SpeedPoint29;

	public Texture2D SpeedPoint30;

	public Texture2D SpeedPoint31;

	public Texture2D SpeedPoint32;

	public Texture2D SpeedPoint33;

	public Texture2D SpeedPoint34;

	public Texture2D SpeedPoint35;

	public Texture2D SpeedPoint36;

	public Texture2D FadeIn01;

	public Texture2D FadeIn02;

	public Texture2D FadeIn03;

	public Texture2D FadeIn04;

	public Texture2D FadeIn05;

	public Texture2D FadeIn06;

	public Texture2D FadeIn07;

	public Texture2D FadeIn08;

	public Texture2D FadeIn09;

	public float FocusSpeedPointRecoverScale;

	public virtual void  Start()
	{
		// DisableBtn below overrides this by setting RecoverMode to true and the count to -1.
		RecoverMode = false;
		guiTexture.texture = SpeedPoint00;
		DisableBtn();
	}
	
	public virtual void  Update()
	{
		if (!PowerOn && !Interval)
		StartCoroutine_Auto(NumIncrease());
		if (PowerOn && !Interval)
		StartCoroutine_Auto(NumDecrease());
		// The button is re-enabled, its display state set to 1 and its trigger cleared just once
		// after a lockout, because RecoverMode is cleared in the same step.
		if (RecoverMode && PowerUpSpeedNum >= 1)
		{
			((Btn960_Right)GameObject.Find("InGameBtn_Right").GetComponent(typeof(Btn960_Right))).enabled = true;
			BtnGui_Right.BtnTOG = 1;
			Btn960_Right.BtnTrigger = false;
			RecoverMode = false;
		}
		// Runs after the coroutine start, so a decrement made this frame already shows, since a
		// coroutine runs up to its first yield inside StartCoroutine.
		UISwitch();
	}
	
	public virtual System.Collections.IEnumerator FullFadeIn()
	{
		// 99 matches no frame in UISwitch, so Update leaves the fade textures in place while this
		// plays.
		PowerUpSpeedNum = 99;
		guiTexture.texture = FadeIn01;
		// There are nine frames at 0.03 s each, about 0.27 s in all, and each wait goes through
		// Wait.WaitForSecRealtime.
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		guiTexture.texture = FadeIn02;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		guiTexture.texture = FadeIn03;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		guiTexture.texture = FadeIn04;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		guiTexture.texture = FadeIn05;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		guiTexture.texture = FadeIn06;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		guiTexture.texture = FadeIn07;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		guiTexture.texture = FadeIn08;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		guiTexture.texture = FadeIn09;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		// 36 is the full frame. If PowerOn is set, draining from here takes 36 steps of 0.333 s,
		// about 12 s.
		PowerUpSpeedNum = 36;
	}
	
	public virtual System.Collections.IEnumerator NumIncrease()
	{
		Interval = true;
		// This only paces Update; the count is not changed, so the gauge stays where it is while
		// PowerOn is clear.
		yield return new WaitForSeconds(FocusSpeedPointRecoverScale);
		Interval = false;
	}
	
	public virtual System.Collections.IEnumerator NumDecrease()
	{
		Interval = true;
		if (PowerUpSpeedNum > 0)
		PowerUpSpeedNum--;
		// Checked after the decrement so the step from 1 to 0 disables at once; DisableBtn then
		// sets -1, so this fires once per drain.
		if (PowerUpSpeedNum == 0)
		DisableBtn();
		yield return new WaitForSeconds(0.333f);
		Interval = false;
	}
	
	/// <summary>
	/// Locks the button for one second with display state 3, then restores it with state 1; it also
	/// clears PowerOn, sets RotateMe.rSpeed to 100 and sets the camera mode to 5.
	/// </summary>
	public virtual System.Collections.IEnumerator DisableBtnTimer()
	{
		((Btn960_Right)GameObject.Find("InGameBtn_Right").GetComponent(typeof(Btn960_Right))).enabled = false;
		BtnGui_Right.BtnTOG = 3;
		BackgroundFadeBlack.FadeIn = false;
		InGameCameraMovement.CamMoving = 5;
		PowerOn = false;
		RotateMe.rSpeed = 100;
		yield return new WaitForSeconds(1f);
		((Btn960_Right)GameObject.Find("InGameBtn_Right").GetComponent(typeof(Btn960_Right))).enabled = true;
		BtnGui_Right.BtnTOG = 1;
	}
	
	public virtual void  DisableBtn()
	{
		PowerUpSpeedNum=-1;
		// Set directly because UISwitch draws nothing for -1.
		guiTexture.texture = SpeedPoint00;
		((Btn960_Right)GameObject.Find("InGameBtn_Right").GetComponent(typeof(Btn960_Right))).enabled = false;
		// Display state 3 goes with the disabled button here, in Shock and in DisableBtnTimer, and
		// state 1 goes with the enabled button.
		BtnGui_Right.BtnTOG = 3;
		BackgroundFadeWhite.FadeIn = false;
		InGameCameraMovement.CamMoving = 5;
		PowerOn = false;
		// Makes Update re-enable the button as soon as the count climbs back to 1 or more.
		RecoverMode = true;
	}
	
	public virtual void  Shock()
	{
		// With -3 instead of DisableBtn's -1, the count must climb four steps rather than two
		// before Update releases the button.
		PowerUpSpeedNum = -3;
		guiTexture.texture = SpeedPoint00;
		((Btn960_Right)GameObject.Find("InGameBtn_Right").GetComponent(typeof(Btn960_Right))).enabled = false;
		BtnGui_Right.BtnTOG = 3;
		BackgroundFadeWhite.FadeIn = false;
		InGameCameraMovement.CamMoving = 5;
		PowerOn = false;
		RecoverMode = true;
	}
	
	public virtual void  UIOn()
	{
		guiTexture.enabled = true;
	}
	
	public virtual void  UIOff()
	{
		guiTexture.enabled = false;
	}
	
	public virtual void  OnGUI()
	{
	}

	/// <summary>
	/// Each value from 0 to 36 selects the matching SpeedPoint texture; values outside that range
	/// match no branch and keep the last texture set.
	/// </summary>
	public virtual void  UISwitch()
	{
		if (PowerUpSpeedNum == 0)
		guiTexture.texture = SpeedPoint00;
		if (PowerUpSpeedNum == 1)
		guiTexture.texture = SpeedPoint01;
		if (PowerUpSpeedNum == 2)
		guiTexture.texture = SpeedPoint02;
		if (PowerUpSpeedNum == 3)
		guiTexture.texture = SpeedPoint03;
		if (PowerUpSpeedNum == 4)
		guiTexture.texture = SpeedPoint04;
		if (PowerUpSpeedNum == 5)
		guiTexture.texture = SpeedPoint05;
		if (PowerUpSpeedNum == 6)
		guiTexture.texture = SpeedPoint06;
		if (PowerUpSpeedNum == 7)
		guiTexture.texture = SpeedPoint07;
		if (PowerUpSpeedNum == 8)
		guiTexture.texture = SpeedPoint08;
		if (PowerUpSpeedNum == 9)
		guiTexture.texture = SpeedPoint09;
		if (PowerUpSpeedNum == 10)
		guiTexture.texture = SpeedPoint10;
		if (PowerUpSpeedNum == 11)
		guiTexture.texture = SpeedPoint11;
		if (PowerUpSpeedNum == 12)
		guiTexture.texture = SpeedPoint12;
		if (PowerUpSpeedNum == 13)
		guiTexture.texture = SpeedPoint13;
		if (PowerUpSpeedNum == 14)
		guiTexture.texture = SpeedPoint14;
		if (PowerUpSpeedNum == 15)
		guiTexture.texture = SpeedPoint15;
		if (PowerUpSpeedNum == 16)
		guiTexture.texture = SpeedPoint16;
		if (PowerUpSpeedNum == 17)
		guiTexture.texture = SpeedPoint17;
		if (PowerUpSpeedNum == 18)
		guiTexture.texture = SpeedPoint18;
		if (PowerUpSpeedNum == 19)
		guiTexture.texture = SpeedPoint19;
		if (PowerUpSpeedNum == 20)
		guiTexture.texture = SpeedPoint20;
		if (PowerUpSpeedNum == 21)
		guiTexture.texture = SpeedPoint21;
		if (PowerUpSpeedNum == 22)
		guiTexture.texture = SpeedPoint22;
		if (PowerUpSpeedNum == 23)
		guiTexture.texture = SpeedPoint23;
		if (PowerUpSpeedNum == 24)
		guiTexture.texture = SpeedPoint24;
		if (PowerUpSpeedNum == 25)
		guiTexture.texture = SpeedPoint25;
		if (PowerUpSpeedNum == 26)
		guiTexture.texture = SpeedPoint26;
		if (PowerUpSpeedNum == 27)
		guiTexture.texture = SpeedPoint27;
		if (PowerUpSpeedNum == 28)
		guiTexture.texture = SpeedPoint28;
		if (PowerUpSpeedNum == 29)
		guiTexture.texture = SpeedPoint29;
		if (PowerUpSpeedNum == 30)
		guiTexture.texture = SpeedPoint30;
		if (PowerUpSpeedNum == 31)
		guiTexture.texture = SpeedPoint31;
		if (PowerUpSpeedNum == 32)
		guiTexture.texture = SpeedPoint32;
		if (PowerUpSpeedNum == 33)
		guiTexture.texture = SpeedPoint33;
		if (PowerUpSpeedNum == 34)
		guiTexture.texture = SpeedPoint34;
		if (PowerUpSpeedNum == 35)
		guiTexture.texture = SpeedPoint35;
		if (PowerUpSpeedNum == 36)
		guiTexture.texture = SpeedPoint36;
	}
	
	public virtual void  Main()
	{
	}
}
