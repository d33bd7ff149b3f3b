/*
 * Drives the menu scenes through scripted objects, taps and swipes, then checks the preferences,
 * static flags, textures and scene loads each interaction leaves behind. Within one test, each
 * Play call extends the same scene and the same Output log, so later calls rely on objects and
 * printed lines from earlier ones. Count and Texture read the host's live objects. The script
 * pieces MenuCamera and SceneButton are prepended where a scene needs them.
 */
using System.Linq;
using GamePlayer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class MenuTests : GameTest
	{
		/// <summary>
		/// Menu sound object with its Click field set, prepended to the scripts whose scene needs
		/// it.
		/// </summary>
		const string MenuCamera = "object \"Action Main Camera\" Action_InMenu_Seound\n"
			+ "set \"Action Main Camera\".Action_InMenu_Seound.Click #ClickSD\n";

		/// <summary>
		/// Counts live host objects with exactly this name; the music tests use it to tell whether
		/// a track object exists or is gone.
		/// </summary>
		static int Count(string name) { return Host.Objects.Count(o => o.name == name); }

		/// <summary>
		/// Main texture of the named object's renderer material; the star tests expect null where
		/// an icon keeps no texture.
		/// </summary>
		static Texture Texture(string name) { return Host.Find(name).renderer.material.mainTexture; }

		[Fact]
		public void LanguagePickerWritesDefaultsAndTappedFlagLocalisesLaterScripts()
		{
			// Only OBJ_Btn_JPN carries the click script, with TargetLanguage JPN; the first tap
			// goes to LanguageBtn.
			Play(MenuCamera + @"
object OBJ_Btn_ENG InGameObjUIDisplay_FullOpacity Renderer Collider
object OBJ_Btn_CHS InGameObjUIDisplay_FullOpacity Renderer Collider
object OBJ_Btn_CHT InGameObjUIDisplay_FullOpacity Renderer Collider
object OBJ_Btn_JPN InGameObjUIDisplay_FullOpacity Renderer Collider Menu_Language_Click
set OBJ_Btn_JPN.Menu_Language_Click.TargetLanguage JPN
object Mask FadeInOutLanguageMask Renderer
object LanguageBtn Home_Switch_Language_Btn Collider
wait 0.1
tap LanguageBtn
wait 0.5");
			// Opening the picker already writes defaults: Language reads CHS and Version 108
			// before any flag is tapped.
			Assert.Equal("CHS", PlayerPrefs.GetString("Language"));
			Assert.Equal(108, PlayerPrefs.GetInt("Version"));
			// MessageLanguageOn marks the open picker, which shows its flag buttons and raises the
			// mask to alpha 0.8.
			Assert.True(ActionInGameInfoSetup.MessageLanguageOn);
			Assert.True(Host.Find("OBJ_Btn_CHT").renderer.enabled);
			Assert.Equal(0.8f, Host.Find("Mask").renderer.material.color.a, 3);

			// Tapping the JPN flag stores JPN and closes the picker; the Text object added
			// afterwards must take its JPN texture from the stored language.
			Play(@"tap OBJ_Btn_JPN
wait 0.5
object Text InGameMenu_Text_Language Renderer
set Text.InGameMenu_Text_Language.JPN_Text #TextJPN
wait 0.1");
			Assert.Equal("JPN", PlayerPrefs.GetString("Language"));
			Assert.False(ActionInGameInfoSetup.MessageLanguageOn);
			Assert.False(Host.Find("OBJ_Btn_ENG").renderer.enabled);
			Assert.False(Host.Find("Mask").renderer.enabled);
			Assert.Equal("TextJPN", Texture("Text").name);
		}

		[Fact]
		public void TapSwitchSetsLanguageAndStartButtonTexture()
		{
			Play(@"object Cam Camera
tag Cam MainCamera
object Switches LanguageSW_ENG LanguageSW_JPN LanguageSW_CHS
object FlagJPN Collider
tag FlagJPN LanguageJPN
object Start MenuBtnStart GUITexture
set Start.MenuBtnStart.BtnENG #StartENG
set Start.MenuBtnStart.BtnJPN #StartJPN
wait 0.1
tap FlagJPN");
			// One tap sets the stored language, MenuBtnStart's static Language and the start
			// button's texture together.
			Assert.Equal("JPN", PlayerPrefs.GetString("Language"));
			Assert.Equal("JPN", MenuBtnStart.Language);
			Assert.Equal("StartJPN", Host.Find("Start").guiTexture.texture.name);
		}

		[Fact]
		public void SpeakerTogglesMusicAndMenuTrack()
		{
			// Music starts at 1, so the first tap turns it off.
			Play(@"pref Music 1
prefab Music_Prefab AudioSource
object ""Action Main Camera"" Action_InMenu_Seound InMenu_Music_Check
set ""Action Main Camera"".InMenu_Music_Check.PlaybackMusicPrefsOBJ @Music_Prefab
object Speaker SpeakerIcon_MusicSW Renderer Collider
set Speaker.SpeakerIcon_MusicSW.PictureOn #SpeakerOn
set Speaker.SpeakerIcon_MusicSW.PictureOff #SpeakerOff
wait 0.1
tap Speaker");
			// Turning music off pauses the audio listener and removes the menu track object.
			Assert.Equal(0, PlayerPrefs.GetInt("Music"));
			Assert.True(AudioListener.pause);
			Assert.Equal(0, Count("Playback_Music_InMenu"));
			Assert.Equal("SpeakerOff", Texture("Speaker").name);

			// The second tap reverses each effect: one Playback_Music_InMenu object again and the
			// on picture.
			Play("tap Speaker");
			Assert.Equal(1, PlayerPrefs.GetInt("Music"));
			Assert.False(AudioListener.pause);
			Assert.Equal(1, Count("Playback_Music_InMenu"));
			Assert.Equal("SpeakerOn", Texture("Speaker").name);
		}

		[Theory]
		[InlineData("InGame_Music_Check")]
		[InlineData("Background_Music_Check")]
		public void InGameMusicCheckKeepsOneGameTrackAndRemovesMenuTrack(string check)
		{
			// The menu check runs first, then two in-game checks with the same prefab, 0.1 s
			// apart.
			Play($@"pref Music 1
prefab Music_Prefab AudioSource
prefab Game_Music AudioSource
object ""Action Main Camera"" Action_InMenu_Seound InMenu_Music_Check
set ""Action Main Camera"".InMenu_Music_Check.PlaybackMusicPrefsOBJ @Music_Prefab
wait 0.1
object ""Main Camera"" {check}
set ""Main Camera"".{check}.PlaybackMusicPrefsOBJ @Game_Music
wait 0.1
object Check2 {check}
set Check2.{check}.PlaybackMusicPrefsOBJ @Game_Music
wait 0.1");
			// Two in-game checks still leave a single in-game track, and the menu track is gone.
			Assert.Equal(1, Count("Playback_Music_InGame"));
			Assert.Equal(0, Count("Playback_Music_InMenu"));
		}

		[Fact]
		public void VibrationTogglesAndAboutUsOpensAndCloses()
		{
			// Vibration starts at 1; About and Close open and close the about-us popup through
			// MessageOn.
			Play("pref Vibration 1\n" + MenuCamera + @"
object Vib GameSetup_VibrationIcon Renderer Collider
set Vib.GameSetup_VibrationIcon.PictureOn #VibOn
set Vib.GameSetup_VibrationIcon.PictureOff #VibOff
object OBJ_PopUpMessage_AboutUs PopUpMessage_AboutUs Renderer Animation
object About GameSetup_AboutUs Collider
object Close GameSetup_AboutUs_Dismiss Collider
wait 0.1
tap Vib");
			Assert.Equal(0, PlayerPrefs.GetInt("Vibration"));
			Assert.Equal("VibOff", Texture("Vib").name);
			// Switching off must not vibrate.
			Assert.DoesNotContain("Vibrate", Output.ToString());

			Play("tap Vib\ntap About");
			Assert.Equal(1, PlayerPrefs.GetInt("Vibration"));
			Assert.Equal("VibOn", Texture("Vib").name);
			// Output still holds the first Play's lines, so this Vibrate line comes from switching
			// back on.
			Assert.Contains("] Vibrate", Output.ToString());
			Assert.True(ActionInGameInfoSetup.MessageOn);
			Assert.True(Host.Find("OBJ_PopUpMessage_AboutUs").renderer.enabled);

			Play("tap Close");
			Assert.False(ActionInGameInfoSetup.MessageOn);
			Assert.False(Host.Find("OBJ_PopUpMessage_AboutUs").renderer.enabled);
		}

		/// <summary>
		/// A fade and a SceneLoad button that targets Menu_Store and writes 3 to StorePageNumber.
		/// </summary>
		const string SceneButton = "object Fade FadeInOut GUITexture\nobject Btn SceneLoad Collider\n"
			+ "set Btn.SceneLoad.LoadingLevel Menu_Store\nset Btn.SceneLoad.TargetPlayerPrefsPageName StorePageNumber\n"
			+ "set Btn.SceneLoad.TargetPlayerPrefsPageNumber 3\nwait 0.1\n";

		[Fact]
		public void SceneButtonWritesPageAndFadesToItsScene()
		{
			Play(MenuCamera + SceneButton + "tap Btn\nwait 0.5");
			Assert.Equal(3, PlayerPrefs.GetInt("StorePageNumber"));
			Assert.Equal("Menu_Store", Application.loadedLevelName);
		}

		[Fact]
		public void SceneButtonLoadsNothingDuringPurchaseAndMenuLevelFromGame()
		{
			// With IAP_Processing 1 the button loads nothing.
			Play("pref IAP_Processing 1\n" + MenuCamera + SceneButton + "tap Btn\nwait 0.5");
			Assert.DoesNotContain("LoadLevel", Output.ToString());

			// JumpFromGame 1 sends the same button to Menu_Level instead, and StorePageNumber
			// reads 0 rather than the button's 3.
			Play("pref IAP_Processing 0\npref JumpFromGame 1\ntap Btn\nwait 0.5");
			Assert.Equal("Menu_Level", Application.loadedLevelName);
			Assert.Equal(0, PlayerPrefs.GetInt("StorePageNumber"));
		}

		[Fact]
		public void LevelIconLoadsOnlyAfterPreviousLevelPassedOrAllUnlocked()
		{
			// Icon for LV002, gated on LV001Pass; three runs reuse it and differ only in their
			// prefs.
			const string icon = MenuCamera + "object Fade FadeInOut GUITexture\nobject Icon SceneLoad_NoTag_GameLevel Collider\n"
				+ "set Icon.SceneLoad_NoTag_GameLevel.LoadingLevel LV002\nset Icon.SceneLoad_NoTag_GameLevel.LevelPassCheckName LV001Pass\n"
				+ "wait 0.1\ntap Icon\nwait 0.5\n";
			Play(icon);
			Assert.DoesNotContain("LoadLevel", Output.ToString());

			// Each rerun loads Menu_Level before rebuilding the icon, so a level name of LV002
			// afterwards can only come from the tap.
			Play("pref LV001Pass 1\nload Menu_Level\n" + icon);
			Assert.Equal("LV002", Application.loadedLevelName);

			// UnlockAllLevels 1 opens the icon even with LV001Pass back at 0.
			Play("pref LV001Pass 0\npref UnlockAllLevels 1\nload Menu_Level\n" + icon);
			Assert.Equal("LV002", Application.loadedLevelName);
		}

		[Fact]
		public void PageButtonsStepPagesWithinOneToSevenAndMoveCamera()
		{
			// With page 6 stored, the camera reaches the page-6 target at x 50 within 2 s.
			Play(@"pref PageLevelNumber 6
object P6
pos P6 50 0 0
object P7
pos P7 60 0 0
object Cam SceneCameraMovement
set Cam.SceneCameraMovement.TargetObjtionPosition06 @P6
set Cam.SceneCameraMovement.TargetObjtionPosition07 @P7
object Next SceneCameraMovementControl Collider
set Next.SceneCameraMovementControl.BtnPositionCode Next
set Next.SceneCameraMovementControl.TargetPageNumberName PageLevelNumber
wait 2");
			Assert.Equal(50f, Host.Find("Cam").transform.position.x, 2);

			// Two Next taps from page 6 stop at 7, the upper end, and the camera moves on to the
			// page-7 target at x 60.
			Play("tap Next\ntap Next\nwait 2");
			Assert.Equal(7, SceneCameraMovement.CameraPosition);
			Assert.Equal(7, PlayerPrefs.GetInt("PageLevelNumber"));
			Assert.Equal(60f, Host.Find("Cam").transform.position.x, 2);
		}

		/// <summary>
		/// Script for one star icon: its sum key, pass key and star requirement, plus the Unlocked
		/// and Stars2 textures.
		/// </summary>
		static string Icon(string name, string sum, string pass, int starsNeeded)
		{
			string set = "set " + name + ".ObjectTexture_Stars.";
			return "object " + name + " ObjectTexture_Stars Renderer\n" + set + "PlayerPrefsLevelSum " + sum + "\n" + set + "LevelPassCheckName " + pass + "\n"
				+ set + "UnlockStarsReqiurement " + starsNeeded + "\n" + set + "Unlocked #Unlocked\n" + set + "Stars2 #Stars2\n";
		}

		[Fact]
		public void SwipeTurnsOneLevelPageATapNoneAndTheStoreNoneDuringAPurchase()
		{
			Play(@"object Menu Scene_Swipe_Level Scene_Swipe_Detect
set Menu.Scene_Swipe_Level.TargetPageNumberName PageLevelNumber
object Icon Collider
swipe left
wait 0.2
swipe left
wait 0.2
swipe right
wait 0.2
tap Icon
wait 0.2");
			// Left, left, right ends on page 2 after passing through 3; three printed lines split
			// into 4 pieces, so the tap printed nothing.
			Assert.Equal(2, PlayerPrefs.GetInt("PageLevelNumber"));
			Assert.Contains("print: Forward to 3", Output.ToString());
			Assert.Equal(4, Output.ToString().Split("print: ").Length);

			// Output keeps the earlier lines, so a count still at 4 pieces shows that this swipe
			// printed nothing while IAP_Processing is 1.
			Play(@"pref IAP_Processing 1
object Store Scene_Swipe_Store Scene_Swipe_Detect
set Store.Scene_Swipe_Store.TargetPageNumberName PageStoreNumber
swipe left
wait 0.2");
			Assert.Equal(0, PlayerPrefs.GetInt("PageStoreNumber"));
			Assert.Equal(0, PlayerPrefs.GetInt("Swipe_Left"));
			Assert.Equal(4, Output.ToString().Split("print: ").Length);
		}

		[Fact]
		public void LevelIconShowsSavedStarsOpenOrKeepsItsTexture()
		{
			// Two has its pass key set and a sum of 2; Passed has its pass key but no sum; Shut
			// has no pass key; Bonus has a pass key but needs 1 star.
			Play("pref LV003Pass 1\npref LV004Pass 1\npref LV004Sum 2\n" + Icon("Two", "LV004Sum", "LV003Pass", 0) + Icon("Passed", "LV005Sum", "LV004Pass", 0)
				+ Icon("Shut", "LV006Sum", "LV005Pass", 0) + Icon("Bonus", "CLV001Sum", "LV004Pass", 1) + "wait 0.1");
			// A sum of 2 shows Stars2 and a passed level with no sum shows Unlocked, while the
			// shut and bonus icons keep no texture.
			Assert.Equal("Stars2", Texture("Two").name);
			Assert.Equal("Unlocked", Texture("Passed").name);
			Assert.Null(Texture("Shut"));
			Assert.Null(Texture("Bonus"));

			// UnlockAllLevels 1 opens an icon whose pass key is unset.
			Play("pref UnlockAllLevels 1\n" + Icon("AllShut", "LV006Sum", "LV005Pass", 0) + "wait 0.1");
			Assert.Equal("Unlocked", Texture("AllShut").name);
		}

		[Fact]
		public void LevelSumsGiveStarTotalIconsAndLabel()
		{
			Play(@"pref LV001Pass 1
pref LV001BeatTime 1
pref LV001CollectAllCoins 1
pref CLV002Pass 1
object Levels PlayerPrefsLevel
object Icon MenuLvIconStars GUITexture
set Icon.MenuLvIconStars.TargetPlayerPrefsLvSum CLV002Sum
set Icon.MenuLvIconStars.Star0 #Star0
set Icon.MenuLvIconStars.Star1 #Star1
object Total PlayerThemeStarsCollectedDisplay
wait 0.1");
			// Each set flag adds one: LV001Sum is 1+1+1 = 3 and CLV002Sum is 1, so StarCollected
			// is 3+1 = 4, the icon for a sum of 1 shows Star1 and the total label reads 4.
			Assert.Equal(3, PlayerPrefs.GetInt("LV001Sum"));
			Assert.Equal(1, PlayerPrefs.GetInt("CLV002Sum"));
			Assert.Equal(4, PlayerPrefsLevel.StarCollected);
			Assert.Equal("Star1", Host.Find("Icon").guiTexture.texture.name);
			Assert.Equal(new[] { "4" }, Host.Labels(Host.Find("Total")));
			Assert.Empty(Host.Errors);
		}
	}
}
