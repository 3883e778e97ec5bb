using UnityEngine;
[System.Serializable]
public class CamScript : MonoBehaviour {
	
GameObject target;
		// Use this for initialization
		void Start () {
	
		target = GameObject.FindGameObjectWithTag("Player");
		}
		

		void Update () {
		
		
		// Lerp clamps t to 1, so the camera jumps onto the target every frame.
		transform.position = Vector3.Lerp(transform.position,target.transform.position,5);
		
		}
}
