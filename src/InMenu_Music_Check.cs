/*
 * Applies the stored Music setting by pausing or resuming AudioListener, and keeps a single menu
 * music object alive. Start destroys any in-game music object. If a menu music object already
 * exists, Start destroys this object. Otherwise, it spawns PlaybackMusicPrefsOBJ under "Action
 * Main Camera" and names it "Playback_Music_InMenu".
 */
using UnityEngine;

[System.Serializable]
public class InMenu_Music_Check : MonoBehaviour
{
	public GameObject PlaybackMusicPrefsOBJ;
	public int Music;
	
	// Use this for initialization
	public virtual void Awake ()
	{
	}
	
	// Use this for initialization
	public virtual void Start ()
	{
		Music 								= PlayerPrefs.GetInt("Music");
		
		// Values other than 0 and 1 leave the listener's pause state unchanged.
		if (Music == 0)
			AudioListener.pause 			= true;
		if (Music == 1)
			AudioListener.pause 			= false;


		GameObject objaB					= GameObject.Find("Playback_Music_InMenu");
		GameObject objbB					= GameObject.Find("Playback_Music_InGame");
		
		if (objbB)
			Destroy(GameObject.Find("Playback_Music_InGame"));

		// Destroy takes effect after the current frame, so the rest of Start still runs. The
		// !objaB check is what stops a second copy from spawning.
		if (objaB)
			Destroy(gameObject);

		if (!objaB) {
			var spawnObject 							= (GameObject) Instantiate(PlaybackMusicPrefsOBJ, transform.position, transform.rotation);
			spawnObject.transform.parent 				= GameObject.Find("Action Main Camera").transform;	
			spawnObject.name							= "Playback_Music_InMenu";
		}
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}

	/// <summary>
	/// Spawns a menu music object without the existence check that Start makes, so calling it while
	/// one exists leaves two.
	/// </summary>
	public virtual void CreateMusicFCN() {
		var spawnObject 							= (GameObject) Instantiate(PlaybackMusicPrefsOBJ, transform.position, transform.rotation);
		spawnObject.transform.parent 				= GameObject.Find("Action Main Camera").transform;	
		spawnObject.name							= "Playback_Music_InMenu";
	}
}
