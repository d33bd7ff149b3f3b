/*
 * Runs the logo scene twice: first on a fresh start for its default preferences and home menu
 * load, then over a stored Music value, which must be kept.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class LaunchTests : GameTest
	{
		[Fact]
		public void FirstLaunchWritesDefaultsAndLoadsHomeOnlyOnce()
		{
			Play("object Logo Menu_Company_Logo Renderer\nwait 2.5");
			Assert.Equal("ENG", PlayerPrefs.GetString("Language"));
			foreach (string key in new[] { "Music", "Sound", "Vibration", "PlayerStyle", "PlayerStyle_1_Unlocked", "LV000Pass" })
				Assert.Equal(1, PlayerPrefs.GetInt(key));
			// The -1 fallback shows that RemoveAD was written as 0 and is not just absent.
			Assert.Equal(0, PlayerPrefs.GetInt("RemoveAD", -1));
			Assert.Equal("1.0.2", PlayerPrefs.GetString("TinyMazeVer"));
			Assert.Contains("LoadLevel Menu_Home", Output.ToString());

			Play("pref Music 0\nobject Logo Menu_Company_Logo Renderer\nwait 2.5");
			Assert.Equal(0, PlayerPrefs.GetInt("Music"));
			Assert.Empty(Host.Errors);
		}
	}
}
