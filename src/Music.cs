/*
 * On click, toggles the Music preference between 0 and -1. Each frame, child 1 shows when the
 * preference is nonzero, and child 0 otherwise.
 */
using UnityEngine; 

[System.Serializable] public
class Music : MonoBehaviour
{
	public void OnMouseDown(){
		GameObject.Find("Ses").SendMessage("Click");
		// An unset key reads as 0, so the first click stores -1.
		if(PlayerPrefs.GetInt("Music") != 0) PlayerPrefs.SetInt("Music", 0);
		else PlayerPrefs.SetInt("Music", -1);
	}
	
	// Update is called once per frame
	public void Update () {
		if(PlayerPrefs.GetInt("Music") != 0){
			transform.GetChild(1).gameObject.SetActive(true);
			transform.GetChild(0).gameObject.SetActive(false);
		}
		else{
			transform.GetChild(0).gameObject.SetActive(true);
			transform.GetChild(1).gameObject.SetActive(false);
		}
	}
}
