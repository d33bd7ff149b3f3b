/*
 * Spawns two effect prefabs at this object's position and rotation when it starts, names them and
 * parents them to this transform, so they follow it and are destroyed with it.
 */
using UnityEngine;

[System.Serializable]
public class InGameStickCircle : MonoBehaviour {
	public GameObject InstantiateOBJ_FX_Circle_A;
	public GameObject InstantiateOBJ_FX_Circle_B;
	public InGameStickCircle(){
}
	public virtual void  Start (){
 		GameObject _GameObject = (GameObject)Instantiate(InstantiateOBJ_FX_Circle_A, this.transform.position, this.transform.rotation);
		_GameObject.name = "InstantiateOBJ_FX_Circle_A";
		_GameObject.transform.parent = gameObject.transform;
		
 		GameObject _GameObject2 = (GameObject)Instantiate(InstantiateOBJ_FX_Circle_B, this.transform.position, this.transform.rotation);
		_GameObject2.name = "InstantiateOBJ_FX_Circle_B";
		_GameObject2.transform.parent = gameObject.transform;
		
		}

	public virtual void  Update (){
		}

	public virtual void  Main (){
		}
}
