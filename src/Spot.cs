/*
 * Half a second after start, looks up a Spot-tagged object if one exists. From then on, its
 * position and rotation are copied onto this object every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class Spot : MonoBehaviour {
	

	Transform spot;



		// Use this for initialization
		IEnumerator Start () {
		
		
		yield return new WaitForSeconds(0.5f);
		
		if(GameObject.FindGameObjectWithTag("Spot"))	spot = GameObject.FindGameObjectWithTag("Spot").transform;
		
		
		
		}
		

		void Update () {
		
		if(spot)
		{
		transform.position = spot.position;
		transform.rotation = spot.rotation;
		}
		
		
		}
		
		
}
