/*
 * Shows a calibration button image in the player's language that fades in on start. Every frame it
 * then switches between an A and a B image according to two static flags read from other classes.
 * The language code is read once from PlayerPrefs in Start, and each A/B field pair belongs to one
 * code. The visibility and alpha helpers change only the renderer state and the alpha of the
 * material colour.
 */
using UnityEngine;
using System.Collections;

public class InGameObjUIDisplayCalibrateBtn : MonoBehaviour {

/// <summary>
/// Textures come in pairs per language code: A is shown while InGameCalibration.CalibrationOKforBTN
/// is true, B while it is false.
/// </summary>
public Texture2D ENG_A;
public Texture2D ENG_B;
public Texture2D JPN_A;
public Texture2D JPN_B;
public Texture2D CHS_A;
public Texture2D CHS_B;
public Texture2D CHT_A;
public Texture2D CHT_B;
public Texture2D KOR_A;
public Texture2D KOR_B;
public Texture2D DEU_A;
public Texture2D DEU_B;
public Texture2D FRA_A;
public Texture2D FRA_B;
public Texture2D ESP_A;
public Texture2D ESP_B;
public Texture2D POR_A;
public Texture2D POR_B;

/// <summary>
/// Three-letter code compared in Update. A missing PlayerPrefs key gives an empty string, which
/// matches no branch, so the material keeps its current texture.
/// </summary>
public string SysLANGUAGE;

public
void Start () 
{
	// The coroutine runs at once up to its first yield, so the renderer is enabled at alpha 0
	// before the language is read. Update runs only after Start, so SysLANGUAGE is set before the
	// first texture choice.
	StartCoroutine (FadeInStyleA()) ;
	SysLANGUAGE = PlayerPrefs.GetString("Language");
}


public
void Update () 
{
	// While ActionInGameInfoSetup.MessageOn is true neither branch runs and the last texture
	// stays. Example: with the flag true and language JPN, JPN_A is shown; with the flag false,
	// JPN_B.
	if (InGameCalibration.CalibrationOKforBTN == true && ActionInGameInfoSetup.MessageOn == false)
	{
		if (SysLANGUAGE == "ENG") renderer.material.mainTexture = ENG_A;
		if (SysLANGUAGE == "JPN") renderer.material.mainTexture = JPN_A;
		if (SysLANGUAGE == "CHT") renderer.material.mainTexture = CHT_A;
		if (SysLANGUAGE == "CHS") renderer.material.mainTexture = CHS_A;
		if (SysLANGUAGE == "KOR") renderer.material.mainTexture = KOR_A;
		if (SysLANGUAGE == "DEU") renderer.material.mainTexture = DEU_A;
		if (SysLANGUAGE == "FRA") renderer.material.mainTexture = FRA_A;
		if (SysLANGUAGE == "ESP") renderer.material.mainTexture = ESP_A;
		if (SysLANGUAGE == "POR") renderer.material.mainTexture = POR_A;
	}
	else if (InGameCalibration.CalibrationOKforBTN == false && ActionInGameInfoSetup.MessageOn == false)
	{
		if (SysLANGUAGE == "ENG") renderer.material.mainTexture = ENG_B;
		if (SysLANGUAGE == "JPN") renderer.material.mainTexture = JPN_B;
		if (SysLANGUAGE == "CHT") renderer.material.mainTexture = CHT_B;
		if (SysLANGUAGE == "CHS") renderer.material.mainTexture = CHS_B;
		if (SysLANGUAGE == "KOR") renderer.material.mainTexture = KOR_B;
		if (SysLANGUAGE == "DEU") renderer.material.mainTexture = DEU_B;
		if (SysLANGUAGE == "FRA") renderer.material.mainTexture = FRA_B;
		if (SysLANGUAGE == "ESP") renderer.material.mainTexture = ESP_B;
		if (SysLANGUAGE == "POR") renderer.material.mainTexture = POR_B;
	}
}
	
///// ON/OFF /////
public void TextureOn () { renderer.enabled = true; }
public void TextureOff () { renderer.enabled = false; }
	
///// OPACITY /////
public void Opacity0 () { 
float opacity = 0;
// The edited struct copy must be assigned back to take effect.
Color c = renderer.material.color;
c.a = opacity;
renderer.material.color = c;
}
public void Opacity20 () { 
float opacity = 0.2f;
Color c = renderer.material.color;
c.a = opacity;
renderer.material.color = c;
}
public void Opacity50 () { 
float opacity = 0.5f;
Color c = renderer.material.color;
c.a = opacity;
renderer.material.color = c;
}
	
///// FADE IN/OUT /////
	public IEnumerator FadeInStyleA () {
		// Here alpha 0 is drawn during the first 0.05 wait. Alpha then steps to 0.3, 0.5, 0.75 and
		// 1.0, reaching full opacity after four waits, 0.2 in total.
		float opacity = 0;
		Color c = renderer.material.color;
		c.a = opacity;
		renderer.material.color = c;
		renderer.enabled = true;
	//1
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.05f));
		
		float opacity_1 = 0.3f;
		Color c_1 = renderer.material.color;
		c_1.a = opacity_1;
		renderer.material.color = c_1;
	
	//2
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.05f));
		
		float opacity_2 = 0.5f;
		Color c_2 = renderer.material.color;
		c_2.a = opacity_2;
		renderer.material.color = c_2;
	
	//3
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.05f));
		
		float opacity_3 = 0.75f;
		Color c_3 = renderer.material.color;
		c_3.a = opacity_3;
		renderer.material.color = c_3;
		
	//4
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.05f));
		
		float opacity_4 = 1.0f;
		Color c_4 = renderer.material.color;
		c_4.a = opacity_4;
		renderer.material.color = c_4;
		
	}

	/// <summary>
	/// Ends at alpha 0.3; the 0 set first is overwritten by 0.1 before any yield.
	/// </summary>
	public IEnumerator FadeInStyleB () {
		float opacity = 0;
		Color c = renderer.material.color;
		c.a = opacity;
		renderer.material.color = c;
		renderer.enabled = true;
		
	//1
		float opacity_1 = 0.1f;
		Color c_1 = renderer.material.color;
		c_1.a = opacity_1;
		renderer.material.color = c_1;
	
		yield return StartCoroutine (Wait.WaitForSecRealtime(0.05f));
	//2
		float opacity_2 = 0.3f;
		Color c_2 = renderer.material.color;
		c_2.a = opacity_2;
		renderer.material.color = c_2;
	}

	/// <summary>
	/// Ten steps from 0.5 to 0.05, waiting 0.02 before steps 1 to 5 and 0.01 before steps 6 to 9.
	/// It then hides the renderer instead of destroying the object, so TextureOn or a fade-in can
	/// show it again.
	/// </summary>
	public IEnumerator FadeOutStarStyle () {
		renderer.enabled = true;
		float[] steps = { 0.5f, 0.45f, 0.4f, 0.35f, 0.3f, 0.25f, 0.2f, 0.15f, 0.1f, 0.05f };
		for (int i = 0; i < steps.Length; i++)
		{
			if (i > 0) yield return StartCoroutine (Wait.WaitForSecRealtime(i <= 5 ? 0.02f : 0.01f));
			Color c = renderer.material.color;
			c.a = steps[i];
			renderer.material.color = c;
		}
		renderer.enabled = false;
	}

}
