using UnityEngine; 

[System.Serializable] public
class Reset : MonoBehaviour
{
	public void OnMouseDown(){
		GameObject.Find("Ses").SendMessage("Click");
		// Same 0 / -1 toggle as Music; this only arms the wipe done on closing settings.
		if(PlayerPrefs.GetInt("Reset") != 0) PlayerPrefs.SetInt("Reset", 0);
		else PlayerPrefs.SetInt("Reset", -1);
	}
	
	// Update is called once per frame
	public void Update () {
		// Child 1 shows while armed.
		if(PlayerPrefs.GetInt("Reset") != 0){
			transform.GetChild(1).gameObject.SetActive(true);
			transform.GetChild(0).gameObject.SetActive(false);
		}
		else{
			transform.GetChild(0).gameObject.SetActive(true);
			transform.GetChild(1).gameObject.SetActive(false);
		}
	}
}
