/*
 * Raises the static temas flag, cleared in Start, when this body collides with anything not tagged
 * Gecis, Adam, Motor or teker; BornPoint and JointDelete poll that flag.
 */
using UnityEngine;
[System.Serializable]
public class BodyTouch : MonoBehaviour {

public static bool temas;

		// Use this for initialization
		void Start () {
	
	temas = false;
		}
		

		void Update () {
		
		
		
		
		}
		
		void OnCollisionEnter(Collision collision)
		{
		if(collision.gameObject.tag != "Gecis")
		if(collision.gameObject.tag != "Adam")
		if(collision.gameObject.tag != "Motor")
		if(collision.gameObject.tag != "teker"){
		temas = true;
		print(collision.gameObject.name);
		
		}
		}
}
