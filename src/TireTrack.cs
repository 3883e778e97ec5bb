/*
 * Sets brake torque to zero at start on the assigned CorResponsibleCollider.
 */
using UnityEngine;
[System.Serializable]
public class TireTrack : MonoBehaviour {
	
	

public WheelCollider CorResponsibleCollider;

		// Use this for initialization
		void Start () {



		CorResponsibleCollider.brakeTorque = 0;

	
		}
}
