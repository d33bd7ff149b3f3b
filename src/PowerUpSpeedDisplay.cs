/*
 * Shows a speed power-up meter on this object's GUITexture and gates the right in-game button with
 * a shared static counter. Update starts one timed step at a time: a refill toward 9 while PowerOn
 * is false, or a drain while it is true, each holding Interval for 0.333 s. It enables
 * Btn960_Right once the counter passes 3, and UISwitch picks the matching bar texture every frame.
 * FullFadeIn plays a nine-frame animation and leaves the counter at 36, while DisableBtn and Shock
 * turn the button and PowerOn off.
 */
using UnityEngine;
using System.Collections;

public class PowerUpSpeedDisplay : MonoBehaviour
{
  public bool Interval;
  public static bool PowerOn;
  /// <summary>
  /// The counter is -1 at start, -3 after Shock, 0 to 9 from passive refill, 99 during FullFadeIn
  /// and 36 after it.
  /// </summary>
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
  
  public virtual void Start()
  {
    PowerUpSpeedNum = -1;//-1 == dummy
    guiTexture.texture = SpeedPoint00;
    // At -1 UISwitch matches nothing, so the texture set just above stays until the first refill
    // step reaches 0.
    DisableBtn();
  }
  
  public virtual void Update()
  {
    // From -1 the counter reaches its passive cap of 9 after ten 0.333 s steps, about 3.3 s.
    if (PowerOn == false && Interval == false)//with time delay
      StartCoroutine(NumIncrease());
    
    if (PowerOn == true && Interval == false) 
    {
      StartCoroutine("NumDecrease");
    }

    // This only ever enables the right button, and DisableBtn is what turns it off; from the -1
    // start it turns on after five steps, about 1.7 s.
    if (PowerUpSpeedNum > 3)
    {
      ((Btn960_Right)GameObject.Find("InGameBtn_Right").GetComponent(typeof(Btn960_Right))).enabled = true;
    }
    
    UISwitch();
  }

  /// <summary>
  /// Setting 99 first means UISwitch, which runs every Update, matches no bar and does not
  /// overwrite the nine fade textures, and 99 also sits above NumIncrease's cap of 9. After nine
  /// 0.03 s waits the counter lands on 36, which UISwitch shows as SpeedPoint36.
  /// </summary>
  public virtual IEnumerator FullFadeIn()
  {
    PowerUpSpeedNum = 99;
    guiTexture.texture = FadeIn01;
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
    PowerUpSpeedNum = 36;
  }

  public virtual IEnumerator NumIncrease()
  {
    Interval = true;
    // Passive refill stops at 9, so values above 9 here come from FullFadeIn.
    if (PowerUpSpeedNum < 9) PowerUpSpeedNum++;
    yield return new WaitForSeconds(0.333f);
    Interval = false;
  }
  
  public virtual IEnumerator NumDecrease()
  {
    Interval = true;
    if (PowerUpSpeedNum > 0) PowerUpSpeedNum--;
    // At 0.333 s per step, 9 points last 3 s and FullFadeIn's 36 lasts about 12 s; at 0 DisableBtn
    // turns PowerOn off, so the counter stays at 0 and refill resumes from there.
    if (PowerUpSpeedNum == 0) DisableBtn();
    yield return new WaitForSeconds(0.333f);
    Interval = false;
  }
  
  //Abord Btn OFF
  public virtual void DisableBtn()
  {
    ((Btn960_Right)GameObject.Find("InGameBtn_Right").GetComponent(typeof(Btn960_Right))).enabled = false;
    // This does not touch the counter, so a drain ends at 0, and Shock sets its own -3 before
    // calling here.
    BtnGui_Right.BtnTOG = 3;
    BackgroundFadeWhite.FadeIn = false;
    InGameCameraMovement.CamMoving = 5;
    PowerOn = false;
  }
  /// <summary>
  /// A value of -3 takes three refill steps, about 1 s, to get back to 0, and seven steps, about
  /// 2.3 s, before Update re-enables the right button at 4.
  /// </summary>
  public virtual void Shock()
  {
    InGameCameraMovement.CamMoving = 5;
    PowerUpSpeedNum = -3;
    DisableBtn();
    // Set directly because UISwitch ignores negative values and would otherwise leave the last bar
    // texture showing.
    guiTexture.texture = SpeedPoint00;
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
    // Draws the raw counter as text, so 99 and negative values appear here even though UISwitch
    // has no texture for them.
    GUI.Label(new Rect(15, 280, 200, 100), PowerUpSpeedNum.ToString());
  }

