/*
 * Tests for track pieces: the on-screen hints in Alerts, moving and turning traps, and props that
 * react when the bike touches them. Each test places objects with Make or With and advances time
 * with Engine.Frame or Engine.Run. Contacts are fired through Touch, Enter or Stay, and the tests
 * then check positions, angles, velocities and rigidbody flags. The prop test reuses the bike
 * built by VehicleTests.Bike, so the wheel names OnTeker and ArkaTeker it looks up must match the
 * names used there.
 */
using UnityEngine;
using Xunit;

public class TrackTests : Game {
	/// <summary>
	/// World y of one child; the hint tests read each hint this way.
	/// </summary>
	static float Y(Transform t, int child) { return t.GetChild(child).position.y; }

	[Fact]
	public void HintsRiseForSpeedAndForTheLastMinute() {
		// Sures of 70 puts the last minute at 70 - 60 = 10 seconds in; the hint for it, child 2,
		// is down at 0.85 by 11.3 seconds.
		LevelManager.Sures = 70;
		GameObject player = Make("Player", null, typeof(Rigidbody));
		player.tag = "Player";
		Transform alerts = Make("Alerts", null, typeof(Alerts)).transform;
		// All three hints start at y 1.5 and come down to 0.85 when shown.
		for (int i = 0; i < 3; i++) Make("Hint" + i, alerts.gameObject).transform.position = new Vector3(0, 1.5f, 0);
		// Child 1 is still at 1.5 at 5.2 seconds but at 0.85 by 6.5, while child 0 stays put as
		// long as the player is at rest.
		Engine.Run(5.2f);
		Assert.Equal(1.5f, Y(alerts, 1));
		Engine.Run(1.3f);
		Assert.Equal(0.85f, Y(alerts, 1), 2);
		Assert.Equal(1.5f, Y(alerts, 0));
		// Speed 20 sends child 1 back above 1.4 within 3.3 seconds, and child 0 comes down only
		// after another 1.5.
		player.rigidbody.velocity = new Vector3(20, 0, 0);
		Engine.Run(3.3f);
		Assert.True(Y(alerts, 1) > 1.4f);
		Assert.Equal(1.5f, Y(alerts, 0));
		Engine.Run(1.5f);
		Assert.Equal(0.85f, Y(alerts, 0), 2);
		Assert.Equal(0.85f, Y(alerts, 2), 2);
		// Four seconds later, at 15.3 seconds, the last-minute hint has gone back up.
		Engine.Run(4);
		Assert.True(Y(alerts, 2) > 1.4f);
		// With Sures at -1, a fresh Alerts keeps child 2 at 1.5 for a full second.
		LevelManager.Sures = -1;
		Transform none = Make("NoTime", null, typeof(Alerts)).transform;
		for (int i = 0; i < 3; i++) Make("Hint" + i, none.gameObject).transform.position = new Vector3(0, 1.5f, 0);
		Engine.Run(1);
		Assert.Equal(1.5f, Y(none, 2));
	}

	/// <summary>
	/// Makes a root object, adds a component only when a type is given, and places it at height y.
	/// </summary>
	static Transform With(string name, System.Type type, float y = 0) {
		Transform t = (type == null ? Make(name, null) : Make(name, null, type)).transform;
		t.position = new Vector3(0, y, 0);
		return t;
	}

