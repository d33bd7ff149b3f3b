/*
 * Runs the restore-purchases button flow as a coroutine. The flow is gated by an eight-second
 * static touch lock instead of the "IAP_Processing" pref, and it uses no fade mask. After the
 * click and loading pop-up it waits four seconds and reads "AdMobReady". A value of 0 changes the
 * pop-up message and hides it four seconds later. A value of 1 creates the "Prefab_Unibill_System"
 * object if none was found, waits, spawns the purchase prefab and sets the static RestoreCheck
 * flag.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class InStore_IAP_Restore : MonoBehaviour
{
	public GameObject PrefabOBJ_Unibill_System;

	public GameObject IAP_Prefab_Object;

	[NonSerialized]
	public static bool TouchDelayBtn;

	public bool DoubleCoinsTGL;

	[NonSerialized]
	public static bool RestoreCheck;

	public InStore_IAP_Restore()
	{
	}

	public virtual void Start()
	{
		PlayerPrefs.SetInt("AdMobReady", 0);
		TouchDelayBtn = false;
		RestoreCheck = false;
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator OnMouseUpAsButton()
	{
		if (!TouchDelayBtn)
		{
			print("<<< In Game Purchase >>>");
			// Not awaited, so the lock runs alongside the flow and lifts after eight seconds; both
			// branches below also wait eight seconds in total (4 + 4).
			StartCoroutine_Auto(TouchDelayFCN());
			Action_InMenu_Seound clickSound = (Action_InMenu_Seound)GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound));
			clickSound.ClickSD();
			PopUpMessage_IAP_Loading loadingPopUp = (PopUpMessage_IAP_Loading)GameObject.Find("OBJ_PopUpMessage_IAP_Icon").GetComponent(typeof(PopUpMessage_IAP_Loading));
			StartCoroutine_Auto(loadingPopUp.PopUpMessage_IAP_Loading_FCN());
			GameObject unibillSystem = GameObject.Find("Prefab_Unibill_System");
			yield return StartCoroutine(Wait.WaitForSecRealtime(4f));
			int adMobReady = PlayerPrefs.GetInt("AdMobReady");
			if (adMobReady == 0)
			{
				PopUpMessage_IAP_Loading.MassageCode = 2;
				yield return StartCoroutine(Wait.WaitForSecRealtime(4f));
				StartCoroutine_Auto(loadingPopUp.PopUpMessage_IAP_Loading_Disable_FCN());
			}
			if (adMobReady == 1)
			{
				if (!unibillSystem)
				{
					print("<<< Internet Succeed, Loading Unibill >>>");
					GameObject unibillSystemObject = (GameObject)Instantiate(PrefabOBJ_Unibill_System, base.transform.position, base.transform.rotation);
					unibillSystemObject.name = "Prefab_Unibill_System";
				}
				yield return StartCoroutine(Wait.WaitForSecRealtime(4f));
				GameObject iapInGameObject = (GameObject)Instantiate(IAP_Prefab_Object, base.transform.position, base.transform.rotation);
				StartCoroutine_Auto(loadingPopUp.PopUpMessage_IAP_Loading_Disable_FCN());
				// Set only on the 1 branch; Start clears it, so it stays false after a 0 result.
				RestoreCheck = true;
			}
		}
	}

	public virtual IEnumerator TouchDelayFCN()
	{
		TouchDelayBtn = true;
		yield return StartCoroutine(Wait.WaitForSecRealtime(8f));
		TouchDelayBtn = false;
	}

	public virtual void Main()
	{
	}
}
