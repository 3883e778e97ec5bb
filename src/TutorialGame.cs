/*
 * Only in Career mode below level 2, shows child panels by raising them to local y 0.5 and stops
 * time with timeScale 0. Start shows panel 0 and later panel 2; Update shows panel 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class TutorialGame : MonoBehaviour {
	

int load;
		// Use this for initialization
		IEnumerator Start () {


		
		
		
	 if(PlayerPrefs.GetString("Mode") == "Career" && PlayerPrefs.GetInt("Level")<2)
	 {
	 
		yield return new WaitForSeconds(1);
		
		load = GameObject.FindGameObjectsWithTag("Yuk").Length;
		
		
		Vector3 p0 = transform.GetChild(0).transform.localPosition;
		p0.y = 0.5f;
		transform.GetChild(0).transform.localPosition = p0;
		
		Time.timeScale = 0;
		
		
		
		// WaitForSeconds counts scaled time, so these 29 seconds only pass after something such as
		// DialogClose restores the time scale.
		yield return new WaitForSeconds(29);
		
		Time.timeScale = 0;
		
		
		
		Vector3 p2 = transform.GetChild(2).transform.localPosition;
		p2.y = 0.5f;
		transform.GetChild(2).transform.localPosition = p2;
		
		}
		

		
		}
bool once;

bool fin;


		
		void Update () {
		 if(PlayerPrefs.GetString("Mode") == "Career" && PlayerPrefs.GetInt("Level")<2)
	 	{
		
		// This fires once two pieces of cargo are gone: with 5 at start, it fires when 3 remain.
		if(GameObject.FindGameObjectsWithTag("Yuk").Length < load-1 && once == false)
		{
		Vector3 p1 = transform.GetChild(1).transform.localPosition;
		p1.y = 0.5f;
		transform.GetChild(1).transform.localPosition = p1;
		once = true;
		Time.timeScale = 0;
		}
		
		if(Vector3.Distance(GameObject.FindGameObjectWithTag("Player").transform.position,GameObject.Find("LevelManager").transform.position) < 4 && fin == false)
		{
		Vector3 p1 = transform.GetChild(1).transform.localPosition;
		p1.y = 0.5f;
		transform.GetChild(1).transform.localPosition = p1;
		fin = true;
	
		Time.timeScale = 0;
		}
		
		
		}
		
		
		
		}
}
