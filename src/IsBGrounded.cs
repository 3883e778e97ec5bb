/*
 * Keeps the static IsGr flag true while this body touches a collider, and false once any contact
 * ends.
 */
using UnityEngine;
[System.Serializable]
public class IsBGrounded : MonoBehaviour {
	

public static bool IsGr;

		
		void Start () {
	
	IsGr = false;
		
		}
		
		
		 void OnCollisionStay(Collision collision){
		IsGr = true;
		}
			 void OnCollisionExit(Collision collision){
		IsGr = false;
		}
		void Update () {
		
		
		
		
		}
}