	[Fact]
	public void TrapsMoveTurnAndSwing() {
		// Lift moves between alt 4 and ust 5, starting at 4.5; press rises toward ust 1, starting
		// at 0.01.
		Transform door = With("Door", typeof(AcilirTuzak)), lift = With("Lift", typeof(Asansor), 4.5f), press = With("Press", typeof(Zimba), 0.01f);
		lift.GetComponent<Asansor>().ust = 5;
		lift.GetComponent<Asansor>().alt = 4;
		press.GetComponent<Zimba>().ust = 1;
		Transform pusher = With("Pusher", typeof(MaviDarbe)), roller = With("Roller", typeof(MaviDoner)), slider = With("Slider", typeof(HareketliMAvi));
		pusher.localPosition = new Vector3(0, 0, 5);
		Transform spinner = With("Spinner", typeof(Rotatier)), turner = With("Turner", typeof(v)), gate = With("Gate", typeof(seri2Gecis));
		// With y 2, spinner reaches 20 degrees after 10 frames, which is 2 degrees per frame.
		spinner.GetComponent<Rotatier>().y = 2;
		Transform arm = With("Arm", typeof(ab)), swing = With("Swing", typeof(SalıncakPlatform));
		Make("Seat", arm.gameObject);
		Make("Board", swing.gameObject);
		// Both start tilted 40 degrees; on every frame the swing's board angle plus the swing's
		// own angle must make 90, so here the board sits at 50.
		arm.localEulerAngles = swing.localEulerAngles = new Vector3(0, 0, 40);
		Transform spring = With("Spring", typeof(Yay)), weight = With("Weight", null, 3);
		// Weight starts at y 3 and is dropped to 2 after frame 1; the spring follows it.
		spring.GetComponent<Yay>().takip = weight.gameObject;

		// These contacts start the door and gate turning; by frame 300 the door has swung back to
		// 0.
		Touch(door.gameObject, Make("Truck", null));
		Enter(gate.gameObject, Make("Car", null));
		// Running extremes: the lowest pusher z, the highest lift y, the lowest slider x, and the
		// slider's largest x once it has passed -7.9, which proves it came back to at least 0.
		float low = 5, top = 0, slideLow = 0, slideBack = -9;
		for (int frame = 1; frame <= 300; frame++) {
			Engine.Frame(1 / 30f);
			if (frame == 1) weight.position = new Vector3(0, 2, 0);
			if (frame == 10) {
				Assert.Equal(20f, spinner.localEulerAngles.y, 3);
				Assert.Equal(90f, gate.localEulerAngles.x, 2);
			}
			if (frame == 30) {
				Assert.Equal(90f, door.localEulerAngles.x, 2);
				// After 30 frames, one second, the roller is at 50 degrees.
				Assert.Equal(50f, roller.localEulerAngles.x, 1);
				Assert.Equal(90f, turner.localEulerAngles.y, 1);
				Assert.Equal(0.2f, spring.localScale.z, 4);
			}
			low = System.Math.Min(low, pusher.localPosition.z);
			top = System.Math.Max(top, lift.position.y);
			slideLow = System.Math.Min(slideLow, slider.position.x);
			if (slideLow < -7.9f) slideBack = System.Math.Max(slideBack, slider.position.x);
			// Pusher must stay within 3 to 5.3 on every one of the 300 frames, yet dip below 3.1.
			Assert.InRange(pusher.localPosition.z, 3, 5.3f);
			// The seat keeps its world z angle within one degree of zero on every frame.
			float seat = arm.GetChild(0).eulerAngles.z;
			Assert.True(seat < 1 || seat > 359);
			Assert.Equal(90f, (swing.GetChild(0).localEulerAngles.z + swing.eulerAngles.z) % 360, 2);
			// Press is at 0.677 after 10 frames and below 0.2 by frame 22, so it has turned back
			// down.
			if (frame == 10) Assert.Equal(0.677f, press.position.y, 3);
			if (frame == 22) Assert.True(press.position.y < 0.2f);
		}
		Assert.True(low < 3.1f);
		// The lift must reach its top and then leave it, ending below 4.7.
		Assert.True(top > 4.99f && lift.position.y < 4.7f);
		Assert.Equal(0f, door.localEulerAngles.x, 2);
		Assert.True(slideLow < -7.9f && slideBack >= 0);
		for (int frame = 0; frame < 400; frame++) {
			Engine.Frame(1 / 30f);
			Assert.True(arm.eulerAngles.z > 179 || arm.eulerAngles.z < 1);
		}
	}

	/// <summary>
	/// Sends OnCollisionStay directly, the message Unity sends for a contact that lasts.
	/// </summary>
	static void Stay(GameObject target, GameObject other) { target.SendMessage("OnCollisionStay", new Collision(other)); }

