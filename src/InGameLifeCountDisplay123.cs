/*
 * Each frame, sets this renderer's texture to the heart image matching a life count of one to
 * three, and hides it at zero or below.
 */
using UnityEngine;
public class InGameLifeCountDisplay123 : MonoBehaviour {

	public Texture2D Heart01;
	public Texture2D Heart02;
	public Texture2D Heart03;
	
	public virtual void Start () {
		renderer.enabled = true;
	}
	
	public virtual void Update () {
		
		if (InGameLifeCount.LifeCount == 3)
			renderer.material.mainTexture = Heart03;
		if (InGameLifeCount.LifeCount == 2)
			renderer.material.mainTexture = Heart02;
		if (InGameLifeCount.LifeCount == 1)
			renderer.material.mainTexture = Heart01;
		// Nothing in Update re-enables the renderer, so once hidden it stays hidden even if
		// LifeCount rises again.
		if (InGameLifeCount.LifeCount <= 0)
			renderer.enabled = false;
	}
	
	public virtual void Main () {
	}
}
