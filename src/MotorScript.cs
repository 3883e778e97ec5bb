/*
 * Drives the physics bike each fixed step from the Vertical and Horizontal axes and several keys.
 * While IsBGrounded.IsGr holds, FixedUpdate pushes the body forward. Each step it pins the wheels'
 * local x, tilts the body with torque and leans the rider parts Head, SagAyak and GobekKemigi. X
 * locks the wheels, F starts Jump and R starts Rocketf. Catch and Let toggle Anim and kinematic
 * mode, which suspends all of this control; while BodyTouch.temas is set, constraints are released
 * instead. Start must run first to find Rocket and record the wheel positions.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MotorScript : MonoBehaviour {
	public Rigidbody FirstWheel;
	public Rigidbody SecWheel;
	public Transform com;
	public float Hiz;
	public float Katsayi;
	public float Zipla;
	Vector3 LocPosW1;
	Vector3 LocPosW2;
	bool rocket;
	GameObject rocketO;
	
	/// <summary>
	/// These are static, so they can be read as MotorScript.x, y and d; Start copies yatayCam,
	/// dikeyCam and Uzaklik into them.
	/// </summary>
	public static float x;
	public static float y;
	public static float d;
	public float yatayCam;
	public float dikeyCam;
	public float Uzaklik;
	bool Anim;
	float Gaz;
	float Kuvvet;
	/// <summary>
	/// Jump height multiplier: Ziplat sets it, and Jump uses it once and then resets it to 1.
	/// </summary>
	int ZK=1;
	// Use this for initialization
	public virtual void Start () {
		x=yatayCam;
	 y=dikeyCam;
	 d=Uzaklik;
	Anim=false;
	rocketO=GameObject.Find("Rocket");
	// Rocket starts at zero scale with its child hidden; Rocketf grows each axis in five 0.2 steps
	// to 1.
	rocketO.transform.localScale=new Vector3(0,rocketO.transform.localScale.y,rocketO.transform.localScale.z);
	rocketO.transform.localScale=new Vector3(rocketO.transform.localScale.x,0,rocketO.transform.localScale.z);
	rocketO.transform.localScale=new Vector3(rocketO.transform.localScale.x,rocketO.transform.localScale.y,0);
	rocketO.transform.GetChild(0).gameObject.SetActive(false);
	FirstWheel.maxAngularVelocity=250;
	rigidbody.maxAngularVelocity=3;
	// Each part of com's position is scaled by the bike's local scale.
	rigidbody.centerOfMass=new Vector3(com.localPosition.x*transform.localScale.x,com.localPosition.y*transform.localScale.y,com.localPosition.z*transform.localScale.z);
	// Rest x of each wheel, written back every physics step.
	LocPosW1=FirstWheel.transform.localPosition;
	LocPosW2=SecWheel.transform.localPosition;
	rocket=false;
	}
	
	public virtual void FixedUpdate () {
	   // Kuvvet scales the rider lean: it is 1 at z=0, 0 at 15 degrees and about -1 near 30. At 30
	   // or more, including negative tilts read as 330 to 359, it keeps its last value.
	   if(transform.eulerAngles.z<30){
		Kuvvet=1-transform.eulerAngles.z/15;}
		
		// Gaz eases toward twice the axis while it is held and drops to 0 on release.
		if(Input.GetAxis("Vertical")!=0)Gaz=Mathf.Lerp(Gaz,Input.GetAxis("Vertical")*2,Time.deltaTime/2);
		else Gaz=0;
		if(!Anim){
		if(!BodyTouch.temas){
		
	  if(IsBGrounded.IsGr){
	   // Forward force is applied only below 20 units/s on world x, unless the rocket is active.
	   // For example, with Hiz 1000, Katsayi 1, full throttle and a 0.02 s step, the force is 20.
	   if(rigidbody.velocity.x<20){
	   rigidbody.AddForce(transform.right*Hiz*Katsayi*Input.GetAxis("Vertical")*Time.deltaTime);
	   Debug.DrawRay(SecWheel.transform.position,transform.right*100,Color.red);}
	   else{
	   if(rocket){
	   rigidbody.AddForce(transform.right*Hiz*Katsayi*Input.GetAxis("Vertical")*Time.deltaTime);
	   Debug.DrawRay(SecWheel.transform.position,transform.right*100,Color.red);
		   }
	   }
	   }
	   
	   FirstWheel.transform.localPosition=new Vector3(LocPosW1.x,FirstWheel.transform.localPosition.y,FirstWheel.transform.localPosition.z);
	   SecWheel.transform.localPosition=new Vector3(LocPosW2.x,SecWheel.transform.localPosition.y,SecWheel.transform.localPosition.z);
		// Holding X pushes GobekKemigi, damps x speed toward 0 and locks the wheels by freezing
		// their rotation and raising their mass to 200.
		if(Input.GetKey("x")){
		GameObject.Find("GobekKemigi").rigidbody.AddForce(Vector3.right*1000);
		rigidbody.velocity=new Vector3(Mathf.Lerp(rigidbody.velocity.x,0,Time.deltaTime*5),rigidbody.velocity.y,rigidbody.velocity.z);
		FirstWheel.constraints=RigidbodyConstraints.FreezeRotation;
		SecWheel.constraints=RigidbodyConstraints.FreezeRotation;
		FirstWheel.rigidbody.mass=200;
		SecWheel.rigidbody.mass=200;
		FirstWheel.rigidbody.maxAngularVelocity=0;
		}
		// Once X is up, the first physics step restores the wheel constraints, a mass of 3 and an
		// angular velocity limit of 100.
		if(!Input.GetKey("x")&&FirstWheel.rigidbody.mass==200){
		FirstWheel.constraints=RigidbodyConstraints.None;
		FirstWheel.constraints=RigidbodyConstraints.FreezeRotationY|RigidbodyConstraints.FreezeRotationZ|RigidbodyConstraints.FreezePositionZ;
		SecWheel.constraints=RigidbodyConstraints.None;
		SecWheel.constraints=RigidbodyConstraints.FreezeRotationY|RigidbodyConstraints.FreezeRotationZ|RigidbodyConstraints.FreezePositionZ;
		FirstWheel.rigidbody.mass=3;
		SecWheel.rigidbody.mass=3;
		FirstWheel.rigidbody.maxAngularVelocity=100;
		SecWheel.rigidbody.maxAngularVelocity=100;
		}
		
		// Horizontal tilts the body about world z; positive input gives negative torque.
		rigidbody.AddTorque(Vector3.forward*200000*Time.deltaTime*-Input.GetAxis("Horizontal"));
		// Positive throttle pushes Head toward -x, SagAyak toward +x and GobekKemigi down, each
		// scaled by Kuvvet.
		GameObject.Find("Head").rigidbody.AddForce(Vector3.right*800*Kuvvet*-Input.GetAxis("Vertical"));
		GameObject.Find("SagAyak").rigidbody.AddForce(Vector3.right*800*Kuvvet*Input.GetAxis("Vertical"));
		GameObject.Find("GobekKemigi").rigidbody.AddForce(Vector3.up*1000*Kuvvet*-Input.GetAxis("Vertical"));
	    // F starts Jump only while grounded.
	    if(Input.GetKeyDown("f") && IsBGrounded.IsGr)StartCoroutine(Jump());
		// R is ignored during a rocket run, so Hiz is doubled only once.
		if(!rocket)
		if(Input.GetKeyDown("r")){
		StartCoroutine(Rocketf());
		}
		}
		else{
		// While BodyTouch.temas holds, every constraint on the body and wheels is cleared and no
		// input is applied.
		rigidbody.constraints=RigidbodyConstraints.None;
		FirstWheel.constraints=RigidbodyConstraints.None;
		SecWheel.constraints=RigidbodyConstraints.None;
		}}
	}
	/// <summary>
	/// Makes the body and GobekKemigi heavy for 0.3 s, then restores their masses and sets upward
	/// speed to 20 times ZK. If throttle is held and x speed is under 7, x speed becomes 7 minus
	/// the axis, for example 6 at full throttle.
	/// </summary>
	public virtual IEnumerator Jump () {
		rigidbody.mass=1200;
		GameObject.Find("GobekKemigi").rigidbody.mass=1000;
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("GobekKemigi").rigidbody.mass=3.125f;
		rigidbody.mass=180;
		rigidbody.velocity=new Vector3(rigidbody.velocity.x,20*ZK,rigidbody.velocity.z);
		if(Input.GetAxis("Vertical")!=0)
		if(rigidbody.velocity.x<7)rigidbody.velocity=new Vector3(7-Input.GetAxis("Vertical"),rigidbody.velocity.y,rigidbody.velocity.z);
		if(ZK!=1)ZK=1;
	}
	
	/// <summary>
	/// Doubles Hiz and raises the angular limit to 5. The rocket then grows over five frames, its
	/// child shows for 5 seconds, and it shrinks over five frames before Hiz is halved back.
	/// </summary>
	public virtual IEnumerator Rocketf () {
		rocket=true;
		Hiz*=2;
		rigidbody.maxAngularVelocity=5;
	for(int i=0; i<5; i++){
	 rocketO.transform.localScale=new Vector3(rocketO.transform.localScale.x+0.2f,rocketO.transform.localScale.y,rocketO.transform.localScale.z);
	  rocketO.transform.localScale=new Vector3(rocketO.transform.localScale.x,rocketO.transform.localScale.y+0.2f,rocketO.transform.localScale.z);
	   rocketO.transform.localScale=new Vector3(rocketO.transform.localScale.x,rocketO.transform.localScale.y,rocketO.transform.localScale.z+0.2f);
		yield return null;
		}
		rocketO.transform.GetChild(0).gameObject.SetActive(true);
		yield return new WaitForSeconds(5);
		for(int i=0; i<5; i++){
	 rocketO.transform.localScale=new Vector3(rocketO.transform.localScale.x-0.2f,rocketO.transform.localScale.y,rocketO.transform.localScale.z);
	  rocketO.transform.localScale=new Vector3(rocketO.transform.localScale.x,rocketO.transform.localScale.y-0.2f,rocketO.transform.localScale.z);
	   rocketO.transform.localScale=new Vector3(rocketO.transform.localScale.x,rocketO.transform.localScale.y,rocketO.transform.localScale.z-0.2f);
		yield return null;
		}
		rocketO.transform.GetChild(0).gameObject.SetActive(false);
		// The angular limit goes back to the 3 set in Start.
		rigidbody.maxAngularVelocity=3;
		Hiz/=2;
		rocket=false;
	}
	
	/// <summary>
	/// Prints the contact and object names when the bike hits the object named Havuz.
	/// </summary>
	public virtual void OnCollisionEnter (Collision collision) {
		if(collision.gameObject.name=="Havuz"){
		print(collision.contacts[0].otherCollider.name);
		print(collision.gameObject.name);
		}
	}
	
	/// <summary>
	/// Catch stops FixedUpdate's control through Anim and stops physics through kinematic mode;
	/// Let, sent by Varis, undoes both.
	/// </summary>
	public virtual void Catch (bool g) {
		Anim=true;
		rigidbody.isKinematic=true;
	}
	
	public virtual void Let (bool g) {
		Anim=false;
		rigidbody.isKinematic=false;
	}
	
	/// <summary>
	/// Sets the multiplier for the next jump's upward speed; for example, 2 gives 40.
	/// </summary>
	public virtual void Ziplat (int factor) {
	ZK=factor;
	}
	
	public virtual void Main () {}
}
