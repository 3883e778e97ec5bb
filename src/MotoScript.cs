using UnityEngine;

[System.Serializable]
public class MotoScript : MonoBehaviour {
	public WheelCollider ArkaTeker;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		// The axis drives the motor torque; only its opposite direction brakes.
		ArkaTeker.motorTorque=60*Input.GetAxis("Horizontal");
		
		ArkaTeker.brakeTorque=200*Mathf.Clamp01(-Input.GetAxis("Horizontal"));
		
		// Q and E pitch the bike at 120 degrees per second.
		if(Input.GetKey("q")){transform.Rotate(-120*Time.deltaTime,0,0);}
		if(Input.GetKey("e")){transform.Rotate(120*Time.deltaTime,0,0);}
	}
	
	public virtual void Main () {}
}
