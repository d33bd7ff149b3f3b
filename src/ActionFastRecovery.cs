/*
 * Each frame reloads the saved level under PlayerStyleA_PowerFastRecoverLevel. A left click whose
 * ray from the main camera hits an object tagged TargetObjTag sets
 * PowerUpDisplaySpeed.PowerUpSpeedNum to 0 and saves the level one step higher, cycling from 0 up
 * to 6 and back to 0.
 */
using UnityEngine;
using System.Collections.Generic;   // 引用Stack所在的命名空間;

[System.Serializable]
public class ActionFastRecovery : MonoBehaviour
{
    public string TargetObjTag = "";     // Action的目標物體的Tag;
    /// <summary>
    /// Loaded from the saved key at the start of every Update; an unsaved key gives 0.
    /// </summary>
    public int PowerFastRecoveyLV;     // Skill等級; 

	// Use this for initialization
	public virtual void Start()
	{
	}
	
	
 
	public virtual void Update()
	{
        PowerFastRecoveyLV = PlayerPrefs.GetInt("PlayerStyleA_PowerFastRecoverLevel");

       
        #region 滑鼠按起 ActionButtonMain
        if (Input.GetMouseButtonDown(0))
        {
            // 建立射線判斷是否有按到該Object;
            RaycastHit hit = new RaycastHit();      // 要宣告射線碰撞物RaycastHit;
            // Camera.main is the first enabled camera tagged MainCamera; if there is none, this
            // line throws.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);        // 投射一支向量射線;
            if (Physics.Raycast(ray, out hit, 100f))
            {
                // 將 RaycastHit的碰撞 指派給 GameObject變數;
                GameObject obj = hit.collider.gameObject;
                // 如果Object有Tag 且 ObjectTag等於AssignTag;
                if (obj.tag == TargetObjTag)   
                {
                    print("Mod FAST Energy RECOVERY LV");
                    // The counter is zeroed on every matching click, even when the saved level
                    // lies outside 0 to 6 and is not changed.
                    PowerUpDisplaySpeed.PowerUpSpeedNum = 0;
                    // Only one branch fires per click because every test reads the value loaded
                    // this frame: 3 saves 4, and the check for 4 still sees 3.
                    if (PowerFastRecoveyLV == 0)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastRecoverLevel", 1);} ;
                    if (PowerFastRecoveyLV == 1)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastRecoverLevel", 2);} ;
                    if (PowerFastRecoveyLV == 2)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastRecoverLevel", 3);} ;
                    if (PowerFastRecoveyLV == 3)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastRecoverLevel", 4);} ;
                    if (PowerFastRecoveyLV == 4)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastRecoverLevel", 5);} ;
                    if (PowerFastRecoveyLV == 5)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastRecoverLevel", 6);} ;
                    if (PowerFastRecoveyLV == 6)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastRecoverLevel", 0);} ;

                } 
            }
        }
        #endregion

	
	}
	
	
	// Main function
	public virtual void Main()
	{
	}
	
	
}
