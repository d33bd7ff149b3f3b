/*
 * Runs the store's purchase and restore buttons, what the game does with the paid flags a test
 * writes, the ad objects kept or removed across scene loads, and the debug tools that reset,
 * unlock and edit the preferences. Within a test, each Play call continues the same scene. Output
 * keeps every line from earlier calls, so Count totals over the whole test. Most checks read
 * PlayerPrefs and look up objects by name through Host.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>In-app purchases and ads through blank prefabs: a purchase is paid only where the test
	/// writes the flag the billing service would; and the debug tools.</summary>
	public class PurchaseTests : GameTest
	{
		// The store page: click sound, fade mask, loading message, and the billing prefabs.
		const string Store = @"pref Music 1
object ""Action Main Camera"" Action_InMenu_Seound
object Mask FadeInOutLanguageMask Renderer
object OBJ_PopUpMessage_IAP_Icon PopUpMessage_IAP_Loading Renderer
prefab Unibill
prefab IAP_Window
object Buy InStore_IAP Collider
set Buy.InStore_IAP.PrefabOBJ_Unibill_System @Unibill
set Buy.InStore_IAP.IAP_Prefab_Object @IAP_Window
object Restore InStore_IAP_Restore Collider
set Restore.InStore_IAP_Restore.PrefabOBJ_Unibill_System @Unibill
set Restore.InStore_IAP_Restore.IAP_Prefab_Object @IAP_Window
wait 0.1
";

		// A level's goal with what its finish sequence finds by name up to the interstitial ad.
		const string Goal = @"pref Language ENG
object ""Main Camera"" Action_InGameSound
object ""Action Game Information"" ActionInGameInfoSetup
set ""Action Game Information"".ActionInGameInfoSetup.OptionPopMesssageName """"
set ""Action Game Information"".ActionInGameInfoSetup.LevelRecordTimeName LV001Record
set ""Action Game Information"".ActionInGameInfoSetup.LevelPassName LV001Pass
prefab Loading AdMobInterstitial_Stay
prefab Showing
object ""Action Main Character"" CubeMotor InGameLifeCount Rigidbody
set ""Action Main Character"".CubeMotor.enabled false
set ""Action Main Character"".InGameLifeCount.RequestAdMobInterstitial @Loading
set ""Action Main Character"".InGameLifeCount.DisplayAdMobInterstitial @Showing
object OBJ_UIBtn_NextLevel InGamePause_B Renderer
object InGamePureWhite01 InGameShockWhite GUITexture
set InGamePureWhite01.InGameShockWhite.ShockWhite @InGamePureWhite01
prefab FX
object Goal InGameFinishedTrigger Collider
set Goal.InGameFinishedTrigger.InstantiateOBJ @FX
set Goal.InGameFinishedTrigger.InstantiateOBJ01 @FX
set Goal.InGameFinishedTrigger.InstantiateOBJ_FX_Ripple @FX
set Goal.InGameFinishedTrigger.InstantiateOBJ_FX_Circle @FX
object Crystal InGameCoinTrigger Collider
set Crystal.InGameCoinTrigger.InstantiateOBJ @FX
object OBJ_UI_PauseTitleA InGameFinishedTitleA Renderer
object OBJ_UI_PauseTitleB InGameFinishedTitleB Renderer
object OBJ_UI_FinishedBackgroundLeft InGameObjUIDisplay Renderer
object OBJ_UI_FinishedBackgroundRight InGameObjUIDisplay Renderer
object InGameBtn_Left_Obj InGameBtn_Left_Right_Display Renderer
object InGameBtn_Right_Obj InGameBtn_Left_Right_Display Renderer
object OBJ_UIBtnAlwaysOn_Pause InGameBtn_Pause Renderer
set OBJ_UIBtnAlwaysOn_Pause.InGameBtn_Pause.enabled false
object OBJ_UIBtnAlwaysOn_Calibtation BtnCalibrate Renderer
set OBJ_UIBtnAlwaysOn_Calibtation.BtnCalibrate.enabled false
object Prefab_Multi_PopUpMessageText PopUpMessageBTN_MultiLanguage Renderer
object Prefab_Multi_PopUpMessageOK PopUpMessageBTN_MultiLanguage Renderer
object Prefab_Multi_PopUpMessageLater PopUpMessageBTN_MultiLanguage Renderer
wait 1
";

		/// <summary>
		/// Counts occurrences of the text anywhere in the output; Escape makes characters such as
		/// '.' match literally.
		/// </summary>
		int Count(string text) { return Regex.Matches(Output.ToString(), Regex.Escape(text)).Count; }

		[Fact]
		public void PurchaseStaysUnpaidWithoutNetworkAndCreatesTheBillingSystemOnce()
		{
			// Tapping Buy marks a purchase in progress and shows the mask and the loading icon.
			Play(Store + "tap Buy");
			Assert.Equal(1, PlayerPrefs.GetInt("IAP_Processing"));
			Assert.True(Host.Find("Mask").renderer.enabled);
			Assert.True(Host.Find("OBJ_PopUpMessage_IAP_Icon").renderer.enabled);
			// At 4.5 s the loading message has moved to code 2; by 8.5 s the purchase has ended,
			// clearing IAP_Processing and hiding the icon.
			Play("wait 4.5");
			Assert.Equal(2, PopUpMessage_IAP_Loading.MassageCode);
			Play("wait 4");
			Assert.Equal(0, PlayerPrefs.GetInt("IAP_Processing"));
			Assert.False(Host.Find("OBJ_PopUpMessage_IAP_Icon").renderer.enabled);

			// IAP_Processing is cleared by hand between the second and third taps, so the third
			// tap is not blocked.
			Play("pref AdMobReady 1\ntap Buy\nwait 9\npref IAP_Processing 0\ntap Buy\nwait 9");
			// Over all three taps the billing prefab is instantiated once and the window twice, an
			// object named Prefab_Unibill_System exists, and no crystals are paid.
			Assert.Equal(1, Count("Instantiate Unibill"));
			Assert.Equal(2, Count("Instantiate IAP_Window"));
			Assert.NotNull(Host.Find("Prefab_Unibill_System"));
			Assert.Equal(0, PlayerPrefs.GetInt("DoubleCrystalsPrefs"));
		}

		[Fact]
		public void PurchaseTapDoesNothingWhenOwnedOrBusy()
		{
			// Owned (DoubleCrystalsPrefs 1), then busy (IAP_Processing 1): neither tap starts a
			// purchase or shows the mask.
			Play(Store + "pref DoubleCrystalsPrefs 1\ntap Buy\npref DoubleCrystalsPrefs 0\npref IAP_Processing 1\ntap Buy\nwait 9");
			Assert.DoesNotContain("IAP Start", Output.ToString());
			Assert.False(Host.Find("Mask").renderer.enabled);
		}

		[Fact]
		public void BillingFlagsPayCrystalsOnceRemoveAdsAndConfirmRestore()
		{
			// Coins start at 500, and the Buy_Cubes_3000 flag is raised half a second after the
			// store's objects exist.
			Play(Store + @"pref Coins 500
object OBJ_PopUpCrystal Animation
object Price Store_Price_AutoChick_IAP Renderer
object FullVersion Store_IAP_FullVersion_Delete
object OBJ_PopUpMessage_Restore PopUpMessage_IAP_Restore Renderer
wait 0.5
pref Buy_Cubes_3000 1
wait 3");
			// Paid once, 500 + 3000 = 3500, and the flag is back at 0.
			Assert.Equal(3500, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(0, PlayerPrefs.GetInt("Buy_Cubes_3000"));

			// Restore with RemoveAD set deletes the full-version object and shows the restore
			// message within 8.5 s.
			Play("pref AdMobReady 1\ntap Restore\npref RemoveAD 1\nwait 8.5");
			Assert.Null(Host.Find("FullVersion"));
			Assert.True(Host.Find("OBJ_PopUpMessage_Restore").renderer.enabled);

			// In Level_001, with RemoveAD still 1, the next button takes its store texture, not
			// the no-ads one.
			Play(@"load Level_001
pref Language ENG
object ""Action Game Information"" ActionInGameInfoSetup
set ""Action Game Information"".ActionInGameInfoSetup.OptionPopMesssageName """"
set ""Action Game Information"".ActionInGameInfoSetup.LevelRecordTimeName LV001Record
set ""Action Game Information"".ActionInGameInfoSetup.LevelLoadingTime 5
object Background InGameBackgroundFadeInOut Renderer
object Next InGamePause_B Renderer
set Next.InGamePause_B.BtnTextureStore #Store
set Next.InGamePause_B.BtnTextureNoAds_ENG #NoAds
wait 0.1");
			Assert.Equal("Store", Host.Find("Next").renderer.material.mainTexture.name);
			// Creating the cancel object on its own loads Menu_Level within 0.5 s.
			Play("object Cancel SceneLoad_NoTag_BuyCancel\nwait 0.5");
			Assert.Contains("LoadLevel Menu_Level", Output.ToString());
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void GoalDoublesBoughtCrystalsAndShowsTheInterstitial()
		{
			// One crystal and then the goal; with the doubling flag set, Coins go from 100 to 102.
			Play("pref Coins 100\npref DoubleCrystalsPrefs 1\n" + Goal + "enter Crystal \"Action Main Character\"\nenter Goal \"Action Main Character\"");
			Assert.Equal(102, PlayerPrefs.GetInt("Coins"));
			// 2.2 s after the goal, the showing ad object exists and the loading one is gone.
			Play("wait 2.2");
			Assert.NotNull(Host.Find("ShowingAdMobInterstitial"));
			Assert.Null(Host.Find("LoadingAdMobInterstitial"));
			Assert.Empty(Host.Errors);
		}

		[Fact]
		public void BannerAndInterstitialRequestsKeepTheirObjectsAcrossLoads()
		{
			// A banner creator and an interstitial request, plus a hand-made object under the
			// loading name, followed by a scene load.
			Play(@"prefab Banner AdMobBanner_Stay
prefab Request AdMobInterstitial_Stay
object Menu CreateAdMobBannerObject_IAP Menu_Rquest_Interstitial
set Menu.CreateAdMobBannerObject_IAP.PrefabOBJ_ActionAdMobBanner @Banner
set Menu.Menu_Rquest_Interstitial.RequestAdMobInterstitial @Request
object LoadingAdMobInterstitial
wait 1.1
load Menu_Store");
			// The loading name is destroyed exactly once, yet after the load both the banner and
			// an object of that name exist.
			Assert.Equal(1, Count("Destroy LoadingAdMobInterstitial"));
			Assert.NotNull(Host.Find("Prefab_ActionAdMobBanner"));
			Assert.NotNull(Host.Find("LoadingAdMobInterstitial"));

			// AutoDeleteAdMob removes both the banner and the billing object.
			Play("prefab Box\nobject Prefab_Unibill_System\nobject Delete AutoDeleteAdMob\nset Delete.AutoDeleteAdMob.AutoDeleteAdMobBanner @Box\nwait 0.1");
			Assert.Null(Host.Find("Prefab_ActionAdMobBanner"));
			Assert.Null(Host.Find("Prefab_Unibill_System"));

			// With RemoveAD 1, a new creator instantiates nothing, so the count stays at the
			// earlier 1.
			Play("pref RemoveAD 1\nobject Paid CreateAdMobBannerObject_IAP\nset Paid.CreateAdMobBannerObject_IAP.PrefabOBJ_ActionAdMobBanner @Banner\nwait 1");
			Assert.Equal(1, Count("Instantiate Banner"));
		}

		[Fact]
		public void DebugToolsResetUnlockAndModifyThePrefs()
		{
			// Coins 42 plus an extra key, Secret, to show what each reset wipes.
			Play(@"pref Coins 42
pref Secret 7
object Camera Camera
tag Camera MainCamera
object DeleteAll PlayerPrefsDeleteAll Collider
object SceneDeleteAll ScenePrefsDeleteALL Collider
wait 0.1
tap DeleteAll");
			// DeleteAll wipes Secret and writes defaults, such as Language ENG and 20 blue
			// potions.
			Assert.False(PlayerPrefs.HasKey("Secret"));
			Assert.Equal("ENG", PlayerPrefs.GetString("Language"));
			Assert.Equal(20, PlayerPrefs.GetInt("PlayerBluePotionStock"));
			// The scene version also wipes Secret, and it writes Version 105.
			Play("pref Secret 7\ntap SceneDeleteAll");
			Assert.False(PlayerPrefs.HasKey("Secret"));
			Assert.Equal(105, PlayerPrefs.GetInt("Version"));

			// Level_009 is gated on LV008Pass, which no pref sets, so the tap loads nothing.
			Play(@"object ""Action Main Camera"" Action_InMenu_Seound
object Fade FadeInOut GUITexture
object Locked SceneLoad_NoTag_GameLevel Collider
set Locked.SceneLoad_NoTag_GameLevel.LoadingLevel Level_009
set Locked.SceneLoad_NoTag_GameLevel.LevelPassCheckName LV008Pass
wait 0.5
tap Locked
wait 0.5");
			Assert.DoesNotContain("LoadLevel", Output.ToString());
			// After UnlockAllLevelsButton is tapped, a fresh icon for the same level loads it.
			Play(@"object Unlock UnlockAllLevelsButton Collider
tap Unlock
object Icon SceneLoad_NoTag_GameLevel Collider
set Icon.SceneLoad_NoTag_GameLevel.LoadingLevel Level_009
set Icon.SceneLoad_NoTag_GameLevel.LevelPassCheckName LV008Pass
wait 0.1
tap Icon
wait 0.5");
			Assert.Contains("LoadLevel Level_009", Output.ToString());

			// In the Debug scene each tool's TargetTag matches the tag on its own object; slow
			// level 6 and the doubling flag are set before the taps.
			Play(@"load Debug
object Camera Camera
tag Camera MainCamera
object Data ScenePrefsModifyData Collider
set Data.ScenePrefsModifyData.TargetTag DebugData
tag Data DebugData
object Money ScenePrefsModifyLanguage Collider
set Money.ScenePrefsModifyLanguage.TargetTag DebugMoney
tag Money DebugMoney
object Slow ActionSlowLevel Collider
set Slow.ActionSlowLevel.TargetObjTag DebugSlow
tag Slow DebugSlow
object Info PlayerPrefsInformation
pref PlayerStyleA_PowerSlowLevel 6
pref DoubleCrystalsPrefs 1
wait 0.1
tap Data
tap Money
tap Slow");
			// The three taps leave Coins at 7000, both potion stocks at 0 and slow level 0.
			Assert.Equal(7000, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(0, PlayerPrefs.GetInt("PlayerRedPotionStock"));
			Assert.Equal(0, PlayerPrefs.GetInt("PlayerBluePotionStock"));
			Assert.Equal(0, PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel"));
			// PlayerPrefsInformation reflects the prefs: Coins 7000, DoubleCoins from the doubling
			// flag, and UnlockAllLevels 1 left by the earlier unlock tap.
			PlayerPrefsInformation info = Host.Find("Info").GetComponent<PlayerPrefsInformation>();
			Assert.Equal(7000, info.Coins);
			Assert.Equal(1, info.DoubleCoins);
			Assert.Equal(1, info.UnlockAllLevels);
			Assert.Empty(Host.Errors);
		}
	}
}
