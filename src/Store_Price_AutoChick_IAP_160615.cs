/// <summary>
/// Polls saved player preferences to show store purchase results. One coroutine swaps this object's
/// texture once the double-crystal flag is set. The other credits coin packs, marks first premium
/// and double-crystal purchases, plays a sound and a popup, then clears the pack flags. Update
/// starts each coroutine only while its toggle is false. Each coroutine sets its toggle before its
/// first yield and clears it after a realtime wait, so at most one copy of each runs at a time.
/// </summary>
[System.Serializable]
public class Store_Price_AutoChick_IAP_160615 : UnityEngine.MonoBehaviour {
	
    public System.String TargetObjTag;
    public System.Boolean Time1SToggle;
    public System.Boolean Time10SToggle;
    public UnityEngine.Texture2D Double_Cubes_Check;
    public System.Boolean CheckOut;
    
    public Store_Price_AutoChick_IAP_160615() {
    }
    
    /// <summary>
    /// Clears both toggles, the checkout flag and the three saved pack flags, so a pack flag left
    /// in preferences is not credited by IAP_BuyCubesCheck.
    /// </summary>
    public virtual void awake() {
        this.Time1SToggle = false;
        this.Time10SToggle = false;
        UnityEngine.PlayerPrefs.SetInt("Buy_Cubes_3000", 0);
        UnityEngine.PlayerPrefs.SetInt("Buy_Cubes_12000", 0);
        UnityEngine.PlayerPrefs.SetInt("Buy_Cubes_30000", 0);
        this.CheckOut = false;
    }
    
    public virtual void Start() {
    }
    
    public virtual void Update() {
        if (!this.Time1SToggle) {
            this.StartCoroutine_Auto(this.IAP_DoubleCubesCheck());
        }
        if (!this.Time10SToggle) {
            this.StartCoroutine_Auto(this.IAP_BuyCubesCheck());
        }
    }
    
    /// <summary>
    /// Once DoubleCrystalsPrefs is 1 the texture is switched, and nothing here ever switches it
    /// back; the one-second realtime wait sets how often the preference is polled.
    /// </summary>
    public virtual System.Collections.IEnumerator IAP_DoubleCubesCheck() {
        this.Time1SToggle = true;
        System.Int32 DoubleCubes = UnityEngine.PlayerPrefs.GetInt("DoubleCrystalsPrefs");
        UnityEngine.MonoBehaviour.print(DoubleCubes);
        if (DoubleCubes == 1) {
            this.renderer.material.mainTexture = this.Double_Cubes_Check;
        }
        yield return this.StartCoroutine(Wait.WaitForSecRealtime(1f));
        this.Time1SToggle = false;
    }
    
    /// <summary>
    /// Coins is read once at the start, and every credited pack adds to that same running total
    /// before it is saved back.
    /// </summary>
    public virtual System.Collections.IEnumerator IAP_BuyCubesCheck() {
        System.Int32 Playeroins = UnityEngine.PlayerPrefs.GetInt("Coins");
        var PopUpCrystal = UnityEngine.GameObject.Find("OBJ_PopUpCrystal");
        this.Time10SToggle = true;
        System.Int32 Premium = UnityEngine.PlayerPrefs.GetInt("RemoveAD");
        var PremiunSouond = UnityEngine.PlayerPrefs.GetString("PremiumSound");
        System.Int32 DoubleCubes = UnityEngine.PlayerPrefs.GetInt("DoubleCrystalsPrefs");
        var DoubleCubesSound = UnityEngine.PlayerPrefs.GetString("DoubleCrystalsPrefsSound");
        System.Int32 BuyCubes_3000 = UnityEngine.PlayerPrefs.GetInt("Buy_Cubes_3000");
        System.Int32 BuyCubes_12000 = UnityEngine.PlayerPrefs.GetInt("Buy_Cubes_12000");
        System.Int32 BuyCubes_30000 = UnityEngine.PlayerPrefs.GetInt("Buy_Cubes_30000");
        // An empty PremiumSound string marks a premium purchase not yet announced; storing a
        // non-empty value makes the checkout sound play only once for it.
        if ((Premium == 1) && System.String.IsNullOrEmpty(PremiunSouond)) {
            this.CheckOut = true;
            UnityEngine.PlayerPrefs.SetString("PremiumSound", "OkGo");
        }
        if ((DoubleCubes == 1) && System.String.IsNullOrEmpty(DoubleCubesSound)) {
            this.CheckOut = true;
            UnityEngine.PlayerPrefs.SetString("DoubleCrystalsPrefsSound", "OkGo");
        }
        // With 500 saved coins and both the 3000 and 12000 flags at 1, Coins becomes 3500 and then
        // 15500, and the popup animation is started twice in the same frame.
        if (BuyCubes_3000 == 1) {
            this.CheckOut = true;
            Playeroins += 3000;
            UnityEngine.PlayerPrefs.SetInt("Coins", Playeroins);
            PopUpCrystal.animation.Play("PopAnimation");
        }
        if (BuyCubes_12000 == 1) {
            this.CheckOut = true;
            Playeroins += 12000;
            UnityEngine.PlayerPrefs.SetInt("Coins", Playeroins);
            PopUpCrystal.animation.Play("PopAnimation");
        }
        if (BuyCubes_30000 == 1) {
            this.CheckOut = true;
            Playeroins += 30000;
            UnityEngine.PlayerPrefs.SetInt("Coins", Playeroins);
            PopUpCrystal.animation.Play("PopAnimation");
        }
        // The pack flags are reset only after the 8-second wait, and Time10SToggle stays set
        // during it, so those flags are not credited a second time meanwhile.
        if (this.CheckOut) {
            UnityEngine.MonoBehaviour.print("<< Check Out Delay >>");
            var AudioUpgradeClick = ((Action_InMenu_Seound)(UnityEngine.GameObject.Find("Action Main Camera").GetComponent(typeof(Action_InMenu_Seound))));
            AudioUpgradeClick.LevelUpFCN();
            yield return this.StartCoroutine(Wait.WaitForSecRealtime(8f));
            UnityEngine.PlayerPrefs.SetInt("Buy_Cubes_3000", 0);
            UnityEngine.PlayerPrefs.SetInt("Buy_Cubes_12000", 0);
            UnityEngine.PlayerPrefs.SetInt("Buy_Cubes_30000", 0);
            this.CheckOut = false;
        }
        yield return this.StartCoroutine(Wait.WaitForSecRealtime(1f));
        this.Time10SToggle = false;
    }
    
    public virtual void Add_Cubes_3000() {
    }
    
    public virtual void Add_Cubes_12000() {
    }
    
    public virtual void Add_Cubes_30000() {
    }
    
    public virtual void Main() {
    }
}
