using UnityEngine;

public class AutoDeleteAdMob : MonoBehaviour {

	//Auto Destroy Ad Mob Banner
	//กล่อง
		public GameObject AutoDeleteAdMobBanner;
	
//で新しいシーンを開いた時にDestroyを防ぐコード
		void Start () {
					//回収用の箱を作る
        			GameObject obj =
                     (GameObject)Instantiate(AutoDeleteAdMobBanner,
                                             transform.position,
                                             transform.rotation);
					
					//探すAdMob IRON OBJECT
					GameObject ActionAdMobBanner = GameObject.Find("Prefab_ActionAdMobBanner");
					//探すUnibill OBJECT
					GameObject UnibillObject = GameObject.Find("Prefab_Unibill_System");
					
					//検知したら
					if(ActionAdMobBanner){
					//出来上がった広告を消す
					Destroy(ActionAdMobBanner);
					
					//Check Code
					print("Found AdMobObject and destroyed");
					}
					
					// Find only sees active objects; inactive copies are left in place.
					if(UnibillObject){
					//出来上がったUNIBILLを消す
					Destroy(UnibillObject);
					
					//Check Code
					print("Found Unibill_IAP_Object and destroyed");
					}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
