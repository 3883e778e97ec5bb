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
		
		void OnCollisionEnter(Collision x)
		{
		// Any contact outside these four tags sets temas. Only Start resets it.
		if(x.gameObject.tag != "Gecis")
		if(x.gameObject.tag != "Adam")
		if(x.gameObject.tag != "Motor")
		if(x.gameObject.tag != "teker"){
		temas = true;
		print(x.gameObject.name);
		
		}
		}
}
