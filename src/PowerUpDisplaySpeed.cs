/*
 * Keeps a shared speed-point count that refills while the power-up is off and drains while it is
 * on, and turns the right in-game button and screen effects off when the count runs out. Update
 * picks a refill delay from the recovery level, then starts at most one NumIncrease or NumDecrease
 * coroutine at a time; Interval gates the start and the static PowerOn chooses which one. When
 * draining reaches zero, DisableBtn pushes the count negative and sets RecoverMode, and Update
 * re-enables the button once refilling lifts the count back to 1.
 */
using System;
using Boo.Lang;
using UnityEngine;

[Serializable]
public class PowerUpDisplaySpeed : MonoBehaviour
{
	/// <summary>
	/// Set while a count coroutine is waiting, so Update starts no new one until it clears and the
	/// count moves one step per delay rather than one per frame.
	/// </summary>
	public bool Interval;

	public bool RecoverMode;

	[NonSerialized]
	public static bool PowerOn;

	[NonSerialized]
	public static int PowerUpSpeedNum;

	public float FocusSpeedPointRecoverScale;

	public virtual void  Start()
	{
		RecoverMode = false;
		// Starting at -1 means two refill steps pass before the count reaches 1 and the
		// RecoverMode check can release the button.
		PowerUpSpeedNum = -1;
	}
	
	public virtual void  Update()
	{
		// Recovery levels 0 to 6 map to a refill delay of 0.7 s down to 0.1 s; any other level
		// keeps the last value.
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyRecoverLV == 0)
		FocusSpeedPointRecoverScale = 0.7f;
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyRecoverLV == 1)
		FocusSpeedPointRecoverScale = 0.6f;
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyRecoverLV == 2)
		FocusSpeedPointRecoverScale = 0.5f;
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyRecoverLV == 3)
		FocusSpeedPointRecoverScale = 0.4f;
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyRecoverLV == 4)
		FocusSpeedPointRecoverScale = 0.3f;
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyRecoverLV == 5)
		FocusSpeedPointRecoverScale = 0.2f;
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyRecoverLV == 6)
		FocusSpeedPointRecoverScale = 0.1f;
		if (!PowerOn && !Interval)
		StartCoroutine_Auto(NumIncrease());
		if (PowerOn && !Interval)
		StartCoroutine_Auto(NumDecrease());
		if (RecoverMode && PowerUpSpeedNum >= 1)
		{
			((Btn960_Right)GameObject.Find("InGameBtn_Right").GetComponent(typeof(Btn960_Right))).enabled = true;
			Btn960_Right.BtnTrigger = false;
			RecoverMode = false;
		}
	}
	
	public virtual System.Collections.IEnumerator NumIncrease()
	{
		Interval = true;
		// Level L caps the count at 5 × (L + 1), so level 0 stops at 5 and level 3 at 20; at the
		// cap, or for a level outside 0 to 5, nothing is added but the delay still runs.
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyLV == 0 && PowerUpSpeedNum < 5)
		PowerUpSpeedNum++; else
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyLV == 1 && PowerUpSpeedNum < 10)
		PowerUpSpeedNum++; else
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyLV == 2 && PowerUpSpeedNum < 15)
		PowerUpSpeedNum++; else
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyLV == 3 && PowerUpSpeedNum < 20)
		PowerUpSpeedNum++; else
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyLV == 4 && PowerUpSpeedNum < 25)
		PowerUpSpeedNum++; else
		if (ActionInGameInfoSetup.PlayerFocusSpringEnergyLV == 5 && PowerUpSpeedNum < 30)
		PowerUpSpeedNum++;
		yield return new WaitForSeconds(FocusSpeedPointRecoverScale);
		Interval = false;
	}
	
	public virtual System.Collections.IEnumerator NumDecrease()
	{
		Interval = true;
		if (PowerUpSpeedNum > 0)
		PowerUpSpeedNum--;
		// Checked after the decrement so the step from 1 to 0 disables at once; DisableBtn then
		// sets -5, so this fires once per drain.
		if (PowerUpSpeedNum == 0)
		DisableBtn();
		yield return new WaitForSeconds(0.2f);
		Interval = false;
	}
	
	public virtual System.Collections.IEnumerator DisableBtnTimer()
	{
		((Btn960_Right)GameObject.Find("InGameBtn_Right").GetComponent(typeof(Btn960_Right))).enabled = false;
		BackgroundFadeBlack.FadeIn = false;
		InGameCameraMovement.CamMoving = 5;
		PowerOn = false;
		RotateMe.rSpeed = 100;
		yield return new WaitForSeconds(1f);
		((Btn960_Right)GameObject.Find("InGameBtn_Right").GetComponent(typeof(Btn960_Right))).enabled = true;
	}
	
	public virtual void  DisableBtn()
	{
		print("DisableBtn!");
		CubeMotor.ExtraSpeed = 0;
		ScreenEffectA_Fade.InEffect = false;
		// With the count at -5, six refill steps are needed to reach 1; at recovery level 0 that
		// is about 6 × 0.7 = 4.2 s.
		PowerUpSpeedNum = -5;
		((Btn960_Right)GameObject.Find("InGameBtn_Right").GetComponent(typeof(Btn960_Right))).enabled = false;
		BackgroundFadeWhite.FadeIn = false;
		InGameCameraMovement.CamMoving = 5;
		PowerOn = false;
		RecoverMode = true;
	}
	
	/// <summary>
	/// Same lockout as DisableBtn, but it leaves ExtraSpeed and the screen effect untouched.
	/// </summary>
	public virtual void  Shock()
	{
		PowerUpSpeedNum = -5;
		((Btn960_Right)GameObject.Find("InGameBtn_Right").GetComponent(typeof(Btn960_Right))).enabled = false;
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
	
	public virtual void  Main()
	{
	}
}
