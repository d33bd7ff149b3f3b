/*
 * GoFlare spawns a copy of InstantiateFlare at this object's pose, names it, makes it a child of
 * this transform and lowers it by 0.1 units.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class InGameFinishedInstantiateFlare : MonoBehaviour
{
    public GameObject InstantiateFlare;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void GoFlare()
    {
        var NewOBJ = (GameObject)Instantiate(InstantiateFlare, gameObject.transform.position, gameObject.transform.rotation);
        NewOBJ.name = "FX_ShiningCrystal";
        // The parent setter keeps the world position, and the 0.1 drop below is applied in world
        // y.
        NewOBJ.transform.parent = gameObject.gameObject.transform;
		//for animation Y offset a little
        var y = NewOBJ.transform.position.y - 0.1f;
        var NewPos = NewOBJ.transform.position;
        NewPos.y = y;
        NewOBJ.transform.position = NewPos;
    }
		
	public virtual void Main()
	{
	}
}
