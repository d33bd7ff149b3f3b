/*
 * Handles a tap on a store button as a coroutine. The tap is guarded by PlayerPrefs flags. It then
 * fades in a mask, plays a click, shows the loading pop-up, waits four seconds and branches on the
 * "AdMobReady" pref. On 0 it changes the pop-up message, waits, hides the pop-up and mask, and
 * clears "IAP_Processing". On 1 it makes sure a Unibill system object exists, waits again and
 * spawns the purchase prefab. "IAP_Processing" is read and written in the same way by
 * InStore_IAP_Buy_Cubes.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class InStore_IAP : MonoBehaviour
{
	public GameObject PrefabOBJ_Unibill_System;

	public GameObject IAP_Prefab_Object;

	[NonSerialized]
	public static bool TouchDelayBtn;

	public bool DoubleCoinsTGL;

	public InStore_IAP()
	{
	}

	public virtual void Start()
	{
		// Cleared at start, so the check after the first wait sees 1 only if the pref is set again
		// after this point.
		PlayerPrefs.SetInt("AdMobReady", 0);
		TouchDelayBtn = false;
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator OnMouseUpAsButton()
	{
		int doubleCrystalsPref = PlayerPrefs.GetInt("DoubleCrystalsPrefs");
		int iapProcessing = PlayerPrefs.GetInt("IAP_Processing");
		// Runs only when "DoubleCrystalsPrefs" and "IAP_Processing" are both 0 and no dismiss
		// message is up; otherwise the tap does nothing.
		if (doubleCrystalsPref == 0 && !Buy_FreeCubes_Dismiss.MessageOn && iapProcessing == 0)
		{
			print("IAP Start!!!");
			// Set before the first yield, so a second tap during the waits fails the check above.
			PlayerPrefs.SetInt("IAP_Processing", 1);
			FadeInOutLanguageMask fadeMask = (FadeInOutLanguageMask)FindObjectOfType(typeof(FadeInOutLanguageMask));
			StartCoroutine_Auto(fadeMask.IAP_FadeInMask());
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
				yield return StartCoroutine(Wait.WaitForSecRealtime(3f));
				StartCoroutine_Auto(loadingPopUp.PopUpMessage_IAP_Loading_Disable_FCN());
				StartCoroutine_Auto(fadeMask.IAP_FadeOutMask());
				yield return StartCoroutine(Wait.WaitForSecRealtime(1f));
				PlayerPrefs.SetInt("IAP_Processing", 0);
			}
			if (adMobReady == 1)
			{
				if (!unibillSystem)
				{
					print("INTERNET OK, Loading Unibill");
					GameObject unibillSystemObject = (GameObject)Instantiate(PrefabOBJ_Unibill_System, base.transform.position, base.transform.rotation);
					// The name matches the Find above, so later taps that find this object skip
					// creating another.
					unibillSystemObject.name = "Prefab_Unibill_System";
				}
				yield return StartCoroutine(Wait.WaitForSecRealtime(4f));
				GameObject iapInGameObject = (GameObject)Instantiate(IAP_Prefab_Object, base.transform.position, base.transform.rotation);
				StartCoroutine_Auto(loadingPopUp.PopUpMessage_IAP_Loading_Disable_FCN());
				StartCoroutine_Auto(fadeMask.IAP_FadeOutMask());
			}
		}
	}

	public virtual void Main()
	{
	}
}
