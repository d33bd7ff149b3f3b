/// <summary>
/// Shows this object's renderer only while the saved PlayerStyle preference is 3 and hides it for
/// styles 1, 2, 4 and 5, starting hidden.
/// </summary>
[System.Serializable]
public class Store_Skill_Add_D : UnityEngine.MonoBehaviour {
	
    public System.Int32 PlayerStyle;
    
    public Store_Skill_Add_D() {
    }
    
    public virtual void Start() {
        this.renderer.enabled = false;
    }
    
    /// <summary>
    /// Rechecked every frame after updates; a value outside 1 to 5, such as 0 for a missing key,
    /// leaves the renderer as it was.
    /// </summary>
    public virtual void LateUpdate() {
        PlayerStyle = UnityEngine.PlayerPrefs.GetInt("PlayerStyle");
        if (PlayerStyle == 1) {
            this.renderer.enabled = false;
        }
        if (PlayerStyle == 2) {
            this.renderer.enabled = false;
        }
        if (PlayerStyle == 3) {
            this.renderer.enabled = true;
        }
        if (PlayerStyle == 4) {
            this.renderer.enabled = false;
        }
        if (PlayerStyle == 5) {
            this.renderer.enabled = false;
        }
    }
    
    public virtual void Main() {
    }
}
