// If the script is attached to an object, that object will move to match the target transform
[System.Serializable]
public class FollowTransform : UnityEngine.MonoBehaviour {
	
    public UnityEngine.Transform targetTransform; // Target Transform
    public System.Boolean faceForward; // Whether to face the same direction as the target
    private UnityEngine.Transform thisTransform; // This object's Transform
    
    public FollowTransform() {
    }
    
    public virtual void Start() {
        thisTransform = this.transform;
    }
    
    /// <summary>
    /// Position is copied every frame, so targetTransform must be assigned before the first Update.
    /// Rotation follows only through forward, and only while faceForward is set.
    /// </summary>
    public virtual void Update() {
        thisTransform.position = targetTransform.position; // Stay where target is
        if (faceForward) {
            // Same direction as target
            thisTransform.forward = targetTransform.forward;
        }
    }
    
    public virtual void Main() {
    }
}
