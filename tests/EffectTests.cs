/*
 * Builds one scene holding every effect script and checks them over time. It covers the pool
 * material's moving textures, the surface spawned where the player enters the pool, the snow,
 * particles, shadow and fog settings, the mud splashes, and the deer fleeing the player. Finally
 * it checks that the splashes only fade once the player has left the mud.
 */
using UnityEngine;
using Xunit;

public class EffectTests : Game {
	[Fact]
	public void EffectsFollowTimeThePlayerAndTheMud() {
		GameObject player = Make("Player", null, typeof(Rigidbody));
		player.tag = "Player";
		player.transform.position = new Vector3(20, 0, 0);
		player.rigidbody.velocity = new Vector3(10, 0, 0);
		Havuz pool = Make("Havuz", null, typeof(MeshRenderer), typeof(Havuz)).GetComponent<Havuz>();
		pool.transform.position = new Vector3(0, -2, 0);
		pool.Surface = Make("Surface", null).ToPrefab();
		MudArea mud = Make("MudArea", null, typeof(MudArea)).GetComponent<MudArea>();
		mud.Cap = 5;
		mud.transform.position = new Vector3(0, 0, 28);
		GameObject mother = Make("Mudmother", null, typeof(Mudmother));
		for (int i = 0; i < 5; i++) Make("Splash" + i, mother, typeof(GUITexture), typeof(MudSplash)).guiTexture.color = new Color(1, 1, 1, 0);
		GameObject snow = Make("SnowStorm", null, typeof(SnowStorm));
		GameObject particles = Make("Particles", null, typeof(ParticleEmitter), typeof(Particles));
		GameObject shadow = Make("ShadowAci", Make("Body", null), typeof(ShadowAci));
		Make("Shadow", shadow);
		Animals deer = Make("Deer", null, typeof(Animation), typeof(Animals)).GetComponent<Animals>();
		deer.idle = "idle"; deer.run = "run"; deer.Speed = 3; deer.Mesafe = 5; deer.YokOl = 1;
		deer.transform.position = new Vector3(0, 0, 30);
		LevelChooser chooser = Make("LevelChooser", null, typeof(LevelChooser)).GetComponent<LevelChooser>();
		chooser.FogColor = Color.red; chooser.FogDenst = 0.03f; chooser.Ambient = Color.yellow; chooser.sky = new Material();

		Engine.Run(1);
		Material m = pool.renderer.material;
		// At t = 1 s the main texture's x scale is cos(1) * 0.1 + 1, about 1.054, while the bump
		// map scale moves around 10 and the two offsets drift in opposite directions.
		Assert.Equal(Mathf.Cos(Time.time) * 0.1f + 1, m.mainTextureScale.x, 4);
		Assert.Equal(Mathf.Sin(Time.time) * 0.2f + 10, m.GetTextureScale("_BumpMap").y, 4);
		Assert.Equal(Time.time * 0.05f, m.GetTextureOffset("_MainTex").x, 4);
		Assert.Equal(-Time.time * 0.05f, m.GetTextureOffset("_BumpMap").x, 4);
		Enter(pool.gameObject, player);
		Engine.Frame(1 / 30f);
		Vector3 s = GameObject.Find("Surface").transform.position;
		// The surface takes the player's x and z and the pool's y, giving (20, -2, 0).
		Assert.Equal(new[] { 20f, -2f, 0f }, new[] { s.x, s.y, s.z });

		Assert.Same(player.transform, snow.transform.parent);
		Assert.Equal(15f, snow.transform.localPosition.y);
		// With the player moving at 10 along x, both emission bounds read 32.
		Assert.Equal(32f, particles.GetComponent<ParticleEmitter>().maxEmission, 3);
		Assert.Equal(32f, particles.GetComponent<ParticleEmitter>().minEmission, 3);
		Assert.True(shadow.transform.GetChild(0).gameObject.activeSelf);
		shadow.transform.parent.localEulerAngles = new Vector3(0, 0, 30);
		Engine.Frame(1 / 30f);
		// Rolling Body by 30 degrees hides the shadow child.
		Assert.False(shadow.transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal("idle", deer.animation.playing);
		Assert.Equal(0.03f, RenderSettings.fogDensity);
		Assert.Equal(Color.red, RenderSettings.fogColor);
		Assert.Equal(Color.yellow, RenderSettings.ambientLight);
		Assert.Same(chooser.sky, RenderSettings.skybox);

		int splashes = 0;
		float[] last = new float[5];
		// (1, 0, 27) is 1.4 from the mud centre and about 3.16 from the deer at (0, 0, 30). That
		// is inside its Mesafe of 5, so the deer runs and is gone within the next 2.5 s.
		player.transform.position = new Vector3(1, 0, 27);
		for (int frame = 0; frame < 75; frame++) {
			Engine.Frame(1 / 30f);
			for (int i = 0; i < 5; i++) {
				float a = mother.transform.GetChild(i).guiTexture.color.a;
				// A splash is counted when a texture's alpha jumps by more than 1 within one
				// frame.
				if (a > last[i] + 1) splashes++;
				last[i] = a;
			}
		}
		Assert.Equal(3, splashes);
		Assert.True(last[0] + last[1] + last[2] + last[3] + last[4] < 90);
		Assert.Equal("run", deer.animation.playing);
		Assert.Null(GameObject.Find("Deer"));
		player.transform.position = new Vector3(20, 0, 0);
		for (int frame = 0; frame < 60; frame++) {
			Engine.Frame(1 / 30f);
			for (int i = 0; i < 5; i++) {
				// With the player back at x 20, no splash alpha rises again during these 2 s.
				Assert.True(mother.transform.GetChild(i).guiTexture.color.a <= last[i]);
				last[i] = mother.transform.GetChild(i).guiTexture.color.a;
			}
		}
	}
}
