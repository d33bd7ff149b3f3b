/*
 * Tracks a shared life count and runs the game-over sequence once the count reaches zero or below.
 * Update calls GameOverBlock, which moves this object away, resets the player through the
 * CubeMotor on ScriptCalling and clears CubeMotor.CanMove, the flag the camera scripts need before
 * they move. It then closes "InGameBlock" and starts CloseAllUI. GameOverTag, raised there, stops
 * the sequence from repeating while it stays set. HeartBounce is a separate scale pulse.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class InGameLife : MonoBehaviour
{
	//Life icon
    public Texture2D Life1;

    public Texture2D Life2;

    public Texture2D Life3;

    //Game Over remove object
    public GameObject RemoveOBJ_Pause;

    public GameObject RemoveOBJ_Calibration;

    public GameObject RemoveOBJ_SkillSlowGUI;

    public GameObject RemoveOBJ_SkillFastGUI;

    public GameObject RemoveOBJ_TimerBanner;

    //Global Script Calling
    public GameObject ScriptCalling;

    [NonSerialized]
    public static int LifeCount = 30;	//adjustable

    [NonSerialized]
    public static bool GameOverTag;

    [NonSerialized]
    public static bool HeartBounceTag = true;

    public bool HeartBounceDelay;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if(LifeCount <= 0)
        {
            if(!GameOverTag)
            {
                GameOverBlock();
            }
        }

        if(LifeCount == 1)
        {
        }

        if(LifeCount == 2)
        {
        }

        if(LifeCount == 3)
        {
        }
    }

    public virtual IEnumerator HeartBounce()
    {
        HeartBounceDelay = true;
        // Only heights of exactly 320 or 640 pixels pulse; at any other height the routine sets
        // and clears HeartBounceDelay without yielding.
        if(Screen.height == 320)
        {
            gameObject.transform.localScale = new Vector3(-0.42f, -0.7f, 0);
            yield return new WaitForSeconds(0.06f);
		
            gameObject.transform.localScale = new Vector3(-0.45f, -0.75f, 0);
            yield return new WaitForSeconds(0.06f);
		
            gameObject.transform.localScale = new Vector3(-0.35f, -0.55f, 0);
            yield return new WaitForSeconds(0.06f);
		
            gameObject.transform.localScale = new Vector3(-0.4f, -0.6f, 0);
            // Each handled sequence waits 3 × 0.06 + 0.2 = 0.38 s, and HeartBounceDelay stays true
            // throughout.
            yield return new WaitForSeconds(0.2f);
        }
        if(Screen.height == 640)
        {
            gameObject.transform.localScale = new Vector3(0.02f, 0.02f, 0);
            yield return new WaitForSeconds(0.06f);
		
            gameObject.transform.localScale = new Vector3(0.03f, 0.03f, 0);
            yield return new WaitForSeconds(0.06f);
		
            gameObject.transform.localScale = new Vector3(-0.09f, -0.09f, 0);
            yield return new WaitForSeconds(0.06f);
		
            gameObject.transform.localScale = new Vector3(0.0f, 0.0f, 0);
            yield return new WaitForSeconds(0.2f);
		
		
        }
        HeartBounceDelay = false;
    }

    public virtual void GameOverBlock()
    {
        gameObject.transform.position = new Vector3(-40, 0.168f, 6);
        var cubeMotor = (CubeMotor)ScriptCalling.GetComponent(typeof(CubeMotor));
        // ScriptCalling must carry a CubeMotor, and a GameObject named "InGameBlock" with a
        // "Close" clip must exist. If either is missing, the calls here fail, and if the CubeMotor
        // lookup fails it happens before GameOverTag is set, so Update tries again each frame.
        cubeMotor.PositionResetFCN();
        GameOverTag = true;
        CubeMotor.CanMove = false;
        var block = GameObject.Find("InGameBlock");
        block.animation.Play("Close");
        StartCoroutine(CloseAllUI());
    }

    public virtual IEnumerator CloseAllUI()
    {
        print("GAME OVER Close All GUI");
        var UIOffA = (Btn960_Left)FindObjectOfType(typeof(Btn960_Left));
        UIOffA.UIOff();
        var UIOffB = (Btn960_Right)FindObjectOfType(typeof(Btn960_Right));
        UIOffB.UIOff();
        Destroy(RemoveOBJ_Pause);
        Destroy(RemoveOBJ_Calibration);
        Destroy(RemoveOBJ_SkillSlowGUI);
        Destroy(RemoveOBJ_SkillFastGUI);
        Destroy(RemoveOBJ_TimerBanner);
        CubeMotor.ShowTimeMsg = false;
        // Nothing follows the wait, so all UI shutdown happens in the first frame.
        yield return new WaitForSeconds(1.5f);
    }
		
	public virtual void Main()
	{
	}
}
