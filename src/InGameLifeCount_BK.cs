/*
 * Holds the life count in static fields, shows the matching heart GUI texture, pulses the heart
 * while one life is left, and runs game over once lives reach zero. Update polls LifeCount every
 * frame. GameOverTag keeps the game-over path to a single run, and HeartBounceDelay blocks a new
 * pulse while one is running. Game over stops CubeMotor movement, plays a close animation and
 * turns off the named UI objects, then after 1.5 seconds fades in the fail text and three pause
 * buttons.
 */
using UnityEngine;
using System.Collections;
public class InGameLifeCount_BK : MonoBehaviour {

	/// <summary>
	/// Static, so every instance shares it and it keeps its value across scene loads; it starts at
	/// three.
	/// </summary>
	static public int LifeCount = 3;
	
	public Texture2D Life1;
	public Texture2D Life2;
	public Texture2D Life3;
	
	static public bool HeartBounceTag = true;
	
	/// <summary>
	/// GameOverBlock sets this and nothing here clears it, so Update cannot start the game-over
	/// sequence twice.
	/// </summary>
	static public bool GameOverTag;
	
	/// <summary>
	/// True while HeartBounce runs, which stops Update from starting a pulse every frame.
	/// </summary>
	public bool HeartBounceDelay;
	public virtual void Start () {

		// At a 320-pixel screen height the heart uses this flipped base scale, and HeartBounce
		// returns to it.
		if (Screen.height == 320)
			 transform.localScale = new Vector3( -0.4f , -0.6f , 0 );
	}
	
	public virtual void Update () {

		//將畫面同步
		
		if (LifeCount <= 0 && !GameOverTag) 
			 GameOverBlock();

		
		// A count above three or at zero keeps the previously assigned texture.
		if (LifeCount == 1)
			guiTexture.texture = Life1;
		
		if (LifeCount == 2)
			guiTexture.texture = Life2;
		
		if (LifeCount == 3)
			guiTexture.texture = Life3;
		
		
		if (HeartBounceTag && !HeartBounceDelay && LifeCount == 1) 
			 StartCoroutine( HeartBounce());
		
	}
	
	public virtual IEnumerator HeartBounce () {
		HeartBounceDelay = true;
		// Each branch changes the scale three times 0.06 s apart, then holds for 0.2 s, so one
		// pulse lasts 0.38 s. Other heights skip straight to clearing the flag.
		if (Screen.height == 320) {
			transform.localScale = new Vector3( -0.42f , -0.7f , 0 );
			yield return new WaitForSeconds ( 0.06f);
			transform.localScale = new Vector3( -0.45f , -0.75f , 0 );
			yield return new WaitForSeconds ( 0.06f);
			transform.localScale = new Vector3( -0.35f , -0.55f , 0 );
			yield return new WaitForSeconds ( 0.06f);
			transform.localScale = new Vector3( -0.4f , -0.6f , 0 );
			yield return new WaitForSeconds ( 0.2f);
			
		}
		if (Screen.height == 640) {
			transform.localScale = new Vector3( 0.02f , 0.02f , 0 );
			yield return new WaitForSeconds ( 0.06f);
			transform.localScale = new Vector3( 0.03f , 0.03f , 0 );
			yield return new WaitForSeconds ( 0.06f);
			transform.localScale = new Vector3( -0.09f , -0.09f , 0 );
			yield return new WaitForSeconds ( 0.06f);
			transform.localScale = new Vector3( 0 , 0 , 0 );
			yield return new WaitForSeconds ( 0.2f);
		}
		HeartBounceDelay = false;
	}
	
	public virtual  void GameOverBlock () {
		 GameOverTag = true;
		 CubeMotor.CanMove = false;
		 GameObject objA = GameObject.Find("InGameBlock");
		objA.animation.Play("Close");
		 StartCoroutine(CloseAllUI());
		
	}
	
	/// <summary>
	/// Each lookup finds a scene object by name and calls UIOff on its component, all in the first
	/// frame. A missing object makes Find return null and the call throw.
	/// </summary>
	public virtual  IEnumerator CloseAllUI () {
		
		GameObject objaA = GameObject.Find("InGameBtn_Left");
		Btn960_Left UIOffLeftBtn= objaA.GetComponent(typeof(Btn960_Left)) as Btn960_Left;
		UIOffLeftBtn.UIOff();
		
		
		GameObject objaB = GameObject.Find("InGameBtn_Right");
		Btn960_Right UIOffRightBtn= objaB.GetComponent(typeof(Btn960_Right)) as Btn960_Right;
		UIOffRightBtn.UIOff();
		
		
		GameObject objaC = GameObject.Find("InGameBtn_Pause");
		InGameBtn_Pause UIOffBtnPause= objaC.GetComponent(typeof(InGameBtn_Pause)) as InGameBtn_Pause;
		UIOffBtnPause.UIOff();
		
		
		GameObject objaD = GameObject.Find("InGameBtn_Calibrate");
		BtnCalibrate UIOffBtnCali= objaD.GetComponent(typeof(BtnCalibrate)) as BtnCalibrate;
		UIOffBtnCali.UIOff();
		
		
		GameObject objaE = GameObject.Find("InGamePowerFast01");
		PowerUpDisplaySpeed UIOffPowerFast= objaE.GetComponent(typeof(PowerUpDisplaySpeed)) as PowerUpDisplaySpeed;
		UIOffPowerFast.UIOff();
		
		
		GameObject objaF = GameObject.Find("InGamePowerSlow01");
		PowerUpDisplaySlow UIOffPowerSlow= objaF.GetComponent(typeof(PowerUpDisplaySlow)) as PowerUpDisplaySlow;
		UIOffPowerSlow.UIOff();
		
		
		GameObject objaG = GameObject.Find("Hands02Carrot_Slice");
		ObjectActivation UIOffHand= objaG.GetComponent(typeof(ObjectActivation)) as ObjectActivation;
		UIOffHand.UIOff();
		
		
		
		 guiTexture.enabled = false;
		 CubeMotor.ShowTimeMsg = false;
		
		// The fail text and pause buttons start fading in only after this delay.
		yield return new WaitForSeconds (1.5f);
		
		GameObject objaS = GameObject.Find("InGameFailText_Eng");
		InGameFail InGameFailJS= objaS.GetComponent(typeof(InGameFail)) as InGameFail;
		StartCoroutine(InGameFailJS.Fade(0 , 1 , 2 ));
		
		
		GameObject objaX = GameObject.Find("InGamePauseBtn01");
		InGamePause_A objaScriptA= objaX.GetComponent(typeof(InGamePause_A)) as InGamePause_A;
		
		GameObject objaY = GameObject.Find("InGamePauseBtn02");
		InGamePause_B objaScriptB= objaY.GetComponent(typeof(InGamePause_B)) as InGamePause_B;
		
		GameObject objaZ = GameObject.Find("InGamePauseBtn03");
		InGamePause_C objaScriptC= objaZ.GetComponent(typeof(InGamePause_C)) as InGamePause_C;
		
		StartCoroutine(objaScriptA.BtnFadeIn(0 , 1 , 2 ));
		StartCoroutine(objaScriptB.BtnFadeIn(0 , 1 , 2 ));
		StartCoroutine(objaScriptC.BtnFadeIn(0 , 1 , 2 ));
	}
	
	public virtual void Main () {
	}
}
