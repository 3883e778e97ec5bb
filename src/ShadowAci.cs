/*
 * Shows all children while the parent's local z angle is 15 or less, and hides them otherwise; a
 * slight negative tilt reads near 360.
 */
using UnityEngine;
[System.Serializable]
public class ShadowAci : MonoBehaviour {
	


		void Start () {


	
		}
		

		void Update () {

for (int i = 0; i < transform.childCount; i = i+1) {
if(transform.parent.transform.localEulerAngles.z <= 15)	transform.GetChild(i).gameObject.SetActive(true);
else 	transform.GetChild(i).gameObject.SetActive(false);
}
		
		}
}
