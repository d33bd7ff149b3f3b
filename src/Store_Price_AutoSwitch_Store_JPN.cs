/// <summary>
/// Swaps this object's texture to the Japanese version once at start when the saved Language
/// preference is JPN; otherwise the material keeps its own texture.
/// </summary>
[System.Serializable]
public class Store_Price_AutoSwitch_Store_JPN : UnityEngine.MonoBehaviour {
	
    public UnityEngine.Texture2D JPN_Text;
    public System.String SysLANGUAGE;
    
    public Store_Price_AutoSwitch_Store_JPN() {
    }
    
    public virtual void Start() {
        SysLANGUAGE = UnityEngine.PlayerPrefs.GetString("Language");
        if (SysLANGUAGE == "JPN") {
            this.renderer.material.mainTexture = this.JPN_Text;
        }
    }
    
    public virtual void Update() {
    }
    
    public virtual void Main() {
    }
}
