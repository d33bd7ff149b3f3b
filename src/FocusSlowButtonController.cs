/*
 * Counts down a focus-slow point counter and gates the left in-game button. Update starts one
 * timed coroutine at a time: a plain wait while PowerOn is false, or a one-point drain while it is
 * true. Interval blocks the next start until that delay ends. DisableBtn and Shock share a
 * shutdown that disables Btn960_Left, resets shared statics and arms RecoverMode, and Update then
 * re-enables the button once the counter reaches 1.
 */
using UnityEngine;
using System.Collections;

public class FocusSlowButtonController : MonoBehaviour
{
  public bool Interval;
  public bool RecoverMode;
  /// <summary>
  /// These are static, so every instance shares them, and they are separate fields from the
  /// same-named statics in PowerUpDisplaySlow.
  /// </summary>
  public static bool PowerOn;
  public static int PowerUpSlowNum;

  public float FocusSlowPointRecoverScale;
    
  
  public virtual void Start()
  {
    RecoverMode = false;
    // DisableBtn sets RecoverMode back to true, so the component effectively starts in recovery
    // with the counter at -1.
    DisableBtn();
  }
  
  public virtual void Update()
  {
    // NumIncrease sets Interval before its first yield, so the second check below already sees it
    // true and at most one coroutine starts per frame.
    if (PowerOn == false && Interval == false)//with time delay
      StartCoroutine(NumIncrease());
    
    if (PowerOn == true && Interval == false) 
    {
      StartCoroutine("NumDecrease");
    }
    
    if (RecoverMode == true && PowerUpSlowNum >= 1)
    {
      ((Btn960_Left)GameObject.Find("InGameBtn_Left").GetComponent(typeof(Btn960_Left))).enabled = true;
      BtnGui_Left.BtnTOG = 1;
      Btn960_Left.BtnTrigger = false; 
      RecoverMode = false;
    }
  }
  
  public virtual IEnumerator NumIncrease()
  {
    Interval = true;
    yield return new WaitForSeconds(FocusSlowPointRecoverScale);
    Interval = false;
  }
  
  public virtual IEnumerator NumDecrease()
  {
    Interval = true;
    if (PowerUpSlowNum > 0) PowerUpSlowNum--;
    // At 0.2 s per step, 5 points last 1 s; reaching 0 calls DisableBtn, which moves the counter
    // to -1 so this branch fires once.
    if (PowerUpSlowNum == 0) DisableBtn(); 
    yield return new WaitForSeconds(0.200f);
    Interval = false;
  }
  
  public virtual IEnumerator DisableBtnTimer()
  {
    ((Btn960_Left)GameObject.Find("InGameBtn_Left").GetComponent(typeof(Btn960_Left))).enabled = false;
    BtnGui_Left.BtnTOG = 3;
    BackgroundFadeBlack.FadeIn = false;
    InGameCameraMovement.CamMoving = 5;
    PowerOn = false;
    RotateMe.rSpeed = 100;
    yield return new WaitForSeconds(1.0f);
    ((Btn960_Left)GameObject.Find("InGameBtn_Left").GetComponent(typeof(Btn960_Left))).enabled = true;
    BtnGui_Left.BtnTOG = 1;
  }
  
  public virtual void DisableBtn()
  {
    ActionInGameInfoSetup.PlayerFocusSlowOn = false;
    PowerUpSlowNum = -1;
    ((Btn960_Left)GameObject.Find("InGameBtn_Left").GetComponent(typeof(Btn960_Left))).enabled = false;
    BtnGui_Left.BtnTOG = 3;
    BackgroundFadeBlack.FadeIn = false;
    InGameCameraMovement.CamMoving = 5;
    PowerOn = false;
    RotateMe.rSpeed = 100;
    RecoverMode = true;
  }
  
  /// <summary>
  /// Same shutdown as DisableBtn, but it leaves PlayerFocusSlowOn untouched and drops the counter
  /// to -5.
  /// </summary>
  public virtual void Shock()
  {
    PowerUpSlowNum = -5;
    ((Btn960_Left)GameObject.Find("InGameBtn_Left").GetComponent(typeof(Btn960_Left))).enabled = false;
    BtnGui_Left.BtnTOG = 3;
    BackgroundFadeBlack.FadeIn = false;
    InGameCameraMovement.CamMoving = 5;
    PowerOn = false;
    RotateMe.rSpeed = 100;
    RecoverMode = true;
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
