/*
 * After 0.2 seconds, parents this object to the Player and places it 15 units straight above it in
 * local space, so it moves with the player.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class SnowStorm : MonoBehaviour {
	

		// Use this for initialization
		IEnumerator Start () {
	
	

	
	yield return new WaitForSeconds(0.2f);
	
	transform.parent = GameObject.FindGameObjectWithTag("Player").transform;
	
	Vector3 p = transform.localPosition;
	p.x = 0;
	transform.localPosition = p;
	p = transform.localPosition;
	p.z = 0;
	transform.localPosition = p;
	p = transform.localPosition;
	p.y = 15;
	transform.localPosition = p;

	
	
	
		}
		

		void Update () {
		
		
		
		
		}
		
		
}