	[Fact]
	public void PropsFallPushCarryAndHandTheBikeOn() {
		GameObject motor = VehicleTests.Bike().gameObject, wheel = GameObject.Find("OnTeker");
		wheel.tag = "teker";
		GameObject glass = Make("Glass", null, typeof(Rigidbody), typeof(KirilanCam)), swing = Make("Swing", null, typeof(Rigidbody), typeof(SalıncakPlatform));
		Make("Board", swing);
		// Glass starts kinematic with no gravity; 1.1 seconds after the touch it falls freely.
		glass.rigidbody.isKinematic = true;
		glass.rigidbody.useGravity = swing.rigidbody.useGravity = false;
		GameObject ball = Make("Ball", null, typeof(Rigidbody), typeof(TopAtar)), cone = Make("Cone", null, typeof(Rigidbody), typeof(Duba));
		ball.rigidbody.useGravity = false;
		// The ball at z 200 keeps gravity off; moved to 149, it switches gravity on within a
		// second.
		ball.transform.position = new Vector3(0, 0, 200);
		GameObject block = Make("Block", null, typeof(Rigidbody), typeof(u)), holder = Make("Holder", null, typeof(Rigidbody), typeof(SalincakSabitleme));
		// A wheel contact hands the holder's velocity of 3 to the bike, as the next assert shows.
		holder.rigidbody.velocity = new Vector3(3, 0, 0);
		Make("Ramp", null, typeof(Rampa)).GetComponent<Rampa>().Kuvvet = 100;
		Engine.Frame(1 / 30f);
		Touch(glass, motor);
		Touch(swing, motor);
		Touch(block, wheel);
		Touch(block, motor);
		Stay(holder, wheel);
		Assert.Equal(3f, motor.rigidbody.velocity.x);
		// The ramp with Kuvvet 100 raises the bike's x velocity from 3 to 5.
		Stay(GameObject.Find("Ramp"), wheel);
		Assert.Equal(5f, motor.rigidbody.velocity.x);
		Touch(cone, motor);
		// A touch gives the cone 0.1 along x.
		Assert.Equal(0.1f, cone.rigidbody.velocity.x, 4);
		Assert.Equal(60000f, block.rigidbody.velocity.x);
		Engine.Run(1.1f);
		// At 1.1 seconds the swing has no gravity yet; by 2.1 seconds it has.
		Assert.True(glass.rigidbody.useGravity && !glass.rigidbody.isKinematic && !swing.rigidbody.useGravity && !ball.rigidbody.useGravity);
		ball.transform.position = new Vector3(0, 0, 149);
		Engine.Run(1);
		Assert.True(swing.rigidbody.useGravity && ball.rigidbody.useGravity);

		Touch(Make("Pad", null, typeof(YayJoint)), wheel);
		GameObject.Find("Pad").GetComponent<YayJoint>().OnCollisionEnter(new Collision(ball));
		GameObject.Find("ArkaTeker").SendMessage("OnCollisionStay", new Collision(ball));
		Input.held.Add("f");
		Engine.Frame(0.02f);
		Input.held.Remove("f");
		Engine.Run(0.35f);
		Assert.Equal(40f, motor.rigidbody.velocity.y);

		// Entering the turner makes the bike kinematic for about 0.2 seconds, during which it
		// turns to yaw 60, and then releases it.
		Enter(Make("Turner", null, typeof(MotorDondur)), motor);
		Assert.True(motor.rigidbody.isKinematic);
		Engine.Run(0.2f);
		Assert.Equal(60f, motor.transform.localEulerAngles.y, 2);
		Assert.False(motor.rigidbody.isKinematic);

		Kayik boat = Make("Boat", null, typeof(Kayik)).GetComponent<Kayik>();
		boat.Center = Make("Center", boat.gameObject);
		boat.Hedef = Make("Shore", null).transform;
		boat.Hedef.position = new Vector3(0, 0, 10);
		Engine.Frame(1 / 30f);
		// Entering parents the bike to the boat. Both move at 5 units a second, reaching z 5 after
		// one second. By two seconds the boat is between 8 and 8.2 and has dropped the bike with
		// gravity restored.
		Enter(boat.gameObject, motor);
		Assert.Same(boat.transform, motor.transform.parent);
		Engine.Run(1);
		Assert.Equal(5f, boat.transform.position.z, 1);
		Assert.Equal(5f, motor.transform.position.z, 1);
		Engine.Run(1);
		Assert.InRange(boat.transform.position.z, 8, 8.2f);
		Assert.Null(motor.transform.parent);
		Assert.True(!motor.rigidbody.isKinematic && motor.rigidbody.useGravity);

		Gecis gate = Make("Gate", null, typeof(Gecis)).GetComponent<Gecis>();
		// Path points A, B and C lie at x 0, 10 and 20.
		gate.path = new[] { Make("A", null).transform, Make("B", null).transform, Make("C", null).transform };
		gate.path[1].position = new Vector3(10, 0, 0);
		gate.path[2].position = new Vector3(20, 0, 0);
		Engine.Frame(1 / 30f);
		Enter(gate.gameObject, motor);
		Assert.True(motor.rigidbody.isKinematic);
		// While the bike is on the path it is kinematic, and a ramp contact leaves its velocity
		// unchanged.
		Vector3 held = motor.rigidbody.velocity;
		Stay(GameObject.Find("Ramp"), wheel);
		Assert.Equal(held, motor.rigidbody.velocity);
		Engine.Run(0.5f);
		Assert.InRange(motor.transform.position.x, 1, 19);
		Assert.Equal(0f, motor.transform.position.y, 3);
		// After 5.5 seconds it rests at the last point, x 20, with y held at 0.
		Engine.Run(5);
		Assert.Equal(20f, motor.transform.position.x, 2);
		// Varis ends the ride and makes the bike non-kinematic again.
		Enter(Make("Varis", null, typeof(Varis)), motor);
		Assert.False(motor.rigidbody.isKinematic);
	}
}
