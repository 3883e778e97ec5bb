using UnityEngine;
[System.Serializable]
public class CamScript : MonoBehaviour {
	
GameObject target;
float dist;
float heig;
		// Use this for initialization
		void Start () {
	
		target = GameObject.FindGameObjectWithTag("Player");
		}
		

		void Update () {
		
		
		// Lerp clamps t to 1, so the camera jumps every frame to Dist behind the target and Heig above it.
		transform.position = Vector3.Lerp(transform.position,target.transform.position-target.transform.forward*dist+Vector3.up*heig,5);
		
		}
		
		// Sent by CameraArac with the car's own camera distance and height.
		void Dist(float d){
		dist = d;
		}
		
		void Heig(float h){
		heig = h;
		}
}
