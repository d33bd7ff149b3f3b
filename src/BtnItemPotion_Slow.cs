/*
 * Handles a clickable slow-potion item in a Unity scene. Each frame, Update casts a ray from a
 * left click and calls UseSlowPotion when the hit collider's object carries TargetObjTag. That
 * method either opens the out-of-stock popup, using shared static flags and named scene objects,
 * or spends one potion, saves the count to PlayerPrefs and starts two parallel coroutines. One
 * coroutine steps PowerUpDisplaySlow.PowerUpSlowNum up and then destroys the object, while the
 * other fades the item's material out. OnGUI separately draws the stock count, with a font chosen
 * by screen height and an x position chosen by ActionInGameInfoSetup.SysScreenRatio.
 */
using UnityEngine;
using System.Collections;

public class BtnItemPotion_Slow : MonoBehaviour {

	/// <summary>
	/// Tag that the clicked collider's GameObject must carry, compared with == in Update, for a
	/// click to use the potion.
	/// </summary>
	public string TargetObjTag;
	public float TextX;
	/// <summary>
	/// Fraction of Screen.height used as the label's y position in every ratio band.
	/// </summary>
	public float TextY;
	/// <summary>
	/// Static, so every instance shares one value; Start resets it to false, and OnGUI draws the
	/// count only while it is true.
	/// </summary>
	public static bool TextOn;
	/// <summary>
	/// Set on the first successful use so that later clicks on this same object cannot spend
	/// another potion; Start clears it.
	/// </summary>
	public bool RunOnceTGL;
	/// <summary>
	/// OnGUI picks one of these fonts by Screen.height band, from size 20 on short screens up to 92
	/// for heights of 1536 and above.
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
	/// Fractions of Screen.width used as the label's x position; OnGUI picks one by the
	/// SysScreenRatio band that matches its name.
	/// </summary>
	public float Input100;
	public float Input150;
	public float Input160;
	public float Input165;
	public float Input170;
	public float Input175;
	public float Input180;

	void Start () {
		RunOnceTGL = false;
		TextOn = false;
	}