  //UI Switch Processing ==============================
  public virtual void UISwitch()
  {
    // Exactly one branch matches for 0 to 36; any other value leaves the current texture in place.
    if (PowerUpSpeedNum == 0) guiTexture.texture = SpeedPoint00;
    if (PowerUpSpeedNum == 1) guiTexture.texture = SpeedPoint01;
    if (PowerUpSpeedNum == 2) guiTexture.texture = SpeedPoint02;
    if (PowerUpSpeedNum == 3) guiTexture.texture = SpeedPoint03;
    if (PowerUpSpeedNum == 4) guiTexture.texture = SpeedPoint04;
    if (PowerUpSpeedNum == 5) guiTexture.texture = SpeedPoint05;
    if (PowerUpSpeedNum == 6) guiTexture.texture = SpeedPoint06;
    if (PowerUpSpeedNum == 7) guiTexture.texture = SpeedPoint07;
    if (PowerUpSpeedNum == 8) guiTexture.texture = SpeedPoint08;
    if (PowerUpSpeedNum == 9) guiTexture.texture = SpeedPoint09;
    if (PowerUpSpeedNum ==10) guiTexture.texture = SpeedPoint10;
    if (PowerUpSpeedNum ==11) guiTexture.texture = SpeedPoint11;
    if (PowerUpSpeedNum ==12) guiTexture.texture = SpeedPoint12;
    if (PowerUpSpeedNum ==13) guiTexture.texture = SpeedPoint13;
    if (PowerUpSpeedNum ==14) guiTexture.texture = SpeedPoint14;
    
    if (PowerUpSpeedNum ==15) guiTexture.texture = SpeedPoint15;
    if (PowerUpSpeedNum ==16) guiTexture.texture = SpeedPoint16;
    if (PowerUpSpeedNum ==17) guiTexture.texture = SpeedPoint17;
    if (PowerUpSpeedNum ==18) guiTexture.texture = SpeedPoint18;
    if (PowerUpSpeedNum ==19) guiTexture.texture = SpeedPoint19;
    if (PowerUpSpeedNum ==20) guiTexture.texture = SpeedPoint20;
    if (PowerUpSpeedNum ==21) guiTexture.texture = SpeedPoint21;
    if (PowerUpSpeedNum ==22) guiTexture.texture = SpeedPoint22;
    if (PowerUpSpeedNum ==23) guiTexture.texture = SpeedPoint23;
    if (PowerUpSpeedNum ==24) guiTexture.texture = SpeedPoint24;
    if (PowerUpSpeedNum ==25) guiTexture.texture = SpeedPoint25;
    if (PowerUpSpeedNum ==26) guiTexture.texture = SpeedPoint26;
    if (PowerUpSpeedNum ==27) guiTexture.texture = SpeedPoint27;
    if (PowerUpSpeedNum ==28) guiTexture.texture = SpeedPoint28;
    if (PowerUpSpeedNum ==29) guiTexture.texture = SpeedPoint29;
    
    if (PowerUpSpeedNum ==30) guiTexture.texture = SpeedPoint30;
    if (PowerUpSpeedNum ==31) guiTexture.texture = SpeedPoint31;
    if (PowerUpSpeedNum ==32) guiTexture.texture = SpeedPoint32;
    if (PowerUpSpeedNum ==33) guiTexture.texture = SpeedPoint33;
    if (PowerUpSpeedNum ==34) guiTexture.texture = SpeedPoint34;
    if (PowerUpSpeedNum ==35) guiTexture.texture = SpeedPoint35;
    if (PowerUpSpeedNum ==36) guiTexture.texture = SpeedPoint36;
    
  }
  
  public virtual void Main()
  {
  }
}
