/*
 * Each frame, sets this renderer's texture to the heart image matching a life count of four to
 * six, and hides it at three or below.
 */
using UnityEngine;
public class InGameLifeCountDisplay456 : MonoBehaviour {

	public Texture2D Heart01;
	public Texture2D Heart02;
	public Texture2D Heart03;
	
	public virtual void Start () {
		renderer.enabled = true;
	}
	
	public virtual void Update () {
		
		if (InGameLifeCount.LifeCount == 6)
			renderer.material.mainTexture = Heart03;
		if (InGameLifeCount.LifeCount == 5)
			renderer.material.mainTexture = Heart02;
		if (InGameLifeCount.LifeCount == 4)
			renderer.material.mainTexture = Heart01;
		// Only Start turns the renderer on, so hiding here lasts even if LifeCount later goes back
		// above three.
		if (InGameLifeCount.LifeCount <= 3)
			renderer.enabled = false;
	}
	
	public virtual void Main () {
	}
}
