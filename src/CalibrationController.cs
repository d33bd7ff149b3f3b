/*
 * Drives a tilt-calibration screen. Every frame, Update turns the device accelerometer into a
 * preview texture and a set of static results: CalibrationOK, CalibrationCode and
 * FallingBallDirection. When the game-wide guards allow it, CalibrateFilterFCN accepts the current
 * tilt and runs EndCalibrating. EndCalibrating hides the calibration UI through other scene
 * components, hands the accelerometer's y reading to CubeMotor as its angle and lets the cube
 * move, freezing the preview for half a second while this object's renderer fades out.
 * FadeInAndActive is the path that shows the same UI and resets CalibrationOK, and the GoCali,
 * GUIIn and GUIOut coroutines step the alpha of this object's guiTexture.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class CalibrationController : MonoBehaviour {
	
	/// <summary>
	/// Tag compared in Update with the collider hit by the click or touch ray.
	/// </summary>
	public string TargetObjTag;
	/// <summary>
	/// Per-frame tilt. x holds the accelerometer x and z holds the accelerometer y; y is never
	/// written here, so it stays zero.
	/// </summary>
	public Vector3 dir = Vector3.zero;
	/// <summary>
	/// Accelerometer y captured at the moment calibration is accepted in EndCalibrating, then
	/// copied into CubeMotor.Angle.
	/// </summary>
	public float NewAngle;
	
	/// <summary>
	/// True only while the tilt sits in one of the five accepted bands (CalibrationCode 1 to 5)
	/// with no sideways lean. CalibrateFilterFCN refuses to finish calibration unless it is true.
	/// Being static, it is shared by every instance.
	/// </summary>
	public static bool CalibrationOK;
	/// <summary>
	/// Set while the calibration UI is up (UIOn, FadeInAndActive) and cleared by UIOff or at the
	/// end of EndCalibrating. CalibrateFilterFCN only acts while it is true.
	/// </summary>
	public static bool InCalibrating;
	
	/// <summary>
	/// Name of a scene object that KillCounter looks up with GameObject.Find and destroys.
	/// </summary>
	public string DestroyCalibrationCountDownOBJ;
	public GameObject CalibrateCountDownOBJ;
	
	public float fadeSpeed = 0.5f;
    public float FadeProgress = 1;
	
	/// <summary>
	/// While true, Update skips the whole tilt classification, so the preview texture and the
	/// static results stay frozen. EndCalibrating holds it for 0.5 s.
	/// </summary>
	public bool CaliLock;
	
	/// <summary>
	/// Set to 11, 12 or 1 when GoCali11, GoCali12 or GoCali01 finishes; nothing in this class reads
	/// it.
	/// </summary>
	public int RepeatNum;
	
	public static float TimeUsed;
	/// <summary>
	/// Last accepted tilt band, from 1 (dir.z below -0.425) to 5 (below -0.625). It is never reset
	/// here, so it keeps the last band even after the tilt leaves all of them.
	/// </summary>
	public static int CalibrationCode;
	/// <summary>
	/// Chosen from CalibrationCode when calibration is accepted: 1 for codes 1 to 4, and 5 for code
	/// 5.
	/// </summary>
	public static int CalibrationTweak;
	
	/// <summary>
	/// Set by Update from the tilt. It is 4 whenever dir.z is below -0.325. When dir.z is also
	/// below -0.425 and dir.x leans past ±0.05, it is replaced by 1, 2, 3, 5, 6 or 7, and
	/// PowerUpDisplaySpeed.PowerOn moves the value one step further from 4.
	/// </summary>
	public static int FallingBallDirection;
	/// <summary>
	/// Reset to 1 in Start and raised by one on each space press in Update.
	/// </summary>
	public static int TutorialCode;
	/// <summary>
	/// Preview textures that Update swaps onto this object's material; each tilt band and each
	/// sideways lean has its own.
	/// </summary>
	public Texture2D Pattern01;
	public Texture2D Pattern02;
	public Texture2D Pattern03;
	public Texture2D Pattern04;
	public Texture2D Pattern05;
	public Texture2D Pattern11;
	public Texture2D Pattern12;
	public Texture2D Pattern16;
	public Texture2D Pattern17;
	public Texture2D Pattern21;
	public Texture2D Pattern26;
		
		
	// Use this for initialization
	
	void Start () {	
		// Logs the shared TutorialCode before it is reset to 1.
		print(TutorialCode);
			TutorialCode = 1;		
		
		// Starts the material fully transparent; FadeInAndActive later raises alpha to 1.
		float startAlpha = 0f; Color startColor = renderer.material.color;
		startColor.a = startAlpha; renderer.material.color = startColor;
		
		// On a screen exactly 320 pixels high the object is rescaled. The negative x and y factors
		// also mirror it on both axes, and the zero z factor flattens it.
		if (Screen.height == 320)
		{	
			transform.localScale = new Vector3 (-0.5f, -0.8f , 0);
		}
		

		
	}
	
	
	// Update is called once per frame
	void Update () {
	
	
		// Accelerometer y goes into dir.z, so every dir.z threshold below tests the device's y
		// axis and not z.
		dir.x = Input.acceleration.x;
        dir.z = Input.acceleration.y;
		
		// On press, casts a ray up to 100 units from the main camera through the pointer position
		// and compares the hit object's tag with TargetObjTag.
		if (Input.GetMouseButtonDown(0)) 
		{
			RaycastHit hit2Touch = new RaycastHit();
			Ray rayForTouch=Camera.main.ScreenPointToRay(Input.mousePosition);
			if (Physics.Raycast(rayForTouch,out hit2Touch ,100))
			{
				GameObject hitobjForTouch=hit2Touch.collider.gameObject;
				if (hitobjForTouch.tag==TargetObjTag)
				{
				}
			}
		}
		
		
		// Each space press logs the current value and then advances TutorialCode by one.
		if(Input.GetKeyDown("space")){
			print("Tutorial Code is"+TutorialCode);
			TutorialCode += 1;
		}
	
		// The checks run from shallow to steep, and each later match overwrites the earlier ones,
		// so the last true condition wins. For example, dir.z = -0.55 passes -0.325, -0.425,
		// -0.475 and -0.525 but not -0.575, leaving Pattern01, CalibrationCode 3 and CalibrationOK
		// true. If dir.z stays at or above -0.325, nothing here runs and the previous frame's
		// texture and flags remain.
		if(CaliLock == false){
		
				
				
			// Slight tilt between -0.325 and -0.425 is shown but not acceptable. CalibrationOK
			// goes false while CalibrationCode keeps whatever it last held.
			if (dir.z <-0.325f){
				renderer.material.mainTexture = Pattern04;
				CalibrationOK = false;
				FallingBallDirection = 4;
				
			}			
			// The five accepted bands step by 0.05 from -0.425 to -0.625 (with -0.625 itself the
			// start of band 5). Each sets its own texture and code and makes CalibrationOK true.
			if (dir.z <-0.425f){
				renderer.material.mainTexture = Pattern12;
				CalibrationCode = 1;
				CalibrationOK	= true;
				FallingBallDirection = 4;
			}
			if (dir.z <-0.475f){
				renderer.material.mainTexture = Pattern11;
				CalibrationCode = 2;
				CalibrationOK	= true;
				FallingBallDirection = 4;
			}
			if (dir.z <-0.525f){
				renderer.material.mainTexture = Pattern01;
				CalibrationCode = 3;
				CalibrationOK = true;
				FallingBallDirection = 4;
			}
			if (dir.z <-0.575f){
				renderer.material.mainTexture = Pattern16;
				CalibrationCode = 4;
				CalibrationOK = true;
				FallingBallDirection = 4;
			}
			if (dir.z <-0.625f){
				renderer.material.mainTexture = Pattern17;
				CalibrationCode = 5;
				CalibrationOK = true;
				FallingBallDirection = 4;
			}
			
			// Beyond -0.725 the tilt counts as too steep, so CalibrationOK goes false.
			// CalibrationCode keeps the 5 written by the -0.625 check just above, because that
			// check also passed.
			if (dir.z <-0.725f){
				renderer.material.mainTexture = Pattern05;
				CalibrationOK = false;
				FallingBallDirection = 4;
			}
			
			// A sideways lean overrides the band result only when dir.z is below -0.425; between
			// -0.325 and -0.425 the lean is ignored. Any lean past ±0.05 in that range makes
			// CalibrationOK false. For example, dir.x = 0.3 and dir.z = -0.5 first give Pattern26
			// and 5 here, then the 0.2 check below replaces them with Pattern03 and 6 (PowerOn
			// false).
			if (dir.x > 0.05f){
			if (dir.z < -0.425f){
				renderer.material.mainTexture = Pattern26;
				CalibrationOK = false;
				
				if (PowerUpDisplaySpeed.PowerOn==false)	FallingBallDirection = 5;
				if(PowerUpDisplaySpeed.PowerOn==true)	FallingBallDirection = 6;
				}
			}
			// Stronger right lean, past 0.2, overwrites the result of the 0.05 check: 6, or 7 with
			// PowerOn.
			if (dir.x > 0.2f ){
				if (dir.z < -0.425f){
				renderer.material.mainTexture = Pattern03;
				CalibrationOK = false;
				
				if (PowerUpDisplaySpeed.PowerOn==false)	FallingBallDirection = 6;
				if(PowerUpDisplaySpeed.PowerOn==true)	FallingBallDirection = 7;
				}
			}
			// Left lean mirrors the right one with lower values: 3, or 2 with PowerOn, past -0.05.
			if (dir.x <-0.05f ){
			if (dir.z < -0.425f){
				renderer.material.mainTexture = Pattern21;
				CalibrationOK = false;
				
				if (PowerUpDisplaySpeed.PowerOn==false)	FallingBallDirection = 3;
				if(PowerUpDisplaySpeed.PowerOn==true)	FallingBallDirection = 2;
				}
			}
			// Stronger left lean, past -0.2, overwrites the -0.05 result with 2, or 1 with
			// PowerOn.
			if (dir.x <-0.2f){
				if (dir.z < -0.425f){
				renderer.material.mainTexture = Pattern02;
				CalibrationOK = false;
				
				if (PowerUpDisplaySpeed.PowerOn==false)	FallingBallDirection = 2;
				if(PowerUpDisplaySpeed.PowerOn==true)	FallingBallDirection = 1;
				}
			 }
		 }
		}
	
	/// <summary>
	/// Accepts the current tilt only if three game-wide conditions hold: no touch delay, no pause
	/// and no finished game. In addition, the preview must be in an accepted band, the calibration
	/// UI must be up, no message may be showing and SYSEndingLoading must be true. Otherwise the
	/// call does nothing and leaves every value unchanged.
	/// </summary>
	public void CalibrateFilterFCN(){
		if (ActionInGameInfoSetup.TouchDelayBtn == false 
		&& InGameBtn_Pause.GamePaused == false 
		&& InGameFinishedTrigger.GameFinished == false){
			if(CalibrationOK == true && InCalibrating == true 
			&& ActionInGameInfoSetup.MessageOn == false
			&& ActionInGameInfoSetup.SYSEndingLoading == true){
			// Maps the band to a tweak: codes 1 to 4 give 1 and code 5 gives 5, while any other
			// code leaves CalibrationTweak as it was. Within this class, CalibrationOK only turns
			// true together with a code of 1 to 5.
			if (CalibrationCode == 1){CalibrationTweak =1;}
			if (CalibrationCode == 2){CalibrationTweak =1;}
			if (CalibrationCode == 3){CalibrationTweak =1;}
			if (CalibrationCode == 4){CalibrationTweak =1;}
			if (CalibrationCode == 5){CalibrationTweak =5;}
				// EndCalibrating runs as a coroutine on this component, so this method returns at
				// once while the teardown continues over later frames.
				StartCoroutine(EndCalibrating());
			}
		}
	}
	
	
	//    ******   Using Coroutine to fade in the UI   ******
	public IEnumerator GoCali11(){
			
			// Pulses the guiTexture alpha from 0.5 down to 0.1 and back to 0.5 in steps of 0.05,
			// yielding on Wait.WaitForSecRealtime(0.01f) after each of the 18 settings. Each step
			// copies the current color and changes only alpha, so the colour set elsewhere is
			// kept.
			float Cali11Step1Alpha = 0.5f; Color Cali11Step1Color = guiTexture.color;
			Cali11Step1Color.a = Cali11Step1Alpha; guiTexture.color = Cali11Step1Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step2Alpha = 0.45f; Color Cali11Step2Color = guiTexture.color;
			Cali11Step2Color.a = Cali11Step2Alpha; guiTexture.color = Cali11Step2Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step3Alpha = 0.4f; Color Cali11Step3Color = guiTexture.color;
			Cali11Step3Color.a = Cali11Step3Alpha; guiTexture.color = Cali11Step3Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step4Alpha = 0.35f; Color Cali11Step4Color = guiTexture.color;
			Cali11Step4Color.a = Cali11Step4Alpha; guiTexture.color = Cali11Step4Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step5Alpha = 0.3f; Color Cali11Step5Color = guiTexture.color;
			Cali11Step5Color.a = Cali11Step5Alpha; guiTexture.color = Cali11Step5Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step6Alpha = 0.25f; Color Cali11Step6Color = guiTexture.color;
			Cali11Step6Color.a = Cali11Step6Alpha; guiTexture.color = Cali11Step6Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step7Alpha = 0.2f; Color Cali11Step7Color = guiTexture.color;
			Cali11Step7Color.a = Cali11Step7Alpha; guiTexture.color = Cali11Step7Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step8Alpha = 0.15f; Color Cali11Step8Color = guiTexture.color;
			Cali11Step8Color.a = Cali11Step8Alpha; guiTexture.color = Cali11Step8Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step9Alpha = 0.1f; Color Cali11Step9Color = guiTexture.color;
			Cali11Step9Color.a = Cali11Step9Alpha; guiTexture.color = Cali11Step9Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			
			// Steps 9 and 10 both set 0.1, so the lowest value is held across two waits before the
			// rise begins.
			float Cali11Step10Alpha = 0.1f; Color Cali11Step10Color = guiTexture.color;
			Cali11Step10Color.a = Cali11Step10Alpha; guiTexture.color = Cali11Step10Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step11Alpha = 0.15f; Color Cali11Step11Color = guiTexture.color;
			Cali11Step11Color.a = Cali11Step11Alpha; guiTexture.color = Cali11Step11Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step12Alpha = 0.2f; Color Cali11Step12Color = guiTexture.color;
			Cali11Step12Color.a = Cali11Step12Alpha; guiTexture.color = Cali11Step12Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step13Alpha = 0.25f; Color Cali11Step13Color = guiTexture.color;
			Cali11Step13Color.a = Cali11Step13Alpha; guiTexture.color = Cali11Step13Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step14Alpha = 0.3f; Color Cali11Step14Color = guiTexture.color;
			Cali11Step14Color.a = Cali11Step14Alpha; guiTexture.color = Cali11Step14Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step15Alpha = 0.35f; Color Cali11Step15Color = guiTexture.color;
			Cali11Step15Color.a = Cali11Step15Alpha; guiTexture.color = Cali11Step15Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step16Alpha = 0.4f; Color Cali11Step16Color = guiTexture.color;
			Cali11Step16Color.a = Cali11Step16Alpha; guiTexture.color = Cali11Step16Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step17Alpha = 0.45f; Color Cali11Step17Color = guiTexture.color;
			Cali11Step17Color.a = Cali11Step17Alpha; guiTexture.color = Cali11Step17Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali11Step18Alpha = 0.5f; Color Cali11Step18Color = guiTexture.color;
			Cali11Step18Color.a = Cali11Step18Alpha; guiTexture.color = Cali11Step18Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			
			// Written only after the last wait, so RepeatNum reads 11 only once the whole pulse
			// has played.
			RepeatNum = 11;
		}
		

	/// <summary>
	/// Same 0.5 to 0.1 to 0.5 pulse as GoCali11, with 18 settings and a wait after each, ending
	/// with RepeatNum = 12.
	/// </summary>
	public IEnumerator GoCali12(){
			
			float Cali12Step1Alpha = 0.5f; Color Cali12Step1Color = guiTexture.color;
			Cali12Step1Color.a = Cali12Step1Alpha; guiTexture.color = Cali12Step1Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step2Alpha = 0.45f; Color Cali12Step2Color = guiTexture.color;
			Cali12Step2Color.a = Cali12Step2Alpha; guiTexture.color = Cali12Step2Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step3Alpha = 0.4f; Color Cali12Step3Color = guiTexture.color;
			Cali12Step3Color.a = Cali12Step3Alpha; guiTexture.color = Cali12Step3Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step4Alpha = 0.35f; Color Cali12Step4Color = guiTexture.color;
			Cali12Step4Color.a = Cali12Step4Alpha; guiTexture.color = Cali12Step4Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step5Alpha = 0.3f; Color Cali12Step5Color = guiTexture.color;
			Cali12Step5Color.a = Cali12Step5Alpha; guiTexture.color = Cali12Step5Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step6Alpha = 0.25f; Color Cali12Step6Color = guiTexture.color;
			Cali12Step6Color.a = Cali12Step6Alpha; guiTexture.color = Cali12Step6Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step7Alpha = 0.2f; Color Cali12Step7Color = guiTexture.color;
			Cali12Step7Color.a = Cali12Step7Alpha; guiTexture.color = Cali12Step7Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step8Alpha = 0.15f; Color Cali12Step8Color = guiTexture.color;
			Cali12Step8Color.a = Cali12Step8Alpha; guiTexture.color = Cali12Step8Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step9Alpha = 0.1f; Color Cali12Step9Color = guiTexture.color;
			Cali12Step9Color.a = Cali12Step9Alpha; guiTexture.color = Cali12Step9Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			
			float Cali12Step10Alpha = 0.1f; Color Cali12Step10Color = guiTexture.color;
			Cali12Step10Color.a = Cali12Step10Alpha; guiTexture.color = Cali12Step10Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step11Alpha = 0.15f; Color Cali12Step11Color = guiTexture.color;
			Cali12Step11Color.a = Cali12Step11Alpha; guiTexture.color = Cali12Step11Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step12Alpha = 0.2f; Color Cali12Step12Color = guiTexture.color;
			Cali12Step12Color.a = Cali12Step12Alpha; guiTexture.color = Cali12Step12Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step13Alpha = 0.25f; Color Cali12Step13Color = guiTexture.color;
			Cali12Step13Color.a = Cali12Step13Alpha; guiTexture.color = Cali12Step13Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step14Alpha = 0.3f; Color Cali12Step14Color = guiTexture.color;
			Cali12Step14Color.a = Cali12Step14Alpha; guiTexture.color = Cali12Step14Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step15Alpha = 0.35f; Color Cali12Step15Color = guiTexture.color;
			Cali12Step15Color.a = Cali12Step15Alpha; guiTexture.color = Cali12Step15Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step16Alpha = 0.4f; Color Cali12Step16Color = guiTexture.color;
			Cali12Step16Color.a = Cali12Step16Alpha; guiTexture.color = Cali12Step16Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step17Alpha = 0.45f; Color Cali12Step17Color = guiTexture.color;
			Cali12Step17Color.a = Cali12Step17Alpha; guiTexture.color = Cali12Step17Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali12Step18Alpha = 0.5f; Color Cali12Step18Color = guiTexture.color;
			Cali12Step18Color.a = Cali12Step18Alpha; guiTexture.color = Cali12Step18Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			
			RepeatNum = 12;
		}
		
	/// <summary>
	/// Same pulse shape, but with no wait after step 9 or after step 18. That leaves 18 settings
	/// separated by 16 waits: steps 9 and 10 land in the same frame, and RepeatNum becomes 1 as
	/// soon as alpha returns to 0.5.
	/// </summary>
	public IEnumerator GoCali01(){
			
			float Cali01Step1Alpha = 0.5f; Color Cali01Step1Color = guiTexture.color;
			Cali01Step1Color.a = Cali01Step1Alpha; guiTexture.color = Cali01Step1Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step2Alpha = 0.45f; Color Cali01Step2Color = guiTexture.color;
			Cali01Step2Color.a = Cali01Step2Alpha; guiTexture.color = Cali01Step2Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step3Alpha = 0.4f; Color Cali01Step3Color = guiTexture.color;
			Cali01Step3Color.a = Cali01Step3Alpha; guiTexture.color = Cali01Step3Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step4Alpha = 0.35f; Color Cali01Step4Color = guiTexture.color;
			Cali01Step4Color.a = Cali01Step4Alpha; guiTexture.color = Cali01Step4Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step5Alpha = 0.3f; Color Cali01Step5Color = guiTexture.color;
			Cali01Step5Color.a = Cali01Step5Alpha; guiTexture.color = Cali01Step5Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step6Alpha = 0.25f; Color Cali01Step6Color = guiTexture.color;
			Cali01Step6Color.a = Cali01Step6Alpha; guiTexture.color = Cali01Step6Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step7Alpha = 0.2f; Color Cali01Step7Color = guiTexture.color;
			Cali01Step7Color.a = Cali01Step7Alpha; guiTexture.color = Cali01Step7Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step8Alpha = 0.15f; Color Cali01Step8Color = guiTexture.color;
			Cali01Step8Color.a = Cali01Step8Alpha; guiTexture.color = Cali01Step8Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step9Alpha = 0.1f; Color Cali01Step9Color = guiTexture.color;
			Cali01Step9Color.a = Cali01Step9Alpha; guiTexture.color = Cali01Step9Color;
			
			float Cali01Step10Alpha = 0.1f; Color Cali01Step10Color = guiTexture.color;
			Cali01Step10Color.a = Cali01Step10Alpha; guiTexture.color = Cali01Step10Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step11Alpha = 0.15f; Color Cali01Step11Color = guiTexture.color;
			Cali01Step11Color.a = Cali01Step11Alpha; guiTexture.color = Cali01Step11Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step12Alpha = 0.2f; Color Cali01Step12Color = guiTexture.color;
			Cali01Step12Color.a = Cali01Step12Alpha; guiTexture.color = Cali01Step12Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step13Alpha = 0.25f; Color Cali01Step13Color = guiTexture.color;
			Cali01Step13Color.a = Cali01Step13Alpha; guiTexture.color = Cali01Step13Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step14Alpha = 0.3f; Color Cali01Step14Color = guiTexture.color;
			Cali01Step14Color.a = Cali01Step14Alpha; guiTexture.color = Cali01Step14Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step15Alpha = 0.35f; Color Cali01Step15Color = guiTexture.color;
			Cali01Step15Color.a = Cali01Step15Alpha; guiTexture.color = Cali01Step15Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step16Alpha = 0.4f; Color Cali01Step16Color = guiTexture.color;
			Cali01Step16Color.a = Cali01Step16Alpha; guiTexture.color = Cali01Step16Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step17Alpha = 0.45f; Color Cali01Step17Color = guiTexture.color;
			Cali01Step17Color.a = Cali01Step17Alpha; guiTexture.color = Cali01Step17Color;
			yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
			float Cali01Step18Alpha = 0.5f; Color Cali01Step18Color = guiTexture.color;
			Cali01Step18Color.a = Cali01Step18Alpha; guiTexture.color = Cali01Step18Color;
			
			RepeatNum = 1;
		}
		
		

	
	/// <summary>
	/// Finishes calibration by tearing down the calibration UI, starting the game and fixing the
	/// reference angle. Each FindObjectOfType and GameObject.Find expects its target to be present
	/// and active in the scene. If one is missing, the next member access on the null result throws
	/// and the coroutine stops before CubeMotor is updated.
	/// </summary>
	public IEnumerator EndCalibrating(){//Delay for a while
		ActionInGameInfoSetup.OutOfPotionTGL = false;
		
		ActionInGameInfoSetup SceneInfo = (ActionInGameInfoSetup)FindObjectOfType(typeof(ActionInGameInfoSetup));
		// These coroutines are started through this component, so they run on it and stop if this
		// object is disabled or destroyed, not when the target components are.
		StartCoroutine( SceneInfo.TouchDelayFCN() );
		
		InGameObjUIDisplayCalibrateDemo DemoDisplay = (InGameObjUIDisplayCalibrateDemo)FindObjectOfType(typeof(InGameObjUIDisplayCalibrateDemo));
		StartCoroutine( DemoDisplay.FadeOutStarStyle() );
		
		InGameObjUIDisplayCalibrateBtn ButtonDisplay = (InGameObjUIDisplayCalibrateBtn)FindObjectOfType(typeof(InGameObjUIDisplayCalibrateBtn));
		StartCoroutine( ButtonDisplay.FadeOutStarStyle() );
		
		GameObject BlackBackground = GameObject.Find("OBJ_UI_Calibration_BlackBackground");
		StartCoroutine( ((InGamePauseBackground)BlackBackground.GetComponent(typeof(InGamePauseBackground))).FadeOut() );
		GameObject StripeTop = GameObject.Find("OBJ_UI_Calibration_BlackBackgroundTop");
		((InGameObjUIDisplay)StripeTop.GetComponent(typeof(InGameObjUIDisplay))).TextureOff();
		GameObject StripeBottom = GameObject.Find("OBJ_UI_Calibration_BlackBackgroundBottom");
		((InGameObjUIDisplay)StripeBottom.GetComponent(typeof(InGameObjUIDisplay))).TextureOff();
		// The game-start flag and the right-hand button are switched on before the angle is
		// captured below.
		CubeMotor.GameStart = true;
		Btn960_Right RightButton = (Btn960_Right)FindObjectOfType(typeof(Btn960_Right));
		RightButton.UIOn();
		
		print("Disable Potion Function");
		// Locking first keeps Update from changing the preview while the object fades out. The
		// accelerometer y read on this frame becomes CubeMotor's reference angle; for example,
		// holding the device at y = -0.5 when confirming gives CubeMotor.Angle = -0.5.
		CaliLock = true;
		NewAngle = Input.acceleration.y;
		CubeMotor.Angle = NewAngle;
		// Sets normal game speed. FadeOut is started without being awaited, so cube movement is
		// enabled in the same frame the fade begins.
		Time.timeScale = 1.0f;
		StartCoroutine(FadeOut());
		CubeMotor.CanMove = true;
		// After the 0.5 s wait the preview classification resumes, and InCalibrating clears. From
		// then on, CalibrateFilterFCN ignores calls until UIOn or FadeInAndActive sets it again.
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.5f));
		CaliLock = false;
		InCalibrating = false;
	}
	
	/// <summary>
	/// Finds the target only by the name in DestroyCalibrationCountDownOBJ. GameObject.Find returns
	/// only an active object and takes the first match, so the name must be unique for the intended
	/// object to go.
	/// </summary>
	public void KillCounter(){
	Destroy(GameObject.Find(DestroyCalibrationCountDownOBJ));
	}
	/// <summary>
	/// Shows the preview and lets CalibrateFilterFCN act again. Alpha is not touched, so how
	/// visible it is depends on the last fade.
	/// </summary>
	public void UIOn(){
		renderer.enabled = true;
		InCalibrating = true;
	}
	/// <summary>
	/// Hides the preview at once, with no fade, and stops CalibrateFilterFCN from acting.
	/// </summary>
	public void UIOff(){
		renderer.enabled = false;
		InCalibrating = false;
	}

	
	
		/// <summary>
		/// Opens the calibration screen. It starts the background, demo and button fade-ins side by
		/// side and shows both stripes. It then raises this object's alpha from 0.1 to 1.0 in steps
		/// of 0.1, with a 0.01 wait between each of the ten settings.
		/// </summary>
		public IEnumerator FadeInAndActive(){
		//Getting UI element, and set to black full screen
		GameObject BlackBackground = GameObject.Find("OBJ_UI_Calibration_BlackBackground");
		StartCoroutine( ((InGamePauseBackground)BlackBackground.GetComponent(typeof(InGamePauseBackground))).FadeIn() );
		
		InGameObjUIDisplayCalibrateDemo DemoDisplay = (InGameObjUIDisplayCalibrateDemo)FindObjectOfType(typeof(InGameObjUIDisplayCalibrateDemo));
		StartCoroutine( DemoDisplay.FadeInStyleA() );
			
		InGameObjUIDisplayCalibrateBtn ButtonDisplay = (InGameObjUIDisplayCalibrateBtn)FindObjectOfType(typeof(InGameObjUIDisplayCalibrateBtn));
		StartCoroutine( ButtonDisplay.FadeInStyleA() );
		
		GameObject StripeTop = GameObject.Find("OBJ_UI_Calibration_BlackBackgroundTop");
		((InGameObjUIDisplay)StripeTop.GetComponent(typeof(InGameObjUIDisplay))).TextureOn();
		GameObject StripeBottom = GameObject.Find("OBJ_UI_Calibration_BlackBackgroundBottom");
		((InGameObjUIDisplay)StripeBottom.GetComponent(typeof(InGameObjUIDisplay))).TextureOn();
		
		// CalibrationOK is cleared so a confirm cannot pass until Update next finds the tilt in an
		// accepted band, while InCalibrating lets CalibrateFilterFCN act.
		InCalibrating = true;
		CalibrationOK = false;
		renderer.enabled = true;
		
		float FadeInStep1Alpha = 0.1f; Color FadeInStep1Color = renderer.material.color;
		FadeInStep1Color.a = FadeInStep1Alpha; renderer.material.color = FadeInStep1Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeInStep2Alpha = 0.2f; Color FadeInStep2Color = renderer.material.color;
		FadeInStep2Color.a = FadeInStep2Alpha; renderer.material.color = FadeInStep2Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeInStep3Alpha = 0.3f; Color FadeInStep3Color = renderer.material.color;
		FadeInStep3Color.a = FadeInStep3Alpha; renderer.material.color = FadeInStep3Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeInStep4Alpha = 0.4f; Color FadeInStep4Color = renderer.material.color;
		FadeInStep4Color.a = FadeInStep4Alpha; renderer.material.color = FadeInStep4Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeInStep5Alpha = 0.5f; Color FadeInStep5Color = renderer.material.color;
		FadeInStep5Color.a = FadeInStep5Alpha; renderer.material.color = FadeInStep5Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeInStep6Alpha = 0.6f; Color FadeInStep6Color = renderer.material.color;
		FadeInStep6Color.a = FadeInStep6Alpha; renderer.material.color = FadeInStep6Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeInStep7Alpha = 0.7f; Color FadeInStep7Color = renderer.material.color;
		FadeInStep7Color.a = FadeInStep7Alpha; renderer.material.color = FadeInStep7Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeInStep8Alpha = 0.8f; Color FadeInStep8Color = renderer.material.color;
		FadeInStep8Color.a = FadeInStep8Alpha; renderer.material.color = FadeInStep8Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeInStep9Alpha = 0.9f; Color FadeInStep9Color = renderer.material.color;
		FadeInStep9Color.a = FadeInStep9Alpha; renderer.material.color = FadeInStep9Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeInStep10Alpha = 1.0f; Color FadeInStep10Color = renderer.material.color;
		FadeInStep10Color.a = FadeInStep10Alpha; renderer.material.color = FadeInStep10Color;
        
    }
     /// <summary>
     /// Lowers alpha from 1.0 to 0.1 in ten steps with a wait after each, then disables the
     /// renderer. Alpha is left at 0.1, the same value FadeInAndActive starts from.
     /// </summary>
     public IEnumerator FadeOut(){
		
		float FadeOutStep1Alpha = 1.0f; Color FadeOutStep1Color = renderer.material.color;
		FadeOutStep1Color.a = FadeOutStep1Alpha; renderer.material.color = FadeOutStep1Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeOutStep2Alpha = 0.9f; Color FadeOutStep2Color = renderer.material.color;
		FadeOutStep2Color.a = FadeOutStep2Alpha; renderer.material.color = FadeOutStep2Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeOutStep3Alpha = 0.8f; Color FadeOutStep3Color = renderer.material.color;
		FadeOutStep3Color.a = FadeOutStep3Alpha; renderer.material.color = FadeOutStep3Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeOutStep4Alpha = 0.7f; Color FadeOutStep4Color = renderer.material.color;
		FadeOutStep4Color.a = FadeOutStep4Alpha; renderer.material.color = FadeOutStep4Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeOutStep5Alpha = 0.6f; Color FadeOutStep5Color = renderer.material.color;
		FadeOutStep5Color.a = FadeOutStep5Alpha; renderer.material.color = FadeOutStep5Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeOutStep6Alpha = 0.5f; Color FadeOutStep6Color = renderer.material.color;
		FadeOutStep6Color.a = FadeOutStep6Alpha; renderer.material.color = FadeOutStep6Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeOutStep7Alpha = 0.4f; Color FadeOutStep7Color = renderer.material.color;
		FadeOutStep7Color.a = FadeOutStep7Alpha; renderer.material.color = FadeOutStep7Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeOutStep8Alpha = 0.3f; Color FadeOutStep8Color = renderer.material.color;
		FadeOutStep8Color.a = FadeOutStep8Alpha; renderer.material.color = FadeOutStep8Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeOutStep9Alpha = 0.2f; Color FadeOutStep9Color = renderer.material.color;
		FadeOutStep9Color.a = FadeOutStep9Alpha; renderer.material.color = FadeOutStep9Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float FadeOutStep10Alpha = 0.1f; Color FadeOutStep10Color = renderer.material.color;
		FadeOutStep10Color.a = FadeOutStep10Alpha; renderer.material.color = FadeOutStep10Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		renderer.enabled = false;	
    }
     /// <summary>
     /// Raises the guiTexture alpha from 0.1 to 0.5 in steps of 0.05 over nine settings, with a
     /// wait after the first eight. It ends on 0.5, the starting value of GUIOut and of the GoCali
     /// pulses.
     /// </summary>
     public IEnumerator GUIIn(){
		
		float GUIInStep1Alpha = 0.1f; Color GUIInStep1Color = guiTexture.color;
		GUIInStep1Color.a = GUIInStep1Alpha; guiTexture.color = GUIInStep1Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIInStep2Alpha = 0.15f; Color GUIInStep2Color = guiTexture.color;
		GUIInStep2Color.a = GUIInStep2Alpha; guiTexture.color = GUIInStep2Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIInStep3Alpha = 0.2f; Color GUIInStep3Color = guiTexture.color;
		GUIInStep3Color.a = GUIInStep3Alpha; guiTexture.color = GUIInStep3Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIInStep4Alpha = 0.25f; Color GUIInStep4Color = guiTexture.color;
		GUIInStep4Color.a = GUIInStep4Alpha; guiTexture.color = GUIInStep4Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIInStep5Alpha = 0.3f; Color GUIInStep5Color = guiTexture.color;
		GUIInStep5Color.a = GUIInStep5Alpha; guiTexture.color = GUIInStep5Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIInStep6Alpha = 0.35f; Color GUIInStep6Color = guiTexture.color;
		GUIInStep6Color.a = GUIInStep6Alpha; guiTexture.color = GUIInStep6Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIInStep7Alpha = 0.4f; Color GUIInStep7Color = guiTexture.color;
		GUIInStep7Color.a = GUIInStep7Alpha; guiTexture.color = GUIInStep7Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIInStep8Alpha = 0.45f; Color GUIInStep8Color = guiTexture.color;
		GUIInStep8Color.a = GUIInStep8Alpha; guiTexture.color = GUIInStep8Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIInStep9Alpha = 0.5f; Color GUIInStep9Color = guiTexture.color;
		GUIInStep9Color.a = GUIInStep9Alpha; guiTexture.color = GUIInStep9Color;
		
        
    }
     /// <summary>
     /// Reverse of GUIIn: 0.5 down to 0.1 over nine settings, with no wait after the last. It ends
     /// at the same low point the GoCali pulses dip to.
     /// </summary>
     public IEnumerator GUIOut(){
		
		float GUIOutStep1Alpha = 0.5f; Color GUIOutStep1Color = guiTexture.color;
		GUIOutStep1Color.a = GUIOutStep1Alpha; guiTexture.color = GUIOutStep1Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIOutStep2Alpha = 0.45f; Color GUIOutStep2Color = guiTexture.color;
		GUIOutStep2Color.a = GUIOutStep2Alpha; guiTexture.color = GUIOutStep2Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIOutStep3Alpha = 0.4f; Color GUIOutStep3Color = guiTexture.color;
		GUIOutStep3Color.a = GUIOutStep3Alpha; guiTexture.color = GUIOutStep3Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIOutStep4Alpha = 0.35f; Color GUIOutStep4Color = guiTexture.color;
		GUIOutStep4Color.a = GUIOutStep4Alpha; guiTexture.color = GUIOutStep4Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIOutStep5Alpha = 0.3f; Color GUIOutStep5Color = guiTexture.color;
		GUIOutStep5Color.a = GUIOutStep5Alpha; guiTexture.color = GUIOutStep5Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIOutStep6Alpha = 0.25f; Color GUIOutStep6Color = guiTexture.color;
		GUIOutStep6Color.a = GUIOutStep6Alpha; guiTexture.color = GUIOutStep6Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIOutStep7Alpha = 0.2f; Color GUIOutStep7Color = guiTexture.color;
		GUIOutStep7Color.a = GUIOutStep7Alpha; guiTexture.color = GUIOutStep7Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIOutStep8Alpha = 0.15f; Color GUIOutStep8Color = guiTexture.color;
		GUIOutStep8Color.a = GUIOutStep8Alpha; guiTexture.color = GUIOutStep8Color;
		
		yield return StartCoroutine(Wait.WaitForSecRealtime(0.01f));
		
		float GUIOutStep9Alpha = 0.1f; Color GUIOutStep9Color = guiTexture.color;
		GUIOutStep9Color.a = GUIOutStep9Alpha; guiTexture.color = GUIOutStep9Color;
		
    }
}
