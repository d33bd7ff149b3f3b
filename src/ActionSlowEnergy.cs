/*
 * Each frame reloads the saved level under PlayerStyleA_PowerSlowTimerLevel. A left click whose
 * ray from the main camera hits an object tagged TargetObjTag sets
 * PowerUpDisplaySlow.PowerUpSlowNum to 0 and saves the level one step higher, wrapping from 5 back
 * to 0.
 */
using UnityEngine;
using System.Collections.Generic;   // 引用Stack所在的命名空間;

[System.Serializable]
public class ActionSlowEnergy : MonoBehaviour
{
    public string TargetObjTag = "";     // Action的目標物體的Tag;
    /// <summary>
    /// Reloaded from the saved key every Update; an unsaved key reads as 0.
    /// </summary>
    public int PowerSlowTimeLV;     // Skill等級; 

	// Use this for initialization
	public virtual void Start()
	{
	}
	
	
	// Update is called once per frame
	public virtual void Update()
	{
        PowerSlowTimeLV = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowTimerLevel");

       
        #region 滑鼠按起 ActionButtonMain
        if (Input.GetMouseButtonDown(0))
        {
            // 建立射線判斷是否有按到該Object;
            RaycastHit hit = new RaycastHit();      // 要宣告射線碰撞物RaycastHit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);        // 投射一支向量射線;
            // The ray reaches at most 100 units from the camera.
            if (Physics.Raycast(ray, out hit, 100f))
            {
                // 將 RaycastHit的碰撞 指派給 GameObject變數;
                GameObject obj = hit.collider.gameObject;
                // 如果Object有Tag 且 ObjectTag等於AssignTag;
                if (obj.tag == TargetObjTag)   
                {
                    print("Mod Energy LV");
                    // Zeroed on every matching click, before and independent of the level change.
                    PowerUpDisplaySlow.PowerUpSlowNum = 0;
                    // The tests compare against the value read this frame, so a click moves one
                    // step: 4 saves 5, and the later check for 5 still sees 4. A stored value
                    // outside 0 to 5 is not touched.
                    if (PowerSlowTimeLV == 0)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowTimerLevel", 1);} ;
                    if (PowerSlowTimeLV == 1)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowTimerLevel", 2);} ;
                    if (PowerSlowTimeLV == 2)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowTimerLevel", 3);} ;
                    if (PowerSlowTimeLV == 3)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowTimerLevel", 4);} ;
                    if (PowerSlowTimeLV == 4)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowTimerLevel", 5);} ;
                    if (PowerSlowTimeLV == 5)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowTimerLevel", 0);} ;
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
