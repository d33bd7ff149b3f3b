/*
 * Each frame reloads the saved level under PlayerStyleA_PowerSlowRecoverLevel. A left click whose
 * ray from the main camera hits an object tagged TargetObjTag sets
 * PowerUpDisplaySlow.PowerUpSlowNum to 0 and saves the level one step higher, cycling from 0 up to
 * 6 and back to 0.
 */
using UnityEngine;
using System.Collections.Generic;   // 引用Stack所在的命名空間;

[System.Serializable]
public class ActionSlowRecovery : MonoBehaviour
{
    public string TargetObjTag = "";     // Action的目標物體的Tag;
    /// <summary>
    /// Loaded from the saved key at the start of every Update; an unsaved key gives 0.
    /// </summary>
    public int PowerSlowRecover;     // Skill等級; 

	// Use this for initialization
	public virtual void Start()
	{
	}
	
	
	// Update is called once per frame
	public virtual void Update()
	{
        PowerSlowRecover = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowRecoverLevel");

       
        #region 滑鼠按起 ActionButtonMain
        if (Input.GetMouseButtonDown(0))
        {
            // 建立射線判斷是否有按到該Object;
            RaycastHit hit = new RaycastHit();      // 要宣告射線碰撞物RaycastHit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);        // 投射一支向量射線;
            // Only colliders within 100 units along the cursor ray count.
            if (Physics.Raycast(ray, out hit, 100f))
            {
                // 將 RaycastHit的碰撞 指派給 GameObject變數;
                GameObject obj = hit.collider.gameObject;
                // 如果Object有Tag 且 ObjectTag等於AssignTag;
                if (obj.tag == TargetObjTag)   
                {
                    print("Mod Energy RECOVERY LV");
                    // Reset on every matching click, even when the saved level is outside 0 to 6
                    // and stays unchanged.
                    PowerUpDisplaySlow.PowerUpSlowNum = 0;
                    // Because the tests read the value loaded this frame and not the one just
                    // saved, one click moves one step: 1 saves 2, and the later check for 2 still
                    // sees 1.
                    if (PowerSlowRecover == 0)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowRecoverLevel", 1);} ;
                    if (PowerSlowRecover == 1)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowRecoverLevel", 2);} ;
                    if (PowerSlowRecover == 2)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowRecoverLevel", 3);} ;
                    if (PowerSlowRecover == 3)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowRecoverLevel", 4);} ;
                    if (PowerSlowRecover == 4)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowRecoverLevel", 5);} ;
                    if (PowerSlowRecover == 5)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowRecoverLevel", 6);} ;
                    if (PowerSlowRecover == 6)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowRecoverLevel", 0);} ;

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
