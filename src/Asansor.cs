using UnityEngine;

[System.Serializable]
public class Asansor : MonoBehaviour {
	bool dus;
	float rate;
	public float ust;
	public float alt;
	 
	// Use this for initialization
	void Start (){
		dus = false;
	}
	 
	void Update (){
		if(transform.position.y < ust && ! dus){
			// Targets 0.1 past ust so the position actually crosses ust and flips dus; rate is zero
			// on the first frame, so the rise starts one frame late.
			Vector3 Yeni = transform.position;
			Yeni.y = Mathf.Lerp(transform.position.y, ust+0.1f,rate*Time.deltaTime);
			transform.position = Yeni;
			rate = 0.5f;
		}
		if(transform.position.y > ust ) dus = true;
		if(dus){
			// Aims 0.1 below alt so the lerp passes alt and resets dus.
			Vector3 Yeni = transform.position;
			Yeni.y = Mathf.Lerp(transform.position.y, alt-0.1f,rate*Time.deltaTime);
			transform.position = Yeni;
		}
		if(transform.position.y < alt) dus = false;
	}
	
	 
}
