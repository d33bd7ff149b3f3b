/*
 * Draws the middle range of the speed power-up meter from the shared counter
 * PowerUpDisplaySpeed.PowerUpSpeedNum, which the low and high display components also read. Each
 * frame Update maps counter values 16 through 30 to Mana16 through Mana30 and makes the renderer
 * visible, while 15 or below hides it. Values above 30 match no branch and leave the renderer as
 * it was.
 */
using System;

[Serializable]
public class SpeedPowerUpMidDisplay : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Texture shown when the counter equals the number in the field name; Mana16 through Mana30
	/// are set on the component.
	/// </summary>
	public UnityEngine.Texture2D Mana16;
	public UnityEngine.Texture2D Mana17;
	public UnityEngine.Texture2D Mana18;
	public UnityEngine.Texture2D Mana19;
	public UnityEngine.Texture2D Mana20;
	public UnityEngine.Texture2D Mana21;
	public UnityEngine.Texture2D Mana22;
	public UnityEngine.Texture2D Mana23;
	public UnityEngine.Texture2D Mana24;
	public UnityEngine.Texture2D Mana25;
	public UnityEngine.Texture2D Mana26;
	public UnityEngine.Texture2D Mana27;
	public UnityEngine.Texture2D Mana28;
	public UnityEngine.Texture2D Mana29;
	public UnityEngine.Texture2D Mana30;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Values 15 and below, including zero and negatives, are covered by the low band, so this
		// one hides.
		if (PowerUpDisplaySpeed.PowerUpSpeedNum <= 15)
		{
			this.renderer.enabled = false;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 16)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana16;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 17)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana17;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 18)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana18;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 19)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana19;
		}
		// For example, a counter of 20 fails every other test and reaches this branch, which
		// enables the renderer and assigns Mana20.
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 20)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana20;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 21)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana21;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 22)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana22;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 23)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana23;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 24)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana24;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 25)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana25;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 26)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana26;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 27)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana27;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 28)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana28;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 29)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana29;
		}
		// Above 30 this band stays visible with its last texture, Mana30 if the counter climbed
		// one step at a time, while the high band handles 31 to 45.
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 30)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana30;
		}
	}

	public virtual void Main()
	{
	}
}
