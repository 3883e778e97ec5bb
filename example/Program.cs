// The host's part, which Unity plays in the game: it builds the menu and level scenes in code from the
// game's own components, runs the frames and hands on clicks and keys read from standard input:
//   click NAME | key K | wait SECONDS
// Art is a blank placeholder.
using System;
using UnityEngine;

public static class Program {
	/// <summary>
	/// State checks these in order; a later layer replaces the choice only when it is strictly
	/// nearer the origin, so Panels[0] wins ties.
	/// </summary>
	static readonly string[] Panels = { "MainLayer", "CarSelectLayer", "LevelSelectLayer", "LoadingLayer", "SettingsLayer" };
	/// <summary>
	/// Set when a level is built; State subtracts it from Time.time.
	/// </summary>
	static float levelStart;

	public static void Main() {
		Application.RegisterScene(0, "Menu", Menu);
		for (int i = 1; i <= 4; i++) Application.RegisterScene(i, "Level" + i, Level);
		// LoadLevel only marks the index as pending; this zero-length frame builds the menu at its
		// end without moving the clock.
		Application.LoadLevel(0);
		Engine.Frame(0);
		Engine.Run(1);
		Console.WriteLine(State());
		string line;
		while ((line = Console.ReadLine()) != null) {
			// Splits at the first space only, so "click Main Camera" keeps the name whole;
			// one-word lines are skipped.
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			if (words.Length < 2) continue;
			if (words[0] == "click") {
				// Find returns the first live object in creation order; inactive, destroyed or
				// prefab objects get this reply.
				GameObject target = GameObject.Find(words[1]);
				if (target == null) { Console.WriteLine("nothing named " + words[1] + " is in view"); continue; }
				// DontRequireReceiver keeps objects without these handlers from logging an error;
				// a handler returning IEnumerator starts a coroutine.
				target.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
				target.SendMessage("OnMouseUp", null, SendMessageOptions.DontRequireReceiver);
				Engine.Run(1);
			}
			else if (words[0] == "key") {
				// The key is held for one frame: in that frame GetKey and GetKeyDown are true, and
				// the next frame reports GetKeyUp.
				Input.held.Add(words[1]);
				Engine.Frame(1 / 30f);
				Input.held.Remove(words[1]);
				Engine.Run(1);
			}
			else if (words[0] == "wait") Engine.Run(float.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture));
			else continue;
			// Reached only by key, wait and a click on a found object. wait reads its number in
			// the invariant culture, so wait 2.5 runs 75 frames in any locale.
			Console.WriteLine(State());
		}
	}

	/// <summary>One line of what is on screen and saved.</summary>
	static string State() {
		string screen;
		if (Application.loadedLevel == 0) {
			// The panel is the layer nearest the origin; at start MainLayer is at 0 and the rest
			// at distance 1, so MainLayer is shown.
			string panel = Panels[0];
			foreach (string p in Panels)
				if (GameObject.Find(p).transform.position.magnitude < GameObject.Find(panel).transform.position.magnitude) panel = p;
			screen = "panel " + panel;
		}
		else {
			// Sures 60 with 12.5 s since the build shows 47.5; the result never drops below 0, and
			// a negative Sures prints -1.
			float left = Math.Max(0, LevelManager.Sures - (Time.time - levelStart));
			screen = string.Format("time left {0:F1} s, Fin {1}, pause {2}", LevelManager.Sures < 0 ? -1 : left, LevelManager.Fin, Menuler.Menu);
		}
		// Keys never set print as 0 or an empty string.
		return string.Format("scene {0} ({1}): {2} | Level {3}, Mode {4}, Car {5}, steer {6}, Music {7}, Sound {8}",
			Application.loadedLevel, Application.loadedLevelName, screen, PlayerPrefs.GetInt("Level"), PlayerPrefs.GetString("Mode"),
			PlayerPrefs.GetInt("Car"), PlayerPrefs.GetInt("steer"), PlayerPrefs.GetInt("Music"), PlayerPrefs.GetInt("Sound"));
	}

	/// <summary>
	/// The GameObject constructor already puts the object in the scene; components are added in
	/// argument order, so GetComponent returns the first of a repeated type.
	/// </summary>
	static GameObject Make(string name, GameObject parent, float x, float y, params Type[] components) {
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		foreach (Type t in components) g.AddComponent(t);
		return g;
	}

	/// <summary>"Ses", which plays the click; its clip is a blank placeholder.</summary>
	static void Sound() {
		Make("Ses", null, 0, 0, typeof(AudioSource), typeof(SEs)).GetComponent<SEs>().a = new AudioClip();
	}

	/// <summary>
	/// The button component sits at (0.5, 0.5), with bare children Off and On at its origin.
	/// </summary>
	static GameObject Toggle(string name, GameObject parent, Type button) {
		GameObject g = Make(name, parent, 0.5f, 0.5f, button);
		Make("Off", g, 0, 0);
		Make("On", g, 0, 0);
		return g;
	}

	/// <summary>Scene 0: the main menu.</summary>
	static void Menu() {
		// Here LevelManager carries GuiManager; the level scene's object of that name carries the
		// LevelManager component.
		Make("LevelManager", null, 0, 0, typeof(GuiManager));
		Sound();
		Make("Reklam", null, 0, 0, typeof(Reklam));
		// MainLayer starts at the origin, the car and level layers one unit below, and the loading
		// and settings layers one unit above.
		GameObject main = Make("MainLayer", null, 0, 0, typeof(Layers));
		GameObject cars = Make("CarSelectLayer", null, 0, -1, typeof(Layers));
		GameObject levels = Make("LevelSelectLayer", null, 0, -1, typeof(Layers));
		GameObject loading = Make("LoadingLayer", null, 0, 1, typeof(Layers), typeof(Loading));
		GameObject settings = Make("SettingsLayer", null, 0, 1, typeof(Layers));

		Make("Next", main, 0.5f, 0.4f, typeof(GUITexture), typeof(Next));
		Make("StoryClick", main, 0.5f, 0.6f, typeof(GUITexture), typeof(StoryClick));
		Make("OpenSettings", main, 0.9f, 0.1f, typeof(GUITexture), typeof(OpenSettings));
		Make("OpenSteerMen", main, 0.1f, 0.1f, typeof(GUITexture), typeof(OpenSteerMen));
		Make("Self", main, 0.9f, 0.9f, typeof(GUITexture), typeof(Kare), typeof(Self));
		Make("Title", main, 0.5f, 0.9f, typeof(GUIText), typeof(TextOran)).GetComponent<TextOran>().YOran = 0.05f;
		Make("Header", main, 0.5f, 1, typeof(GUITexture), typeof(Yasla)).transform.localScale = new Vector3(1, 0.1f, 1);
		GameObject dialog = Make("Dialog", main, 0.5f, 0.5f, typeof(GUITexture));
		Make("CLoseDialogMain", dialog, 0.2f, 0.2f, typeof(GUITexture), typeof(CLoseDialogMain));
		GameObject story = Make("BilgiAcilisSenaryo", null, 0.5f, 2, typeof(GUITexture));
		Make("closeScenerioDialog", story, 0, -0.2f, typeof(GUITexture), typeof(closeScenerioDialog));

		// CarNext and CarPrev share CarSelecter and differ only in Deger, 1 and -1.
		Make("CarNext", cars, 0.9f, 0.5f, typeof(GUITexture), typeof(CarSelecter)).GetComponent<CarSelecter>().Deger = 1;
		Make("CarPrev", cars, 0.1f, 0.5f, typeof(GUITexture), typeof(CarSelecter)).GetComponent<CarSelecter>().Deger = -1;
		Make("Back", cars, 0.1f, 0.9f, typeof(GUITexture), typeof(Back));
		Make("GoOn", cars, 0.9f, 0.1f, typeof(GUITexture), typeof(Next));
		GameObject araclar = Make("Araclar", cars, 0.5f, 0.5f, typeof(CarSelect));
		// Only Car0 starts active; the others get no Start or Update, and Find cannot see them.
		for (int i = 0; i < 5; i++) Make("Car" + i, araclar, 0, 0).SetActive(i == 0);
		GameObject fader = Make("Fader", null, 0.5f, 0.5f, typeof(GUITexture));
		fader.transform.localScale = new Vector3(0.4f, 1, 1);
		fader.AddComponent<BoyOranla>().x = 1;
		fader.GetComponent<BoyOranla>().y = 1;
		Make("Lock", fader, 0, 0).SetActive(false);

		GameObject liste = Make("Liste", levels, 0, 0.3f, typeof(Liste));
		// Level1 to Level8, each with No equal to its number, C1 opaque white and C2 opaque dark
		// grey.
		for (int i = 1; i <= 8; i++) {
			YolSecim tile = Make("Level" + i, liste, 0, 0, typeof(GUITexture), typeof(YolSecim)).GetComponent<YolSecim>();
			tile.No = i;
			tile.C1 = new Color(1, 1, 1, 1);
			tile.C2 = new Color(0.3f, 0.3f, 0.3f, 1);
		}
		GameObject levelSet = Make("LevelSet", liste, 0, 0.5f, typeof(LevelSet));
		Make("Page1", levelSet, 0, 0).SetActive(false);
		Make("Page2", levelSet, 0, 0).SetActive(false);
		Make("Choose", liste, 0, 0, typeof(GUITexture), typeof(q));
		Make("LevelBack", levels, 0.1f, 0.9f, typeof(GUITexture), typeof(Back));
		Make("LevelNext", levels, 0.9f, 0.1f, typeof(GUITexture), typeof(Next));

		Make("Bar", loading, 0, 0.1f, typeof(GUITexture), typeof(FakeBar));

		Toggle("Music", settings, typeof(Music));
		Toggle("Sound", settings, typeof(Sound));
		Toggle("Reset", settings, typeof(Reset));
		Make("CloseSettings", settings, 0.9f, 0.9f, typeof(GUITexture), typeof(CloseSettings));
		Make("SettingsPanel", settings, 0.5f, 0.5f, typeof(GUITexture), typeof(GuiEsitleme)).GetComponent<GuiEsitleme>().oran = 1;

		GameObject steer = Make("SteerMenu", null, 0, 0, typeof(SteerMenu));
		GameObject steerPanel = Make("SteerPanel", steer, 0.5f, 1);
		Make("Imlec", steerPanel, 0.3f, 0.4f, typeof(GUITexture));
		// x = 0.1 + 0.2 * i gives 0.3, 0.5 and 0.7, repeated in CursorPos; Imlec starts at
		// Steer1's 0.3.
		for (int i = 1; i <= 3; i++) {
			SteerChoose choose = Make("Steer" + i, steerPanel, 0.1f + 0.2f * i, 0.5f, typeof(GUITexture), typeof(SteerChoose)).GetComponent<SteerChoose>();
			choose.type = i;
			choose.CursorPos = 0.1f + 0.2f * i;
		}
		Make("ClooseSteerMenu", steerPanel, 0.9f, 0.9f, typeof(GUITexture), typeof(ClooseSteerMenu));

		// The inner Make builds Rate with RateMain first; RatePrompt becomes its child.
		GameObject prompt = Make("RatePrompt", Make("Rate", null, 0, 0, typeof(RateMain)), 0.5f, 0.5f, typeof(GUITexture));
		Make("RateClick", prompt, 0.3f, 0.4f, typeof(GUITexture), typeof(RateClick));
		Make("RateLater", prompt, 0.5f, 0.4f, typeof(GUITexture), typeof(RateLater));
		Make("RateNever", prompt, 0.7f, 0.4f, typeof(GUITexture), typeof(RateNever));

		GameObject ad = Make("OwnAd", null, 0, 0, typeof(MAin));
		ad.GetComponent<MAin>().ADS = new Texture[] { new Texture() };
		Make("AdImage", ad, 0.5f, 1.5f, typeof(GUITexture));
		// Close's transform.parent is AdClose, which is deactivated, so Close starts hidden with
		// it.
		Make("Close", Make("AdClose", ad, 0, 0), 0.9f, 0.9f, typeof(GUITexture), typeof(Close)).transform.parent.gameObject.SetActive(false);
	}

	/// <summary>Scenes 1 to 4: a level.</summary>
	static void Level() {
		// Builds run in LoadPending at a frame's end, so this time already includes that frame's
		// step.
		levelStart = Time.time;
		GameObject root = Make("Level", null, 0, 0);
		GameObject manager = Make("LevelManager", root, 0, 0, typeof(LevelManager), typeof(TireTrack), typeof(Collider));
		manager.collider.isTrigger = true;
		// ToPrefab keeps ScoreKill and its child out of Live, so they run nothing and Find misses
		// them; Instantiate's copies are in the scene.
		GameObject scoreKill = Make("ScoreKill", null, 0, 0).ToPrefab();
		Make("ScoreKillText", scoreKill, 0.5f, 0.5f, typeof(GUIText), typeof(ScoreKillText));
		manager.GetComponent<LevelManager>().ScoreKillPrefab = scoreKill;
		Make("Sure", null, 0.5f, 0.95f, typeof(GUIText));
		Sound();
		Make("Reklam", null, 0, 0, typeof(Reklam));

		GameObject player = Make("Player", null, 0, 0, typeof(Rigidbody));
		player.tag = "Player";
		// Wheel0 and Wheel1 sit at x -1, Wheel2 and Wheel3 at x 1, all at y -0.5.
		for (int i = 0; i < 4; i++) Make("Wheel" + i, player, i < 2 ? -1 : 1, -0.5f).tag = "Wheel";
		for (int i = 0; i < 3; i++) Make("Yuk" + i, player, 0, 1 + i, typeof(Rigidbody), typeof(Yuk)).tag = "Yuk";

		GameObject menuler = Make("Menuler", null, 0, 0, typeof(Menuler));
		GameObject pause = Make("PausePanel", menuler, 0.5f, 0.5f, typeof(GUITexture));
		Make("PauseResume", pause, 0.5f, 0.6f, typeof(GUITexture), typeof(PauseResume));
		Make("Restart", pause, 0.5f, 0.4f, typeof(GUITexture), typeof(Restart));
		Make("RestartButton", pause, 0.5f, 0.2f, typeof(GUITexture), typeof(RestartButton));
		GameObject finish = Make("FinishPanel", menuler, 0.5f, 0.5f, typeof(GUITexture));
		Make("NextLevel", finish, 0.7f, 0.4f, typeof(GUITexture), typeof(NextLevel));
		Make("MainMenu", finish, 0.3f, 0.4f, typeof(GUITexture), typeof(MainMenu));

		GameObject restartLoad = Make("Loading", null, 0, 0, typeof(RestartLoad));
		Make("LoadingImage", restartLoad, 0.5f, 2, typeof(GUITexture));
		Make("LoadingText", restartLoad, 0.5f, 2, typeof(GUIText));

		GameObject alerts = Make("Alerts", null, 0, 0, typeof(Alerts));
		foreach (string hint in new[] { "Slower", "Faster", "TimeRunsOut" }) Make(hint, alerts, 0.5f, 1.5f, typeof(GUITexture));
		Make("Main Camera", null, 0, 5, typeof(CamScript));
	}
}
