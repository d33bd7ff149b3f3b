using UnityEngine;

[System.Serializable]
public class InGame_Music_Check : MonoBehaviour
{
	public GameObject 				PlaybackMusicPrefsOBJ;
	public int						Music;

	// Use this for initialization
	public virtual void Awake ()
	{
	}
	
	// Use this for initialization
	public virtual void Start ()
	{
		Music 						= PlayerPrefs.GetInt("Music");
		
		// Only 0 and 1 change the pause state; any other stored value leaves it as it was.
		if (Music == 0)
			AudioListener.pause		= true;
		if (Music == 1)
			AudioListener.pause		= false;


		GameObject objA				= GameObject.Find("Playback_Music_InMenu");
		GameObject objB				= GameObject.Find("Playback_Music_InGame");

		// The in-game track is spawned only when none exists yet.
		if (!objB){
			var spawnObject 		= (GameObject) Instantiate(PlaybackMusicPrefsOBJ, transform.position, transform.rotation);
			spawnObject.transform.parent 				= GameObject.Find("Main Camera").transform;	
			spawnObject.name									= "Playback_Music_InGame";
		}

		if(objA)
			Destroy(GameObject.Find("Playback_Music_InMenu"));
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
}
