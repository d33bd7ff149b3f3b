using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class LaunchTests : GameTest
	{
		[Fact]
		public void FirstLaunchWritesDefaultsAndLoadsHomeOnlyOnce()
		{
			GameObject logo = Host.Create("Logo", true);
			logo.AddComponent<Menu_Company_Logo>();
			logo.AddComponent<Renderer>();
			Host.Run(2.5f);
			Assert.Equal("ENG", PlayerPrefs.GetString("Language"));
			foreach (string key in new[] { "Music", "Sound", "Vibration", "PlayerStyle", "PlayerStyle_1_Unlocked", "LV000Pass" })
				Assert.Equal(1, PlayerPrefs.GetInt(key));
			Assert.Equal(0, PlayerPrefs.GetInt("RemoveAD", -1));
			Assert.Equal("1.0.2", PlayerPrefs.GetString("TinyMazeVer"));
			Assert.Equal("Menu_Home", Application.loadedLevelName);

			PlayerPrefs.SetInt("Music", 0);
			Host.Create("Logo", true).AddComponent<Menu_Company_Logo>().gameObject.AddComponent<Renderer>();
			Host.Run(2.5f);
			Assert.Equal(0, PlayerPrefs.GetInt("Music"));
			Assert.Empty(Host.Errors);
		}
	}
}
