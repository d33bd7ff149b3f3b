/*
 * Drives a game-over on sustained contact with this object. Each contact step calls CubeMotor's
 * rigidbody reset and may vibrate the device. Unless InGameLifeCount.GameOverTag is already set,
 * it zeroes CubeMotor.ExtraSpeed and starts a set of short screen, camera and UI effects, then
 * sets the life count to zero and starts the game-over routine. Each effect coroutine raises its
 * own bool for a fixed real-time span and clears it afterwards, so repeated contact calls do not
 * stack the same effect. The instances coordinate through static fields on CubeMotor,
 * InGameLifeCount and ActionInGameInfoSetup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Action_ObjectShockSolid_Classic_GameOver : MonoBehaviour
{
    /// <summary>
    /// Each flag is raised by its own coroutine while that effect's window is open; values set in
    /// the Inspector are overwritten in Start.
    /// </summary>
    public bool ShockWhiteScreenDelay = false;//delay1
    public bool ShakeCameraADelay = false;//delay2
    public bool ShakeCameraBDelay = false;//delay3
    public bool ShockBtnLockDelay = false;//delay4
    public bool DamageDelay = false;//delay5
    public GameObject InstantiateOBJ;//addtional prefab    
    public Vector3 InstantiateOBJPosition;//addtional prefab offset                             
    /// <summary>
    /// Copied from PlayerPrefs once, in Start; GetInt returns 0 when the key is absent, so
    /// vibration stays off until the stored value is 1.
    /// </summary>
    public int VibrationTGL;

    public virtual  void  Start (){
        VibrationTGL = PlayerPrefs.GetInt("Vibration");                       
        
        //delay   
        ShockWhiteScreenDelay = false;
        ShakeCameraADelay = false;
        ShakeCameraBDelay = false;         
        ShockBtnLockDelay = false;  
        DamageDelay = false;
        // This flag is static, so starting this component also clears a deduction lock that
        // another instance may currently hold.
        ActionInGameInfoSetup.DamageDelay = false;           
    }
    
    public virtual  void  Update (){
    }
    
    //vibration
    public virtual IEnumerator  VibrateFCN (){
        // CubeMotor.VibrateTGL is static and acts as a lock across all callers: while one
        // 0.3-second vibration window is open, further calls do nothing.
        if(VibrationTGL == 1 && !CubeMotor.VibrateTGL && !InGameLifeCount.GameOverTag){
            CubeMotor.VibrateTGL = true;
            Handheld.Vibrate();
            yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
            CubeMotor.VibrateTGL = false;
        }
    }
    
    /// <summary>
    /// Unity calls this on every physics step while contact lasts, so the body runs many times per
    /// touch; the flags checked below keep each effect to one run per window.
    /// </summary>
    public virtual  void  OnCollisionStay ( Collision collisionInfo   ){   
        //rigidbody clear
        var CubeMotorScript = (CubeMotor)FindObjectOfType(typeof(CubeMotor));
        // A CubeMotor must exist in the scene, or FindObjectOfType returns null and this call
        // throws; it runs before the game-over check, so the reset continues after game over.
        CubeMotorScript.RigidbodyResetFCN();
        
        StartCoroutine_Auto(VibrateFCN());//vibration
        
        if(!InGameLifeCount.GameOverTag){
            CubeMotor.ExtraSpeed = 0;//remove use pwoer up status
            ScreenEffectA_Fade.InEffect = false;//fix effect bug
            ScreenEffectA_BlackFade.InEffect = false;//fix effect bug
            
            // StartCoroutine runs a coroutine up to its first yield at once, so each effect raises
            // its flag before the next contact call checks it.
            if(!ShockWhiteScreenDelay && InGameLifeCount.LifeCount>=1){
                StartCoroutine_Auto(ShockWhiteScreenFCN());   
                print("A");
            }
            if(!ShakeCameraADelay && InGameLifeCount.LifeCount>=1){
                StartCoroutine_Auto(ShakeCameraAFCN());            
                print("B");
            }
            if(!ShakeCameraBDelay && InGameLifeCount.LifeCount>=1){
                StartCoroutine_Auto(ShakeCameraBFCN());
                print("C");
            }
            if(!ShockBtnLockDelay && InGameLifeCount.LifeCount>=1){
                StartCoroutine_Auto(ShockBtnLock());  
                print("D");              
            }
            // Lives are taken after the checks above, which need the life that this contact ends.
            StartCoroutine_Auto(LifeCountDeduct());
            // The trigger coroutine is started on this component, so it stops early if this object
            // is disabled or destroyed.
            if(!ActionInGameInfoSetup.TriggerDelayForExit){
                var ActionInGameInfoSetupScript = (ActionInGameInfoSetup)FindObjectOfType(typeof(ActionInGameInfoSetup));
                StartCoroutine_Auto(ActionInGameInfoSetupScript.TriggerDelay1S_FCN());
                print("E");
            }                     
        }
    }
    
    //shock powerup icon
    public virtual  IEnumerator ShockBtnLock (){
        // Held for 1.5 seconds, the longest of the effect windows.
        ShockBtnLockDelay = true; 
        
        //shock power up
        var PowerUpDisplaySpeedScript = (PowerUpDisplaySpeed)FindObjectOfType(typeof(PowerUpDisplaySpeed));
        PowerUpDisplaySpeedScript.Shock();
        
        var PowerUpDisplaySlowScript = (PowerUpDisplaySlow)FindObjectOfType(typeof(PowerUpDisplaySlow));
        PowerUpDisplaySlowScript.Shock();
                       
        //make delay for shock movement power ui icon
        yield return StartCoroutine(Wait.WaitForSecRealtime(1.5f));
        ShockBtnLockDelay = false;                             
    }    
    
    //flash white screen for shock effect
    public virtual  IEnumerator  ShockWhiteScreenFCN (){
        // Needs an active object named InGamePureWhite01, since GameObject.Find returns null
        // otherwise and GetComponent then throws; the window lasts 0.2 seconds.
        ShockWhiteScreenDelay = true;   
        
        //show shock effect
        GameObject objaX = GameObject.Find("InGamePureWhite01");
        InGameShockWhite objaScriptX = (InGameShockWhite)objaX.GetComponent(typeof(InGameShockWhite));                
        StartCoroutine_Auto(objaScriptX.ShockFade ());
        
        //instantiate spark
        var SparkA = (InGameInstantiateCollideSpark)GameObject.Find("Action Main Character").GetComponent(typeof(InGameInstantiateCollideSpark));
        SparkA.Spark();
                              
        //wait for next time press gameover building
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.2f));
        ShockWhiteScreenDelay = false;
    }

    //camera shake 1        
    public virtual IEnumerator ShakeCameraAFCN(){  
        //delay
        ShakeCameraADelay = true;                                         
        
        //act camera shake hard    
        GameObject objaA = GameObject.Find("Main Camera");        
        InGameCameraMovement objaScriptA = (InGameCameraMovement)objaA.GetComponent(typeof(InGameCameraMovement));
        
        // Order 01, 02, 03, 01, spaced 0.05 seconds apart and then held 0.1 seconds, keeps the
        // flag raised for about 3 × 0.05 + 0.1 = 0.25 seconds of waiting.
        StartCoroutine_Auto(objaScriptA.CameraShake01 (  ));  
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
        StartCoroutine_Auto(objaScriptA.CameraShake02 (  ));
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f)); 
        StartCoroutine_Auto(objaScriptA.CameraShake03 (  ));    
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
        StartCoroutine_Auto(objaScriptA.CameraShake01 (  ));   
        
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
        ShakeCameraADelay = false;                 
    }
    
    //camera shake 2
    public virtual IEnumerator ShakeCameraBFCN(){ 
        //delay
        ShakeCameraBDelay = true;                
        
        //act camera shake hard    
        GameObject objaA = GameObject.Find("Main Camera");        
        InGameCameraMovement objaScriptA = (InGameCameraMovement)objaA.GetComponent(typeof(InGameCameraMovement));
        
        // Same 0.25-second timing as ShakeCameraAFCN in the order 03, 02, 01, 01; both shakes run
        // at once on the same camera component.
        StartCoroutine_Auto(objaScriptA.CameraShake03 (  ));
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));
        StartCoroutine_Auto(objaScriptA.CameraShake02 (  )); 
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));           
        StartCoroutine_Auto(objaScriptA.CameraShake01 (  ));      
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.05f));   
        StartCoroutine_Auto(objaScriptA.CameraShake01 (  ));      
        
        yield return StartCoroutine(Wait.WaitForSecRealtime(0.1f));
        ShakeCameraBDelay = false;                
    }
    
    //reduce live count to 0
    public virtual  IEnumerator LifeCountDeduct (){ 
        // The static lock makes all instances together deduct at most once per 0.3-second window;
        // LifeCount becomes 0 before the first yield, so the caller sees it immediately.
        if(!ActionInGameInfoSetup.DamageDelay){
            //set doalay so that reduce only 1
            ActionInGameInfoSetup.DamageDelay = true;
                
            //player feel shock once and lose all lives
            InGameLifeCount.LifeCount = 0;
            var w = (InGameLifeCount)FindObjectOfType(typeof(InGameLifeCount));
            // GameOverAction is started on this component, not on the InGameLifeCount instance, so
            // it runs only as long as this object stays active.
            StartCoroutine_Auto(w.GameOverAction());
            
            //reset delay
            yield return StartCoroutine(Wait.WaitForSecRealtime(0.3f));
            ActionInGameInfoSetup.DamageDelay = false;
        }
    }   
}
