/*
 * Each frame, places and spins a wheel mesh to match CorrespondingCollider. A ray cast down over
 * the suspension distance plus the radius puts the wheel one radius above the hit point. With no
 * hit, it eases toward full suspension extension.
 */
using UnityEngine;

[System.Serializable]
public class wheelAlign : MonoBehaviour {
	public WheelCollider CorrespondingCollider;
	
	public float RotationValue;
	
	
	public virtual void Update () {
		RaycastHit hit = default(RaycastHit);
		Vector3 position = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);
		if(Physics.Raycast(position,-CorrespondingCollider.transform.up,out hit,CorrespondingCollider.suspensionDistance+CorrespondingCollider.radius))transform.position=hit.point+(CorrespondingCollider.transform.up*CorrespondingCollider.radius);
		else transform.position=Vector3.Lerp(transform.position,position-(CorrespondingCollider.transform.up*CorrespondingCollider.suspensionDistance),Time.deltaTime);
		transform.rotation=CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,0);
		// rpm*6 turns revolutions per minute into degrees per second, so 100 rpm adds 600 degrees
		// per second.
		RotationValue+=((CorrespondingCollider.rpm*6)*Time.deltaTime);
		WheelHit hitInfo = default(WheelHit);
		CorrespondingCollider.GetGroundHit(out hitInfo);
		}
	
	public virtual void Main () {}
}
