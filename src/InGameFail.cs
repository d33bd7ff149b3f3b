/*
 * Keeps a GUITexture hidden until the Fade coroutine shows it and moves its alpha from startLevel
 * toward endLevel. Start sets a fixed scale on screens 320 pixels tall.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;
using UnityEngine.SceneManagement;

[Serializable]
public partial class InGameFail : MonoBehaviour
{

public virtual void Start()
{
    this.guiTexture.enabled = false;
    if(Screen.height == 320)
    { 
    this.transform.localScale = new Vector3(-0.3f,-0.5f,0.0f);
    }
}

public virtual void Update()
{
        
}

public virtual IEnumerator Fade(float startLevel, float endLevel, float duration)
{
    this.guiTexture.enabled = true;
    var speed = (1.0f / duration);
    var t = 0.0f;
	while ((t < 1.0f))
	{
	        var color = this.guiTexture.color;
	        color.a = (Mathf.Lerp(startLevel, endLevel, t));
	        this.guiTexture.color = color;
	        yield return null;
	        // t advances after the yield, so the first frame shows startLevel; a duration of 0.5
	        // gives speed 2 and ends the loop after about 0.5 s.
	        t += (Time.deltaTime * speed);
	}
}

}
