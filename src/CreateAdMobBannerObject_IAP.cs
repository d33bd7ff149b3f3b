/*
 * Decides at scene start whether to show an AdMob banner, and offers a separate call that spawns
 * the Unibill system. Both read the "AdMobReady" preference. Spawned objects get fixed names, so
 * GameObject.Find can detect them later and avoid duplicates.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class CreateAdMobBannerObject_IAP : MonoBehaviour
{
    public GameObject PrefabOBJ_ActionAdMobBanner;

    public GameObject PrefabOBJ_Unibill_System;

    public virtual void Awake()
    {
    }

    public virtual IEnumerator Start()
    {
        // Both preferences read 0 when never set, which here means ads are not removed and AdMob
        // is not ready.
        int RemoveAD = PlayerPrefs.GetInt("RemoveAD");
        int AdMobReady = PlayerPrefs.GetInt("AdMobReady");
        GameObject AdMobBannerObject = GameObject.Find("Prefab_ActionAdMobBanner");
        GameObject Unibill_System = GameObject.Find("Prefab_Unibill_System");
        if (AdMobReady == 0)
        {
            print("No INTERNET Destroy AdMobBanner");
            // Destroy is deferred to the end of the frame, and AdMobBannerObject keeps pointing at
            // the doomed object.
            Destroy(AdMobBannerObject);
        }
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));

        // If the wait spanned the end of the frame, a banner destroyed above now tests false. With
        // RemoveAD at 0, a fresh banner is then created here.
        if (RemoveAD == 0 && !AdMobBannerObject)
        {
            print("iOS Loading AdmobBanner");
            GameObject AdMobSmartBanner = (GameObject) Instantiate(PrefabOBJ_ActionAdMobBanner, transform.position, transform.rotation);
            AdMobSmartBanner.name = "Prefab_ActionAdMobBanner";
        }
    }

    public virtual void Update()
    {
    }

    public virtual void UniBill_Loading()
    {
        GameObject Unibill_System = GameObject.Find("Prefab_Unibill_System");
        int AdMobReady = PlayerPrefs.GetInt("AdMobReady");
        // The name check prevents a second Unibill system from being spawned. Without AdMob marked
        // ready, nothing is spawned at all.
        if (!Unibill_System && AdMobReady == 1)
        {
            print("iOS Loading Unibill System");
            GameObject Unibill_SystemA = (GameObject) Instantiate(PrefabOBJ_Unibill_System, transform.position, transform.rotation);
            Unibill_SystemA.name = "Prefab_Unibill_System";
        }
    }

    public virtual void Main()
    {
    }
}
