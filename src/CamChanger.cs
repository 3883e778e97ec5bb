/*
 * A trigger zone that copies its x, y and Dist into MotorScript's static x, y and d when a
 * Motor-tagged object enters it.
 */
using UnityEngine;
[System.Serializable]
public class CamChanger : MonoBehaviour {
	

public float x;
public float y;
public float Dist;

		// Use this for initialization
		void Start () {
	
	
		}
		

		void Update () {
		
		
		
		
		}
		void OnTriggerEnter(Collider other)
		{
		if(other.gameObject.tag == "Motor")
		{
		MotorScript.x = x;
		MotorScript.y = y;
		MotorScript.d = Dist;
		}
		
		}
}
