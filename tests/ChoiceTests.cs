/*
 * Tests the level choice screen and the menu scene's story flow, passing state through
 * PlayerPrefs, GuiManager.state and object positions. Tap fakes a mouse press and release on a
 * tile, and the first test lays out tiles under Liste and drags the list. The LevelSet theory
 * checks which page opens, the story test reloads a registered menu scene, and the Loading theory
 * checks when the loading layer starts a level.
 */
using UnityEngine;
using Xunit;

public class ChoiceTests : Game {
	/// <summary>
	/// Press at fromX and release at toX, both at y 100, so toX - fromX is the horizontal drag the
	/// tile sees.
	/// </summary>
	static void Tap(string tile, float fromX, float toX) {
		Input.mousePosition = new Vector3(fromX, 100, 0);
		GameObject.Find(tile).SendMessage("OnMouseDown");
		Input.mousePosition = new Vector3(toX, 100, 0);
		GameObject.Find(tile).SendMessage("OnMouseUp");
	}

	[Fact]
	public void LevelTilesFitTheScreenAndOnlyAnOpenTileIsPicked() {
		PlayerPrefs.SetFloat("Level2", 1);
		Make("Choose", null, typeof(q));
		GameObject liste = Make("Liste", null, typeof(Liste));
		for (int i = 1; i <= 3; i++) {
			YolSecim tile = Make("Tile" + i, liste, typeof(GUITexture), typeof(YolSecim)).GetComponent<YolSecim>();
			tile.No = i;
			tile.C1 = Color.red;
			tile.C2 = Color.yellow;
		}
		GameObject set = Make("LevelSet", liste, typeof(LevelSet));
		Make("Page1", set).SetActive(false);
		Make("Page2", set).SetActive(false);
		Engine.Run(0.2f);
		// The expected tile width is 0.225 * 1080 * 1.704 / 1920, about 0.2157, so Tile2's x
		// should be 1.5 * w + 0.02, about 0.3435.
		float w = 0.225f * 1080 * 1.704f / 1920;
		Transform choose = GameObject.Find("Choose").transform, tile2 = GameObject.Find("Tile2").transform;
		Assert.Equal(w, tile2.localScale.x, 5);
		Assert.Equal(w, choose.localScale.x, 5);
		Assert.Equal(2 * w - w / 2 + 0.02f, tile2.position.x, 5);
		Assert.Equal(Color.red, tile2.guiTexture.color);
		Assert.Equal(Color.yellow, GameObject.Find("Tile1").guiTexture.color);
		Assert.Equal(GameObject.Find("Tile1").transform.localPosition.x, choose.localPosition.x);
		Assert.True(set.transform.GetChild(0).gameObject.activeSelf && !set.transform.GetChild(1).gameObject.activeSelf);
		Assert.True(PlayerPrefs.HasKey("Level0") && !PlayerPrefs.HasKey("Level1"));

		// Tile2 picks nothing even without a drag. Tile1 ignores a 25 pixel drag but takes a 10
		// pixel one, writing Mode Free and replacing Level 3 with 1.
		Tap("Tile2", 100, 100);
		Assert.False(PlayerPrefs.HasKey("Mode"));
		Tap("Tile1", 100, 125);
		Assert.False(PlayerPrefs.HasKey("Mode"));
		PlayerPrefs.SetInt("Level", 3);
		Tap("Tile1", 100, 110);
		Assert.Equal("Free", PlayerPrefs.GetString("Mode"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));

		Input.mousePosition = new Vector3(500, 100, 0);
		Input.held.Add("mouse 0");
		Engine.Frame(1 / 30f);
		Input.mousePosition = new Vector3(404, 100, 0);
		Engine.Frame(1 / 30f);
		// A 96 pixel drag to the left, from 500 to 404, moves the list by -0.05, which is 96 /
		// 1920.
		Assert.Equal(-0.05f, liste.transform.localPosition.x, 4);
		Input.mousePosition = new Vector3(5000, 100, 0);
		Engine.Frame(1 / 30f);
		// Far drags are clamped: the list never goes right of 0 or left of -(8w + 0.08 - 1), about
		// -0.805.
		Assert.Equal(0f, liste.transform.localPosition.x);
		Input.mousePosition = new Vector3(-9000, 100, 0);
		Engine.Frame(1 / 30f);
		Assert.Equal(-(w * 8 + 0.08f - 1), liste.transform.localPosition.x, 4);

		// A Liste started after level 1 was picked also writes the Level1 key, which the first one
		// did not.
		Make("Liste2", null, typeof(Liste));
		Engine.Frame(1 / 30f);
		Assert.True(PlayerPrefs.HasKey("Level1"));
	}

