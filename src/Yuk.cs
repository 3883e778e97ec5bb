/*
 * Touching a Dorse-tagged object retags this cargo Yuk. Touching anything else except Yuk or
 * Player retags it Dorse, and it calls ScoreKill only if it was not already Dorse.
 */
using UnityEngine;
[System.Serializable]
public class Yuk : MonoBehaviour {
	

		// Use this for initialization
		void Start () {
	
	
		}
		

		void Update () {
		
		
		
		
		}
		
		void OnCollisionEnter(Collision collision){
		
		if(collision.gameObject.tag != "Dorse") {
		
		
		if(collision.gameObject.tag != "Yuk" && collision.gameObject.tag != "Player")
		{
			if(gameObject.tag != "Dorse")	GameObject.Find("LevelManager").SendMessage("ScoreKill");
				
		gameObject.tag = "Dorse";
		
		}
		
		
		}
		
		else gameObject.tag = "Yuk";
		
		}
}
