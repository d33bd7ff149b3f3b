/*
 * Drives a white flash overlay by writing the alpha of this GameObject's GUITexture from
 * coroutines that other code starts. Start leaves the overlay enabled but transparent. ShockFade
 * blinks three times, ShockFadeStyleA flashes once and steps down, Shock fades smoothly over
 * WhiteFadeSpeed seconds, and WhiteInanOut waits, ramps up, holds and ramps down. Visibility is
 * toggled through the ShockWhite field while alpha is written through guiTexture, so the two only
 * agree when they refer to the same texture. Each step copies guiTexture.color, changes only alpha
 * and assigns it back, because Color is a struct and editing the returned copy alone would not
 * stick.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InGameShockWhite : MonoBehaviour {
	public GUITexture ShockWhite;
	public float WhiteFadeSpeed;
	public float ElapsedTime;
	public InGameShockWhite()
	{
		// Default fade length for Shock, in seconds; a value saved in the Inspector replaces it.
		WhiteFadeSpeed = 2;
	}
	public virtual void  Start (){
		// Enables the overlay but zeroes its alpha, so it is ready yet invisible until a flash
		// coroutine raises it.
		ShockWhite.enabled = true;
		Color _color = guiTexture.color;
		float _AlphaSet;

		_color.a = 0;
		_AlphaSet = _color.a;

		guiTexture.color = _color;
		}

	public virtual void  Update (){
		}
		/// <summary>
		/// Three blinks of alpha 0.5 then 0, each state held for one 0.03 wait, ending at 0; it
		/// never sets ShockWhite.enabled, so it only shows while the overlay is still enabled, as
		/// Start leaves it.
		/// </summary>
		public virtual IEnumerator ShockFade()
		{
			float _AlphaSet;

			Color _color = guiTexture.color;
			_AlphaSet = 0.5f;

			_color.a = _AlphaSet;
			guiTexture.color = _color;
			
			// Yielding on StartCoroutine makes this coroutine resume only after the nested wait
			// has finished.
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
			float tmpAlpha = 0;

			Color _color2 = guiTexture.color;
			tmpAlpha = 0;

			_color2.a = tmpAlpha;
			guiTexture.color = _color2;
	
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
			
			float _AlphaSet2;

			Color _color3 = guiTexture.color;
			_AlphaSet2 = 0.5f;

			_color3.a = _AlphaSet2;
			guiTexture.color = _color3;
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
			tmpAlpha = 0;

			Color _color4 = guiTexture.color;
			tmpAlpha = 0;

			_color4.a = tmpAlpha;
			guiTexture.color = _color4;
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
			
			float _AlphaSet3;

			Color _color5 = guiTexture.color;
			_AlphaSet3 = 0.5f;

			_color5.a = _AlphaSet3;
			guiTexture.color = _color5;
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
			tmpAlpha = 0;

			Color _color6 = guiTexture.color;
			tmpAlpha = 0;

			_color6.a = tmpAlpha;
			guiTexture.color = _color6;
		}
		
		/// <summary>
		/// One flash: alpha 0.5 held for 0.05, then 0.4, 0.3, 0.2, 0.1 and 0 with 0.01 between,
		/// 0.09 of waits in all, then the overlay is disabled.
		/// </summary>
		public virtual IEnumerator ShockFadeStyleA()
		{

			ShockWhite.enabled = true;

			float _AlphaSet;

			Color _color = guiTexture.color;
			_AlphaSet = 0.5f;

			_color.a = _AlphaSet;
			guiTexture.color = _color;
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
			float _AlphaSet2;

			Color _color2 = guiTexture.color;
			_AlphaSet2 = 0.4f;

			_color2.a = _AlphaSet2;
			guiTexture.color = _color2;
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

			float _AlphaSet3;

			Color _color3 = guiTexture.color;
			_AlphaSet3 = 0.3f;

			_color3.a = _AlphaSet3;
			guiTexture.color = _color3;
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

			float _AlphaSet4;

			Color _color4 = guiTexture.color;
			_AlphaSet4 = 0.2f;

			_color4.a = _AlphaSet4;
			guiTexture.color = _color4;

			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));

			float _AlphaSet5;

			Color _color5 = guiTexture.color;
			_AlphaSet5 = 0.1f;

			_color5.a = _AlphaSet5;
			guiTexture.color = _color5;
			
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float tmpAlpha = 0;

			Color _color6 = guiTexture.color;
			tmpAlpha = 0;

			_color6.a = tmpAlpha;
			guiTexture.color = _color6;


			// Once disabled, the overlay stays hidden until something enables it again, as Start,
			// Shock, ShockFadeStyleA and WhiteInanOut do.
			ShockWhite.enabled = false;
		}

	/// <summary>
	/// Linear fade from 0.35 to 0 over WhiteFadeSpeed seconds, advanced by Time.deltaTime each
	/// frame; with the default 2, at ElapsedTime 1 alpha is Lerp(0.35, 0, 0.5) = 0.175.
	/// </summary>
	public virtual IEnumerator Shock (){
		ShockWhite.enabled = true;

		ElapsedTime = 0;

		// If WhiteFadeSpeed is 0 or less the loop never runs and the overlay is disabled at once;
		// otherwise the last frame drawn has alpha just above 0, and disabling hides it.
		while(ElapsedTime < WhiteFadeSpeed)
		{	
			float _AlphaSet;

			Color _color = guiTexture.color;
			_AlphaSet = Mathf.Lerp(0.35f, 0 , ElapsedTime/WhiteFadeSpeed);
			
			_color.a = _AlphaSet;
			guiTexture.color = _color;
			
			// Yielding before adding deltaTime means the first frame shows the full 0.35.
			yield return null;


			//TimeChange
			ElapsedTime += Time.deltaTime;
		}
		ShockWhite.enabled = false;

		}
	/// <summary>
	/// Alpha 0 for 1.6, then 0.1 up to 0.5 in 0.05 steps each held 0.04, then 0.5 held 0.63, then
	/// 0.45 down to 0.1 each held 0.03, then disable; the waits total 1.6 + 0.32 + 0.6 + 0.27 =
	/// 2.79.
	/// </summary>
	public virtual IEnumerator WhiteInanOut (){
		ShockWhite.enabled = true;

		float _AlphaSet;

		Color _color = guiTexture.color;
		// Enabled but transparent, so nothing shows during the 1.6 delay.
		_AlphaSet = 0;
		_color.a = _AlphaSet;
		guiTexture.color = _color;

		yield return StartCoroutine(Wait.WaitForSecRealtime(1.6f));

		float _AlphaSet1;

		Color _color1 = guiTexture.color;
		_AlphaSet1= 0.1f;
		_color1.a = _AlphaSet1;
		guiTexture.color = _color1;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.04f));
		float _AlphaSet2;

		Color _color2 = guiTexture.color;
		_AlphaSet2 = 0.15f;
		_color2.a = _AlphaSet2;
		guiTexture.color = _color2;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.04f));
		float _AlphaSet3;

		Color _color3 = guiTexture.color;
		_AlphaSet3 = 0.2f;
		_color3.a = _AlphaSet3;
		guiTexture.color = _color3;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.04f));
		float _AlphaSet4;

		Color _color4 = guiTexture.color;
		_AlphaSet4 = 0.25f;
		_color4.a = _AlphaSet4;
		guiTexture.color = _color4;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.04f));
		float _AlphaSet5;

		Color _color5 = guiTexture.color;
		_AlphaSet5 = 0.3f;
		_color5.a = _AlphaSet5;
		guiTexture.color = _color5;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.04f));
		float _AlphaSet6;

		Color _color6 = guiTexture.color;
		_AlphaSet6 = 0.35f;
		_color6.a = _AlphaSet6;
		guiTexture.color = _color6;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.04f));
		float _AlphaSet7;

		Color _color7 = guiTexture.color;
		_AlphaSet7 = 0.4f;
		_color7.a = _AlphaSet7;
		guiTexture.color = _color7;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.04f));
		float _AlphaSet8;

		Color _color8 = guiTexture.color;
		_AlphaSet8 = 0.45f;
		_color8.a = _AlphaSet8;
		guiTexture.color = _color8;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.04f));
		float _AlphaSet9;

		Color _color9 = guiTexture.color;
		_AlphaSet9 = 0.5f;
		_color9.a = _AlphaSet9;
		guiTexture.color = _color9;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.6f));
		
		float _AlphaSet10;

		Color _color10 = guiTexture.color;
		// Writes the same 0.5 again, so this step only lengthens the hold by 0.03.
		_AlphaSet10 = 0.5f;
		_color10.a = _AlphaSet10;
		guiTexture.color = _color10;
	
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		
		float _AlphaSet11;

		Color _color11 = guiTexture.color;
		_AlphaSet11 = 0.45f;
		_color11.a = _AlphaSet11;
		guiTexture.color = _color11;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		float _AlphaSet12;

		Color _color12 = guiTexture.color;
		_AlphaSet12 = 0.4f;
		_color12.a = _AlphaSet12;
		guiTexture.color = _color12;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));

		float _AlphaSet13;

		Color _color13 = guiTexture.color;
		_AlphaSet13 = 0.35f;
		_color13.a = _AlphaSet13;
		guiTexture.color = _color13;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));

		float _AlphaSet14;

		Color _color14 = guiTexture.color;
		_AlphaSet14= 0.3f;
		_color14.a = _AlphaSet14;
		guiTexture.color = _color14;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));

		float _AlphaSet15;

		Color _color15 = guiTexture.color;
		_AlphaSet15 = 0.25f;
		_color15.a = _AlphaSet15;
		guiTexture.color = _color15;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));

		float _AlphaSet16;

		Color _color16 = guiTexture.color;
		_AlphaSet16 = 0.2f;
		_color16.a = _AlphaSet16;
		guiTexture.color = _color16;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));

		float _AlphaSet17;

		Color _color17 = guiTexture.color;
		_AlphaSet17 = 0.15f;
		_color17.a = _AlphaSet17;
		guiTexture.color = _color17;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));

		float _AlphaSet18;

		Color _color18 = guiTexture.color;
		_AlphaSet18 = 0.1f;
		_color18.a = _AlphaSet18;
		guiTexture.color = _color18;
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));

		// The ramp stops at 0.1 rather than 0, so disabling the texture is what removes the last
		// tint.
		ShockWhite.enabled = false;

		}
	
	public virtual void  Main (){
		}
}
