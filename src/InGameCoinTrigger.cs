/*
 * On each trigger entry, spawns a copy of InstantiateOBJ named CoinFX at this coin's pose. It then
 * adds one to the level coin count, records the time, raises the static FadeOut flag and destroys
 * the coin 0.5 s later.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class InGameCoinTrigger : MonoBehaviour
{
    public string textTime = null;

    public float guiTime = 0f;

    public GameObject InstantiateOBJ;

    public bool MoveToCorner = false;

    [NonSerialized]
    public static bool FadeOut;

    public float growthRate = 1;

    public float scale = 1;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator OnTriggerEnter(Collider col)
    {
        var NewOBJ = (GameObject)Instantiate(InstantiateOBJ, gameObject.transform.position, gameObject.transform.rotation);
        NewOBJ.name = "CoinFX";
        ActionInGameInfoSetup.TotalCoinsCollectedInLevel++;
        guiTime = Time.timeSinceLevelLoad;
        FadeOut = true;
        // Any entry during this wait runs the whole routine again.
        yield return new WaitForSeconds(0.5f);
        Destroy(gameObject);
    }
		
	public virtual void Main()
	{
	}
}
