/*
 * Each frame reloads the saved level under PlayerStyleA_PowerSlowLevel. A left click whose ray
 * from the main camera hits an object tagged TargetObjTag saves the level one step higher, cycling
 * from 0 up to 6 and back to 0, with no log and no counter reset.
 */
using UnityEngine;
using System.Collections.Generic;   // 引用Stack所在的命名空間;

[System.Serializable]
public class ActionSlowLevel : MonoBehaviour
{
    public string TargetObjTag = "";     // Action的目標物體的Tag;
    /// <summary>
    /// Refreshed from the saved key every Update; a missing key reads as 0.
    /// </summary>
    public int PowerSlowLV;     // Skill等級; 

	// Use this for initialization
	public virtual void Start()
	{
	}
	
	
	// Update is called once per frame
	public virtual void Update()
	{
        PowerSlowLV = PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel");

       
        #region 滑鼠按起 ActionButtonMain
        if (Input.GetMouseButtonDown(0))
        // 建立射線判斷是否有按到該Object;
        {
            RaycastHit hit = new RaycastHit();      // 要宣告射線碰撞物RaycastHit;
            // The ray runs from the camera through the cursor and is cast up to 100 units.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);        // 投射一支向量射線;
            // 將 RaycastHit的碰撞 指派給 GameObject變數;
            if (Physics.Raycast(ray, out hit, 100f))
            {
                GameObject obj = hit.collider.gameObject;
                // 如果Object有Tag 且 ObjectTag等於AssignTag;
                if (obj.tag == TargetObjTag)    
                {
                    // Every test reads the value loaded this frame, so one click advances one
                    // step: 6 saves 0. Anything outside 0 to 6 stays as stored.
                    if (PowerSlowLV == 0)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 1);} ;
                    if (PowerSlowLV == 1)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 2);} ;
                    if (PowerSlowLV == 2)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 3);} ;
                    if (PowerSlowLV == 3)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 4);} ;
                    if (PowerSlowLV == 4)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 5);} ;
                    if (PowerSlowLV == 5)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 6);} ;
                    if (PowerSlowLV == 6)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerSlowLevel", 0);} ;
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
