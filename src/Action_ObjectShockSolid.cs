/*
 * Reacts to continuous contact with a solid object. On each contact step it requests a vibration
 * and, unless the game is over or the goal was hit, starts life loss, camera shake, a white flash,
 * a power-up display shock and an exit delay. Each effect sets a flag when it starts and clears it
 * after a realtime wait, so repeated contact calls don't restart an effect that is still running.
 * The static ActionInGameInfoSetup.DamageDelay does the same for life loss and is shared by every
 * instance. Start clears these flags before any contact is handled.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Action_ObjectShockSolid : MonoBehaviour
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

  public Action_ObjectShockSolid() {
  }

  public virtual void Start()
  {
    // VibrateFCN vibrates only when this stored preference equals 1; PlayerPrefs.GetInt returns 0
    // when the key is absent.
    VibrationTGL = PlayerPrefs.GetInt("Vibration");
    // Only the mesh is hidden; the collider still produces the contact calls below.
    renderer.enabled = false;
    ShockWhiteScreenDelay = false;
    ShakeCameraADelay = false;
    ShakeCameraBDelay = false;
    ShockBtnLockDelay = false;
    DamageDelay = false;
    // Clears the shared damage lock so the first contact can cost a life.
    ActionInGameInfoSetup.DamageDelay = false;
  }

  public virtual void Update()
  {
  }

  public virtual IEnumerator VibrateFCN()
  {
    // CubeMotor.VibrateTGL is static, so across all instances only one 0.3 s vibration runs at a
    // time.
    if ((((VibrationTGL == 1 && !CubeMotor.VibrateTGL) && !InGameLifeCount.GameOverTag)))
    {
      CubeMotor.VibrateTGL = true;
      Handheld.Vibrate();
      yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
      CubeMotor.VibrateTGL = false;
    }
  }

  public virtual void OnCollisionStay(Collision collisionInfo)
  {
    // Requested on every contact step, even after game over; VibrateFCN does the filtering.
    StartCoroutine_Auto(VibrateFCN());
    if ((!InGameLifeCount.GameOverTag && !InGameFinishedTrigger.HitGoal))
    {
      StartCoroutine_Auto(LifeCountDeduct());
      CubeMotor.ExtraSpeed = 0;
      ScreenEffectA_Fade.InEffect = false;
      ScreenEffectA_BlackFade.InEffect = false;
      // LifeCountDeduct runs up to its first yield before this check, so a hit that took the last
      // life is already counted here.
      if ((!InGameLifeCount.GameOverTag && InGameLifeCount.LifeCount == 0))
        StartCoroutine_Auto(ShakeCameraAFCN());
      // The flash and one shake share the 0.2 s white-screen flag, so at most one pair starts per
      // 0.2 s of contact.
      if ((!ShockWhiteScreenDelay))
      {
        StartCoroutine_Auto(ShockWhiteScreenFCN());
        StartCoroutine_Auto(ShakeCameraAFCN());
      }
      if ((!ShockBtnLockDelay))
        StartCoroutine_Auto(ShockBtnLock());
      if ((!ActionInGameInfoSetup.TriggerDelayForExit))
      {
        ActionInGameInfoSetup a = (ActionInGameInfoSetup) Object.FindObjectOfType(typeof(ActionInGameInfoSetup));
        StartCoroutine_Auto(a.TriggerDelay1S_FCN());
      }
    }
  }

  public virtual IEnumerator ShockBtnLock()
  {
    // Held for 1.5 s, so both power-up displays are shocked once per window, however long contact
    // lasts.
    ShockBtnLockDelay = true;
    PowerUpDisplaySpeed PowerUpDisplaySpeedScript = (PowerUpDisplaySpeed) Object.FindObjectOfType(typeof(PowerUpDisplaySpeed));
    PowerUpDisplaySpeedScript.Shock();
    PowerUpDisplaySlow PowerUpDisplaySlowScript = (PowerUpDisplaySlow) Object.FindObjectOfType(typeof(PowerUpDisplaySlow));
    PowerUpDisplaySlowScript.Shock();
    yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f));
    ShockBtnLockDelay = false;
  }

  public virtual IEnumerator ShockWhiteScreenFCN()
  {
    ShockWhiteScreenDelay = true;
    GameObject objaX = GameObject.Find("InGamePureWhite01");
    InGameShockWhite objaScriptX = (InGameShockWhite) objaX.GetComponent(typeof(InGameShockWhite)) as InGameShockWhite;
    StartCoroutine_Auto(objaScriptX.ShockFade());
    InGameInstantiateCollideSpark SparkA = (InGameInstantiateCollideSpark) GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollideSpark));
    SparkA.Spark();
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));
    ShockWhiteScreenDelay = false;
  }

  public virtual IEnumerator ShakeCameraAFCN()
  {
    ShakeCameraADelay = true;
    GameObject objaA = GameObject.Find("Main Camera");
    InGameCameraMovement objaScriptA = (InGameCameraMovement) objaA.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
    // The shakes run 01, 02, 03, 01 with 0.05 s gaps, and the flag clears about 0.25 s after the
    // start.
    StartCoroutine_Auto(objaScriptA.CameraShake01());
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
    StartCoroutine_Auto(objaScriptA.CameraShake02());
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
    StartCoroutine_Auto(objaScriptA.CameraShake03());
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
    StartCoroutine_Auto(objaScriptA.CameraShake01());
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
    ShakeCameraADelay = false;
  }

  public virtual IEnumerator ShakeCameraBFCN()
  {
    ShakeCameraBDelay = true;
    GameObject objaA = GameObject.Find("Main Camera");
    InGameCameraMovement objaScriptA = (InGameCameraMovement) objaA.GetComponent(typeof(InGameCameraMovement)) as InGameCameraMovement;
    // Same timing as ShakeCameraAFCN, but the shakes run in the order 03, 02, 01, 01.
    StartCoroutine_Auto(objaScriptA.CameraShake03());
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
    StartCoroutine_Auto(objaScriptA.CameraShake02());
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
    StartCoroutine_Auto(objaScriptA.CameraShake01());
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
    StartCoroutine_Auto(objaScriptA.CameraShake01());
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
    ShakeCameraBDelay = false;
  }

  public virtual IEnumerator LifeCountDeduct()
  {
    Action_InGameSound AudioPlay = (Action_InGameSound) GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
    InGameBtn_Pause InGameShockResume = (InGameBtn_Pause) GameObject.Find("OBJ_UIBtnAlwaysOn_Pause").GetComponent(typeof(InGameBtn_Pause));
    // Only the first contact in each 0.6 s window costs a life. For example, contact at 0 s takes
    // one life, and contacts before 0.6 s take none.
    if ((!ActionInGameInfoSetup.DamageDelay))
    {
      ActionInGameInfoSetup.DamageDelay = true;
      ActionInGameInfoSetup.PlayerFocusSlowOn = false;
      // After this decrement, exactly one of the two branches below runs: the survival branch or
      // the game-over branch.
      InGameLifeCount.LifeCount--;
      if (InGameLifeCount.LifeCount > 0)
      {
        AudioPlay.SoundShock01();
        InGameShockResume.InGameResume();
        InGameInstantiateCollidePop ShowShockSpark = (InGameInstantiateCollidePop) GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollidePop));
        ShowShockSpark.Spark();
        // Each non-fatal hit adds 10 to the shared penalty value.
        CubeMotor.ShockPenaltyTime += 10;
      }
      if (InGameLifeCount.LifeCount <= 0)
      {
        AudioPlay.SoundShock01();
        AudioPlay.SoundFailGameOver();
        InGameShockResume.InGameResume();
        InGameLifeCount InGameLifeCountScript = (InGameLifeCount) Object.FindObjectOfType(typeof(InGameLifeCount));
        StartCoroutine_Auto(InGameLifeCountScript.GameOverAction());
      }
      // After the wait, the lock is released and the character's rigidbody is reset. The recovery
      // rings play only if lives remain.
      yield return StartCoroutine(Wait.WaitForSecRealtime(0.6f));
      ActionInGameInfoSetup.DamageDelay = false;
      CubeMotor RigidbodyResetFCN = (CubeMotor) Object.FindObjectOfType(typeof(CubeMotor));
      RigidbodyResetFCN.RigidbodyResetFCN();
      if (InGameLifeCount.LifeCount > 0)
      {
        CubeMotor RecoverRipple = (CubeMotor) GameObject.Find("Action Main Character").GetComponent(typeof(CubeMotor));
        StartCoroutine_Auto(RecoverRipple.ActiveSkillRing());
        StartCoroutine_Auto(RecoverRipple.ActiveSkillRingRed());
      }
    }
  }

  public virtual void Main()
  {
  }
}
