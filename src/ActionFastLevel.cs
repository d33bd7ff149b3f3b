/*
 * Each frame reloads the saved level under PlayerStyleA_PowerFastLevel. A left click whose ray
 * from the main camera hits an object tagged TargetObjTag logs a message and saves the level one
 * step higher, cycling from 0 up to 6 and back to 0.
 */
using UnityEngine;
using System.Collections.Generic;   // 引用Stack所在的命名空間;

[System.Serializable]
public class ActionFastLevel : MonoBehaviour
{
    public string TargetObjTag = "";     // Action的目標物體的Tag;
    /// <summary>
    /// Reloaded every Update, so a value saved by another script is seen on the next frame; an
    /// unsaved key reads as 0.
    /// </summary>
    public int PowerFastLevel;     // Skill等級; 

	// Use this for initialization
	public virtual void Start()
	{
	}
	
	
	// Update is called once per frame
	public virtual void Update()
	{
        PowerFastLevel = PlayerPrefs.GetInt("PlayerStyleA_PowerFastLevel");

       
        #region 滑鼠按起 ActionButtonMain
        if (Input.GetMouseButtonDown(0))
        {
            // 建立射線判斷是否有按到該Object;
            RaycastHit hit = new RaycastHit();      // 要宣告射線碰撞物RaycastHit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);        // 投射一支向量射線;
            // Hits farther than 100 units from the camera are ignored.
            if (Physics.Raycast(ray, out hit, 100f))
            {
                // 將 RaycastHit的碰撞 指派給 GameObject變數;
                GameObject obj = hit.collider.gameObject;
                // 如果Object有Tag 且 ObjectTag等於AssignTag;
                if (obj.tag == TargetObjTag)   
                {
                    print("Hello World");
                    // The comparisons use the value read this frame, so a click advances exactly
                    // one step: 5 saves 6 while the check for 6 still sees 5. At 6 the cycle
                    // returns to 0, and anything outside 0 to 6 is left alone.
                    if (PowerFastLevel == 0)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastLevel", 1);} ;
                    if (PowerFastLevel == 1)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastLevel", 2);} ;
                    if (PowerFastLevel == 2)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastLevel", 3);} ;
                    if (PowerFastLevel == 3)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastLevel", 4);} ;
                    if (PowerFastLevel == 4)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastLevel", 5);} ;
                    if (PowerFastLevel == 5)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastLevel", 6);} ;
                    if (PowerFastLevel == 6)
                    {PlayerPrefs.SetInt("PlayerStyleA_PowerFastLevel", 0);} ;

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
