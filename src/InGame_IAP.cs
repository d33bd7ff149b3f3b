using UnityEngine;

[System.Serializable]
public class InGame_IAP : MonoBehaviour
{
	public GameObject IAP_Prefab_Object;
	
	// Use this for initialization
	public virtual void Start ()
	{
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
	}
	
	/// <summary>
	/// Every press adds another instance of the purchase prefab; earlier ones are not removed.
	/// </summary>
	public virtual void OnMouseDown() {
		var spawnObject 		= (GameObject) Instantiate(IAP_Prefab_Object, transform.position, transform.rotation);
	}
}
