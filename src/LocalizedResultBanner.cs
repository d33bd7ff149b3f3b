/*
 * Puts the A texture for the language saved under "Language" in PlayerPrefs on this object's
 * Renderer in Start, and hides the renderer. Three coroutines later swap it for that language's B
 * texture after 1, 1.8 or 2.6 s. TextureOn and TextureOff only toggle visibility. It behaves like
 * InGameFinishedShowText except that ShowResultB ignores the game mode.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class LocalizedResultBanner : MonoBehaviour
{
    public Texture2D PictureA;
    public Texture2D PictureB;

	public Texture2D ENG_A;
	public Texture2D ENG_B;
	
	public Texture2D JPN_A;
	public Texture2D JPN_B;
	
	public Texture2D CHT_A;
	public Texture2D CHT_B;
	
	public Texture2D CHS_A;
	public Texture2D CHS_B;
	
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
    /// Overwritten in Start and read by every coroutine, so the coroutines pick the right texture
    /// only after Start has run. Only an exact, case-sensitive match with one of the nine codes
    /// changes the texture.
    /// </summary>
    public string SysLANGUAGE;

    public virtual void Start()
    {
        // A missing or unrecognised code leaves the material's current texture in place, and no
        // branch below runs.
        SysLANGUAGE = PlayerPrefs.GetString("Language");
        GetComponent<Renderer>().enabled = false;

        // At most one of these ifs can match, since the stored code equals at most one literal.
        // Each call needs a Renderer on this GameObject.
        if (SysLANGUAGE == "ENG") GetComponent<Renderer>().material.mainTexture = ENG_A;
        if (SysLANGUAGE == "JPN") GetComponent<Renderer>().material.mainTexture = JPN_A;
        if (SysLANGUAGE == "CHT") GetComponent<Renderer>().material.mainTexture = CHT_A;
        if (SysLANGUAGE == "CHS") GetComponent<Renderer>().material.mainTexture = CHS_A;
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
    /// Always swaps after one second, and runs only when started through StartCoroutine.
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
    /// Swaps after 1.8 s only when LevelRequireTime is strictly greater than NewTimeRecord, in any
    /// game mode. Required 90 with record 80 swaps, while a record of 90 or 95 ends the coroutine
    /// at once with A kept.
    /// </summary>
    public virtual IEnumerator ShowResultB()
    {
        if (ActionInGameInfoSetup.LevelRequireTime > InGameFinishedDisplayRecordTime.NewTimeRecord)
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
    /// Swaps after 2.6 s only when collected coins reach or exceed the level total. For example, 8
    /// of 8 swaps, while 7 of 8 returns immediately.
    /// </summary>
    public virtual IEnumerator ShowResultC()
    {
        if (ActionInGameInfoSetup.TotalCoinsCollectedInLevel >= ActionInGameInfoSetup.TotalCoinsNumberInLevel)
        {
			// Waiting 0.8 s longer than ShowResultB lets this swap follow it when both start
			// together.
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

    public LocalizedResultBanner()
    {
    }
}
