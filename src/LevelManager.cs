/*
 * Sets up each level. Start reads the saved mode, level and type, picks the time limit Sures,
 * writes the C and D level keys, and rebuilds every Wheel-tagged WheelCollider. After Sures
 * seconds it sets Fin. The first cargo to enter the trigger starts Kill, and Yuk objects call
 * ScoreKill by message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class LevelManager : MonoBehaviour {
	
	GameObject Player ;
	public static bool Game=true;
	public static bool Fin=false;
	
	
	
	
	public static bool Menu;
	
	
	
	
	
	GUIText SureText;
	
	
GameObject[] Yukler;

	float score;

	GameObject[] Wheels;

	
	public float Limit;
	
	public static float stlim;
	
	
	
	
	
	public float Sure;
	public static float Sures;
	
	
	
	
	
	public Color TozRenk1;
	public Color TozRenk2;
	public Color TozRenk3;
	public Color TozRenk4;
	public Color TozRenk5;

bool KillOnce;

public YolState Yol;

int type;

	
	
	// Use this for initialization
	IEnumerator Start () {

Lang lang = new Lang();
SureText = GameObject.Find("Sure").guiText;


stlim = Limit;

Yukler = GameObject.FindGameObjectsWithTag("Yuk");
KillOnce = true;
Wheels = GameObject.FindGameObjectsWithTag("Wheel");



type = PlayerPrefs.GetInt("type");


// Career mode gives 400 seconds per level, so level 3 gets 1200. Scenes x4 and City get -1,
// meaning no limit. Any other scene adds the saved Zaman to the static Sures, which keeps its
// value across scene loads.
if(PlayerPrefs.GetString("Mode") == "Career") Sures = PlayerPrefs.GetInt("Level") * 400;
else if(Application.loadedLevelName=="x4"||Application.loadedLevelName == "City")        Sures = (-1);
else  	Sures = Sures + PlayerPrefs.GetFloat("Zaman");



PlayerPrefs.SetInt("C"+ PlayerPrefs.GetInt("Level"), 1);

PlayerPrefs.SetInt("C"+6, 1);

if(PlayerPrefs.GetInt("Level")==14) PlayerPrefs.SetInt("C"+9, 1);

PlayerPrefs.Save();

Player = GameObject.FindGameObjectWithTag("Player").transform.root.gameObject;
Player = GameObject.FindGameObjectWithTag("Player").transform.root.gameObject;

for (int f = 0; f < Wheels.Length ; f++) {

// The old collider is destroyed and a new one is added, so the settings below replace those from
// the scene.
DestroyObject(Wheels[f].GetComponent("WheelCollider"));
	WheelCollider wc = (WheelCollider)Wheels[f].AddComponent("WheelCollider");

		JointSpring js = wc.suspensionSpring;
		js.spring = 15000;
		js.damper = 1500;
		wc.suspensionSpring = js;
		wc.suspensionDistance = 0.5f;
		// The damper set to 1500 above is overwritten here, leaving a spring of 15000 with a
		// damper of 4500.
		JointSpring suspensionSpring = wc.suspensionSpring;
		suspensionSpring.damper = 4500f;
		wc.suspensionSpring = suspensionSpring;
		
		WheelFrictionCurve sidFriction = wc.sidewaysFriction;
		sidFriction.extremumSlip = 0.4f;
		sidFriction.extremumValue = 1f;
		sidFriction.asymptoteSlip = 0.8f;
		sidFriction.asymptoteValue = 0.5f;
		sidFriction.stiffness = 1f;
		wc.sidewaysFriction = sidFriction;
		
		WheelFrictionCurve fwdFriction = wc.forwardFriction;
		
		fwdFriction.extremumSlip = 0.4f;
		fwdFriction.extremumValue = 1f;
		fwdFriction.asymptoteSlip = 0.8f;
		fwdFriction.asymptoteValue = 0.5f;
		fwdFriction.stiffness = 1f;
	
		wc.forwardFriction = fwdFriction;

		// Every pass writes to the same field, so it ends up holding the last wheel's collider.
		transform.GetComponent<TireTrack>().CorResponsibleCollider = wc;
	}

if(type == 1)      TozRenk1 = Color.yellow;



if(Application.loadedLevelName == "Space")
{
// The font scales with the 16:9 width derived from the screen height: at 768 pixels, 27 * 1365.3 /
// 768 gives 48.
SureText.fontSize = (int)(27f * (Screen.height * 16f/9f) / 768f);
GameObject.FindGameObjectWithTag("Score").guiText.fontSize = (int)(27f * (Screen.height * 16f/9f) / 768f);
}
if(Application.loadedLevelName == "x4")
{
SureText.fontSize = (int)(16f * (Screen.height * 16f/9f) / 768f);
GameObject.FindGameObjectWithTag("Score").guiText.fontSize = (int)(16f * (Screen.height * 16f/9f) / 768f);
}

 PlayerPrefs.SetInt("D" + PlayerPrefs.GetInt("Level"), 0);
 PlayerPrefs.SetInt("D" + 6, 0);

 if(PlayerPrefs.GetInt("Level")==14) PlayerPrefs.SetInt("D" + 9, 0);


 PlayerPrefs.Save();

// The key is Level plus the saved Type, which is a separate key from the lowercase type read
// above.
if(PlayerPrefs.GetString("Mode") == "Career") PlayerPrefs.SetString("Level"+PlayerPrefs.GetInt("Type"), PlayerPrefs.GetInt("Level").ToString());
PlayerPrefs.Save();
// After Sures seconds Fin goes true and is saved. Menuler reads it to show the finish panel. A
// level with no time (Sures -1) never finishes here.
if(Sures < 0) yield break;
yield return new WaitForSeconds(Sures);







Fin = true;
PlayerPrefs.SetInt("Fin",1);
PlayerPrefs.Save();
}

	
	public void ScoreKill()
	{
	
	// Each call subtracts 1000 and spawns ScoreKillPrefab at the world origin with the parent's
	// rotation.
	score-= 1000;
	
	Instantiate(ScoreKillPrefab,Vector3.zero,transform.parent.rotation);
	}




/// <summary>
/// The first cargo contact starts the Kill pass; clearing KillOnce keeps it to one.
/// </summary>
IEnumerator OnTriggerEnter(Collider other)
{
if(other.tag == "Yuk" && KillOnce)
{
KillOnce = false;
yield return StartCoroutine(Kill());
}
}


IEnumerator Kill()
{
// Pieces are pushed 0.1 s apart. Random.Range with ints excludes the maximum, so x and z fall
// between -5 and 4 and y between 10 and 19.
for (int i = 0; i < Yukler.Length; i = i + 1) {
	yield return new WaitForSeconds(0.1f);
Yukler[i].AddComponent(typeof(ConstantForce));
Yukler[i].GetComponent<ConstantForce>().force = new Vector3(Random.Range(-5,5),Random.Range(10,20),Random.Range(-5,5));
}
}

public GameObject ScoreKillPrefab;

float passed;

bool onceR;
}
