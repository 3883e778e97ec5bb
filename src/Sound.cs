using UnityEngine; 

[System.Serializable] public
class Sound : MonoBehaviour
{
	public void OnMouseDown(){
		GameObject.Find("Ses").SendMessage("Click");
		// Same 0 / -1 toggle as Music.
		if(PlayerPrefs.GetInt("Sound") != 0) PlayerPrefs.SetInt("Sound", 0);
		else PlayerPrefs.SetInt("Sound", -1);
	}
	
	// Update is called once per frame
	public void Update () {
		// Child 1 shows for nonzero.
		if(PlayerPrefs.GetInt("Sound") != 0){
			transform.GetChild(1).gameObject.SetActive(true);
			transform.GetChild(0).gameObject.SetActive(false);
		}
		else{
			transform.GetChild(0).gameObject.SetActive(true);
			transform.GetChild(1).gameObject.SetActive(false);
		}
	}
}
