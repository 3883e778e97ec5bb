/*
 * A click plays the Ses click sound, moves the parent to local y 2 and sets time scale back to 1.
 */
using UnityEngine;
[System.Serializable]
public class DialogClose : MonoBehaviour {
	
	

		
		
		
			void OnMouseDown () {
			

			
			GameObject.Find("Ses").SendMessage("Click");
			
			
			Vector3 p = transform.parent.transform.localPosition;
			p.y = 2;
			transform.parent.transform.localPosition = p;
			
			Time.timeScale = 1;
			
				}
				
				
		

		void Update () {
	
		}
}
