/*
 * Tests the menu scene: panel moves driven by GuiManager.state and its buttons, the settings
 * toggles and reset, the steering menu and the car picker. MenuPanels, Button and SteerScene build
 * the objects each test needs. Button gives a toggle an Off child at index 0 and an On child at
 * index 1, and Shows reads which of them is active.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game {
	/// <summary>
	/// In the checks below, state 1 brings CarSelectLayer to y 0 and state 4 brings SettingsLayer
	/// to y 0, while Back and CloseSettings return to state 0.
	/// </summary>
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
		// After Next the main layer has slid to x -1, and exactly one sound has played.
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
		// From state 2 the first Next asks no ad. The second raises reklamint to 2, asks Reklam
		// once and moves to state 3.
		Click("Next");
		Assert.Equal(0, Get<Reklam>("Reklam").asked);
		GuiManager.state = 2;
		Click("Next");
		Assert.Equal(2, PlayerPrefs.GetInt("reklamint"));
		Assert.Equal(1, Get<Reklam>("Reklam").asked);
		Assert.Equal(3, GuiManager.state);
	}

	static GameObject Button(string name, System.Type type) {
		GameObject b = Make(name, null, type);
		Make("Off", b);
		Make("On", b);
		return b;
	}

	static bool Shows(string name, int child) { return GameObject.Find(name).transform.GetChild(child).gameObject.activeSelf; }

	[Fact]
	public void SettingsToggleAndAnArmedResetWipesTheSavedKeys() {
		Application.RegisterScene(0, "Menu", () => { });
		Make("Ses", null, typeof(AudioSource), typeof(SEs));
		Button("Music", typeof(Music));
		Button("Sound", typeof(Sound));
		Button("Reset", typeof(Reset));
		Make("CloseSettings", null, typeof(CloseSettings));
		Engine.Frame(1 / 30f);
		Assert.True(Shows("Music", 0) && !Shows("Music", 1));
		foreach (string name in new[] { "Music", "Sound", "Reset" }) {
			Click(name);
			Engine.Frame(1 / 30f);
			// Each toggle starts on child 0 (Off). A click stores -1 and shows child 1 (On), and a
			// second Music click stores 0.
			Assert.Equal(-1, PlayerPrefs.GetInt(name));
			Assert.True(Shows(name, 1) && !Shows(name, 0));
		}
		Click("Music");
		Assert.Equal(0, PlayerPrefs.GetInt("Music"));
		// Reset is armed, so closing the settings deletes the saved keys, Sound among them. It
		// also reloads the empty Menu scene, which removes Music.
		Click("CloseSettings");
		Engine.Frame(1 / 30f);
		Assert.False(PlayerPrefs.HasKey("Sound"));
		Assert.Null(GameObject.Find("Music"));
	}

	static void SteerScene() {
		Make("Ses", null, typeof(AudioSource), typeof(SEs));
		Make("Panel", Make("SteerMenu", null, typeof(SteerMenu))).transform.position = new Vector3(0, 1, 0);
		Make("Imlec", null);
		for (int i = 1; i <= 3; i++) {
			SteerChoose c = Make("Steer" + i, null, typeof(SteerChoose)).GetComponent<SteerChoose>();
			c.type = i;
			// The cursor x for steering type i is 0.1 + 0.2 * i: 0.3, 0.5 and 0.7.
			c.CursorPos = 0.1f + 0.2f * i;
		}
		Make("OpenSteerMen", null, typeof(OpenSteerMen));
		Make("ClooseSteerMenu", null, typeof(ClooseSteerMenu));
	}

	[Fact]
	public void SteeringOpensOnTheFirstRunAndSavesTheChoice() {
		SteerScene();
		Engine.Run(2);
		Transform panel = GameObject.Find("Panel").transform, cursor = GameObject.Find("Imlec").transform;
		// Without a saved steer the menu opens by itself, saves type 1 and slides the panel from y
		// 1 to 0.
		Assert.Equal(1, PlayerPrefs.GetInt("steer"));
		Assert.Equal(0f, panel.position.y, 2);
		Assert.Equal(0.3f, cursor.localPosition.x);
		Click("ClooseSteerMenu");
		Engine.Run(2);
		Assert.Equal(1f, panel.position.y, 2);
		Click("OpenSteerMen");
		Engine.Run(2);
		Assert.Equal(0f, panel.position.y, 2);
		Click("Steer3");
		Assert.Equal(3, PlayerPrefs.GetInt("steer"));
		Assert.Equal(0.7f, cursor.localPosition.x, 4);
	}

	[Theory]
	[InlineData(2, 0.5f)]
	[InlineData(3, 0.7f)]
	public void TheSavedSteeringPlacesTheCursorAndKeepsTheMenuShut(int steer, float x) {
		PlayerPrefs.SetInt("steer", steer);
		SteerScene();
		Engine.Run(1);
		Assert.Equal(x, GameObject.Find("Imlec").transform.localPosition.x);
		Assert.True(GameObject.Find("Panel").transform.position.y > 0.99f);
	}

	[Fact]
	public void CarChoiceFadesWrapsAndSavesOnlyUnlockedCars() {
		Make("Ses", null, typeof(AudioSource), typeof(SEs));
		GameObject fader = Make("Fader", null, typeof(GUITexture));
		Make("Lock", fader).SetActive(false);
		GameObject layer = Make("CarSelectLayer", null);
		for (int i = 0; i < 4; i++) Make("Part" + i, layer);
		GameObject cars = Make("Araclar", null, typeof(CarSelect));
		for (int i = 0; i < 5; i++) Make("Car" + i, cars).SetActive(i == 0);
		Make("Up", null, typeof(CarSelecter)).GetComponent<CarSelecter>().Deger = 1;
		Make("Down", null, typeof(CarSelecter)).GetComponent<CarSelecter>().Deger = -1;
		Engine.Frame(1 / 30f);
		// Key "0" is set on the first frame, while the other cars' keys stay unset until the test
		// sets one.
		Assert.True(PlayerPrefs.HasKey("0"));

		// Down from car 0 wraps to car 4. The fader is more than half opaque at z 5 after 0.6 s,
		// then clear at z -5 by 1.8 s.
		Click("Down");
		Engine.Run(0.6f);
		Assert.True(fader.guiTexture.color.a > 0.5f);
		Assert.Equal(5f, fader.transform.position.z);
		Engine.Run(1.2f);
		Assert.Equal(0f, fader.guiTexture.color.a);
		Assert.Equal(-5f, fader.transform.position.z);
		// Car 4 has no key, so the Lock child shows, CarSelectLayer's Part3 hides and Car is not
		// saved.
		Assert.True(Shows("Araclar", 4) && !Shows("Araclar", 0));
		Assert.True(Shows("Fader", 0) && !Shows("CarSelectLayer", 3));
		Assert.False(PlayerPrefs.HasKey("Car"));

		Click("Up");
		Engine.Run(2);
		Assert.True(Shows("Araclar", 0) && !Shows("Araclar", 4));
		Assert.True(!Shows("Fader", 0) && Shows("CarSelectLayer", 3));
		Assert.Equal(0, PlayerPrefs.GetInt("Car"));
		Assert.True(PlayerPrefs.HasKey("Car"));

		// Setting key "1" unlocks car 1, and a single press of d steps to it and saves Car 1.
		PlayerPrefs.SetInt("1", 1);
		Input.held.Add("d");
		Engine.Frame(1 / 30f);
		Input.held.Remove("d");
		Engine.Run(2);
		Assert.Equal(1, PlayerPrefs.GetInt("Car"));
	}
}
