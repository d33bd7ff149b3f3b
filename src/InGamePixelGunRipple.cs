/*
 * Spawns one copy of the ripple prefab when the component starts, turned by the three Test angles,
 * attached to this object and then moved by a fixed offset.
 */
using UnityEngine;

[System.Serializable]
public class InGamePixelGunRipple : MonoBehaviour
{
	public GameObject InstantiateOBJ_FX_Ripple;

	public int TestX;
	public int TestY; 
	public int TestZ; 
 
	public void Start ()
	{
		// The Test fields are Euler angles in degrees.
		GameObject PixelGunRipple = (GameObject)Instantiate(InstantiateOBJ_FX_Ripple,transform.position, Quaternion.Euler(TestX, TestY, TestZ));
		PixelGunRipple.name = "FX_RingRipple";
		
		PixelGunRipple.transform.parent = this.gameObject.transform;
		
		// The three steps add (1.5, -2, 1) on world axes: a ripple spawned at (0, 0, 0) ends at
		// (1.5, -2, 1).
		Vector3 positionX = PixelGunRipple.transform.position;
		positionX.x = positionX.x + 1.5f;
		PixelGunRipple.transform.position = positionX;
		
		Vector3 positionY = PixelGunRipple.transform.position;
		positionY.y = positionY.y - 2;
		PixelGunRipple.transform.position = positionY;
		
		Vector3 positionZ = PixelGunRipple.transform.position;
		positionZ.z = positionZ.z + 1.0f;
		PixelGunRipple.transform.position = positionZ;
	}

	public void Update ()
	{
	}
}
