/*
 * Keeps the music object across scene loads and plays it according to the "Music" pref. When a
 * "UIButton" object exists, the volume fades in; otherwise it starts at full volume. When music is
 * off (0), the object destroys itself.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof(AudioSource))]
public class MusicPlayBack : MonoBehaviour {
	
	public int Music;	
	
	void Awake () {		
		DontDestroyOnLoad(gameObject);		
        // AudioListener.volume is global, so muting here silences all audio until Start raises it
        // again.
        AudioListener.volume = 0;			
		}	
	
	IEnumerator Start(){
		
		Music = PlayerPrefs.GetInt("Music");			
			GameObject InGameCheck = GameObject.Find("UIButton");		
			
			if (Music == 1){
				
				if(InGameCheck){
					audio.Play();
					// Volume stays at 0 for 0.3 s, then rises 0.2 every 0.1 s, reaching 1.0 about
					// 0.8 s after playback starts.
					yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));		
					AudioListener.volume = 0;		
					yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));		
					AudioListener.volume = 0.2f;		
					yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
					AudioListener.volume = 0.4f;		
					yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
					AudioListener.volume = 0.6f;
					yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
					AudioListener.volume = 0.8f;
					yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
					AudioListener.volume = 1.0f;
					}
				
					if(!InGameCheck){
						audio.Play();				
					AudioListener.volume = 1.0f;
						}
				}
						
			// Any value other than 0 or 1 neither plays nor destroys, leaving the global volume at
			// the 0 set in Awake.
			if(Music == 0){
				Destroy(gameObject);
					}						
	
				
		}
	
	void Update () {
			
	}
	
}
