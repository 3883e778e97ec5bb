/*
 * Drives the camera scripts frame by frame in one test. A CamScript camera copies the player's x,
 * and a CamChanger trigger writes MotorScript's static x, y and d. A Camtrigger zone moves the
 * camera to its CamPoint once the player enters, and the SoforCam and Spot cameras settle on the
 * neck object and on the Spot-tagged mark.
 */
using UnityEngine;
using Xunit;

public class CameraTests : Game {
	[Fact]
	public void CamerasFollowThePlayerTheZonesAndTheMarks() {
		GameObject player = Make("Player", null, typeof(Rigidbody));
		player.tag = "Player";
		player.transform.position = new Vector3(1, 0, 0);
		GameObject cam = Make("Main Camera", null, typeof(CamScript));
		Engine.Frame(1 / 30f);
		Assert.Equal(1f, cam.transform.position.x);
		player.transform.position = new Vector3(3, 0, 0);
		Engine.Frame(1 / 30f);
		Assert.Equal(3f, cam.transform.position.x);
		// Turned off so that the camera positions checked after this come from the zone alone.
		cam.GetComponent<CamScript>().enabled = false;

		GameObject motor = Make("Motor", null);
		motor.tag = "Motor";
		CamChanger changer = Make("CamChanger", null, typeof(CamChanger)).GetComponent<CamChanger>();
		changer.x = 1; changer.y = 2; changer.Dist = 3;
		Enter(changer.gameObject, motor);
		Assert.Equal(new[] { 1f, 2f, 3f }, new[] { MotorScript.x, MotorScript.y, MotorScript.d });

		GameObject zone = Make("Zone", null, typeof(MeshRenderer), typeof(Collider), typeof(Camtrigger));
		// A Damp this large lets the camera reach the CamPoint height within the single frame
		// checked below.
		zone.GetComponent<Camtrigger>().Damp = 1000;
		Make("CamPoint", zone).transform.position = new Vector3(3, 10, -10);
		Engine.Frame(1 / 30f);
		Assert.False(zone.renderer.enabled);
		Assert.True(zone.collider.isTrigger);
		// Before the player enters the zone, the camera stays at x 3 for 0.2 s.
		Engine.Run(0.2f);
		Assert.Equal(3f, cam.transform.position.x);
		Enter(zone, player);
		Engine.Frame(1 / 30f);
		Assert.Equal(10f, cam.transform.position.y, 3);
		Vector3 look = cam.transform.forward;
		// (0, -0.707, 0.707) is the direction from the CamPoint (3, 10, -10) toward the player at
		// (3, 0, 0): (0, -10, 10) divided by its length 14.14.
		Assert.Equal(new[] { 0f, -0.707f, 0.707f }, new[] { (float)System.Math.Round(look.x, 3), (float)System.Math.Round(look.y, 3), (float)System.Math.Round(look.z, 3) });

		GameObject neck = Make("mixamorig:Neck", null);
		neck.transform.position = new Vector3(1, 1, 1);
		GameObject driver = Make("SoforCam", null, typeof(SoforCam));
		GameObject spot = Make("Spot", null, typeof(Spot));
		GameObject mark = Make("SpotMark", null);
		mark.tag = "Spot";
		mark.transform.position = new Vector3(4, 5, 6);
		mark.transform.rotation = Quaternion.Euler(0, 90, 0);
		Engine.Run(0.2f);
		// The driver camera ends 0.2 above the neck object's y of 1, while the Spot still sits at
		// x 0 and reaches the mark only after 0.6 s in all.
		Assert.Equal(1.2f, driver.transform.position.y, 4);
		Assert.Equal(0f, spot.transform.position.x);
		Engine.Run(0.4f);
		Assert.Equal(4f, spot.transform.position.x);
		Assert.Equal(90f, spot.transform.eulerAngles.y, 2);
	}
}
