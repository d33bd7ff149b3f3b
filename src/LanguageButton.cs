/*
 * Shows a language badge as a GUITexture whose texture follows the static Language string (ENG,
 * JPN or CHS). Raising the static PopUp flag makes Update enable the badge and grow it. TimeDelayA
 * then switches to PopDown, which shrinks it, and TimeDelayB clears PopDown and, after a further
 * wait, starts FadeOut.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using UnityEngine.SceneManagement;

[Serializable]
public partial class LanguageButton : MonoBehaviour
{
/// <summary>
/// Any value other than ENG, JPN or CHS keeps the current texture.
/// </summary>
public static string Language;
public static bool PopUp;
public static bool PopDown;
public Texture2D BtnENG;
public Texture2D BtnJPN;
public Texture2D BtnCHS;
public string ChangeLevel;
public bool Enlarge = true;

public virtual void Start()
{
    this.guiTexture.enabled = false;
    if(Screen.height == 320)
    { 
    this.transform.localScale = new Vector3(-1.0f,-1.5f,0.0f);
    }
}

public virtual void Update()
{
    if(PopUp)
    {
    this.guiTexture.enabled = true;
    this.transform.localScale += new Vector3(2.0f * Time.deltaTime, 2.0f * Time.deltaTime, 0.0f);
    // Started on every frame that PopUp stays true, so several delays can run at once. The first
    // to finish ends the growth, which runs at 2 units per second on each axis.
    StartCoroutine_Auto(TimeDelayA());
    }
    if(PopDown)
    {
    this.transform.localScale += new Vector3(-2.0f * Time.deltaTime, -2.0f * Time.deltaTime, 0.0f);
    // Also started on each frame that PopDown is true, so more than one FadeOut can follow.
    StartCoroutine_Auto(TimeDelayB());
    }
    if(Language == "ENG")
    {
    this.guiTexture.texture = BtnENG;
    }
    if(Language == "JPN")
    {
    this.guiTexture.texture = BtnJPN;
    }        
    if(Language == "CHS")
    {
    this.guiTexture.texture = BtnCHS;
    }             
}

public virtual IEnumerator TimeDelayA()
{
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
    PopDown = true;
    PopUp = false;
}

public virtual IEnumerator TimeDelayB()
{
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
    PopDown = false;    
    
    yield return StartCoroutine(Wait.WaitForSecRealtime(2.0f));
    StartCoroutine_Auto(FadeOut());   
}

public virtual IEnumerator UpScale()
{
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.4f));
    Enlarge = false;
}

public virtual IEnumerator DownScale()
{
    yield return StartCoroutine(Wait.WaitForSecRealtime(0.4f));
    Enlarge = true;
}

public virtual IEnumerator FadeOut()
{
        // Alpha goes from 0.5 to 0 in about 0.5 s, whatever the texture's earlier alpha was.
        float speed = 2.0f;
        var t = 0.0f;
        while ((t < 1.0f))
    {
        	var color = this.guiTexture.color;
	        color.a = (Mathf.Lerp(0.5f, 0, t));
	        this.guiTexture.color = color;
	        yield return null;
	        t += (Time.deltaTime * speed);
    }
}

}
