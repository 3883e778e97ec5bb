/*
 * Pauses the game and shows one of two child panels: child 1 once LevelManager.Fin is set,
 * otherwise child 0. The timer flag limits time-scale changes to the moments the menu opens or
 * closes.
 */
using UnityEngine;
[System.Serializable]
public class Menuler : MonoBehaviour {
	

public static bool Menu;


bool timer;
	

	void Start () {


				Menu = false;
		transform.GetChild(0).gameObject.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(false);

	
	}
	

	void Update () {

	
	
	
	
	

		
		
		
		if(Input.GetKeyDown("p")) Menu = !Menu;
		
		
		// These flags force Menu on every frame, so while either one is set, P cannot close the
		// menu.
		if(LevelManager.Menu) Menu = true;
		
		if(LevelManager.Fin) Menu = true;
		
		if(Menu)
		{
		if(timer == false) { Time.timeScale = 0;   timer = true; }
		
		
		
		
		
		if(LevelManager.Fin)
		{
		transform.GetChild(0).gameObject.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(true);
		}
		
		else
		{
		transform.GetChild(1).gameObject.SetActive(false);
		transform.GetChild(0).gameObject.SetActive(true);
		}
		}
		
		else
		{
		
		if(timer == true) { Time.timeScale = 1;   timer = false; }
		
		transform.GetChild(0).gameObject.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(false);
		}
	}
	
	
}
