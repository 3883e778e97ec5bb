/*
 * Spawns the player's vehicle. Born moves the SavePoint object to any saved PX, PY and PZ,
 * destroys an existing Motor-tagged object along with OnTeker and ArkaTeker, waits three seconds,
 * then instantiates Motor1 at SavePoint. Update marks the game menu as shown and lost once temas
 * is set and the Bip001 body has almost stopped.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class BornPoint : MonoBehaviour {
	

public GameObject Motor1;



GameObject motor;
		// Use this for initialization
		void Start () {
	
	
	motor = Motor1;
	
	
	// A scene index that differs from the saved level drops PX before Born reads it, so the spawn
	// uses the scene SavePoint.
	if(Application.loadedLevel != PlayerPrefs.GetInt("Level"))
	{
	PlayerPrefs.DeleteKey("PX");
	print("22");
	
	}
	
	StartCoroutine(Born());
	
	

		}
		
		public IEnumerator Born(){

if (PlayerPrefs.HasKey("PX")){


Vector3 savePos = GameObject.Find("SavePoint").gameObject.transform.position;
// Only PX is checked, so if PY or PZ is missing, GetFloat returns 0 for that axis.
savePos.x = PlayerPrefs.GetFloat("PX");
GameObject.Find("SavePoint").gameObject.transform.position = savePos;

savePos = GameObject.Find("SavePoint").gameObject.transform.position;
savePos.y = PlayerPrefs.GetFloat("PY");
GameObject.Find("SavePoint").gameObject.transform.position = savePos;

savePos = GameObject.Find("SavePoint").gameObject.transform.position;
savePos.z = PlayerPrefs.GetFloat("PZ");
GameObject.Find("SavePoint").gameObject.transform.position = savePos;

}


if(GameObject.FindGameObjectWithTag("Motor"))
{
Destroy(GameObject.FindGameObjectWithTag("Motor"));

if(GameObject.Find("OnTeker") != null)
Destroy(GameObject.Find("OnTeker"));

if(GameObject.Find("ArkaTeker") != null)
Destroy(GameObject.Find("ArkaTeker"));

}





		yield return new WaitForSeconds(3);
		
	Instantiate(motor,GameObject.Find("SavePoint").gameObject.transform.position,GameObject.Find("SavePoint").gameObject.transform.rotation);		


		}

		void Update () {
		
		
		
		if(GameObject.Find("Bip001") != null)
		if(BodyTouch.temas)
		if(GameObject.Find("Bip001").gameObject.rigidbody.velocity.sqrMagnitude < 0.1f)
		{
		OyunMenu.show = true;
		OyunMenu.oldu = true;
		
		
		}
		
		}
}
