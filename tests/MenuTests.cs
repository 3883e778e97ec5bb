using UnityEngine;
using Xunit;

public class MenuTests : Game {
	static readonly string[] Panels = { "MainLayer", "CarSelectLayer", "LevelSelectLayer", "LoadingLayer", "SettingsLayer" };

	static void MenuPanels() {
		Make("LevelManager", null, typeof(GuiManager));
		foreach (string p in Panels) Make(p, null, typeof(Layers));
		Make("Ses", null, typeof(AudioSource), typeof(SEs));
		Make("Reklam", null, typeof(Reklam));
		Make("Next", null, typeof(Next));
		Make("Back", null, typeof(Back));
		Make("OpenSettings", null, typeof(OpenSettings));
		Make("CloseSettings", null, typeof(CloseSettings));
	}

	[Fact]
	public void MenuPanelsFollowTheButtons() {
		MenuPanels();
		Time.timeScale = 0.5f;
		Engine.Frame(1 / 30f);
		Assert.Equal(1, PlayerPrefs.GetInt("Career"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("rek"));
		Assert.Equal(1f, Time.timeScale);

		Click("Next");
		Engine.Run(2);
		Assert.Equal(1, GuiManager.state);
		Assert.Equal(0f, GameObject.Find("CarSelectLayer").transform.position.y, 2);
		Assert.Equal(-1f, GameObject.Find("MainLayer").transform.position.x, 2);
		Assert.Single(Get<AudioSource>("Ses").played);

		Click("Back");
		Assert.Equal(0, GuiManager.state);
		Click("OpenSettings");
		Engine.Run(2);
		Assert.Equal(4, GuiManager.state);
		Assert.Equal(0f, GameObject.Find("SettingsLayer").transform.position.y, 2);
		Click("CloseSettings");
		Assert.Equal(0, GuiManager.state);

		GuiManager.state = 2;
		Click("Next");
		Assert.Equal(0, Get<Reklam>("Reklam").asked);
		GuiManager.state = 2;
		Click("Next");
		Assert.Equal(2, PlayerPrefs.GetInt("reklamint"));
		Assert.Equal(1, Get<Reklam>("Reklam").asked);
		Assert.Equal(3, GuiManager.state);
	}
}
