/*
 * On a left click, raycasts from the main camera through the mouse for up to 100 units. If the hit
 * object's tag equals TargetTag, it adds 1000 to the stored Coins value.
 */
using System;
using UnityEngine;

[Serializable]
public class ScenePrefsModifyLanguage : MonoBehaviour
{
    public string TargetTag;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit = new RaycastHit();
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, 100))
            {
                var obj = hit.collider.gameObject;
                if (obj.tag == TargetTag)
                    DoSomething();
            }
        }
    }

    public virtual void DoSomething()
    {
        /// 手機測試幣值 ///
        int CoinAmounut;
        int Temp;
        // A missing Coins key reads as 0, so the first click stores 1000 and the next turns 1000
        // into 2000.
        CoinAmounut = PlayerPrefs.GetInt("Coins");
        Temp = CoinAmounut + 1000;
        PlayerPrefs.SetInt("Coins", Temp);
    }

    public virtual void Main()
    {
    }
}
