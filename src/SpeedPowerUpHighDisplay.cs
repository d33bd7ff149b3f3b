/*
 * Draws the top range of the speed power-up meter from the shared counter
 * PowerUpDisplaySpeed.PowerUpSpeedNum, which the low and mid display components also read.
 * Together the three split the counter into bands of fifteen: here values 31 through 45 each make
 * the renderer visible with one texture, and 30 or below hides it. Update re-evaluates the counter
 * every frame.
 */
using System;

[Serializable]
public class SpeedPowerUpHighDisplay : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Texture shown when the counter equals the number in the field name; Mana31 through Mana45
	/// are set on the component.
	/// </summary>
	public UnityEngine.Texture2D Mana31;
	public UnityEngine.Texture2D Mana32;
	public UnityEngine.Texture2D Mana33;
	public UnityEngine.Texture2D Mana34;
	public UnityEngine.Texture2D Mana35;
	public UnityEngine.Texture2D Mana36;
	public UnityEngine.Texture2D Mana37;
	public UnityEngine.Texture2D Mana38;
	public UnityEngine.Texture2D Mana39;
	public UnityEngine.Texture2D Mana40;
	public UnityEngine.Texture2D Mana41;
	public UnityEngine.Texture2D Mana42;
	public UnityEngine.Texture2D Mana43;
	public UnityEngine.Texture2D Mana44;
	public UnityEngine.Texture2D Mana45;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Values up to 30 belong to the low and mid bands, so this band hides itself.
		if (PowerUpDisplaySpeed.PowerUpSpeedNum <= 30)
		{
			this.renderer.enabled = false;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 31)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana31;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 32)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana32;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 33)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana33;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 34)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana34;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 35)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana35;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 36)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana36;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 37)
		{
			// For example, a counter of 37 fails every other test and reaches this branch, which
			// enables the renderer and assigns Mana37.
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana37;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 38)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana38;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 39)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana39;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 40)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana40;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 41)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana41;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 42)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana42;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 43)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana43;
		}
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 44)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana44;
		}
		// A counter above 45 matches no branch, so the renderer keeps the visibility and texture
		// from the last frame that did match.
		if (PowerUpDisplaySpeed.PowerUpSpeedNum == 45)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana45;
		}
	}

	public virtual void Main()
	{
	}
}
