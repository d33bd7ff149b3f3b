/*
 * Follows target in LateUpdate. Y and Z use the fixed offsets ObjectOffsetY and ObjectOffsetZ. X
 * uses one of seven offsets, chosen by the screen aspect ratio read from
 * ActionInGameInfoSetup.SysScreenRatio. Y and Z are written first, so X is the only axis that
 * depends on the ratio.
 */
using UnityEngine;

[System.Serializable]
public partial class SceneObjectFollowCameraUniversal : MonoBehaviour {

	public bool PositionAdjust;
	
	public Transform target;
	public float ObjectOffsetX;
	public float ObjectOffsetY;
	public float ObjectOffsetZ;
	
	// Use for both iPhone and iPad Fix
	public float Input100, Input150, Input160, Input165, Input170, Input175, Input180;
	
	public virtual void Start () {
	}

	public virtual void Update () {
	}
	
	public virtual void LateUpdate () {
	transform.position = new Vector3(transform.position.x, target.position.y + ObjectOffsetY, transform.position.z);
	transform.position = new Vector3(transform.position.x, transform.position.y, target.position.z + ObjectOffsetZ);
		
	  // Each band includes its lower bound and excludes its upper one. The bands do not overlap,
	  // so at most one X write happens. Examples: 1.333 uses Input100, 1.5 uses Input150, and
	  // 1.777 falls in [1.749, 1.799) and uses Input175. A ratio below 1.0, at or above 2.999, or
	  // in a gap such as [1.499, 1.5) or [1.799, 1.8) matches no band, and X keeps its previous
	  // value instead of following the target.
	  if (ActionInGameInfoSetup.SysScreenRatio >= 1.000f && ActionInGameInfoSetup.SysScreenRatio < 1.499f) {
		transform.position = new Vector3(target.position.x + Input100, transform.position.y, transform.position.z);
		}
	  if (ActionInGameInfoSetup.SysScreenRatio >= 1.500f && ActionInGameInfoSetup.SysScreenRatio < 1.599f) {
		transform.position = new Vector3(target.position.x + Input150, transform.position.y, transform.position.z);
	  }
	  
	  if (ActionInGameInfoSetup.SysScreenRatio >= 1.600f && ActionInGameInfoSetup.SysScreenRatio < 1.649f) {
		transform.position = new Vector3(target.position.x + Input160, transform.position.y, transform.position.z);
	  }
	  
	  if (ActionInGameInfoSetup.SysScreenRatio >= 1.649f && ActionInGameInfoSetup.SysScreenRatio < 1.699f) {
		transform.position = new Vector3(target.position.x + Input165, transform.position.y, transform.position.z);
	  }
	  
	  if (ActionInGameInfoSetup.SysScreenRatio >= 1.700f && ActionInGameInfoSetup.SysScreenRatio < 1.749f) {
		transform.position = new Vector3(target.position.x + Input170, transform.position.y, transform.position.z);
	  }
	  
	  if (ActionInGameInfoSetup.SysScreenRatio >= 1.749f && ActionInGameInfoSetup.SysScreenRatio < 1.799f) {
		transform.position = new Vector3(target.position.x + Input175, transform.position.y, transform.position.z);
	  }
		
      // This band covers every ratio from 1.8 up to, but not including, 2.999 with the same
      // Input180 offset.
      if (ActionInGameInfoSetup.SysScreenRatio >= 1.800f && ActionInGameInfoSetup.SysScreenRatio < 2.999f) {
		transform.position = new Vector3(target.position.x + Input180, transform.position.y, transform.position.z);
		
	  }

	}

	
}
