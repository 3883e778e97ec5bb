/*
 * Tests for vehicles: choosing and spawning the car with its trailer and camera, the bike's
 * driving, braking, jumping and rocket, its moving parts, and crashing and respawning at a
 * checkpoint. Objects that a component spawns are made as prefabs with ToPrefab. Scenes are
 * registered with Application.RegisterScene and loaded by index. The PlayerPrefs keys Mode, Car,
 * Level, PX, PY and PZ carry the choices and the saved point from step to step. Bike builds the
 * bike that the track tests also use.
 */
using UnityEngine;
using Xunit;

public class VehicleTests : Game {
	[Fact]
	public void TheSavedCarSpawnsWithItsTrailerAndCamera() {
		// The trailer is a prefab so that VehicleTrailer can spawn it.
		GameObject trailer = Make("Trailer", null, typeof(Rigidbody), typeof(Trailer)).ToPrefab();
		GameObject[] cars = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			// Each car prefab carries a Hitch child tagged Joint.
			cars[i] = Make("Car" + i, null, typeof(Rigidbody), typeof(CameraArac), typeof(VehicleTrailer)).ToPrefab();
			cars[i].tag = "Player";
			cars[i].GetComponent<CameraArac>().Dist = 10;
			cars[i].GetComponent<CameraArac>().Heig = 3;
			cars[i].GetComponent<VehicleTrailer>().Trailers = new[] { trailer };
			Make("Hitch", cars[i]).tag = "Joint";
		}
		CarStarter starter = Make("CarStarter", null, typeof(CarStarter)).GetComponent<CarStarter>();
		starter.transform.position = new Vector3(5, 0, 0);
		starter.Cars = cars;
		starter.CareerId = 0;
		Make("Main Camera", null, typeof(CamScript));
		// Free mode with Car 1 picks the second entry of Cars and spawns it at the starter's x 5.
		PlayerPrefs.SetString("Mode", "Free");
		PlayerPrefs.SetInt("Car", 1);
		Engine.Frame(1 / 30f);
		// CareerId 0 leaves Unlock at 0, whereas the career test with CareerId 1 gets 1.
		Assert.Equal(0, CarStarter.Unlock);
		GameObject car = GameObject.Find("Car1");
		Assert.Equal(5f, car.transform.position.x);
		Assert.Null(GameObject.Find("Car0"));
		GameObject spawned = GameObject.Find("Trailer");
		// The trailer first appears at y -100 and reaches the car's x only after 0.2 seconds.
		Assert.Equal(-100f, spawned.transform.position.y);
		Engine.Frame(1 / 30f);
		Vector3 cam = GameObject.Find("Main Camera").transform.position;
		// The camera sits Dist behind and Heig above the car: (5, 0 + 3, 0 - 10).
		Assert.Equal(new[] { 5f, 3f, -10f }, new[] { cam.x, cam.y, cam.z });

