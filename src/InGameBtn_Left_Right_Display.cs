/*
 * Keeps a button sprite hidden until CubeMotor.GameStart turns true, then reveals it and plays
 * PopAnimation once; callers can then swap its texture by language or destroy it through the FCN
 * methods.
 */
using System;

[Serializable]
public class InGameBtn_Left_Right_Display : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D ENG_BTN;
	public UnityEngine.Texture2D JPN_BTN;
	public UnityEngine.Texture2D CHS_BTN;
	public UnityEngine.Texture2D CHT_BTN;
	public bool PlayOnce;
	public string SysLANGUAGE;

	public virtual void Start()
	{
		this.SysLANGUAGE = UnityEngine.PlayerPrefs.GetString("Language");
		this.renderer.enabled = false;
		this.PlayOnce = false;
	}

	public virtual void FixedUpdate()
	{
		if (CubeMotor.GameStart && !this.PlayOnce)
		{
			this.renderer.enabled = true;
			this.animation.Play("PopAnimation");
			// Latches, so later physics steps skip the reveal and the animation does not restart
			// while GameStart stays true.
			this.PlayOnce = true;
		}
	}

	public virtual void DestroyFCN()
	{
		this.renderer.enabled = false;
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void PopUpHintFCN()
	{
		this.animation.Play("PopAnimation");
		// SysLANGUAGE is read only in Start; a code other than ENG, JPN, CHS or CHT leaves the
		// current texture unchanged.
		if (this.SysLANGUAGE == "ENG")
		{
			this.renderer.material.mainTexture = this.ENG_BTN;
		}
		if (this.SysLANGUAGE == "JPN")
		{
			this.renderer.material.mainTexture = this.JPN_BTN;
		}
		if (this.SysLANGUAGE == "CHS")
		{
			this.renderer.material.mainTexture = this.CHS_BTN;
		}
		if (this.SysLANGUAGE == "CHT")
		{
			this.renderer.material.mainTexture = this.CHT_BTN;
		}
	}

	public virtual void PopUpDemoFCN()
	{
		this.renderer.material.mainTexture = this.ENG_BTN;
	}

	public virtual void PopDownDemoFCN()
	{
		this.renderer.material.mainTexture = this.JPN_BTN;
	}

	public virtual void Main()
	{
	}
}
