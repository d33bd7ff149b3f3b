/*
 * Draws the top range of the slow power-up meter from the shared counter
 * PowerUpDisplaySlow.PowerUpSlowNum, which Update reads every frame. Counter values 31 through 45
 * each make the renderer visible and select one texture field, and 30 or below hides it. No state
 * is kept beyond the renderer itself, so the picture follows the latest counter value that matched
 * a branch.
 */
using System;

[Serializable]
public class SlowPowerUpHighDisplay : UnityEngine.MonoBehaviour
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
		// Each branch is a separate if, but the tested values never overlap, so at most one of
		// them changes the renderer per frame.
		if (PowerUpDisplaySlow.PowerUpSlowNum <= 30)
		{
			this.renderer.enabled = false;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 31)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana31;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 32)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana32;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 33)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana33;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 34)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana34;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 35)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana35;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 36)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana36;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 37)
		{
			// For example, a counter of 37 fails every other test and reaches this branch, which
			// enables the renderer and assigns Mana37.
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana37;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 38)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana38;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 39)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana39;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 40)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana40;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 41)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana41;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 42)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana42;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 43)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana43;
		}
		if (PowerUpDisplaySlow.PowerUpSlowNum == 44)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana44;
		}
		// A counter above 45 matches no branch, so the renderer keeps the visibility and texture
		// from the last frame that did match.
		if (PowerUpDisplaySlow.PowerUpSlowNum == 45)
		{
			this.renderer.enabled = true;
			this.renderer.material.mainTexture = this.Mana45;
		}
	}

	public virtual void Main()
	{
	}
}
