/*
 * Fades this object's material from opaque to nearly transparent once the game starts. Update
 * polls CubeMotor.GameStart each frame and starts ObjectFadeOutFCN the first time it sees it true.
 * The coroutine lowers alpha in steps, each after a 0.03-second real-time wait, so the fade takes
 * about 0.3 seconds whatever Time.timeScale is.
 */
using UnityEngine;
using System.Collections;

public class OBJ_Transparent_FadeOut : MonoBehaviour {

	//Transparent OutObject
	public bool OneTimeTGL;
	// Use this for initialization
	void Start () {
	// Cleared in Start so the fade can run once, even if the field was ticked in the Inspector.
	OneTimeTGL = false;
	}
	
	// Update is called once per frame
	void Update () {
		// The flag is set before the coroutine starts; without it every frame while GameStart
		// stays true would start another overlapping fade.
		if(CubeMotor.GameStart && !OneTimeTGL){
					//Prevent Multi Act Once
					OneTimeTGL = true;
					
					//Object Fade Out FCN
					StartCoroutine(ObjectFadeOutFCN());
					}
			
	}
	
	public IEnumerator ObjectFadeOutFCN() {
		
		//Alpha 100%
		float a = 1.0f;
		// Only alpha changes; the color is read back each step so its RGB is kept.
		Color Test = renderer.material.color;
		Test.a = a;
		renderer.material.color = Test;
		
		//Object Out by Time Wait 
		//Very Very Slow Transparent
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		float b = 0.9f;
		Color Test01 = renderer.material.color;
		Test01.a = b;
		renderer.material.color = Test01;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		float c = 0.8f;
		Color Test02 = renderer.material.color;
		Test02.a = c;
		renderer.material.color = Test02;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		float d = 0.7f;
		Color Test03 = renderer.material.color;
		Test03.a = d;
		renderer.material.color = Test03;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		float e = 0.6f;
		Color Test04 = renderer.material.color;
		Test04.a = e;
		renderer.material.color = Test04;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		float f5 = 0.5f;
		Color Test05 = renderer.material.color;
		Test05.a = f5;
		renderer.material.color = Test05;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		float g7 = 0.4f;
		Color Test07 = renderer.material.color;
		Test07.a = g7;
		renderer.material.color = Test07;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		float h8 = 0.3f;
		Color Test08 = renderer.material.color;
		Test08.a = h8;
		renderer.material.color = Test08;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		float i9 = 0.2f;
		Color Test09 = renderer.material.color;
		Test09.a = i9;
		renderer.material.color = Test09;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		float j10 = 0.1f;
		Color Test10 = renderer.material.color;
		Test10.a = j10;
		renderer.material.color = Test10;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.03f));
		// The last step stops at 0.05, not 0, so the object stays faintly visible.
		float k11 = 0.05f;
		Color Test11 = renderer.material.color;
		Test11.a = k11;
		renderer.material.color = Test11;
		
	
	}//End FCN
}//End Class
