/*
 * Draws the lowest range of the speed power-up meter from the shared counter
 * PowerUpDisplaySpeed.PowerUpSpeedNum, which the mid and high display components also read. Each
 * frame Update maps counter values 1 through 15 to Mana01 through Mana15 and makes the renderer
 * visible, while 0 or below hides it. The branches test exact values, so at most one fires per
 * frame.
 */
using System;

[Serializable]
public class SpeedPowerUpLowDisplay : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Texture shown when the counter equals the number in the field name; Mana01 through Mana15
	/// are set on the component.
	/// </summary>
	public UnityEngine.Texture2D Mana01;
	public UnityEngine.Texture2D Mana02;
	public UnityEngine.Texture2D Mana03;
	public UnityEngine.Texture2D Mana04;
	public UnityEngine.Texture2D Mana05;
	public UnityEngine.Texture2D Mana06;
	public UnityEngine.Texture2D Mana07;
	public UnityEngine.Texture2D Mana08;
	public UnityEngine.Texture2D Mana09;
	public UnityEngine.Texture2D Mana10;
	public UnityEngine.Texture2D Mana11;
	public UnityEngine.Texture2D Mana12;
	public UnityEngine.Texture2D Mana13;
	public UnityEngine.Texture2D Mana14;
	public UnityEngine.Texture2D Mana15;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Zero and negative counts show nothing.
		if (PowerUpDisplaySpeed.PowerUpSpeedNum <= 0)
		{
			this.renderer.enabled = false;
		}
		// For example, a counter of 1 enables the renderer with Mana01, and each step up to 15
		// swaps to the next field.
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 1)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana01;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 2)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana02;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 3)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana03;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 4)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana04;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 5)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana05;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 6)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana06;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 7)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana07;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 8)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana08;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 9)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana09;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 10)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana10;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 11)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana11;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 12)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana12;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 13)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana13;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 14)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana14;
		}
		// Above 15 no branch matches and this band never hides itself, so it keeps its last
		// texture, Mana15 if the counter climbed one step at a time, while the mid band handles 16
		// to 30.
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 15)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana15;
		}
	}

	public virtual void Main()
	{
	}
}
