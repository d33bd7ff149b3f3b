/*
 * Applies a shock penalty to whatever stays inside this trigger, unless the slow power-up is on
 * and only before game over or the goal. Each OnTriggerStay call may start a vibration, a life
 * deduction, a white flash with a spark, a camera shake, a lock on the power-up buttons and an
 * exit-trigger delay. Boolean Delay flags are set when a coroutine starts and cleared after its
 * wait, so an effect is not restarted while it runs. Life loss is gated by the static
 * ActionInGameInfoSetup.DamageDelay, which other scripts share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Action_ObjectShockSolidNot_Laser : MonoBehaviour
{
public bool ShockWhiteScreenDelay;
public bool ShakeCameraADelay;
public bool ShakeCameraBDelay;
public bool ShockBtnLockDelay;
public bool DamageDelay;
public GameObject InstantiateOBJ;
public Vector3 InstantiateOBJPosition;
public int PlayerDeathCounter;
public int VibrationTGL;



public virtual void Start()
{
// Only the stored value 1 lets VibrateFCN vibrate.
VibrationTGL = PlayerPrefs.GetInt("Vibration");
ShockWhiteScreenDelay = false;
ShakeCameraADelay = false;
ShakeCameraBDelay = false;
ShockBtnLockDelay = false;
DamageDelay = false;
// The shared static flag is reset along with the local ones, because LifeCountDeduct sets it true
// and clears it only after a wait.
ActionInGameInfoSetup.DamageDelay = false;
}



public virtual void Update()
{
		
		
	
		
}


public virtual IEnumerator VibrateFCN()
{
// CubeMotor.VibrateTGL is a static lock, so only one vibration runs at a time and the next can
// start only after the 0.3 s wait.
if(VibrationTGL == 1 && CubeMotor.VibrateTGL == false && InGameLifeCount.GameOverTag == false)
	{
	CubeMotor.VibrateTGL = true;
	Handheld.Vibrate ();
	yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
	CubeMotor.VibrateTGL = false;
	}
}




public virtual void OnTriggerStay(Collider other)
{
if(PowerUpDisplaySlow.PowerOn == false)
{
// Vibration starts before the goal check, and VibrateFCN itself tests only game over.
StartCoroutine(VibrateFCN());

//--Main Action--
if(InGameLifeCount.GameOverTag == false && InGameFinishedTrigger.HitGoal == false)
{
// This starts on every stay call, but its DamageDelay check lets only the first call in each wait
// window deduct a life.
StartCoroutine(LifeCountDeduct());


//Countermeasure
CubeMotor.ExtraSpeed = 0;
ScreenEffectA_Fade.InEffect = false;
ScreenEffectA_BlackFade.InEffect = false;
//End

//Screen Effect
if(InGameLifeCount.GameOverTag == false)
{
// StartCoroutine runs LifeCountDeduct up to its first wait at once, so LifeCount already includes
// this hit. For example, 1 life drops to 0 here and this extra shake runs alongside the one below.
if(InGameLifeCount.LifeCount == 0)
StartCoroutine(ShakeCameraAFCN());
}

{
// This one flag also gates the shake, so the flash and the shake repeat at most every 0.2 s of
// contact.
if(ShockWhiteScreenDelay == false)
{
StartCoroutine(ShockWhiteScreenFCN());
StartCoroutine(ShakeCameraAFCN());
}
//Button Lock
if(ShockBtnLockDelay == false)
StartCoroutine(ShockBtnLock());

//Other

if(ActionInGameInfoSetup.TriggerDelayForExit == false)
{
ActionInGameInfoSetup a = (ActionInGameInfoSetup) GameObject.FindObjectOfType (typeof(ActionInGameInfoSetup));
StartCoroutine(a.TriggerDelay1S_FCN());

}



}

}//End Action
}
}






//Green Button Shock Icon Lock FUNCTION
public virtual IEnumerator ShockBtnLock()
{
// The flag is held for 1.5 s, so both displays' Shock runs at most once per 1.5 s of contact.
ShockBtnLockDelay = true;

PowerUpDisplaySpeed PowerUpDisplaySpeedScript = (PowerUpDisplaySpeed)GameObject.FindObjectOfType(typeof(PowerUpDisplaySpeed));
PowerUpDisplaySpeedScript.Shock();

PowerUpDisplaySlow PowerUpDisplaySlowScript = (PowerUpDisplaySlow)GameObject.FindObjectOfType(typeof(PowerUpDisplaySlow));
PowerUpDisplaySlowScript.Shock();

yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f));

ShockBtnLockDelay = false;
}





//White Screen Shock FUNCTION
public virtual IEnumerator ShockWhiteScreenFCN()
{
// The flag is cleared 0.2 s later, which sets the flash and shake repeat rate in OnTriggerStay.
ShockWhiteScreenDelay = true;

//lunch Script
var objaX = GameObject.Find("InGamePureWhite01") as GameObject;
var objaScriptX = objaX.GetComponent(typeof (InGameShockWhite)) as InGameShockWhite;
StartCoroutine(objaScriptX.ShockFade());


//Animation Spark
InGameInstantiateCollideSpark SparkA = (InGameInstantiateCollideSpark) GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollideSpark));
SparkA.Spark();



yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));
ShockWhiteScreenDelay = false;
}


//Camera Shake FUNCTION
public virtual IEnumerator ShakeCameraAFCN()
{
ShakeCameraADelay = true;

var objaA = GameObject.Find("Main Camera") as GameObject;
var objaScriptA = objaA.GetComponent(typeof (InGameCameraMovement)) as InGameCameraMovement;

// Shake steps 01, 02, 03, 01 are spaced 0.05, 0.05 and 0.05 s, then 0.1 s, so the flag clears
// after 0.25 s.
StartCoroutine(objaScriptA.CameraShake01());
yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
StartCoroutine(objaScriptA.CameraShake02());
yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
StartCoroutine(objaScriptA.CameraShake03());
yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
StartCoroutine(objaScriptA.CameraShake01());
yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));

ShakeCameraADelay = false;
}



public virtual IEnumerator ShakeCameraBFCN()
{
// Runs the same steps as ShakeCameraAFCN, with the first three in reverse order.
ShakeCameraBDelay = true;

var objaA = GameObject.Find("Main Camera") as GameObject;
var objaScriptA = objaA.GetComponent(typeof (InGameCameraMovement)) as InGameCameraMovement;

StartCoroutine(objaScriptA.CameraShake03());
yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
StartCoroutine(objaScriptA.CameraShake02());
yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
StartCoroutine(objaScriptA.CameraShake01());
yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));

StartCoroutine(objaScriptA.CameraShake01());
yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));

ShakeCameraBDelay = false;
}


//LifeCounntDeduct FUNCTION

public virtual IEnumerator LifeCountDeduct()
{
Action_InGameSound AudioPlay = (Action_InGameSound) GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
InGameBtn_Pause InGameShockResume = (InGameBtn_Pause) GameObject.Find("OBJ_UIBtnAlwaysOn_Pause").GetComponent(typeof(InGameBtn_Pause));


// The first hit sets the shared flag, and later calls skip to the end until it is cleared.
if(ActionInGameInfoSetup.DamageDelay == false)
{
ActionInGameInfoSetup.DamageDelay = true;
ActionInGameInfoSetup.PlayerFocusSlowOn = false;
InGameLifeCount.LifeCount -- ;	

// With 3 lives, LifeCount drops to 2: the shock sound plays, the pop spark shows and
// ShockPenaltyTime grows by 5.
if(InGameLifeCount.LifeCount > 0)
{
AudioPlay.SoundShock01();
InGameShockResume.InGameResume();

InGameInstantiateCollidePop ShowShockSpark = (InGameInstantiateCollidePop) GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollidePop));
ShowShockSpark.Spark();

CubeMotor.ShockPenaltyTime += 5;
}//End Life
	
// With 1 life, LifeCount drops to 0, so the game-over sound plays and GameOverAction starts.
if(InGameLifeCount.LifeCount <= 0)
{
AudioPlay.SoundShock01();
AudioPlay.SoundFailGameOver();
InGameShockResume.InGameResume();

InGameLifeCount InGameLifeCountScript = (InGameLifeCount)GameObject.FindObjectOfType(typeof(InGameLifeCount));
StartCoroutine(InGameLifeCountScript.GameOverAction());
}//End Life



//Auto Reset The Player
yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
// Clearing DamageDelay after 0.3 s means continuous contact costs a life about every 0.3 s.
ActionInGameInfoSetup.DamageDelay = false;
CubeMotor RigidbodyResetFCN = (CubeMotor)GameObject.FindObjectOfType(typeof(CubeMotor));
RigidbodyResetFCN.RigidbodyResetFCN();
//End Auto Reset The Player


//Make Sure All Player Situation Has Returned To Normal
yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
// The reset is repeated 0.3 s later, after DamageDelay may already be set again by a new hit.
RigidbodyResetFCN.RigidbodyResetFCN();

}//End Main<Delay
}


public virtual void Main()
{
}

}
