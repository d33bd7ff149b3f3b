/*
 * Runs the focus-slow energy counter. While PowerOn is false, Update refills it by one point per
 * recover-level delay, up to an energy-level cap; while PowerOn is true, it drains one point every
 * 0.2 s. Reaching 0 ends the effect through DisableBtn, which turns off the slow sound and screen
 * effects, disables Btn960_Left, drops the counter to -5 and starts Btn960_Left.FocusSlowOver.
 * RecoverMode, set there and by Shock, lets Update re-enable the button once the counter climbs
 * back to 1.
 */
using UnityEngine;
using System.Collections;

public class PowerUpDisplaySlow : MonoBehaviour
{
  public bool Interval;
  public bool RecoverMode;
  public static bool PowerOn;
  public static int PowerUpSlowNum;
  public float FocusSlowPointRecoverScale;
  
  public virtual void Start()
  {
    RecoverMode = false;
    PowerUpSlowNum = -1;//-1 == dummy
  }
  
  public virtual void Update()
  {
    // Recover levels 0 to 6 map to 0.7 s minus 0.1 s per level between refill points, so level 2
    // gives 0.5 s; any other level keeps the previous delay.
    if (ActionInGameInfoSetup.PlayerFocusSlowEnergyRecoverLV == 0) FocusSlowPointRecoverScale = 0.7f;
    if (ActionInGameInfoSetup.PlayerFocusSlowEnergyRecoverLV == 1) FocusSlowPointRecoverScale = 0.6f;
    if (ActionInGameInfoSetup.PlayerFocusSlowEnergyRecoverLV == 2) FocusSlowPointRecoverScale = 0.5f;
    if (ActionInGameInfoSetup.PlayerFocusSlowEnergyRecoverLV == 3) FocusSlowPointRecoverScale = 0.4f;       
    if (ActionInGameInfoSetup.PlayerFocusSlowEnergyRecoverLV == 4) FocusSlowPointRecoverScale = 0.3f;
    if (ActionInGameInfoSetup.PlayerFocusSlowEnergyRecoverLV == 5) FocusSlowPointRecoverScale = 0.2f;
    if (ActionInGameInfoSetup.PlayerFocusSlowEnergyRecoverLV == 6) FocusSlowPointRecoverScale = 0.1f;
    
    if (PowerOn == false && Interval == false)
      StartCoroutine(NumIncrease());
    
    if (PowerOn == true && Interval == false) 
      StartCoroutine("NumDecrease");
    
    // DisableBtn and Shock leave the counter at -5, so at recover level 0 it takes six 0.7 s
    // steps, about 4.2 s, before this re-enables the left button.
    if (RecoverMode == true && PowerUpSlowNum >= 1)
    {
      ((Btn960_Left)GameObject.Find("InGameBtn_Left").GetComponent(typeof(Btn960_Left))).enabled = true;
      Btn960_Left.BtnTrigger = false; 
      RecoverMode = false;
    }
  }
  
  public virtual IEnumerator NumIncrease()
  {
    Interval = true;

    // The cap is 5 points per energy level plus 5, so level 3 stops at 20. Increments also run
    // from negative values, which is how the counter climbs out of -5; energy levels above 5 never
    // increment.
    if      (ActionInGameInfoSetup.PlayerFocusSlowEnergyLV == 0 && PowerUpSlowNum < 5)    PowerUpSlowNum++;
    else if (ActionInGameInfoSetup.PlayerFocusSlowEnergyLV == 1 && PowerUpSlowNum < 10)    PowerUpSlowNum++;
    else if (ActionInGameInfoSetup.PlayerFocusSlowEnergyLV == 2 && PowerUpSlowNum < 15)    PowerUpSlowNum++;
    else if (ActionInGameInfoSetup.PlayerFocusSlowEnergyLV == 3 && PowerUpSlowNum < 20)    PowerUpSlowNum++;
    else if (ActionInGameInfoSetup.PlayerFocusSlowEnergyLV == 4 && PowerUpSlowNum < 25)    PowerUpSlowNum++;
    else if (ActionInGameInfoSetup.PlayerFocusSlowEnergyLV == 5 && PowerUpSlowNum < 30)    PowerUpSlowNum++;       
      
    yield return new WaitForSeconds(FocusSlowPointRecoverScale);
    Interval = false;
  }
  
  public virtual IEnumerator NumDecrease()
  {
    Interval = true;
    if (PowerUpSlowNum > 0) PowerUpSlowNum--;
    // A full level-0 bar of 5 lasts 1 s at 0.2 s per step; hitting 0 calls DisableBtn, whose -5
    // keeps this from firing again.
    if (PowerUpSlowNum == 0) DisableBtn();
    yield return new WaitForSeconds(0.2f);
    Interval = false;
  }
  
  public virtual IEnumerator DisableBtnTimer()
  {
    ((Btn960_Left)GameObject.Find("InGameBtn_Left").GetComponent(typeof(Btn960_Left))).enabled = false;
    BackgroundFadeBlack.FadeIn = false;
    InGameCameraMovement.CamMoving = 5;
    PowerOn = false;
    yield return new WaitForSeconds(1.0f);
    ((Btn960_Left)GameObject.Find("InGameBtn_Left").GetComponent(typeof(Btn960_Left))).enabled = true;
  }
  
  public virtual void DisableBtn()
  {
    Action_InGameSound t = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
    t.SoundSlowOff();
    ScreenEffectA_BlackFade.InEffect = false;
    ScreenEffect_Slow.InEffect = false;
    ActionInGameInfoSetup.PlayerFocusSlowOn = false;
    PowerUpSlowNum = -5;
    ((Btn960_Left)GameObject.Find("InGameBtn_Left").GetComponent(typeof(Btn960_Left))).enabled = false;
    BackgroundFadeBlack.FadeIn = false;
    InGameCameraMovement.CamMoving = 5;
    PowerOn = false;
    RecoverMode = true;
    // FocusSlowOver runs as a coroutine owned by this component, so it stops if this GameObject is
    // deactivated or destroyed.
    Btn960_Left x = (Btn960_Left)FindObjectOfType(typeof(Btn960_Left));
	StartCoroutine(x.FocusSlowOver());
  }
  
  /// <summary>
  /// Same as DisableBtn, minus the slow-sound call and the PlayerFocusSlowOn reset.
  /// </summary>
  public virtual void Shock()
  {
    ScreenEffectA_BlackFade.InEffect = false;
    ScreenEffect_Slow.InEffect = false;
    PowerUpSlowNum = -5;
    ((Btn960_Left)GameObject.Find("InGameBtn_Left").GetComponent(typeof(Btn960_Left))).enabled = false;
    BackgroundFadeBlack.FadeIn = false;
    InGameCameraMovement.CamMoving = 5;
    PowerOn = false;
    RecoverMode = true;
    Btn960_Left a = (Btn960_Left)FindObjectOfType(typeof(Btn960_Left));
	StartCoroutine(a.FocusSlowOver());
  }

  public virtual void UIOn()
  {
    guiTexture.enabled = true;
  }

  public virtual void UIOff()
  {
    guiTexture.enabled = false;
  }

  public virtual void OnGUI()
  {
  }
  
  public virtual void Main()
  {
  }
}
