/*
 * Drives store scenes through scripted Play calls on the shared GameTest host. It then checks the
 * resulting PlayerPrefs values, the textures found by object name, and the lines collected in
 * Output. Each test builds its scene by joining the string fragments below, so it only gets the
 * objects whose fragments it includes. Later Play calls in a test act on the objects and prefs
 * left by earlier calls, so the order of steps matters.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class StoreTests : GameTest
	{
		// The menu camera's sounds and the crystal pop-up that the store buttons find by name.
		const string Store = @"pref Music 1
object ""Action Main Camera"" Action_InMenu_Seound
set ""Action Main Camera"".Action_InMenu_Seound.Click #ClickSD
set ""Action Main Camera"".Action_InMenu_Seound.LevelUp #LevelUpSD
set ""Action Main Camera"".Action_InMenu_Seound.NeedMoreCubes #NeedMoreSD
object OBJ_PopUpCrystal Animation
";

		/// <summary>
		/// Buy button for character style two, with the three textures that the character test
		/// later finds by name.
		/// </summary>
		const string Character2 = @"object Buy02 BuyCharacter02 Renderer Collider
set Buy02.BuyCharacter02.CharacterInUse #InUse
set Buy02.BuyCharacter02.CharacterUse #Use
set Buy02.BuyCharacter02.CharacterBuy #Buy
";

		/// <summary>
		/// Level bar and upgrade button BtnA for power A; only the Level_1 texture is set here, and
		/// a later step adds Level_0.
		/// </summary>
		const string SlowPower = @"prefab Glow
object ItemA_PopUpLevelUp PowerUp_LevelBarA Renderer Animation
set ItemA_PopUpLevelUp.PowerUp_LevelBarA.InstantiateGlow @Glow
set ItemA_PopUpLevelUp.PowerUp_LevelBarA.Level_1 #Bar1
object BtnA PowerUP_LevelBtnA Renderer Collider
";

		/// <summary>
		/// Message board pieces for the free-crystal offers: text, confirm button BTN, decline
		/// button BTN2 and the dismiss object X, with the ENG_RateUs texture the rating test
		/// expects.
		/// </summary>
		const string FreeCrystalBoards = @"pref Language ENG
object OBJ_PopUpMessage_Store Buy_FreeCubes_MessageBoard Renderer Animation
object OBJ_PopUpMessage_Store_Text Buy_FreeCubes_MessageBoard Store_Language_AutoSwitch_Social Renderer Animation
set OBJ_PopUpMessage_Store_Text.Store_Language_AutoSwitch_Social.ENG_RateUs #RateUsText
object OBJ_PopUpMessage_Store_BTN Buy_FreeCubes_MessageBoard Buy_FreeCubes_Click Renderer Animation Collider
object OBJ_PopUpMessage_Store_BTN2 Buy_FreeCubes_MessageBoard Buy_FreeCubes_DismissNo Renderer Animation Collider
object X Buy_FreeCubes_Dismiss Collider
prefab Share
set OBJ_PopUpMessage_Store_BTN.Buy_FreeCubes_Click.iOSNativeFacebook @Share
";

		/// <summary>
		/// Returns the name of the main texture on the named object's material, which the tests
		/// compare with the names written after # in the fragments.
		/// </summary>
		static string Texture(string name) { return Host.Find(name).renderer.material.mainTexture.name; }

		[Fact]
		public void CharacterIsBoughtOnceThenSelectedAndKeptInTheLevel()
		{
			// Character two is not owned yet, so tapping its switch keeps style 1 and the button
			// shows the Buy texture.
			Play(Store + Character2 + "object Switch02 BuyCharacterSwitch02 Collider\npref PlayerStyle 1\npref Coins 7000\nwait 0.1\ntap Switch02");
			Assert.Equal(1, PlayerPrefs.GetInt("PlayerStyle"));
			Assert.Equal("Buy", Texture("Buy02"));

			// Coins fall from 7000 to 1000, so character two costs 6000; the purchase both unlocks
			// and selects it.
			Play("tap Buy02");
			Assert.Equal(1000, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(1, PlayerPrefs.GetInt("PlayerStyle_2_Unlocked"));
			Assert.Equal(2, PlayerPrefs.GetInt("PlayerStyle"));
			Assert.Contains("PlayOneShot LevelUpSD", Output.ToString());
			Assert.Equal("InUse", Texture("Buy02"));

			// Once unlocked, a second tap charges nothing and only selects style 2 again.
			Play("pref PlayerStyle 1\nwait 0.1\ntap Buy02");
			Assert.Equal(1000, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(2, PlayerPrefs.GetInt("PlayerStyle"));

			// In the level, with style 2 selected, the style-1 character object is removed and the
			// style-2 one stays.
			Play("load LV_001\nobject Char1 Object_Character\nset Char1.Object_Character.Manual_CharacterStyle 1\nobject Char2 Object_Character\nset Char2.Object_Character.Manual_CharacterStyle 2\nwait 0.1");
			Assert.Null(Host.Find("Char1"));
			Assert.NotNull(Host.Find("Char2"));
		}

		[Fact]
		public void ShortOfCoinsBuysNothingAndSendsToTheCrystalPage()
		{
			// With 100 coins the tap buys nothing; pop-up and sound appear within 0.5 seconds,
			// while the page still reads 0.
			Play(Store + Character2 + SlowPower + "pref PlayerStyle 1\npref Coins 100\nwait 0.1\ntap Buy02\nwait 0.5");
			Assert.Contains("Animation.Play OBJ_PopUpCrystal PopAnimation", Output.ToString());
			Assert.Contains("PlayOneShot NeedMoreSD", Output.ToString());
			Assert.Equal(0, PlayerPrefs.GetInt("StorePageNumber"));
			// After 1.1 seconds in all, the store has moved to page 4 and the camera position
			// matches it.
			Play("wait 0.6");
			Assert.Equal(4, PlayerPrefs.GetInt("StorePageNumber"));
			Assert.Equal(4, SceneCameraMovement.CameraPosition);
			Assert.Equal(0, PlayerPrefs.GetInt("PlayerStyle_2_Unlocked"));

			// A power upgrade short of coins also leads to page 4 and leaves the level at 0 and
			// the coins at 100.
			Play("pref StorePageNumber 0\ntap BtnA\nwait 1.1");
			Assert.Equal(4, PlayerPrefs.GetInt("StorePageNumber"));
			Assert.Equal(0, PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel"));
			Assert.Equal(100, PlayerPrefs.GetInt("Coins"));
		}

		[Fact]
		public void PowerUpgradeChargesUpToTheCapAndReachesTheLevel()
		{
			// Coins drop from 500 to 300, so one upgrade costs 200 and raises the level from 0 to
			// 1.
			Play(Store + SlowPower + "pref PlayerStyle 1\npref Coins 500\nwait 0.1\ntap BtnA\nwait 0.4");
			Assert.Equal(300, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(1, PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel"));
			Assert.Contains("Animation.Play ItemA_PopUpLevelUp PopAnimation", Output.ToString());
			Assert.Contains("PlayOneShot LevelUpSD", Output.ToString());
			Assert.Equal("Bar1", Texture("ItemA_PopUpLevelUp"));

			// At level 3 the tap charges nothing and the level stays 3, the cap named in the test.
			Play("pref PlayerStyleA_PowerSlowLevel 3\ntap BtnA");
			Assert.Equal(300, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(3, PlayerPrefs.GetInt("PlayerStyleA_PowerSlowLevel"));

			// The bar is inactive while this wait runs and is active again before the style
			// changes.
			GameObject bar = Host.Find("ItemA_PopUpLevelUp");
			bar.SetActive(false);
			Play("wait 0.5");
			bar.SetActive(true);
			// After the style change the bar reports style 2 and shows the Level_0 texture set in
			// the same script.
			Play("set ItemA_PopUpLevelUp.PowerUp_LevelBarA.Level_0 #Bar0\npref PlayerStyle 2\nwait 0.5");
			Assert.Equal(2, bar.GetComponent<PowerUp_LevelBarA>().PlayerStyle);
			Assert.Equal("Bar0", Texture("ItemA_PopUpLevelUp"));

			// Level setup reads style 1's saved level of 3 into the static PlayerFocusSlowLV.
			Play("pref PlayerStyle 1\nload LV_009\nobject Setup ActionInGameInfoSetup\nset Setup.ActionInGameInfoSetup.LevelRecordTimeName LV_009Record\nwait 0.1");
			Assert.Equal(3, ActionInGameInfoSetup.PlayerFocusSlowLV);
		}

		[Fact]
		public void PotionPackTradesCoinsForTenOfEach()
		{
			// 1500 drops to 500 and red stock goes from 2 to 12, so the pack costs 1000 and adds
			// ten to each stock.
			Play(Store + "object OBJ_PotionRed Animation\nobject OBJ_PotionBlue Animation\nobject Pack Buying_IAP_Buy_Potions Collider\npref Coins 1500\npref PlayerRedPotionStock 2\nwait 0.1\ntap Pack");
			Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(12, PlayerPrefs.GetInt("PlayerRedPotionStock"));
			Assert.Equal(10, PlayerPrefs.GetInt("PlayerBluePotionStock"));
			Assert.Contains("Animation.Play OBJ_PotionRed PopAnimation", Output.ToString());
			Assert.Contains("Animation.Play OBJ_PotionBlue PopAnimation", Output.ToString());

			// With 500 left, a second tap buys nothing and opens the crystal pop-up instead.
			Play("tap Pack");
			Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
			Assert.Contains("Animation.Play OBJ_PopUpCrystal PopAnimation", Output.ToString());

			// While IAP_Processing is 1, the tap is ignored even with enough coins.
			Play("pref Coins 1500\npref IAP_Processing 1\ntap Pack");
			Assert.Equal(1500, PlayerPrefs.GetInt("Coins"));
		}

		[Fact]
		public void RatingPaysFiveHundredCrystalsOnce()
		{
			// Opening the rating board marks IAP_Processing and shows the rating text and confirm
			// button.
			Play(Store + FreeCrystalBoards + "object RateBtn Buy_FreeCubes_PopBTN Renderer Collider\nset RateBtn.Buy_FreeCubes_PopBTN.MessageType RateUs\npref Coins 1000\nwait 0.1\ntap RateBtn");
			Assert.Equal(1, PlayerPrefs.GetInt("IAP_Processing"));
			Assert.True(Host.Find("OBJ_PopUpMessage_Store_BTN").renderer.enabled);
			Assert.Equal("RateUsText", Texture("OBJ_PopUpMessage_Store_Text"));

			// Dismissing with X clears IAP_Processing and hides the board's text and button.
			Play("wait 0.6\ntap X\nwait 0.5");
			Assert.Equal(0, PlayerPrefs.GetInt("IAP_Processing"));
			Assert.False(Host.Find("OBJ_PopUpMessage_Store_Text").renderer.enabled);
			Assert.False(Host.Find("OBJ_PopUpMessage_Store_BTN").renderer.enabled);

			// Confirming opens a link and pays 500 (1000 to 1500), records RateUS, clears
			// processing and hides the board.
			Play("tap RateBtn\nwait 0.6\ntap OBJ_PopUpMessage_Store_BTN\nwait 0.5");
			Assert.Contains("OpenURL https://itunes.apple.com/app/id000000000", Output.ToString());
			Assert.Equal(1500, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(1, PlayerPrefs.GetInt("RateUS"));
			Assert.Equal(0, PlayerPrefs.GetInt("IAP_Processing"));
			Assert.False(Host.Find("OBJ_PopUpMessage_Store").renderer.enabled);

			// A second confirmation pays nothing more; coins stay at 1500.
			Play("tap RateBtn\nwait 0.6\ntap OBJ_PopUpMessage_Store_BTN\nwait 0.5");
			Assert.Contains("OpenURL https://itunes.apple.com/app/idYOUR_APP_ID", Output.ToString());
			Assert.Equal(1500, PlayerPrefs.GetInt("Coins"));
		}

		[Fact]
		public void DecliningTheShareGivesNothingAndAcceptingItSharesAndPays()
		{
			// Declining with BTN2 pays nothing, sets no bonus and creates no share object.
			Play(Store + FreeCrystalBoards + "object FbBtn Buy_FreeCubes_PopBTN Renderer Collider\nset FbBtn.Buy_FreeCubes_PopBTN.MessageType Facebook\nwait 0.1\ntap FbBtn\nwait 0.6\ntap OBJ_PopUpMessage_Store_BTN2\nwait 0.5");
			Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(0, PlayerPrefs.GetInt("FacebookBonus"));
			Assert.Equal(0, PlayerPrefs.GetInt("IAP_Processing"));
			Assert.DoesNotContain("Instantiate Share", Output.ToString());

			// Accepting creates the share object, pays 500 from zero and sets FacebookBonus.
			Play("tap FbBtn\nwait 0.6\ntap OBJ_PopUpMessage_Store_BTN\nwait 0.5");
			Assert.NotNull(Host.Find("iOSNativeFacebook"));
			Assert.Equal(500, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(1, PlayerPrefs.GetInt("FacebookBonus"));
		}

		[Fact]
		public void ATakenBonusOpensNoBoardSoTheNextTapOpensOneAndPaysNothing()
		{
			// RateUS is already 1, so the RateBtn tap opens the rating link without a board. The
			// FbBtn tap after it is what leaves the board showing. No confirm button is tapped, so
			// no coins or bonus are paid.
			Play(Store + FreeCrystalBoards + @"pref RateUS 1
object RateBtn Buy_FreeCubes_RateUs Renderer Collider
set RateBtn.Buy_FreeCubes_RateUs.MessageType RateUs
object FbBtn Buy_FreeCubes_RateUs Renderer Collider
set FbBtn.Buy_FreeCubes_RateUs.MessageType Facebook
set FbBtn.Buy_FreeCubes_RateUs.iOSNativeFacebook @Share
wait 0.1
tap FbBtn
wait 0.6
tap X
tap RateBtn
wait 0.6
tap FbBtn
wait 0.6");
			Assert.Contains("OpenURL http://rate.example/app", Output.ToString());
			Assert.Equal(0, PlayerPrefs.GetInt("Coins"));
			Assert.Equal(0, PlayerPrefs.GetInt("FacebookBonus"));
			Assert.True(Host.Find("OBJ_PopUpMessage_Store").renderer.enabled);
		}
	}
}
