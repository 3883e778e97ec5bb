/*
 * After BodyTouch raises temas, Update removes every SpringJoint, HingeJoint and FixedJoint from
 * the descendants of this object. The once flag stops it from repeating.
 */
using UnityEngine;
[System.Serializable]
public class JointDelete : MonoBehaviour {
	
	bool once;
		// Use this for initialization
		void Start () {
	
	
		}
		

		void Update () {

		if(once == false)
		if(BodyTouch.temas)
		{
		detach(this.gameObject.transform);
		}
		
		}
		
		
		void detach (Transform trans) {
    for (int i=0; i<trans.childCount; i++) {
        Transform child = trans.GetChild (i);
        // destroy any joints first
        if (child.GetComponent ("SpringJoint")) {
            Destroy (child.GetComponent ("SpringJoint"));
        }
        if (child.GetComponent ("HingeJoint")) {
            Destroy (child.GetComponent ("HingeJoint"));
        }
        if (child.GetComponent ("FixedJoint")) {
            Destroy (child.GetComponent ("FixedJoint"));
        }
        
        // Recursion reaches every level below this object, but the joints on this object itself
        // are left in place.
        if (child.childCount > 0) {
            detach(child);              
        }       
        
    }
    once = true;                
	}
}
