using UnityEngine;

/// <summary>
/// Keeps this object across scene loads; a copy placed in a scene will be added again each time
/// that scene loads.
/// </summary>
public class AdMobBanner_Stay : MonoBehaviour {

		
		//で新しいシーンを開いた時にDestroyを防ぐコード
		void Start () {
		// シーンチェイン中DESTROY防ぐ
		DontDestroyOnLoad(gameObject);
		
		//Check
		print("CREATE AdMobBanner ONLY ONCE");
		
		}
	// Update is called once per frame
	void Update () {
	
	}
}
