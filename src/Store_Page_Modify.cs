/*
 * On start, a stored "PageStoreNumber" of 3 or more resets to 1, with the camera at position 1;
 * lower values, even a missing key's 0, stay as they are.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System;

[Serializable]
public class Store_Page_Modify : MonoBehaviour
{
    public virtual void Start()
    {
		int tmpCurrentPageNumber=PlayerPrefs.GetInt("PageStoreNumber");
		if(tmpCurrentPageNumber>=3)
		{
			PlayerPrefs.SetInt("PageStoreNumber",1);
			SceneCameraMovement.CameraPosition=1;
		}
    }

    public virtual void Update()
    {
        
    }

	public virtual void Main()
	{
	}

}
