/*
 * When an object tagged Motor enters the trigger, it is made kinematic. Its local y rotation is
 * then set to 10, 20 and so on up to 60 degrees, one step per frame. After that, physics is turned
 * back on.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MotorDondur : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual IEnumerator OnTriggerEnter (Collider other) {
		if(other.gameObject.tag=="Motor"){
		other.gameObject.rigidbody.isKinematic=true;
		for(int i=10; i<61; i+=10){
		other.gameObject.transform.localEulerAngles=new Vector3(other.gameObject.transform.localEulerAngles.x,i,other.gameObject.transform.localEulerAngles.z);
		yield return null;
		}
			other.gameObject.rigidbody.isKinematic=false;
		}
	}
	
	public virtual void Main () {}
}
