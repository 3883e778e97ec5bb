/*
 * Carries a Motor-tagged object along the iTween path. OnTriggerEnter sends it Catch(true) and
 * stores it in MyObj, then FixedUpdate advances currentPathPercent until it reaches 1.
 */
using UnityEngine;
[System.Serializable]
public class Gecis : MonoBehaviour {

public Transform[] path;
 
 
 float currentPathPercent;
 
public float percentPerSecond;
GameObject MyObj;

		// Use this for initialization
		void Start () {
	
	
			currentPathPercent = 0;
		}
		

		void FixedUpdate () {
		
		
		 
 if(currentPathPercent < 1 && MyObj != null)
 {
     currentPathPercent += percentPerSecond * Time.deltaTime;
 
 		// The rate is 0.8 minus progress before the halfway point and progress minus 0.2 after it,
 		// so movement slows to 0.3 at 0.5 and then speeds up to 0.8.
 		if(currentPathPercent < 0.5f) percentPerSecond = 0.8f - currentPathPercent;
		else               percentPerSecond = currentPathPercent - 0.2f;
 
     iTween.PutOnPath(MyObj, path, currentPathPercent);
 
 }


		}
		
		
		void OnDrawGizmos() {
 iTween.DrawPath(path); // debug lines
		}
		

			void OnTriggerEnter(Collider x)
		{
		if(x.gameObject.tag == "Motor") {
		x.gameObject.SendMessage("Catch",true);			
	
	MyObj = x.gameObject;
	
	}
		}
}
