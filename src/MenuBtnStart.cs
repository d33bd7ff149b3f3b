/*
 * Pulses the button's size and picks its texture each frame from the static Language set by the
 * language switches.
 */
using UnityEngine;
using System.Collections;

public class MenuBtnStart : MonoBehaviour {
	
	public static string Language;
	public Texture2D BtnENG;
	public Texture2D BtnJPN;
	public Texture2D BtnCHS;
	public string ChangeLevel;
	public bool Enlarge = true;
				
	
	void Start () {
		
	}
	
	void Update () {
				
		// Scale changes by 0.05 per second on x and y; UpScale and DownScale flip Enlarge after
		// 0.8 seconds of real time, so the button alternates growing and shrinking.
		if(Enlarge == true){
			transform.localScale += new Vector3(0.05f * Time.deltaTime,0.05f * Time.deltaTime,0);		
			StartCoroutine(UpScale());
		}

		if(Enlarge == false){
			transform.localScale += new Vector3(-0.05f * Time.deltaTime,-0.05f * Time.deltaTime,0);
			StartCoroutine(DownScale());
		}
		
		// A null or unknown Language leaves the current texture as it is.
		if(Language == "ENG"){guiTexture.texture = BtnENG;}
		if(Language == "JPN"){guiTexture.texture = BtnJPN;}
		if(Language == "CHS"){guiTexture.texture = BtnCHS;}
		
	}
	

		
	void OnMouseDown (){		
		
	}
	
	IEnumerator UpScale(){

		yield return StartCoroutine(Wait.WaitForSecRealtime(0.8f));
		Enlarge = false;
		
	}

	IEnumerator DownScale(){

		yield return StartCoroutine(Wait.WaitForSecRealtime(0.8f));
		Enlarge = true;
		
	}	
	
}
