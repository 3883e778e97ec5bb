/*
 * Tests for screen-level components: the rating prompt, the game's own ad, layout scripts that fit
 * objects to the screen, and the click sound. Each test builds its objects with Make, advances
 * time with Engine.Frame or Engine.Run, and presses buttons through Click. It then checks active
 * flags, transforms, PlayerPrefs keys and the list of opened URLs. Both rating tests build their
 * objects through RatePanel, and a stored "never" key decides whether the prompt shows at all.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : Game {
	/// <summary>
	/// Builds a Rate root holding RateMain with a Prompt child, plus one root object per button
	/// type, each named after its type so the tests can click it by that name.
	/// </summary>
	static GameObject RatePanel() {
		GameObject prompt = Make("Prompt", Make("Rate", null, typeof(RateMain)));
		foreach (System.Type t in new[] { typeof(RateClick), typeof(RateLater), typeof(RateNever), typeof(Self) }) Make(t.Name, null, t);
		return prompt;
	}

	[Fact]
	public void TheRatingPromptOpensTheStoreAndHides() {
		GameObject prompt = RatePanel();
		// One frame lets RateMain act; with no never key stored, the prompt is left showing.
		Engine.Frame(1 / 30f);
		Assert.True(prompt.activeSelf);
		Click("RateLater");
		Assert.False(prompt.activeSelf);
		Assert.False(PlayerPrefs.HasKey("never"));
		// The prompt is shown again by hand so the Never button has something to hide.
		prompt.SetActive(true);
		Click("RateNever");
		Assert.False(prompt.activeSelf);
		Assert.True(PlayerPrefs.HasKey("never"));
		// Deleting the key first shows that RateClick stores it again by itself, besides opening
		// the store page.
		PlayerPrefs.DeleteKey("never");
		Click("RateClick");
		Assert.Equal("market://details?id=com.example.truckracing", Application.openedURLs[0]);
		Assert.True(PlayerPrefs.HasKey("never"));
		// The Self button is checked only for the store prefix, not for a particular id.
		Click("Self");
		Assert.StartsWith("market://details?id=", Application.openedURLs[1]);
	}

	[Fact]
	public void TheRatingPromptStaysHiddenWhenDeclinedOrLate() {
		// A stored never key keeps the prompt hidden from the first frame.
		PlayerPrefs.SetString("never", "1");
		GameObject prompt = RatePanel();
		Engine.Frame(1 / 30f);
		Assert.False(prompt.activeSelf);
		PlayerPrefs.DeleteKey("never");
		// Ten seconds later, a second RateMain built without the key still hides its prompt, so a
		// prompt created late stays hidden too.
		Engine.Run(10);
		prompt = Make("Late", Make("Rate2", null, typeof(RateMain)));
		Engine.Frame(1 / 30f);
		Assert.False(prompt.activeSelf);
	}

	[Fact]
	public void TheOwnAdShowsItsCloseAfterASecondAndCloses() {
		MAin ad = Make("Ad", null, typeof(MAin)).GetComponent<MAin>();
		Texture texture = new Texture();
		ad.ADS = new[] { texture };
		// The image starts at y 1.5 and keeps that height until the close holder appears.
		GameObject image = Make("Image", ad.gameObject, typeof(GUITexture));
		image.transform.position = new Vector3(0, 1.5f, 0);
		GameObject holder = Make("Holder", ad.gameObject);
		Make("Close", holder, typeof(Close));
		holder.SetActive(false);
		Engine.Frame(1 / 30f);
		Assert.Same(texture, image.guiTexture.texture);
		// At 0.9 seconds nothing has changed yet; by 2.9 seconds the holder is active and the
		// image has moved down to 0.5.
		Engine.Run(0.9f);
		Assert.False(holder.activeSelf);
		Assert.Equal(1.5f, image.transform.position.y);
		Engine.Run(2);
		Assert.True(holder.activeSelf);
		Assert.Equal(0.5f, image.transform.position.y, 2);
		// Clicking Close removes the whole Ad object after one more frame.
		Click("Close");
		Engine.Frame(1 / 30f);
		Assert.Null(GameObject.Find("Ad"));
	}

	[Fact]
	public void PartsFitTheScreenAsTheirCommentsSay() {
		// Both BoyOranla objects get x 2 and y 1; the test reads wide's y scale, and, with Dikey
		// set, tall's x scale.
		GameObject wide = Make("Wide", null, typeof(BoyOranla)), tall = Make("Tall", null, typeof(BoyOranla));
		wide.transform.localScale = new Vector3(0.5f, 1, 1);
		tall.transform.localScale = new Vector3(1, 0.5f, 1);
		foreach (BoyOranla b in new[] { wide.GetComponent<BoyOranla>(), tall.GetComponent<BoyOranla>() }) { b.x = 2; b.y = 1; }
		tall.GetComponent<BoyOranla>().Dikey = true;
		GameObject[] panels = new GameObject[3];
		// Three panels of equal size differ only in Konum: 1, 0 and -1.
		for (int i = 0; i < 3; i++) {
			panels[i] = Make("Panel" + i, null, typeof(GuiEsitleme));
			panels[i].transform.localScale = new Vector3(0.2f, 1, 1);
			panels[i].transform.localPosition = new Vector3(0, 0.4f, 0);
			panels[i].GetComponent<GuiEsitleme>().oran = 1;
			panels[i].GetComponent<GuiEsitleme>().Konum = 1 - i;
		}
		GameObject square = Make("Square", null, typeof(GUITexture), typeof(Kare));
		GameObject top = Make("Top", null, typeof(Yasla));
		top.transform.localScale = new Vector3(1, 0.2f, 1);
		Make("Text", null, typeof(GUIText), typeof(TextOran)).GetComponent<TextOran>().YOran = 0.05f;
		GameObject bar = Make("Bar", null, typeof(FakeBar));
		Engine.Frame(1 / 30f);
		Assert.Equal(0.444f, wide.transform.localScale.y, 3);
		Assert.Equal(0.5625f, tall.transform.localScale.x, 4);
		// 0.28125 is half of 0.5625, which puts tall's left edge at 0.
		Assert.Equal(0.28125f, tall.transform.localPosition.x, 4);
		Assert.Equal(0.356f, panels[0].transform.localScale.y, 3);
		// Traced from the expected values: the panel height 0.356 halves to 0.178, so Konum 1 puts
		// the centre at 1 - 0.178 = 0.822 (top edge at 1), Konum -1 puts it at 0.178 (bottom edge
		// at 0), and Konum 0 leaves 0.4 unchanged.
		Assert.Equal(new[] { 0.822f, 0.4f, 0.178f }, System.Array.ConvertAll(panels, p => (float)System.Math.Round(p.transform.localPosition.y, 3)));
		Rect inset = square.guiTexture.pixelInset;
		Assert.Equal(new[] { -54f, -54f, 108f, 108f }, new[] { inset.x, inset.y, inset.width, inset.height });
		// Top is 0.2 high and centred at y 0.9, so its upper edge sits at 1.
		Assert.Equal(0.9f, top.transform.position.y, 4);
		// 54 is 0.05 times 1080, the same height that gives the 108-pixel square, which its -54
		// offsets centre.
		Assert.Equal(54, Get<GUIText>("Text").fontSize);
		Engine.Run(1);
		Assert.InRange(bar.transform.localScale.x, 0.8f, 0.9f);
		// Bar's x position is half its x scale, so its left edge sits at 0.
		Assert.Equal(bar.transform.localScale.x / 2, bar.transform.localPosition.x);
	}

	[Fact]
	public void EachClickPlaysTheClickSound() {
		SEs ses = Make("Ses", null, typeof(AudioSource), typeof(SEs)).GetComponent<SEs>();
		ses.a = new AudioClip();
		Make("OpenSettings", null, typeof(OpenSettings));
		Click("OpenSettings");
		// The second click is sent straight to the Ses object, so the assigned clip must be played
		// twice: once for the button and once for the message.
		ses.gameObject.SendMessage("Click");
		Assert.Equal(new[] { ses.a, ses.a }, ses.audio.played);
	}
}
