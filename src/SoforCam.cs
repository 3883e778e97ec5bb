/*
 * After 0.1 seconds, stores the mixamorig:Neck transform in the static Hedef. Each frame, this
 * object then sits 0.2 world units above it and eases toward its rotation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class SoforCam : MonoBehaviour {
	

public static Transform Hedef;


		
		// Use this for initialization
		IEnumerator Start () {
		
		
		
		yield return new WaitForSeconds(0.1f);
		
		Hedef = GameObject.Find("mixamorig:Neck").transform;
		
		
		}
		

		
		
		
		
		void Update () {
		
		if(Hedef)
		{
		transform.position = Hedef.position + new Vector3(0,0.2f,0);
		transform.rotation = Quaternion.Lerp(transform.rotation,Hedef.rotation,Time.deltaTime);
		}
		}
		
		
}
