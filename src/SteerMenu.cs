/*
 * Slides its first child toward y 0 while open and y 1 while closed, covering 5 × deltaTime of the
 * gap each frame. Open and Close only flip the flag. On a first run, with no steer key, the menu
 * opens itself and stores steer 1.
 */
using UnityEngine; 

[System.Serializable] public
class SteerMenu : MonoBehaviour
{
	bool open;
	
	public void Start () {
		if(!PlayerPrefs.HasKey("steer")) { 
			Open();
			PlayerPrefs.SetInt("steer", 1);
		}
	}
	
	// Update is called once per frame
	public void Update () {
		if(open){
			transform.GetChild(0).transform.position = new Vector3(transform.GetChild(0).transform.position.x, Mathf.Lerp(transform.GetChild(0).transform.position.y, 0, Time.deltaTime * 5), transform.GetChild(0).transform.position.z);
		}
		else{
			transform.GetChild(0).transform.position = new Vector3(transform.GetChild(0).transform.position.x, Mathf.Lerp(transform.GetChild(0).transform.position.y, 1, Time.deltaTime * 5), transform.GetChild(0).transform.position.z);
		}
	}
	
	public void Open(){
		open = true;
	}
	
	public void Close(){
		open = false;
	}
}