	[Theory]
	[InlineData("Career", 1, true, 1)]
	[InlineData("Career", 9, false, 0)]
	[InlineData("Free", 5, false, 1)]
	public void LevelSetShowsTheSecondPageForLaterLevels(string mode, int level, bool level5, int shown) {
		PlayerPrefs.SetString("Mode", mode);
		PlayerPrefs.SetInt("Level", level);
		if (level5) PlayerPrefs.SetInt("Level5", 1);
		GameObject set = Make("LevelSet", null, typeof(LevelSet));
		Make("Page1", set).SetActive(false);
		Make("Page2", set).SetActive(false);
		Engine.Frame(1 / 30f);
		Assert.True(set.transform.GetChild(shown).gameObject.activeSelf);
		Assert.False(set.transform.GetChild(1 - shown).gameObject.activeSelf);
	}

	[Fact]
	public void TheCareerStartsAfterTheStoryOnTheFirstLoadsAndAtOnceLater() {
		Application.RegisterScene(0, "Menu", () => {
			Make("Ses", null, typeof(AudioSource), typeof(SEs));
			Make("Reklam", null, typeof(Reklam));
			Make("StoryClick", null, typeof(StoryClick));
			Make("closeScenerioDialog", Make("BilgiAcilisSenaryo", null), typeof(closeScenerioDialog)).transform.parent.position = new Vector3(0, 2, 0);
			Make("CLoseDialogMain", Make("Dialog", null), typeof(CLoseDialogMain));
		});
		PlayerPrefs.SetInt("Career", 4);
		Application.LoadLevel(0);
		Engine.Frame(0);
		Engine.Frame(1 / 30f);
		Assert.Equal(0, PlayerPrefs.GetInt("rook"));
		Click("StoryClick");
		// The story click raises BilgiAcilisSenaryo from y 2 to 0.5 and keeps GuiManager.state at
		// 0 while the story shows.
		Assert.Equal(0.5f, GameObject.Find("BilgiAcilisSenaryo").transform.position.y);
		Assert.Equal(0, GuiManager.state);
		// The first close starts the career at the saved Career level 4 without an ad, and the
		// second close asks Reklam once.
		Click("closeScenerioDialog");
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		Assert.Equal("Career", PlayerPrefs.GetString("Mode"));
		Assert.Equal(3, GuiManager.state);
		Assert.Equal(0, Get<Reklam>("Reklam").asked);
		Click("closeScenerioDialog");
		Assert.Equal(1, Get<Reklam>("Reklam").asked);
		Click("CLoseDialogMain");
		Engine.Frame(1 / 30f);
		Assert.Null(GameObject.Find("Dialog"));

		for (int load = 1; load <= 2; load++) {
			Application.LoadLevel(0);
			Engine.Frame(1 / 30f);
			Engine.Frame(1 / 30f);
			// On the first reload the Dialog is built again and the story click still leaves state
			// 0. On the second reload the Dialog is gone and the story click goes straight to
			// state 3.
			Assert.Equal(load == 1, GameObject.Find("Dialog") != null);
			GuiManager.state = 0;
			Click("StoryClick");
			Assert.Equal(load == 1 ? 0 : 3, GuiManager.state);
		}
		Assert.Equal(3, GuiManager.state);
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		Assert.Equal(3, PlayerPrefs.GetInt("reklamint"));
		Assert.Equal(2f, GameObject.Find("BilgiAcilisSenaryo").transform.position.y);
	}

	[Theory]
	[InlineData(3, 3)]
	[InlineData(6, 2)]
	public void LoadingLoadsTheLevelOnceTheLayerIsUp(int level, int scene) {
		for (int i = 0; i <= 3; i++) Application.RegisterScene(i, "Scene" + i, () => { });
		PlayerPrefs.SetInt("Level", level);
		GameObject layer = Make("LoadingLayer", null, typeof(Loading));
		layer.transform.position = new Vector3(0, 0.02f, 0);
		Engine.Frame(1 / 30f);
		Assert.Equal(0, Application.loadedLevel);
		layer.transform.position = new Vector3(0, 0.005f, 0);
		Engine.Frame(1 / 30f);
		Assert.Equal(scene, Application.loadedLevel);
	}
}
