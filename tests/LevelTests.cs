/*
 * Starts levels through registered scenes and checks LevelManager's timer and finish, the cargo
 * pieces, the pause and restart menus, the tutorial hints and the career timing. Level builds the
 * objects of a level scene. StartLevel saves Mode and Level, then loads one of scenes 0 to 3, each
 * of which builds that level. Most checks read LevelManager's statics, PlayerPrefs, Time.timeScale
 * or which menu child is active.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Game {
	/// <summary>A level as the scene holds it: LevelManager, the timer text, the Player and its wheels, the menus.</summary>
	static void Level() {
		GameObject root = Make("Level", null);
		GameObject manager = Make("LevelManager", root, typeof(LevelManager), typeof(TireTrack), typeof(Collider));
		manager.GetComponent<LevelManager>().ScoreKillPrefab = ScoreKillPrefab();
		Make("Sure", null, typeof(GUIText));
		GameObject player = Make("Player", null, typeof(Rigidbody));
		player.tag = "Player";
		// There are four Wheel-tagged colliders, whose suspension and friction are checked after
		// start, and three Yuk-tagged cargo pieces.
		for (int i = 0; i < 4; i++) Make("Wheel" + i, player, typeof(WheelCollider)).tag = "Wheel";
		for (int i = 0; i < 3; i++) Make("Yuk" + i, player, typeof(Rigidbody), typeof(Yuk)).tag = "Yuk";
		GameObject menuler = Make("Menuler", null, typeof(Menuler));
		Make("Pause", menuler);
		Make("Finish", menuler);
		Make("NextLevel", null, typeof(NextLevel));
		Make("MainMenu", null, typeof(MainMenu));
		Make("Ses", null, typeof(AudioSource), typeof(SEs));
		Make("Reklam", null, typeof(Reklam));
		foreach (System.Type t in new[] { typeof(PauseResume), typeof(Restart), typeof(RestartButton) }) Make(t.Name, null, t);
		GameObject loading = Make("Loading", null, typeof(RestartLoad));
		Make("Image", loading);
		Make("Note", loading);
	}

	protected static GameObject ScoreKillPrefab() {
		GameObject prefab = Make("ScoreKill", null).ToPrefab();
		Make("Text", prefab, typeof(GUIText), typeof(ScoreKillText));
		return prefab;
	}

	void StartLevel(string mode, int level, int scene, string name) {
		PlayerPrefs.SetString("Mode", mode);
		PlayerPrefs.SetInt("Level", level);
		// The chosen scene gets the given name and the others get Level0 to Level3, all built by
		// Level. Loading any of them, as NextLevel and MainMenu do, therefore rebuilds a level.
		for (int i = 0; i <= 3; i++) Application.RegisterScene(i, i == scene ? name : "Level" + i, Level);
		Application.LoadLevel(scene);
		Engine.Frame(0);
		Engine.Frame(1 / 30f);
	}

	[Fact]
	public void FreeLevelRunsItsTimeThenFinishesAndLoadsTheNext() {
		// Zaman sets the free-mode time to 2 s, so the level is still running after 1.9 s and
		// finished after 2.1 s.
		PlayerPrefs.SetFloat("Zaman", 2);
		StartLevel("Free", 2, 1, "Level1");
		Assert.Equal(2f, LevelManager.Sures);
		Assert.Equal(1, PlayerPrefs.GetInt("C2"));
		Assert.Equal(1, PlayerPrefs.GetInt("C6"));
		Assert.Equal(0, PlayerPrefs.GetInt("D2"));
		Assert.True(PlayerPrefs.HasKey("D6"));
		Assert.False(PlayerPrefs.HasKey("C9"));
		foreach (GameObject wheel in GameObject.FindGameObjectsWithTag("Wheel")) {
			WheelCollider wc = wheel.GetComponent<WheelCollider>();
			Assert.Equal(15000f, wc.suspensionSpring.spring);
			Assert.Equal(4500f, wc.suspensionSpring.damper);
			Assert.Equal(0.5f, wc.suspensionDistance);
			foreach (WheelFrictionCurve c in new[] { wc.forwardFriction, wc.sidewaysFriction }) {
				Assert.Equal(new[] { 0.4f, 1f, 0.8f, 0.5f, 1f }, new[] { c.extremumSlip, c.extremumValue, c.asymptoteSlip, c.asymptoteValue, c.stiffness });
			}
		}
		Assert.True(Get<TireTrack>("LevelManager").CorResponsibleCollider);

		Engine.Run(1.9f);
		Assert.False(LevelManager.Fin);
		Engine.Run(0.2f);
		Assert.True(LevelManager.Fin);
		Assert.Equal(1, PlayerPrefs.GetInt("Fin"));
		Engine.Frame(1 / 30f);
		// Child 1 of Menuler, Finish, shows and child 0, Pause, stays hidden.
		Assert.True(GameObject.Find("Menuler").transform.GetChild(1).gameObject.activeSelf);
		Assert.False(GameObject.Find("Menuler").transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(0f, Time.timeScale);

		Click("NextLevel");
		Engine.Frame(1 / 30f);
		// NextLevel loads scene 2, the one after scene 1, clears Fin and asks no ad.
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(LevelManager.Fin);
		Assert.Equal(0, Get<Reklam>("Reklam").asked);
		Engine.Run(4.1f);
		Assert.True(LevelManager.Fin);
		Click("MainMenu");
		Engine.Frame(1 / 30f);
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(LevelManager.Fin);
	}

	[Fact]
	public void CargoLostCostsOnceAndTheTriggerLaunchesItOnce() {
		StartLevel("Career", 1, 1, "Level1");
		GameObject yuk = GameObject.Find("Yuk0"), ground = Make("Ground", null);
		// Touching another Yuk keeps the tag. Touching anything untagged marks the piece Dorse,
		// and the second touch spawns no second ScoreKill.
		Touch(yuk, GameObject.Find("Yuk1"));
		Assert.Equal("Yuk", yuk.tag);
		Touch(yuk, ground);
		Touch(yuk, ground);
		Assert.Equal("Dorse", yuk.tag);
		Engine.Frame(1 / 30f);
		Assert.Single(GameObject.FindGameObjectsWithTag("Untagged"), g => g.name == "ScoreKill");
		GUIText text = Get<GUIText>("Text");
		Assert.InRange(text.fontSize, 54, 56);
		Engine.Run(1);
		// After 1 s the text is larger, partly transparent and raised, and by 1.6 s the ScoreKill
		// object is destroyed.
		Assert.True(text.fontSize > 60 && text.color.a < 1 && text.transform.localPosition.y > 0.1f);
		Engine.Run(0.6f);
		Assert.Null(GameObject.Find("ScoreKill"));
		// A lost piece touching ground again spawns nothing, while touching a Dorse-tagged object
		// gives it back the Yuk tag.
		Touch(yuk, ground);
		Engine.Frame(1 / 30f);
		Assert.Null(GameObject.Find("ScoreKill"));
		ground.tag = "Dorse";
		Touch(yuk, ground);
		Assert.Equal("Yuk", yuk.tag);

		GameObject manager = GameObject.Find("LevelManager");
		Enter(manager, yuk);
		// Entering LevelManager's trigger adds no ConstantForce in the first 0.05 s. By 0.45 s all
		// three pieces have an upward force of 10 to 19 with small x and z.
		Engine.Run(0.05f);
		Assert.Null(yuk.GetComponent<ConstantForce>());
		Engine.Run(0.4f);
		foreach (GameObject piece in new[] { yuk, GameObject.Find("Yuk1"), GameObject.Find("Yuk2") }) {
			Vector3 f = piece.GetComponent<ConstantForce>().force;
			Assert.InRange(f.x, -5, 4);
			Assert.InRange(f.y, 10, 19);
			Assert.InRange(f.z, -5, 4);
			piece.GetComponent<ConstantForce>().force = Vector3.zero;
		}
		// The forces were zeroed, and a second entry leaves them at zero, so the launch happens
		// only once.
		Enter(manager, yuk);
		Engine.Run(0.5f);
		Assert.Equal(0f, yuk.GetComponent<ConstantForce>().force.y);
	}

	/// <summary>
	/// Holds the key for one frame and then releases it for one frame, so the key is down in
	/// exactly one frame.
	/// </summary>
	static void Key(string key) {
		Input.held.Add(key);
		Engine.Frame(1 / 30f);
		Input.held.Remove(key);
		Engine.Frame(1 / 30f);
	}

	[Fact]
	public void PauseStopsTimeAndRestartReloadsWithAnAdEverySecondTime() {
		StartLevel("Career", 1, 1, "Level1");
		Transform menu = GameObject.Find("Menuler").transform;
		Key("p");
		// The p key opens Pause (child 0) and stops time, and a second press closes it and sets
		// time back to 1.
		Assert.True(Menuler.Menu && menu.GetChild(0).gameObject.activeSelf && !menu.GetChild(1).gameObject.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Key("p");
		Assert.False(menu.GetChild(0).gameObject.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Click("PauseResume");
		Engine.Frame(1 / 30f);
		Assert.Equal(0f, Time.timeScale);

		GameObject sure = GameObject.Find("Sure");
		Click("Restart");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Menuler.Menu);
		// Restart at once restores time, closes the menu and raises the loading Note to y 0.5, and
		// the scene is rebuilt on the next frame.
		Assert.Equal(0.5f, GameObject.Find("Loading").transform.GetChild(1).position.y);
		Engine.Frame(1 / 30f);
		Assert.NotSame(sure, GameObject.Find("Sure"));
		Assert.Equal(0, PlayerPrefs.GetInt("reklamint"));
		// A restart right after loading leaves reklamint at 0. After 46 s of play a restart raises
		// it to 1, and the next one asks the ad and sets it back to 0.
		Engine.Run(46);
		Click("Restart");
		Assert.Equal(1, PlayerPrefs.GetInt("reklamint"));
		Click("Restart");
		Assert.Equal(1, Get<Reklam>("Reklam").asked);
		Assert.Equal(0, PlayerPrefs.GetInt("reklamint"));
		Engine.Frame(1 / 30f);
		sure = GameObject.Find("Sure");
		Click("RestartButton");
		Engine.Frame(1 / 30f);
		Assert.NotSame(sure, GameObject.Find("Sure"));

		GameObject oyun = Make("OyunMenu", null, typeof(OyunMenu));
		for (int i = 0; i < 3; i++) Make("Part" + i, oyun);
		Make("MenuToggle", null, typeof(MenuToggleButton));
		Engine.Frame(1 / 30f);
		Click("MenuToggle");
		Engine.Run(1);
		// One second after MenuToggle, time runs at 0.9 with parts 0 and 2 shown, and setting
		// OyunMenu.oldu hides part 2.
		Assert.Equal(0.9f, Time.timeScale, 2);
		Assert.True(oyun.transform.GetChild(0).gameObject.activeSelf && oyun.transform.GetChild(2).gameObject.activeSelf);
		Assert.False(oyun.transform.GetChild(1).gameObject.activeSelf);
		OyunMenu.oldu = true;
		Engine.Frame(1 / 30f);
		Assert.False(oyun.transform.GetChild(2).gameObject.activeSelf);
		Click("MenuToggle");
		Engine.Frame(1 / 30f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(oyun.transform.GetChild(0).gameObject.activeSelf);
	}

	[Fact]
	public void TheTutorialStopsTimeForEachHint() {
		PlayerPrefs.SetString("Mode", "Career");
		PlayerPrefs.SetInt("Level", 1);
		GameObject player = Make("Player", null);
		player.tag = "Player";
		player.transform.position = new Vector3(10, 0, 0);
		Make("LevelManager", null);
		for (int i = 0; i < 3; i++) Make("Yuk" + i, null).tag = "Yuk";
		Transform tutorial = Make("Tutorial", null, typeof(TutorialGame)).transform;
		for (int i = 0; i < 3; i++) Make("Hint" + i, tutorial.gameObject).transform.localPosition = new Vector3(0, 2, 0);
		// All hints start at y 2 and move to 0.5 when shown. Each shown hint stops time until the
		// test sets timeScale back to 1.
		Engine.Run(1.1f);
		Assert.Equal(0.5f, tutorial.GetChild(0).localPosition.y);
		Assert.Equal(0f, Time.timeScale);
		Time.timeScale = 1;
		Object.Destroy(GameObject.Find("Yuk0"));
		// Losing one cargo piece shows no hint, and losing a second shows hint 1.
		Engine.Run(0.1f);
		Assert.Equal(2f, tutorial.GetChild(1).localPosition.y);
		Object.Destroy(GameObject.Find("Yuk1"));
		Engine.Run(0.1f);
		Assert.Equal(0.5f, tutorial.GetChild(1).localPosition.y);
		Assert.Equal(0f, Time.timeScale);
		tutorial.GetChild(1).localPosition = new Vector3(0, 2, 0);
		Time.timeScale = 1;
		// Moving the player from x 10 to x 3 shows hint 1 again.
		player.transform.position = new Vector3(3, 0, 0);
		Engine.Run(0.1f);
		Assert.Equal(0.5f, tutorial.GetChild(1).localPosition.y);
		Time.timeScale = 1;
		// Hint 2 is still hidden after 28.5 more seconds and shown 0.6 s later.
		Engine.Run(28.5f);
		Assert.Equal(2f, tutorial.GetChild(2).localPosition.y);
		Engine.Run(0.6f);
		Assert.Equal(0.5f, tutorial.GetChild(2).localPosition.y);
	}

	[Fact]
	public void CareerTimeIsLevelTimes400AndSavesTheLevelUnderItsType() {
		PlayerPrefs.SetInt("Type", 2);
		StartLevel("Career", 14, 2, "Level2");
		// Career time is level times 400, so 14 * 400 = 5600, and the level is saved as the string
		// "14" under Level2.
		Assert.Equal(5600f, LevelManager.Sures);
		Assert.Equal("14", PlayerPrefs.GetString("Level2"));
		Assert.Equal(1, PlayerPrefs.GetInt("C9"));
		Assert.True(PlayerPrefs.HasKey("D9"));
	}

	[Fact]
	public void NamedScenesHaveNoTimeAndSetTheFontSizes() {
		PlayerPrefs.SetString("Mode", "Free");
		Application.RegisterScene(3, "x4", () => { Level(); Make("Score", null, typeof(GUIText)).tag = "Score"; });
		Application.LoadLevel(3);
		Engine.Frame(0);
		Engine.Frame(1 / 30f);
		// The scene named x4 has no countdown (Sures -1) and never finishes, and both texts get
		// font size 40.
		Assert.Equal(-1f, LevelManager.Sures);
		Engine.Frame(1 / 30f);
		Assert.False(LevelManager.Fin);
		Assert.Equal(40, Get<GUIText>("Sure").fontSize);
		Assert.Equal(40, Get<GUIText>("Score").fontSize);
	}
}
