/*
 * Each frame reloads the saved level under PlayerStyleA_PowerFastTimerLevel. A left click whose
 * ray from the main camera hits an object tagged TargetObjTag sets
 * PowerUpDisplaySpeed.PowerUpSpeedNum to 0 and saves the level one step higher, wrapping from 5
 * back to 0.
 */
using UnityEngine;
using System.Collections.Generic;   // 引用Stack所在的命名空間;

[System.Serializable]
public class ActionFastEnergy : MonoBehaviour
{
    public string TargetObjTag = "";     // Action的目標物體的Tag;
    /// <summary>
    /// Refreshed from the saved key at the top of every Update; a key that was never saved reads as
    /// 0.
    /// </summary>
    public int PowerFastEnergyLV;     // Skill等級; 

	// Use this for initialization
	public virtual void Start()
	{
	}
	
	
	// Update is called once per frame
	public virtual void Update()
	{
        PowerFastEnergyLV = PlayerPrefs.GetInt("PlayerStyleA_PowerFastTimerLevel");

       
        #region 滑鼠按起 ActionButtonMain
        if (Input.GetMouseButtonDown(0))
        {
            // 建立射線判斷是否有按到該Object;
            RaycastHit hit = new RaycastHit();      // 要宣告射線碰撞物RaycastHit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);        // 投射一支向量射線;
            // Only colliders within 100 units of the camera, along the ray through the cursor, can
            // be hit.
            if (Physics.Raycast(ray, out hit, 100f))
            {
                // 將 RaycastHit的碰撞 指派給 GameObject變數;
                GameObject obj = hit.collider.gameObject;
                // 如果Object有Tag 且 ObjectTag等於AssignTag;
                if (obj.tag == TargetObjTag)   
                {
                    print("Mod FAST Energy LV");
                    PowerUpDisplaySpeed.PowerUpSpeedNum = 0;
                    // Each test reads the value loaded this frame, not the one just saved, so one
                    // click moves one step: 2 saves 3, and the later check for 3 still sees 2.
                    // Values outside 0 to 5 match nothing and stay unchanged.
                    if (PowerFastEnergyLV == 0)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastTimerLevel", 1);} ;
                    if (PowerFastEnergyLV == 1)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastTimerLevel", 2);} ;
                    if (PowerFastEnergyLV == 2)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastTimerLevel", 3);} ;
                    if (PowerFastEnergyLV == 3)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastTimerLevel", 4);} ;
                    if (PowerFastEnergyLV == 4)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastTimerLevel", 5);} ;
                    if (PowerFastEnergyLV == 5)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastTimerLevel", 0);} ;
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