	void Update () {
		// Destroy When Game Start
		if(CubeMotor.GameStart == true)
		{
			// Unity defers Destroy to the end of the frame, so the click check below still runs in
			// this frame.
			Destroy(gameObject);
		}

		// 判斷點擊道具的動作 並且執行
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit Hit  = new RaycastHit();
			Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Only colliders within 100 units of the camera along the ray can be hit.
			if(Physics.Raycast(_ray, out Hit, 100))
			{
				GameObject Obj = Hit.collider.gameObject;
				if(Obj.tag == TargetObjTag)
				{
					UseSlowPotion();
				}
			}
		}
	}

	// 判斷點擊道具的動作 並且執行的副涵式
	public virtual void UseSlowPotion()
	{
		PopUpMessage P_PopUpMessage;
		// Looked up by name on every use, and each lookup expects the named object and its
		// component to be in the scene.
		P_PopUpMessage = (PopUpMessage)GameObject.Find("OBJ_PopUpMessageBoard").GetComponent(typeof(PopUpMessage));

		InGameObjUIDisplay P_InGameObjUIDisplay;
		P_InGameObjUIDisplay = (InGameObjUIDisplay)GameObject.Find("Prefab_Multi_PopUpMessageText").GetComponent(typeof(InGameObjUIDisplay));

		PopUpMessageBTN P_PopUpMessageBtnOK;
		P_PopUpMessageBtnOK = (PopUpMessageBTN)GameObject.Find("Prefab_Multi_PopUpMessageOK").GetComponent(typeof(PopUpMessageBTN));

		PopUpMessageBTN P_PopUpMessageBtnLater;
		P_PopUpMessageBtnLater = (PopUpMessageBTN)GameObject.Find("Prefab_Multi_PopUpMessageLater").GetComponent(typeof(PopUpMessageBTN));

		Action_InGameSound P_ActionInGameSound;
		P_ActionInGameSound = (Action_InGameSound)GameObject.Find("Main Camera").GetComponent(typeof(Action_InGameSound));
		
		// Out of stock with no popup open: show the popup. If MessageOn is already true, or stock
		// is at least 1 but RunOnceTGL is set, the click does nothing.
		if(ActionInGameInfoSetup.PlayerPotionSlowStock <= 0 &&  ActionInGameInfoSetup.MessageOn == false)
		{
			print("Out of Slow Potion!!");
			P_ActionInGameSound.SoundClickHint();
			ActionInGameInfoSetup.OutOfPotionTGL = true;

			// Static flags shared with the popup and button scripts; MessageOn also stops this
			// branch from opening the popup again on the next click.
			SceneObjectFollowCameraPopBtn.MoveToTargetPosition = true;
			SceneObjectFollowCameraPopMessage.MoveToTargetPosition = true;
			ActionInGameInfoSetup.MessageOn = true;
			StartCoroutine(P_PopUpMessage.TextureOnFadeIn());
			
			P_InGameObjUIDisplay.TextureOn();
			StartCoroutine(P_PopUpMessageBtnOK.TextureOnFadeIn());
			StartCoroutine(P_PopUpMessageBtnLater.TextureOnFadeIn());
		}
		
		else if(ActionInGameInfoSetup.PlayerPotionSlowStock >= 1 && RunOnceTGL == false)
		{		
			P_ActionInGameSound.SoundSkillClick();
			// Set before the coroutines start, so a second click while they run falls through both
			// branches.
			RunOnceTGL = true;
			print("Use Slow Potion!!");
			
			ActionInGameInfoSetup.PlayerPotionSlowStock = ActionInGameInfoSetup.PlayerPotionSlowStock - 1;
			// Persists the reduced stock; for example, a stock of 3 becomes 2, and 2 is written
			// under this key.
			PlayerPrefs.SetInt("PlayerRedPotionStock", ActionInGameInfoSetup.PlayerPotionSlowStock); 
			// Both coroutines run side by side on this object; the first destroys the object,
			// which also stops the second if it is still running.
			StartCoroutine(IncreaseSlowEnergyFCN());
			StartCoroutine(FadeOutFCN());
		}
		
	}
	
	/// <summary>
	/// Raises PowerUpSlowNum by one per short real-time wait. The first five steps always run, and
	/// each PlayerFocusSlowEnergyLV from 1 to 5 adds five more. Level 2, for example, walks from 1
	/// to 15 over 15 waits, and any level above 5 still stops at 30.
	/// </summary>
	public virtual IEnumerator IncreaseSlowEnergyFCN()
	{
		PowerUpDisplaySlow.PowerUpSlowNum = 1;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		PowerUpDisplaySlow.PowerUpSlowNum = 2;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		PowerUpDisplaySlow.PowerUpSlowNum = 3;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		PowerUpDisplaySlow.PowerUpSlowNum = 4;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		PowerUpDisplaySlow.PowerUpSlowNum = 5;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		if(ActionInGameInfoSetup.PlayerFocusSlowEnergyLV >= 1)
		{
			PowerUpDisplaySlow.PowerUpSlowNum = 6;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 7;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 8;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 9;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 10;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		}
		
		if(ActionInGameInfoSetup.PlayerFocusSlowEnergyLV >= 2)
		{
			PowerUpDisplaySlow.PowerUpSlowNum = 11;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 12;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 13;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 14;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 15;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		}
		
		if(ActionInGameInfoSetup.PlayerFocusSlowEnergyLV >= 3)
		{
			PowerUpDisplaySlow.PowerUpSlowNum = 16;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 17;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 18;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 19;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 20;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		}
		
		if(ActionInGameInfoSetup.PlayerFocusSlowEnergyLV >= 4)
		{
			PowerUpDisplaySlow.PowerUpSlowNum = 21;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 22;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 23;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 24;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 25;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		}
		
		if(ActionInGameInfoSetup.PlayerFocusSlowEnergyLV >= 5)
		{
			PowerUpDisplaySlow.PowerUpSlowNum = 26;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 27;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 28;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 29;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			PowerUpDisplaySlow.PowerUpSlowNum = 30;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		}
		
		// Removing the item ends both coroutines; at level 0 this happens after five waits, while
		// the fade takes nine waits of the same call.
		Destroy(gameObject);
	}

	public virtual IEnumerator FadeOutFCN()
	{
		// Color is a struct, so the alpha is changed on a copy and written back; the alpha drops
		// by 0.1 per wait, from 0.9 down to 0.1.
		Color tmp = renderer.material.color; tmp.a = 0.9f; renderer.material.color = tmp;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		Color tmp2 = renderer.material.color; tmp2.a = 0.8f; renderer.material.color = tmp2;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		Color tmp3 = renderer.material.color; tmp3.a = 0.7f; renderer.material.color = tmp3;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		Color tmp4 = renderer.material.color; tmp4.a = 0.6f; renderer.material.color = tmp4;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		Color tmp5 = renderer.material.color; tmp5.a = 0.5f; renderer.material.color = tmp5;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		Color tmp6 = renderer.material.color; tmp6.a = 0.4f; renderer.material.color = tmp6;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		Color tmp7 = renderer.material.color; tmp7.a = 0.3f; renderer.material.color = tmp7;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		Color tmp8 = renderer.material.color; tmp8.a = 0.2f; renderer.material.color = tmp8;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		Color tmp9 = renderer.material.color; tmp9.a = 0.1f; renderer.material.color = tmp9;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		// Hides the item after the last step instead of setting its alpha to zero.
		renderer.enabled = false;
	}

	// 判斷道具數量的文字
	public virtual void OnGUI()
	{
		// 依照 Screen Resize 高度 轉換文字 Size
		if(Screen.height >= 1 && Screen.height < 399)
		{
			GUI.skin.font = FontSize20;
		}
		
		if(Screen.height >= 400 && Screen.height < 431)
		{
			GUI.skin.font = FontSize22;
		}
		
		if(Screen.height >= 432 && Screen.height < 479)
		{
			GUI.skin.font = FontSize25;
		}
		
		if(Screen.height >= 480 && Screen.height < 539)
		{
			GUI.skin.font = FontSize28;
		}
		
		if(Screen.height >= 540 && Screen.height < 599)
		{
			GUI.skin.font = FontSize32;
		}
		
		if(Screen.height >= 600 && Screen.height < 639)
		{
			GUI.skin.font = FontSize36;
		}
		
		if(Screen.height >= 640 && Screen.height < 719)
		{
			GUI.skin.font = FontSize39;
		}
		
		if(Screen.height >= 720 && Screen.height < 799)
		{
			// Each band sets one font; a 720-pixel-high screen, for example, falls in the 720 to
			// 798 band and gets FontSize44.
			GUI.skin.font = FontSize44;
		}
		
		if(Screen.height >= 800 && Screen.height < 959)
		{
			GUI.skin.font = FontSize48;
		}
		
		if(Screen.height >= 960 && Screen.height < 1079)
		{
			GUI.skin.font = FontSize58;
		}
		
		if(Screen.height >= 1080 && Screen.height < 1199)
		{
			GUI.skin.font = FontSize66;
		}

		if(Screen.height >= 1200 && Screen.height < 1535)
		{
			GUI.skin.font = FontSize74;
		}

		if(Screen.height >= 1536)
		{
			GUI.skin.font = FontSize92;
		}
		

		// The label is a 500 by 500 pixel rect at (Screen.width times the band's Input value,
		// Screen.height times TextY) and shows the current slow-potion stock.
		if(TextOn == true)
		{
			// Bands are checked in order. A ratio of 1.777, as on a 1920 by 1080 screen, falls in
			// the 1.749 to 1.799 band and uses Input175. Ratios below 1, or at 2.999 and above,
			// draw no label.
			if(ActionInGameInfoSetup.SysScreenRatio >= 1 && ActionInGameInfoSetup.SysScreenRatio < 1.499)
			{
				GUI.Label(new Rect(Screen.width * Input100,Screen.height * TextY, 500,500), ActionInGameInfoSetup.PlayerPotionSlowStock.ToString());
			}

			else if(ActionInGameInfoSetup.SysScreenRatio >= 1.5 && ActionInGameInfoSetup.SysScreenRatio < 1.599)
			{
				GUI.Label(new Rect(Screen.width * Input150,Screen.height * TextY, 500,500), ActionInGameInfoSetup.PlayerPotionSlowStock.ToString());
			}

			else if(ActionInGameInfoSetup.SysScreenRatio >= 1.6 && ActionInGameInfoSetup.SysScreenRatio < 1.649)
			{
				GUI.Label(new Rect(Screen.width * Input160,Screen.height * TextY, 500,500), ActionInGameInfoSetup.PlayerPotionSlowStock.ToString());
			}

			else if(ActionInGameInfoSetup.SysScreenRatio >= 1.649 && ActionInGameInfoSetup.SysScreenRatio < 1.699)
			{
				GUI.Label(new Rect(Screen.width * Input165,Screen.height * TextY, 500,500), ActionInGameInfoSetup.PlayerPotionSlowStock.ToString());
			}

			else if(ActionInGameInfoSetup.SysScreenRatio >= 1.7 && ActionInGameInfoSetup.SysScreenRatio < 1.749)
			{
				GUI.Label(new Rect(Screen.width * Input170,Screen.height * TextY, 500,500), ActionInGameInfoSetup.PlayerPotionSlowStock.ToString());
			}

			else if(ActionInGameInfoSetup.SysScreenRatio >= 1.749 && ActionInGameInfoSetup.SysScreenRatio < 1.799)
			{
				GUI.Label(new Rect(Screen.width * Input175,Screen.height * TextY, 500,500), ActionInGameInfoSetup.PlayerPotionSlowStock.ToString());
			}

			else if(ActionInGameInfoSetup.SysScreenRatio >= 1.8 && ActionInGameInfoSetup.SysScreenRatio < 2.999)
			{
				GUI.Label(new Rect(Screen.width * Input180,Screen.height * TextY, 500,500), ActionInGameInfoSetup.PlayerPotionSlowStock.ToString());
			}			
		}
	}
}
