/*
 * A trigger obstacle that hurts the player while any collider stays inside it. Each contact can
 * start a vibration, take one life, stop the cube's motion, flash the screen white, shake the
 * camera and lock the power-up displays. Each effect is a coroutine guarded by a bool flag that is
 * set at its start and cleared after a real-time wait from Wait, so the repeated OnTriggerStay
 * calls do not restart an effect that is still running. Life count, game-over, goal and
 * damage-lock state are static fields on other classes, which this component reads and writes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Action_ObjectShockSolidNot_MeshOn : MonoBehaviour
{
    /// <summary>
    /// Each of these flags is true while its matching coroutine is running, and Start clears all of
    /// them.
    /// </summary>
    public bool ShockWhiteScreenDelay;
    public bool ShakeCameraADelay;
    public bool ShakeCameraBDelay;
    public bool ShockBtnLockDelay;
    public bool DamageDelay;
    
    public GameObject InstantiateOBJ;
    public Vector3 InstantiateOBJPosition;
    
    public int PlayerDeathCounter;
    
    /// <summary>
    /// Copied from the "Vibration" player pref in Start, and only the value 1 lets VibrateFCN
    /// vibrate.
    /// </summary>
    public int VibrationTGL;
    
    public virtual void  Start (){
        VibrationTGL = PlayerPrefs.GetInt ("Vibration");
        ShockWhiteScreenDelay = false;
        ShakeCameraADelay = false;
        ShakeCameraBDelay = false;
        ShockBtnLockDelay = false;
        DamageDelay = false;
        // This damage lock is static and shared through ActionInGameInfoSetup, so it is cleared
        // here to let the first hit count.
        ActionInGameInfoSetup.DamageDelay = false;
    }
    
    public virtual void  Update (){
    }
    
    public virtual IEnumerator VibrateFCN (){
        // CubeMotor.VibrateTGL is a static lock, so overlapping calls vibrate at most once per 0.3
        // s. If vibration is off or the game is over, the coroutine ends at once.
        if (VibrationTGL == 1 && !CubeMotor.VibrateTGL && !InGameLifeCount.GameOverTag) {
            CubeMotor.VibrateTGL = true;
            Handheld.Vibrate ();
            yield return StartCoroutine (Wait.WaitForSecRealtime (0.3f));
            CubeMotor.VibrateTGL = false;
        }
    }
    
    public virtual void  OnTriggerStay ( Collider other  ){
        // Unity calls this on every physics step while the overlap lasts, and the flags in the
        // coroutines limit how often each effect repeats.
        CubeMotor CubeMotorScriptTrigger = (CubeMotor) FindObjectOfType (typeof(CubeMotor));
        StartCoroutine (VibrateFCN ());
        if (!InGameLifeCount.GameOverTag && !InGameFinishedTrigger.HitGoal) {
            // This coroutine starts on every step, but its DamageDelay check means only one hit
            // per 0.6 s costs a life.
            StartCoroutine (LifeCountDeduct ());
            CubeMotor.ExtraSpeed = 0;
            CubeMotorScriptTrigger.RigidbodyResetFCN ();
            ScreenEffectA_Fade.InEffect = false;
            ScreenEffectA_BlackFade.InEffect = false;
            // StartCoroutine runs LifeCountDeduct up to its first yield right away, so the life is
            // already taken by this point. When that hit leaves 0 lives, an extra camera shake
            // starts on top of the one below.
            if (!InGameLifeCount.GameOverTag && InGameLifeCount.LifeCount == 0) StartCoroutine (ShakeCameraAFCN ());
            if (!ShockWhiteScreenDelay) {
                StartCoroutine (ShockWhiteScreenFCN ());
                StartCoroutine (ShakeCameraAFCN ());
            }
            if (!ShockBtnLockDelay) StartCoroutine (ShockBtnLock ());
            // The exit-delay coroutine on ActionInGameInfoSetup starts only while its static
            // TriggerDelayForExit is false.
            if (!ActionInGameInfoSetup.TriggerDelayForExit) {
                ActionInGameInfoSetup ActionInGameInfoSetupScript = (ActionInGameInfoSetup) FindObjectOfType (typeof(ActionInGameInfoSetup));
                StartCoroutine (ActionInGameInfoSetupScript.TriggerDelay1S_FCN ());
            }
        }
    }
    
    /// <summary>
    /// Calls Shock on the speed and slow power-up displays, then holds the flag for 1.5 s so
    /// OnTriggerStay does not call them again within that time.
    /// </summary>
    public virtual IEnumerator ShockBtnLock (){
        ShockBtnLockDelay = true;
        PowerUpDisplaySpeed PowerUpDisplaySpeedScript = (PowerUpDisplaySpeed) FindObjectOfType (typeof(PowerUpDisplaySpeed));
        PowerUpDisplaySpeedScript.Shock ();
        PowerUpDisplaySlow PowerUpDisplaySlowScript = (PowerUpDisplaySlow) FindObjectOfType (typeof(PowerUpDisplaySlow));
        PowerUpDisplaySlowScript.Shock ();
        yield return StartCoroutine (Wait.WaitForSecRealtime (1.5f));
        ShockBtnLockDelay = false;
    }
    
    /// <summary>
    /// Starts the white fade and a collide spark, then blocks both for 0.2 s.
    /// </summary>
    public virtual IEnumerator ShockWhiteScreenFCN (){
        ShockWhiteScreenDelay = true;
        GameObject objaX = GameObject.Find ("InGamePureWhite01") as GameObject;
        var objaScriptX = (objaX.GetComponent (typeof(InGameShockWhite)) as InGameShockWhite);
        StartCoroutine (objaScriptX.ShockFade ());
        var SparkA = (InGameInstantiateCollideSpark) GameObject.Find ("Action Main Character").GetComponent (typeof(InGameInstantiateCollideSpark)) ;
        SparkA.Spark ();
        yield return StartCoroutine (Wait.WaitForSecRealtime (0.2f));
        ShockWhiteScreenDelay = false;
    }
    
    /// <summary>
    /// Starts the camera's shake routines in the order 01, 02, 03, 01, each 0.05 s apart, and
    /// clears the flag 0.1 s after the last one.
    /// </summary>
    public virtual IEnumerator ShakeCameraAFCN (){
        ShakeCameraADelay = true;
        GameObject objaA = GameObject.Find ("Main Camera") as GameObject;
        var objaScriptA = (objaA.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement);
        StartCoroutine (objaScriptA.CameraShake01 ());
        yield return StartCoroutine (Wait.WaitForSecRealtime (0.05f));
        StartCoroutine (objaScriptA.CameraShake02 ());
        yield return StartCoroutine (Wait.WaitForSecRealtime (0.05f));
        StartCoroutine (objaScriptA.CameraShake03 ());
        yield return StartCoroutine (Wait.WaitForSecRealtime (0.05f));
        StartCoroutine (objaScriptA.CameraShake01 ());
        yield return StartCoroutine (Wait.WaitForSecRealtime (0.1f));
        ShakeCameraADelay = false;
    }
    
    /// <summary>
    /// Follows the same timing as ShakeCameraAFCN, with the order 03, 02, 01, 01.
    /// </summary>
    public virtual IEnumerator ShakeCameraBFCN (){
        ShakeCameraBDelay = true;
        GameObject objaA = GameObject.Find ("Main Camera") as GameObject;
        var objaScriptA = (objaA.GetComponent (typeof(InGameCameraMovement)) as InGameCameraMovement);
        StartCoroutine (objaScriptA.CameraShake03 ());
        yield return StartCoroutine (Wait.WaitForSecRealtime (0.05f));
        StartCoroutine (objaScriptA.CameraShake02 ());
        yield return StartCoroutine (Wait.WaitForSecRealtime (0.05f));
        StartCoroutine (objaScriptA.CameraShake01 ());
        yield return StartCoroutine (Wait.WaitForSecRealtime (0.05f));
        StartCoroutine (objaScriptA.CameraShake01 ());
        yield return StartCoroutine (Wait.WaitForSecRealtime (0.1f));
        ShakeCameraBDelay = false;
    }
    
    public virtual IEnumerator LifeCountDeduct (){
        var AudioPlay = (Action_InGameSound) GameObject.Find ("Main Camera").GetComponent (typeof(Action_InGameSound));
        var InGameShockResume = (InGameBtn_Pause) GameObject.Find ("OBJ_UIBtnAlwaysOn_Pause").GetComponent (typeof(InGameBtn_Pause));
        // Because this lock is static, a hit from any object using it blocks further deductions
        // until it is cleared.
        if (!ActionInGameInfoSetup.DamageDelay) {
            ActionInGameInfoSetup.DamageDelay = true;
            ActionInGameInfoSetup.PlayerFocusSlowOn = false;
            InGameLifeCount.LifeCount --;
            // While lives remain, a hit plays the shock sound, resumes the game, shows a pop spark
            // and adds 10 to CubeMotor.ShockPenaltyTime. For example, 3 lives drop to 2 and the
            // penalty rises by 10.
            if (InGameLifeCount.LifeCount > 0) {
                AudioPlay.SoundShock01 ();
                InGameShockResume.InGameResume ();
                var ShowShockSpark = (InGameInstantiateCollidePop) GameObject.Find ("Action Main Character").GetComponent (typeof(InGameInstantiateCollidePop)) ;
                ShowShockSpark.Spark ();
                CubeMotor.ShockPenaltyTime += 10;
            }
            // When lives reach 0 or below, for example 1 dropping to 0, the fail sound also plays
            // and GameOverAction starts.
            if (InGameLifeCount.LifeCount <= 0) {
                AudioPlay.SoundShock01 ();
                AudioPlay.SoundFailGameOver ();
                InGameShockResume.InGameResume ();
                InGameLifeCount InGameLifeCountScript = (InGameLifeCount) FindObjectOfType (typeof(InGameLifeCount));
                StartCoroutine (InGameLifeCountScript.GameOverAction ());
            }
            // After the 0.6 s lock the cube's motion is reset again, and if lives remain both
            // recovery rings start.
            yield return StartCoroutine (Wait.WaitForSecRealtime (0.6f));
            ActionInGameInfoSetup.DamageDelay = false;
            CubeMotor RigidbodyResetFCN = (CubeMotor) FindObjectOfType (typeof(CubeMotor));
            RigidbodyResetFCN.RigidbodyResetFCN ();
            if (InGameLifeCount.LifeCount > 0) {
                var RecoverRipple = (CubeMotor) GameObject.Find ("Action Main Character").GetComponent (typeof(CubeMotor)) ;
                StartCoroutine (RecoverRipple.ActiveSkillRing ());
                StartCoroutine (RecoverRipple.ActiveSkillRingRed ());
            }
        }
    }
    
    public virtual void  Main (){
    }
}