		Engine.Run(0.2f);
		ConfigurableJoint joint = spawned.GetComponent<ConfigurableJoint>();
		Assert.Equal(5f, spawned.transform.position.x);
		Assert.Same(car.rigidbody, joint.connectedBody);
		// The joint limits x and z, locks y, frees rotation about x and limits the other two
		// rotations, with yaw limited to 70 degrees.
		Assert.Equal(ConfigurableJointMotion.Limited, joint.xMotion);
		Assert.Equal(ConfigurableJointMotion.Locked, joint.yMotion);
		Assert.Equal(ConfigurableJointMotion.Limited, joint.zMotion);
		Assert.Equal(ConfigurableJointMotion.Free, joint.angularXMotion);
		Assert.Equal(ConfigurableJointMotion.Limited, joint.angularYMotion);
		Assert.Equal(ConfigurableJointMotion.Limited, joint.angularZMotion);
		Assert.Equal(70f, joint.angularYLimit.limit);
		Assert.True(spawned.rigidbody.useGravity && !spawned.rigidbody.isKinematic);
		// Ol removes the joint within one frame.
		spawned.SendMessage("Ol");
		Engine.Frame(1 / 30f);
		Assert.Null(spawned.GetComponent<ConfigurableJoint>());
	}

	[Fact]
	public void CareerModeSpawnsTheLevelsCar() {
		GameObject[] cars = { Make("Car0", null).ToPrefab(), Make("Car1", null).ToPrefab() };
		CarStarter starter = Make("CarStarter", null, typeof(CarStarter)).GetComponent<CarStarter>();
		starter.Cars = cars;
		// Career mode picks Car1 through CareerId 1 and sets Unlock to 1.
		starter.CareerId = 1;
		PlayerPrefs.SetString("Mode", "Career");
		Engine.Frame(1 / 30f);
		Assert.Equal(1, CarStarter.Unlock);
		Assert.NotNull(GameObject.Find("Car1"));
		Assert.Null(GameObject.Find("Car0"));
	}

	/// <summary>The bike as its prefab holds it: body, wheels, centre of mass, rocket and rider parts.</summary>
	internal static MotorScript Bike() {
		GameObject bike = Make("Motor", null, typeof(Rigidbody));
		bike.tag = "Motor";
		// Scale 2 doubles the COM offset, so local (0.1, 0.5, 0.3) becomes centerOfMass (0.2, 1,
		// 0.6) in the drive test.
		bike.transform.localScale = new Vector3(2, 2, 2);
		Make("COM", bike).transform.localPosition = new Vector3(0.1f, 0.5f, 0.3f);
		Make("Flame", Make("Rocket", bike));
		foreach (string part in new[] { "GobekKemigi", "Head", "SagAyak" }) Make(part, bike, typeof(Rigidbody));
		MotorScript m = bike.AddComponent<MotorScript>();
		m.FirstWheel = Make("OnTeker", bike, typeof(Rigidbody)).rigidbody;
		m.SecWheel = Make("ArkaTeker", bike, typeof(Rigidbody), typeof(IsBGrounded)).rigidbody;
		m.com = GameObject.Find("COM").transform;
		// Hiz 1000 is the base value that the rocket doubles to 2000.
		m.Hiz = 1000;
		m.Katsayi = 1;
		return m;
	}

	[Fact]
	public void TheBikeDrivesBrakesJumpsAndFiresItsRocket() {
		MotorScript m = Bike();
		Rigidbody body = m.rigidbody;
		Engine.Frame(1 / 30f);
		// The rocket starts scaled to zero, with its flame child switched off.
		Assert.Equal(Vector3.zero.x, GameObject.Find("Rocket").transform.localScale.magnitude);
		Assert.False(GameObject.Find("Rocket").transform.GetChild(0).gameObject.activeSelf);
		Assert.Equal(new[] { 0.2f, 1f, 0.6f }, new[] { body.centerOfMass.x, body.centerOfMass.y, body.centerOfMass.z });
		// After one frame the front wheel may spin at up to 250 and the body at up to 3.
		Assert.Equal(250f, m.FirstWheel.maxAngularVelocity);
		Assert.Equal(3f, body.maxAngularVelocity);

		// Throttle alone does nothing until the rear wheel reports a ground contact.
		Input.axes["Vertical"] = 1;
		Engine.Run(0.2f);
		Assert.Equal(0f, body.velocity.x);
		m.SecWheel.gameObject.SendMessage("OnCollisionStay", new Collision(Make("Ground", null)));
		Engine.Run(0.2f);
		Assert.True(body.velocity.x > 0);
		// At 25 the throttle adds no more speed.
		body.velocity = new Vector3(25, 0, 0);
		Engine.Run(0.2f);
		Assert.Equal(25f, body.velocity.x);
		Input.axes["Vertical"] = 0;

		// Holding x freezes the front wheel's rotation and gives the rear wheel a mass of 200,
		// slowing the bike; releasing it restores the constraints and a front mass of 3.
		Input.held.Add("x");
		Engine.Run(0.1f);
		Assert.Equal(RigidbodyConstraints.FreezeRotation, m.FirstWheel.constraints);
		Assert.Equal(200f, m.SecWheel.mass);
		Assert.True(body.velocity.x < 25);
		Input.held.Remove("x");
		Engine.Frame(0.001f);
		Engine.Run(0.1f);
		Assert.Equal(RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezePositionZ, m.FirstWheel.constraints);
		Assert.Equal(3f, m.FirstWheel.mass);

		// Full steer sets the z spin to -3, the negative of the body's maxAngularVelocity.
		Input.axes["Horizontal"] = 1;
		Engine.Run(0.1f);
		Assert.Equal(-3f, body.angularVelocity.z, 3);
		Input.axes["Horizontal"] = 0;

		// Ziplat 2 followed by one f frame raises the mass to 1200 for the jump; after 0.35
		// seconds it is back to 180, with an upward speed of 40.
		m.gameObject.SendMessage("Ziplat", 2);
		Input.held.Add("f");
		Engine.Frame(0.02f);
		Input.held.Remove("f");
		Assert.Equal(1200f, body.mass);
		Engine.Run(0.35f);
		Assert.Equal(180f, body.mass);
		Assert.Equal(40f, body.velocity.y);

		// Holding r for 0.3 seconds doubles Hiz and grows the rocket to full scale; 5.2 seconds
		// later Hiz is back at 1000.
		Input.held.Add("r");
		Engine.Run(0.3f);
		Input.held.Remove("r");
		Assert.Equal(2000f, m.Hiz);
		Assert.Equal(1f, GameObject.Find("Rocket").transform.localScale.x, 3);
		Engine.Run(5.2f);
		Assert.Equal(1000f, m.Hiz);

		// Catch makes the body kinematic, so the throttle has no effect until Let.
		m.gameObject.SendMessage("Catch", true);
		Assert.True(body.isKinematic);
		body.velocity = Vector3.zero;
		Input.axes["Vertical"] = 1;
		Engine.Run(0.2f);
		Assert.Equal(0f, body.velocity.x);
		m.gameObject.SendMessage("Let", true);
		Assert.False(body.isKinematic);
		Input.axes["Vertical"] = 0;

		// The static BodyTouch.temas flag clears the body's frozen constraints within 0.1 seconds.
		body.constraints = RigidbodyConstraints.FreezeRotation;
		BodyTouch.temas = true;
		Engine.Run(0.1f);
		Assert.Equal(RigidbodyConstraints.None, body.constraints);
	}

	[Fact]
	public void TheBikesPartsFollowItsWheelsAndInput() {
		GameObject bike = Make("Bike", null);
		GameObject rear = Make("Rear", bike, typeof(WheelCollider));
		WheelCollider wc = rear.GetComponent<WheelCollider>();
		// The rear collider's brake torque of 50 is cleared on the first frame.
		wc.brakeTorque = 50;
		wc.rpm = 60;
		bike.AddComponent<MotoScript>().ArkaTeker = wc;
		bike.AddComponent<TireTrack>().CorResponsibleCollider = wc;
		wheelAlign mesh = Make("Mesh", null, typeof(wheelAlign)).GetComponent<wheelAlign>();
		mesh.CorrespondingCollider = wc;
		GameObject front = Make("Front", bike);
		OnGidon fork = Make("Fork", bike, typeof(OnGidon)).GetComponent<OnGidon>();
		fork.Teker = front.transform;
		ArkaGidon swing = Make("Swing", bike, typeof(ArkaGidon)).GetComponent<ArkaGidon>();
		swing.Teker = rear.transform;
		Make("COM", bike);
		GameObject rider = Make("Rider", bike);
		rider.tag = "Player";
		Make("Positioner", null, typeof(ComPositioner));
		Engine.Frame(1 / 30f);
		Assert.Equal(0f, wc.brakeTorque);

		// Half steer with e held gives a motor torque of 30 and no brake, and tilts the bike to 60
		// degrees on x.
		Input.axes["Horizontal"] = 0.5f;
		Input.held.Add("e");
		Engine.Run(0.5f);
		Assert.Equal(30f, wc.motorTorque);
		Assert.Equal(0f, wc.brakeTorque);
		Assert.Equal(60f, bike.transform.localEulerAngles.x, 1);
		Input.held.Remove("e");

		// The fork follows the front wheel's local y, and the swing arm turns to 330 from the rear
		// wheel's height of 0.5.
		front.transform.localPosition = new Vector3(0, 0.1f, 0);
		rear.transform.localPosition = new Vector3(0, 0.5f, 0);
		// A rider pitch of 30 maps to a COM z of 30/45, about 0.667.
		rider.transform.localEulerAngles = new Vector3(30, 0, 0);
		Engine.Frame(1 / 30f);
		Assert.Equal(0.1f, fork.transform.localPosition.y, 4);
		Assert.Equal(330f, swing.transform.localEulerAngles.z, 2);
		Assert.Equal(30f / 45, GameObject.Find("COM").transform.localPosition.z, 4);
		// With rpm 60 the wheel mesh's RotationValue is positive, and the mesh sits below 0.
		Assert.True(mesh.RotationValue > 0);
		Assert.True(mesh.transform.position.y < 0);
	}

	[Fact]
	public void ACrashStripsTheJointsAndTheBikeRespawnsAtTheSavePoint() {
		// The Motor prefab holds a Fork with a hinge and a Spring with a spring joint, for
		// JointDelete to strip.
		GameObject prefab = Make("Motor", null, typeof(JointDelete)).ToPrefab();
		prefab.tag = "Motor";
		GameObject fork = Make("Fork", prefab, typeof(HingeJoint));
		Make("Spring", fork, typeof(SpringJoint));
		// Scene builder that runs when LoadLevel(1) is called.
		Application.RegisterScene(1, "Level1", () => {
			Make("SavePoint", null).transform.position = new Vector3(1, 2, 3);
			Make("Motor", null).tag = "Motor";
			Make("OnTeker", null);
			Make("ArkaTeker", null);
			Make("BornPoint", null, typeof(BornPoint)).GetComponent<BornPoint>().Motor1 = prefab;
			GameObject oyun = Make("OyunMenu", null, typeof(OyunMenu));
			for (int i = 0; i < 3; i++) Make("Part" + i, oyun);
		});
		// The saved Level 5 differs from scene 1, so the stale PX is deleted and the SavePoint
		// stays at (1, 2, 3).
		PlayerPrefs.SetInt("Level", 5);
		PlayerPrefs.SetFloat("PX", 50);
		Application.LoadLevel(1);
		Engine.Frame(0);
		Engine.Frame(1 / 30f);
		Assert.False(PlayerPrefs.HasKey("PX"));
		Assert.Equal(1f, GameObject.Find("SavePoint").transform.position.x);
		// The Motor and wheels placed in the scene are removed; after 3.1 seconds BornPoint has
		// spawned a new Motor from the prefab at the SavePoint's y of 2.
		Assert.Null(GameObject.Find("Motor"));
		Assert.Null(GameObject.Find("OnTeker"));
		Engine.Run(3.1f);
		GameObject motor = GameObject.Find("Motor");
		Assert.Equal(2f, motor.transform.position.y);

		// Entering a SavePoint stores its position in PX, PY and PZ, and the current scene, 1, in
		// Level.
		Make("Check", null, typeof(SavePoint)).transform.position = new Vector3(7, 8, 9);
		Enter(GameObject.Find("Check"), motor);
		Assert.Equal(new[] { 7f, 8f, 9f }, new[] { PlayerPrefs.GetFloat("PX"), PlayerPrefs.GetFloat("PY"), PlayerPrefs.GetFloat("PZ") });
		Assert.Equal(1, PlayerPrefs.GetInt("Level"));

		GameObject body = Make("Body", motor, typeof(BodyTouch), typeof(Rigidbody));
		Engine.Frame(1 / 30f);
		Make("Wheel", null).tag = "teker";
		// A contact tagged teker leaves temas false and the hinge in place, while any other
		// contact sets temas.
		Touch(body, GameObject.Find("Wheel"));
		Assert.False(BodyTouch.temas);
		Assert.NotNull(motor.transform.GetChild(0).GetComponent("HingeJoint"));
		Touch(body, Make("Rock", null));
		Assert.True(BodyTouch.temas);
		// With temas set and a Bip001 rigidbody present, the next frame strips both joints and
		// sets OyunMenu.show and oldu.
		Make("Bip001", null, typeof(Rigidbody));
		Engine.Frame(1 / 30f);
		Assert.Null(motor.transform.GetChild(0).GetComponent("HingeJoint"));
		Assert.Null(motor.transform.GetChild(0).GetChild(0).GetComponent("SpringJoint"));
		Assert.True(OyunMenu.show && OyunMenu.oldu);

		GameObject truck = Make("Truck", null, typeof(JointKill));
		Make("Hook", truck, typeof(FixedJoint));
		Engine.Frame(1 / 30f);
		// Ol makes JointKill remove the truck's FixedJoint by the next frame.
		truck.SendMessage("Ol");
		Engine.Frame(1 / 30f);
		Assert.Null(truck.transform.GetChild(0).GetComponent("FixedJoint"));

		// After a restart click, setting show makes OyunMenu activate its third child.
		Make("RestartButton", null, typeof(RestartButton));
		Click("RestartButton");
		Engine.Run(0.1f);
		OyunMenu.show = true;
		Engine.Frame(1 / 30f);
		Assert.True(GameObject.Find("OyunMenu").transform.GetChild(2).gameObject.activeSelf);
	}

	[Fact]
	public void TheSavedCheckpointIsUsedInTheSameLevel() {
		Application.RegisterScene(1, "Level1", () => {
			Make("SavePoint", null);
			Make("BornPoint", null, typeof(BornPoint)).GetComponent<BornPoint>().Motor1 = Make("Motor", null).ToPrefab();
		});
		// Level 1 matches the loaded scene, so the saved PX, PY and PZ become the spawn point.
		PlayerPrefs.SetInt("Level", 1);
		PlayerPrefs.SetFloat("PX", 50);
		PlayerPrefs.SetFloat("PY", 6);
		PlayerPrefs.SetFloat("PZ", 7);
		Application.LoadLevel(1);
		Engine.Frame(0);
		Engine.Run(3.1f);
		Vector3 p = GameObject.Find("Motor").transform.position;
		Assert.Equal(new[] { 50f, 6f, 7f }, new[] { p.x, p.y, p.z });
	}
}
