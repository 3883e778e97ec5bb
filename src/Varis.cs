using UnityEngine;

[System.Serializable]
public class Varis : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	public virtual void OnTriggerEnter (Collider other) {
	// Releases a bike caught by Catch when it enters this trigger.
	if(other.gameObject.tag=="Motor")other.gameObject.SendMessage("Let",true);
	
	}
	
	public virtual void Main () {}
}
