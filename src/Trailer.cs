/*
 * Attaches this body to the Player. It stays kinematic without gravity for 0.1 seconds, then snaps
 * to the Joint-tagged point, gains a ConfigurableJoint to the Player rigidbody and returns to
 * physics. An Ol message removes the joint.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class Trailer : MonoBehaviour {
	

		ConfigurableJoint fix;



Transform JointPos;

		// Use this for initialization
		IEnumerator Start () {
	
	
		rigidbody.useGravity = false;
		
		rigidbody.isKinematic = true;
		
		yield return new WaitForSeconds(0.1f);
	
	
		JointPos = GameObject.FindGameObjectWithTag("Joint").transform;


	
		transform.rotation = JointPos.rotation;
		transform.position = JointPos.position;

	
		fix = (ConfigurableJoint)gameObject.AddComponent("ConfigurableJoint");
		
		
		// Y movement is locked, x and z move within limits, rotation about x is free and rotation
		// about y is capped at 70 degrees.
		fix.xMotion = ConfigurableJointMotion.Limited;
		fix.yMotion = ConfigurableJointMotion.Locked;
		fix.zMotion = ConfigurableJointMotion.Limited;
		fix.angularYMotion  = ConfigurableJointMotion.Limited;
		fix.angularZMotion  = ConfigurableJointMotion.Limited;
		fix.angularXMotion  = ConfigurableJointMotion.Free;
		SoftJointLimit yLimit = fix.angularYLimit;
		yLimit.limit = 70;
		fix.angularYLimit = yLimit;
		
		
		fix.connectedBody = GameObject.FindGameObjectWithTag("Player").rigidbody;
		
		
		rigidbody.useGravity = true;
		
		rigidbody.isKinematic = false;

		}
		
		void Ol(){
		
		Destroy(fix);
		
		}
}
