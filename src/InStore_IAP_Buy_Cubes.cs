/*
 * Runs the same purchase flow as InStore_IAP for the buy-cubes button, but without the
 * "DoubleCrystalsPrefs" check. A tap starts the flow only while "IAP_Processing" is 0 and no
 * dismiss message is up. After the mask, click and loading pop-up, it waits four seconds and reads
 * "AdMobReady". A value of 0 changes the pop-up message, then closes the UI and clears the
 * processing flag after four more seconds. A value of 1 creates a "Prefab_Unibill_System" object
 * if none was found, then spawns the purchase prefab.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class InStore_IAP_Buy_Cubes : MonoBehaviour
{
	public GameObject PrefabOBJ_Unibill_System;

	public GameObject IAP_Prefab_Object;

	public bool DoubleCoinsTGL;

	public InStore_IAP_Buy_Cubes()
	{
	}

	public virtual void Start()
	{
		// Cleared at start, so the branch below sees 1 only if the pref is set again afterwards.
		PlayerPrefs.SetInt("AdMobReady", 0);
	}

	public virtual void Update()
	{
	}

	public virtual IEnumerator OnMouseUpAsButton()
	{
		int iapProcessing = PlayerPrefs.GetInt("IAP_Processing");
		if (!Buy_FreeCubes_Dismiss.MessageOn && iapProcessing == 0)
		{
			print("IAP Processing Start!!!");
			// Set before any yield, so repeated taps during the waits are ignored.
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
				// Cleared one second after the mask and pop-up are told to close, so a new tap
				// cannot start before then.
				PlayerPrefs.SetInt("IAP_Processing", 0);
			}
			if (adMobReady == 1)
			{
				if (!unibillSystem)
				{
					print("INTERNET OK, Loading Unibill");
					GameObject unibillSystemObject = (GameObject)Instantiate(PrefabOBJ_Unibill_System, base.transform.position, base.transform.rotation);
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
