using UnityEngine;

/// <summary>
/// Survives scene loads until DestroyMeFCN is called.
/// </summary>
public class AdMobInterstitial_Stay : MonoBehaviour {

		//で新しいシーンを開いた時にDestroyを防ぐコード
		void Start () {
		// シーンチェイン中DESTROY防ぐ
		DontDestroyOnLoad(gameObject);
		
		//Check
		print("Interstitial STAY");
		}
		
		//Destroy This Script
		public void DestroyMeFCN() {
						Destroy(gameObject);
		}
		
	
	// Update is called once per frame
	void Update () {
	
	}
}
