/*
 * Shows a localized result banner on this object's Renderer. Start reads the language code saved
 * under "Language" in PlayerPrefs, hides the renderer and puts that language's A texture on the
 * material. TextureOn and TextureOff only toggle visibility. The three ShowResult coroutines each
 * swap in the same language's B texture after their own delay, and ShowResultB and ShowResultC do
 * so only when their condition on the finished level holds. The coroutines read the code that
 * Start stored, so they pick the right texture only after Start has run.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class InGameFinishedShowText : MonoBehaviour
{
    public Texture2D PictureA;
    public Texture2D PictureB;
	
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
    /// Holds the code read in Start, and any value set in the inspector is overwritten there.
    /// Matching is exact and case-sensitive, so a stored "eng" matches no branch.
    /// </summary>
    public string SysLANGUAGE;

    public virtual void Start()
    {
        // If the saved code is none of the nine checked below, no texture is assigned and the
        // material keeps the texture it already had.
        SysLANGUAGE = PlayerPrefs.GetString("Language");
        // Stays hidden until something calls TextureOn, because texture swaps never change
        // visibility.
        GetComponent<Renderer>().enabled = false;

        // These are separate ifs, but a string equals at most one literal, so at most one
        // assignment runs. Every call needs a Renderer on this GameObject.
        if (SysLANGUAGE == "ENG") GetComponent<Renderer>().material.mainTexture = ENG_A;
        if (SysLANGUAGE == "JPN") GetComponent<Renderer>().material.mainTexture = JPN_A;
        if (SysLANGUAGE == "CHS") GetComponent<Renderer>().material.mainTexture = CHS_A;
        if (SysLANGUAGE == "CHT") GetComponent<Renderer>().material.mainTexture = CHT_A;		
        if (SysLANGUAGE == "KOR") GetComponent<Renderer>().material.mainTexture = KOR_A;
        if (SysLANGUAGE == "DEU") GetComponent<Renderer>().material.mainTexture = DEU_A;
        if (SysLANGUAGE == "FRA") GetComponent<Renderer>().material.mainTexture = FRA_A;
        if (SysLANGUAGE == "ESP") GetComponent<Renderer>().material.mainTexture = ESP_A;
        if (SysLANGUAGE == "POR") GetComponent<Renderer>().material.mainTexture = POR_A;
    }

    public virtual void Update()
    {
    }

    public virtual void TextureOn()
    {
       GetComponent<Renderer>().enabled = true;
    }

    public virtual void TextureOff()
    {
       GetComponent<Renderer>().enabled = false;
    }

    /// <summary>
    /// Unconditional swap that waits one second and then replaces A with the stored language's B
    /// texture. Like the other coroutines, it runs only when started through StartCoroutine.
    /// </summary>
    public virtual IEnumerator ShowResultA()
    {		
		yield return StartCoroutine(Wait.WaitForSecRealtime(1F));	

        if (SysLANGUAGE == "ENG") GetComponent<Renderer>().material.mainTexture = ENG_B;
        if (SysLANGUAGE == "JPN") GetComponent<Renderer>().material.mainTexture = JPN_B;
        if (SysLANGUAGE == "CHT") GetComponent<Renderer>().material.mainTexture = CHT_B;
        if (SysLANGUAGE == "CHS") GetComponent<Renderer>().material.mainTexture = CHS_B;
        if (SysLANGUAGE == "KOR") GetComponent<Renderer>().material.mainTexture = KOR_B;
        if (SysLANGUAGE == "DEU") GetComponent<Renderer>().material.mainTexture = DEU_B;
        if (SysLANGUAGE == "FRA") GetComponent<Renderer>().material.mainTexture = FRA_B;
        if (SysLANGUAGE == "ESP") GetComponent<Renderer>().material.mainTexture = ESP_B;
        if (SysLANGUAGE == "POR") GetComponent<Renderer>().material.mainTexture = POR_B;
    }

    /// <summary>
    /// Swaps to B after 1.8 s only when the record compares to the required time in the direction
    /// the mode uses. In mode 1, LevelRequireTime must exceed NewTimeRecord, so required 60 with
    /// record 52 swaps. In mode 2 it must be smaller, so required 60 with record 75 swaps. Equal
    /// values, or any other mode, end the coroutine at once with A kept.
    /// </summary>
    public virtual IEnumerator ShowResultB()
    {
        if (CubeMotor.GameMode == 1 && ActionInGameInfoSetup.LevelRequireTime > InGameFinishedDisplayRecordTime.NewTimeRecord)
        {
			yield return StartCoroutine(Wait.WaitForSecRealtime(1.8F));	

            if (SysLANGUAGE == "ENG") GetComponent<Renderer>().material.mainTexture = ENG_B;
            if (SysLANGUAGE == "JPN") GetComponent<Renderer>().material.mainTexture = JPN_B;
            if (SysLANGUAGE == "CHT") GetComponent<Renderer>().material.mainTexture = CHT_B;
            if (SysLANGUAGE == "CHS") GetComponent<Renderer>().material.mainTexture = CHS_B;
            if (SysLANGUAGE == "KOR") GetComponent<Renderer>().material.mainTexture = KOR_B;
            if (SysLANGUAGE == "DEU") GetComponent<Renderer>().material.mainTexture = DEU_B;
            if (SysLANGUAGE == "FRA") GetComponent<Renderer>().material.mainTexture = FRA_B;
            if (SysLANGUAGE == "ESP") GetComponent<Renderer>().material.mainTexture = ESP_B;
            if (SysLANGUAGE == "POR") GetComponent<Renderer>().material.mainTexture = POR_B;
        }

        if (CubeMotor.GameMode == 2 && ActionInGameInfoSetup.LevelRequireTime < InGameFinishedDisplayRecordTime.NewTimeRecord)
        {
			yield return StartCoroutine(Wait.WaitForSecRealtime(1.8F));	

            if (SysLANGUAGE == "ENG") GetComponent<Renderer>().material.mainTexture = ENG_B;
            if (SysLANGUAGE == "JPN") GetComponent<Renderer>().material.mainTexture = JPN_B;
            if (SysLANGUAGE == "CHT") GetComponent<Renderer>().material.mainTexture = CHT_B;
            if (SysLANGUAGE == "CHS") GetComponent<Renderer>().material.mainTexture = CHS_B;
            if (SysLANGUAGE == "KOR") GetComponent<Renderer>().material.mainTexture = KOR_B;
            if (SysLANGUAGE == "DEU") GetComponent<Renderer>().material.mainTexture = DEU_B;
            if (SysLANGUAGE == "FRA") GetComponent<Renderer>().material.mainTexture = FRA_B;
            if (SysLANGUAGE == "ESP") GetComponent<Renderer>().material.mainTexture = ESP_B;
            if (SysLANGUAGE == "POR") GetComponent<Renderer>().material.mainTexture = POR_B;
        }
    }

    /// <summary>
    /// Swaps to B after 2.6 s when collected coins reach the level total. For example, 12 of 12
    /// swaps, while 11 of 12 returns immediately and keeps A.
    /// </summary>
    public virtual IEnumerator ShowResultC()
    {
        if (ActionInGameInfoSetup.TotalCoinsCollectedInLevel >= ActionInGameInfoSetup.TotalCoinsNumberInLevel)
        {
			// The delays of 1, 1.8 and 2.6 s are 0.8 s apart, so coroutines started together
			// reveal their swaps one after another.
			yield return StartCoroutine(Wait.WaitForSecRealtime(2.6F));	

            if (SysLANGUAGE == "ENG") GetComponent<Renderer>().material.mainTexture = ENG_B;
            if (SysLANGUAGE == "JPN") GetComponent<Renderer>().material.mainTexture = JPN_B;
            if (SysLANGUAGE == "CHT") GetComponent<Renderer>().material.mainTexture = CHT_B;
            if (SysLANGUAGE == "CHS") GetComponent<Renderer>().material.mainTexture = CHS_B;
            if (SysLANGUAGE == "KOR") GetComponent<Renderer>().material.mainTexture = KOR_B;
            if (SysLANGUAGE == "DEU") GetComponent<Renderer>().material.mainTexture = DEU_B;
            if (SysLANGUAGE == "FRA") GetComponent<Renderer>().material.mainTexture = FRA_B;
            if (SysLANGUAGE == "ESP") GetComponent<Renderer>().material.mainTexture = ESP_B;
            if (SysLANGUAGE == "POR") GetComponent<Renderer>().material.mainTexture = POR_B;
        }
    }

    public virtual void Main()
    {
    }

    public InGameFinishedShowText()
    {
    }
}
