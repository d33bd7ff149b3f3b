/// <summary>
/// Chooses this object's texture: the Japanese text at start when the saved language is JPN, then
/// the double-coins check texture once DoubleCrystalsPrefs is 1, which overrides the language
/// choice.
/// </summary>
[System.Serializable]
public class Store_Price_AutoSwitch_Double_Crystal : UnityEngine.MonoBehaviour {
	
    public UnityEngine.Texture2D JPN_Text;
    public System.String SysLANGUAGE;
    public UnityEngine.Texture2D DoubleCoinsCheck;
    public System.Int32 DoubleCrystalsPrefs;
    
    public Store_Price_AutoSwitch_Double_Crystal() {
    }
    
    public virtual void Start() {
        SysLANGUAGE = UnityEngine.PlayerPrefs.GetString("Language");
        if (SysLANGUAGE == "JPN") {
            this.renderer.material.mainTexture = this.JPN_Text;
        }
    }
    
    public virtual void Update() {
    }
    
    /// <summary>
    /// Polled every physics step, so a purchase made while this object is active shows up without a
    /// restart.
    /// </summary>
    public virtual void FixedUpdate() {
        DoubleCrystalsPrefs = UnityEngine.PlayerPrefs.GetInt("DoubleCrystalsPrefs");
        if (DoubleCrystalsPrefs == 1) {
            this.renderer.material.mainTexture = this.DoubleCoinsCheck;
        }
    }
    
    public virtual void Main() {
    }
}
