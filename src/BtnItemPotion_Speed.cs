/*
 * Handles a clickable speed-potion item. A left click whose raycast hits an object tagged
 * TargetObjTag calls UseSpeedPotion, which either opens the shared out-of-potion popup or spends
 * one potion. Spending a potion saves the new stock to PlayerPrefs and starts two coroutines on
 * this object: one steps the static PowerUpDisplaySpeed.PowerUpSpeedNum up to a cap set by
 * PlayerFocusSpringEnergyLV and then destroys the object, and the other fades the item's material
 * out. OnGUI draws the current stock count, with a font picked from the screen height and an x
 * offset picked from ActionInGameInfoSetup.SysScreenRatio. The object removes itself as soon as
 * CubeMotor.GameStart becomes true.
 */
using UnityEngine;
using System.Collections;

public class BtnItemPotion_Speed : MonoBehaviour {
	/// <summary>
	/// Tag the raycast target must carry for a click to count as using the potion; Update compares
	/// it by string equality with the hit object's tag.
	/// </summary>
	public string TargetObjTag;
	public float TextX;
	public float TextY;
	/// <summary>
	/// Static, so this one flag gates the stock label for every instance; OnGUI draws the label
	/// only while it is true, and each Start clears it.
	/// </summary>
	public static bool TextOn = false;
	/// <summary>
	/// Set once a potion has been spent, so later clicks on the same instance spend nothing more;
	/// Start resets it to false.
	/// </summary>
	public bool RunOnceTGL = false;
	/// <summary>
	/// OnGUI picks one of these fonts by Screen.height band, from FontSize20 for the smallest
	/// heights up to FontSize92 at 1536 and above.
	/// </summary>
	public Font FontSize20;
	public Font FontSize22;
	public Font FontSize25;
	public Font FontSize28;
	public Font FontSize32;
	public Font FontSize36;
	public Font FontSize39;
	public Font FontSize44;
	public Font FontSize48;
	public Font FontSize58;
	public Font FontSize66;
	public Font FontSize74;
	public Font FontSize92;
	/// <summary>
	/// Fractions of Screen.width used as the label's x position, one per SysScreenRatio band; for
	/// example, a ratio of 1.78 falls in the 1.749 to 1.799 band and uses Input175.
	/// </summary>
	public float Input100;
	public float Input150;
	public float Input160;
	public float Input165;
	public float Input170;
	public float Input175;
	public float Input180;
	// Use this for initialization
	void Start () {
		RunOnceTGL = false;
		TextOn = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Once the game has started, this item is removed, which also ends any coroutine this
		// component is running.
		if (CubeMotor.GameStart == true) {
			Destroy(gameObject);
		}
		if (Input.GetMouseButtonDown(0)) {
			RaycastHit hit = new RaycastHit();
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			// Only colliders within 100 units along the ray cast from the mouse position through
			// the main camera can be hit.
			if (Physics.Raycast(ray, out hit, 100)) {
				GameObject targetObj = hit.collider.gameObject;
				if(targetObj.tag == TargetObjTag) {
					UseSpeedPotion();
				}
			}
		}
	}
	public void UseSpeedPotion() {
		// The popup parts and the sound source are looked up by scene object name on every use
		// rather than cached.
		PopUpMessage _customerPopUpMessagge = (PopUpMessage) GameObject.Find("OBJ_PopUpMessageBoard").GetComponent(typeof(PopUpMessage));
		InGameObjUIDisplay _customerPopUpMessageText = (InGameObjUIDisplay) GameObject.Find("Prefab_Multi_PopUpMessageText").GetComponent(typeof(InGameObjUIDisplay));
		PopUpMessageBTN _customerPopUpMessageOK = (PopUpMessageBTN) GameObject.Find("Prefab_Multi_PopUpMessageOK").GetComponent(typeof(PopUpMessageBTN));
		PopUpMessageBTN _customerPopUpMessageLater = (PopUpMessageBTN) GameObject.Find("Prefab_Multi_PopUpMessageLater").GetComponent(typeof(PopUpMessageBTN));
		Action_InGameSound _customerInGameSound = (Action_InGameSound) GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
		// Out-of-stock path; MessageOn keeps the popup from being opened again while it is already
		// showing.
		if (ActionInGameInfoSetup.PlayerPotionSpeedStock == 0 && ActionInGameInfoSetup.MessageOn == false) {
			print ("Out of Speed Potion!!");
			_customerInGameSound.SoundClickHint();
			ActionInGameInfoSetup.OutOfPotionTGL = true;
			SceneObjectFollowCameraPopBtn.MoveToTargetPosition = true;
			SceneObjectFollowCameraPopMessage.MoveToTargetPosition = true;
			ActionInGameInfoSetup.MessageOn = true;
			// These fade-in coroutines run on this component, so they stop if this object is
			// destroyed before they finish.
			StartCoroutine(_customerPopUpMessagge.TextureOnFadeIn());
			_customerPopUpMessageText.TextureOn();
			StartCoroutine(_customerPopUpMessageOK.TextureOnFadeIn());
			StartCoroutine(_customerPopUpMessageLater.TextureOnFadeIn());
		}
		
		// With stock left and no earlier use on this instance, one potion is spent; a stock below
		// zero matches neither branch, and nothing happens.
		if (ActionInGameInfoSetup.PlayerPotionSpeedStock >= 1 && RunOnceTGL == false) {
			_customerInGameSound.SoundSkillClick();
			RunOnceTGL = true;
			print ("Use Speed Potion!!");
			ActionInGameInfoSetup.PlayerPotionSpeedStock--;
			// Persists the decremented count through PlayerPrefs so the stock carries over between
			// sessions.
			PlayerPrefs.SetInt("PlayerBluePotionStock", ActionInGameInfoSetup.PlayerPotionSpeedStock );
			// Both coroutines start in the same frame and then run side by side.
			StartCoroutine(IncreaseSpeedEnergyFCN());
			StartCoroutine(FadeOutFCN());
		}
	}
	/// <summary>
	/// Steps PowerUpSpeedNum up by one with a 0.01 second wait after each step. It always takes
	/// five steps, then five more for each PlayerFocusSpringEnergyLV level from 1 to 5, so the
	/// final value is 5 plus 5 per level, capped at 30; for example, level 2 ends at 15. Components
	/// such as FocusFastMana read this shared number and enable their renderer once it reaches
	/// their ManaTargetPoint.
	/// </summary>
	public IEnumerator IncreaseSpeedEnergyFCN() {
		PowerUpDisplaySpeed.PowerUpSpeedNum = 1;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
		PowerUpDisplaySpeed.PowerUpSpeedNum = 2;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
		PowerUpDisplaySpeed.PowerUpSpeedNum = 3;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
		PowerUpDisplaySpeed.PowerUpSpeedNum = 4;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
		PowerUpDisplaySpeed.PowerUpSpeedNum = 5;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
		if(ActionInGameInfoSetup.PlayerFocusSpringEnergyLV >=1){
			PowerUpDisplaySpeed.PowerUpSpeedNum = 6;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 7;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 8;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 9;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 10;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
		}
		if(ActionInGameInfoSetup.PlayerFocusSpringEnergyLV >=2){
			PowerUpDisplaySpeed.PowerUpSpeedNum = 11;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 12;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 13;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 14;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 15;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
		}
		if(ActionInGameInfoSetup.PlayerFocusSpringEnergyLV >=3){
			PowerUpDisplaySpeed.PowerUpSpeedNum = 16;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 17;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 18;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 19;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 20;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
		}
		if(ActionInGameInfoSetup.PlayerFocusSpringEnergyLV >=4){
			PowerUpDisplaySpeed.PowerUpSpeedNum = 21;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 22;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 23;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 24;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 25;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
		}
		if(ActionInGameInfoSetup.PlayerFocusSpringEnergyLV >=5){
			PowerUpDisplaySpeed.PowerUpSpeedNum = 26;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 27;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 28;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 29;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
			PowerUpDisplaySpeed.PowerUpSpeedNum = 30;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
		}
		// Destroying the object ends every coroutine on this component, including FadeOutFCN if it
		// is still running.
		Destroy(gameObject);
	}
	/// <summary>
	/// Lowers the material alpha from 0.9 to 0.1 in steps of 0.1, waiting 0.01 seconds after each
	/// step, and then hides the renderer.
	/// </summary>
	public IEnumerator FadeOutFCN(){
		SetMaterialAlpha(0.9F);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));	
		SetMaterialAlpha(0.8F);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));	
		SetMaterialAlpha(0.7F);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));	
		SetMaterialAlpha(0.6F);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));	
		SetMaterialAlpha(0.5F);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));	
		SetMaterialAlpha(0.4F);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));	
		SetMaterialAlpha(0.3F);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));	
		SetMaterialAlpha(0.2F);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
		SetMaterialAlpha(0.1F);
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01F));
		renderer.enabled = false;
	}
	void SetMaterialAlpha(float alpha) {
		// Color is a struct, so it is read, changed and written back; reading renderer.material
		// gives this renderer its own material instance, so the fade does not touch other objects
		// that share the material.
		Color color = renderer.material.color;
		color.a = alpha;
		renderer.material.color = color;
	}
	public void OnGUI() {
		// Each height band sets the skin font used by the GUI calls that follow in this pass; for
		// example, a height of 720 selects FontSize44.
		if (Screen.height >= 1 && Screen.height < 399) {
			GUI.skin.font = FontSize20;}	
		if (Screen.height >= 400 && Screen.height <431) {
			GUI.skin.font = FontSize22;}
		if (Screen.height >= 432 && Screen.height <479) {
			GUI.skin.font = FontSize25;}
		if (Screen.height >= 480 && Screen.height <539) {
			GUI.skin.font = FontSize28;}	
		if (Screen.height >= 540 && Screen.height <599) {
			GUI.skin.font = FontSize32;}
		if (Screen.height >= 600 && Screen.height <639) {
			GUI.skin.font = FontSize36;}
		if (Screen.height >= 640 && Screen.height <719) {
			GUI.skin.font = FontSize39;}
		if (Screen.height >= 720 && Screen.height <799) {
			GUI.skin.font = FontSize44;}
		if (Screen.height >= 800 && Screen.height <959) {
			GUI.skin.font = FontSize48;}
		if (Screen.height >= 960 && Screen.height <1079) {
			GUI.skin.font = FontSize58;}		
		if (Screen.height >= 1080 && Screen.height <1199) {
			GUI.skin.font = FontSize66;}		
		if (Screen.height >= 1200 && Screen.height <1535) {
			GUI.skin.font = FontSize74;}		
		if (Screen.height >= 1536){
			GUI.skin.font = FontSize92;}	
		// The label shows PlayerPotionSpeedStock in a 500 by 500 rect at Screen.width times the
		// chosen Input value and Screen.height times TextY; for example, a 1280-wide screen with
		// Input175 set to 0.5 places it at x 640.
		if (TextOn == true) {
			if(ActionInGameInfoSetup.SysScreenRatio >= 1 && ActionInGameInfoSetup.SysScreenRatio < 1.499F) {
				GUI.Label(new Rect(Screen.width * Input100, Screen.height * TextY, 500, 500), ActionInGameInfoSetup.PlayerPotionSpeedStock.ToString());  }
			if(ActionInGameInfoSetup.SysScreenRatio >= 1.5F && ActionInGameInfoSetup.SysScreenRatio < 1.599F) {
				GUI.Label(new Rect(Screen.width * Input150, Screen.height * TextY, 500, 500), ActionInGameInfoSetup.PlayerPotionSpeedStock.ToString());  }
			if(ActionInGameInfoSetup.SysScreenRatio >= 1.6F && ActionInGameInfoSetup.SysScreenRatio < 1.649F) {
				GUI.Label(new Rect(Screen.width * Input160, Screen.height * TextY, 500, 500), ActionInGameInfoSetup.PlayerPotionSpeedStock.ToString());  }
			if(ActionInGameInfoSetup.SysScreenRatio >= 1.649F && ActionInGameInfoSetup.SysScreenRatio < 1.699F) {
				GUI.Label(new Rect(Screen.width * Input165, Screen.height * TextY, 500, 500), ActionInGameInfoSetup.PlayerPotionSpeedStock.ToString());  }
			if(ActionInGameInfoSetup.SysScreenRatio >= 1.7F && ActionInGameInfoSetup.SysScreenRatio < 1.749F) {
				GUI.Label(new Rect(Screen.width * Input170, Screen.height * TextY, 500, 500), ActionInGameInfoSetup.PlayerPotionSpeedStock.ToString());  }
			if(ActionInGameInfoSetup.SysScreenRatio >= 1.749F && ActionInGameInfoSetup.SysScreenRatio < 1.799F) {
				GUI.Label(new Rect(Screen.width * Input175, Screen.height * TextY, 500, 500), ActionInGameInfoSetup.PlayerPotionSpeedStock.ToString());  }
			if(ActionInGameInfoSetup.SysScreenRatio >= 1.8F && ActionInGameInfoSetup.SysScreenRatio < 2.999F) {
				GUI.Label(new Rect(Screen.width * Input180, Screen.height * TextY, 500, 500), ActionInGameInfoSetup.PlayerPotionSpeedStock.ToString());  }
			}
	}
}
