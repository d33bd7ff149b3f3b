using UnityEngine;

public class AutoAdMob_DetectAdMob_Action : MonoBehaviour {

	//Prevent Same AdMob Banner Spawn
	//判定をリセットされたい場合（ゲームクリアー場合とか）
	public bool AdMobBannerTGL;

	//で新しいシーンを開いた時にDestroyを防ぐコード
		void Start () {
		// シーンチェイン中DESTROY防ぐ
		DontDestroyOnLoad(gameObject);
		
		//Check Info
		if(!AdMobBannerTGL) {
		print("Create an AdMob!!!");
		AdMobBannerTGL = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
