/*
 * Reacts while another collider stays inside this object's trigger: every physics step it may
 * vibrate the device, and unless the game is over or the goal was hit it starts the life
 * deduction, zeroes the player's extra speed, resets the player's rigidbody, cancels two screen
 * fades and launches flash, camera-shake and power-up lock effects. Boolean delay fields act as
 * latches: a coroutine sets its flag on entry and clears it after a wait, so repeated trigger
 * calls inside that window do not restart the same effect. Static flags on CubeMotor and
 * ActionInGameInfoSetup latch across instances the same way. Life deduction forces the life count
 * to zero and starts the game-over sequence.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Action_ObjectShockSolidNot_MeshOn_GameOver : MonoBehaviour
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
    	// Vibration is on only when the stored preference equals 1; it is read once here, so a
    	// change during the scene is not seen.
    	VibrationTGL = PlayerPrefs.GetInt("Vibration");

        ShockWhiteScreenDelay = false;

        ShakeCameraADelay = false;
        ShakeCameraBDelay = false;

        ShockBtnLockDelay = false;

        DamageDelay = false;

        // Static, so it survives scene loads; clearing it here lets damage apply in a new scene
        // even if an earlier one left it set.
        ActionInGameInfoSetup.DamageDelay = false;
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator VibrateFCN()
    {

        // OnTriggerStay runs every physics step, so the static VibrateTGL latch keeps
        // Handheld.Vibrate from being called on each step.
        if(VibrationTGL == 1 && !CubeMotor.VibrateTGL && !InGameLifeCount.GameOverTag)
        {
            CubeMotor.VibrateTGL = true;

            Handheld.Vibrate();
            yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));

            CubeMotor.VibrateTGL = false;
        }
    }

    public virtual void OnTriggerStay(Collider other)
    {
            // Looked up on every trigger step; the player's CubeMotor must exist or
            // RigidbodyResetFCN below throws.
            CubeMotor CubeMotorScriptA = (CubeMotor)FindObjectOfType(typeof(CubeMotor)); 

            StartCoroutine(VibrateFCN());

            if(!InGameLifeCount.GameOverTag && !InGameFinishedTrigger.HitGoal)
            {
                // StartCoroutine runs LifeCountDeduct at once up to its first yield, so when
                // damage was not latched the life count is already zero by the next lines.
                StartCoroutine(LifeCountDeduct());

                CubeMotor.ExtraSpeed = 0;
                CubeMotorScriptA.RigidbodyResetFCN();

                ScreenEffectA_Fade.InEffect = false;
                ScreenEffectA_BlackFade.InEffect = false;

                // Together with the shake below, two camera shakes can start in the same step.
                if(!InGameLifeCount.GameOverTag && InGameLifeCount.LifeCount == 0) StartCoroutine(ShakeCameraAFCN());

                // The flash latch lasts 0.2 seconds, so flash and shake repeat about that often
                // while the collider stays inside.
                if(!ShockWhiteScreenDelay)
                {
                    StartCoroutine(ShockWhiteScreenFCN());
                    StartCoroutine(ShakeCameraAFCN()); 
                }

                // Locks the speed and slow power-up displays for 1.5 seconds per hit.
                if(!ShockBtnLockDelay) StartCoroutine(ShockBtnLock());

                if(!ActionInGameInfoSetup.TriggerDelayForExit)
                {
                    ActionInGameInfoSetup ActionInGameInfoSetupA = (ActionInGameInfoSetup)FindObjectOfType(typeof(ActionInGameInfoSetup));   
                    StartCoroutine(ActionInGameInfoSetupA.TriggerDelay1S_FCN());
                }
            }
    }

    public virtual IEnumerator ShockBtnLock()
    {
        ShockBtnLockDelay = true;

        PowerUpDisplaySpeed PowerUpDisplaySpeedScript = (PowerUpDisplaySpeed)FindObjectOfType(typeof(PowerUpDisplaySpeed)); 
        PowerUpDisplaySpeedScript.Shock();

        PowerUpDisplaySlow PowerUpDisplaySlowScript = (PowerUpDisplaySlow)FindObjectOfType(typeof(PowerUpDisplaySlow)); 
        PowerUpDisplaySlowScript.Shock();

        yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f));

        

        ShockBtnLockDelay = false;
    }

    public virtual IEnumerator ShockWhiteScreenFCN()
    {

        ShockWhiteScreenDelay = true;

        // GameObject.Find returns null for a missing or inactive object, and GetComponent on it
        // would then throw.
        GameObject objaX = GameObject.Find("InGamePureWhite01");
        InGameShockWhite objaScriptX = objaX.GetComponent(typeof(InGameShockWhite)) as InGameShockWhite;

        StartCoroutine(objaScriptX.ShockFade());

        InGameInstantiateCollideSpark SparkA = (InGameInstantiateCollideSpark)GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollideSpark));
        SparkA.Spark();

        yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));

        ShockWhiteScreenDelay = false;
    }

    public virtual IEnumerator ShakeCameraAFCN()
    {
        // Shake steps 01, 02, 03, 01 with waits 0.05 + 0.05 + 0.05 + 0.1, so the latch stays set
        // for about 0.25 seconds.
        ShakeCameraADelay = true;

        GameObject objaA = GameObject.Find("Main Camera");
        InGameCameraMovement objaScriptA = objaA.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;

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
        // Same timing as ShakeCameraAFCN but in the order 03, 02, 01, 01.
        ShakeCameraBDelay = true;

        GameObject objaA = GameObject.Find("Main Camera");
        InGameCameraMovement objaScriptA = objaA.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;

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

    public virtual IEnumerator LifeCountDeduct()
    {
        Action_InGameSound AudioPlay = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
        InGameBtn_Pause InGameShockResume = (InGameBtn_Pause)GameObject.Find("OBJ_UIBtnAlwaysOn_Pause").GetComponent(typeof(InGameBtn_Pause));

        // Shared latch: only the first trigger step in each damage window gets past here.
        if(!ActionInGameInfoSetup.DamageDelay)
        {
            ActionInGameInfoSetup.DamageDelay = true;

            ActionInGameInfoSetup.PlayerFocusSlowOn = false;

            // Forcing zero makes the game-over branch below the one taken on any hit.
            InGameLifeCount.LifeCount = 0;
            if(InGameLifeCount.LifeCount > 0) 
            {
                AudioPlay.SoundShock01();
                InGameShockResume.InGameResume();
                InGameInstantiateCollidePop ShowShockSpark = (InGameInstantiateCollidePop)GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollidePop));
                ShowShockSpark.Spark();

                CubeMotor.ShockPenaltyTime += 5;
            }



            if(InGameLifeCount.LifeCount <= 0) 
            {
                AudioPlay.SoundShock01();
                AudioPlay.SoundFailGameOver();
                InGameShockResume.InGameResume();
                InGameLifeCount InGameLifeCountScript = (InGameLifeCount)FindObjectOfType(typeof(InGameLifeCount)); 
                // The game-over coroutine runs on this component, so it stops if this object is
                // disabled or destroyed.
                StartCoroutine(InGameLifeCountScript.GameOverAction());
            }


            yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));

            // Cleared after 0.3 seconds, so a collider still inside the trigger can start another
            // deduction.
            ActionInGameInfoSetup.DamageDelay = false;

            CubeMotor CubeMotorScriptA = (CubeMotor)FindObjectOfType(typeof(CubeMotor));  
            // The rigidbody is reset again now and once more 0.3 seconds later, on top of the
            // reset in OnTriggerStay.
            CubeMotorScriptA.RigidbodyResetFCN();

            yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
            CubeMotorScriptA.RigidbodyResetFCN();
        }
    }
}
