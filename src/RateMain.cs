/*
 * Hides its first child at scene start if never is set or more than 10 seconds have passed since
 * launch. hide does the same on demand.
 */
using UnityEngine; 


[System.Serializable] public
class RateMain : MonoBehaviour
{
	public void Start () {
		if(PlayerPrefs.HasKey("never"))
			transform.GetChild(0).gameObject.SetActive(false);
			
		if(Time.time > 10)
			transform.GetChild(0).gameObject.SetActive(false);
	}
	
	public void hide(){
		transform.GetChild(0).gameObject.SetActive(false);
	}
}
