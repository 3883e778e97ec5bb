/*
 * Shows or hides three menu children from static flags: show opens the menu, fin shows child 1 and
 * oldu hides child 2. While the menu is shown, timeScale falls by 0.1 times each frame's scaled
 * delta; hiding it restores timeScale to 1.
 */
using UnityEngine;

[System.Serializable]
public class OyunMenu : MonoBehaviour {
	public static bool fin;
	public static bool show;
	public static bool oldu;
	// Use this for initialization
	public virtual void Start () {
		// Statics keep their values across scene loads, so each start resets them.
		fin=false;
		show=false;
		oldu=false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(show){
		Time.timeScale-=0.1f*Time.deltaTime;
		
				if(oldu)transform.GetChild(2).gameObject.SetActive(false);
				else transform.GetChild(2).gameObject.SetActive(true);
		
		transform.GetChild(0).gameObject.SetActive(true);
		// fin also hides child 2, overriding the choice made above.
		if(fin){
		transform.GetChild(1).gameObject.SetActive(true);
		transform.GetChild(2).gameObject.SetActive(false);
		}
		else transform.GetChild(1).gameObject.SetActive(false);
		}else{
		
		Time.timeScale=1;
		transform.GetChild(0).gameObject.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(false);
		transform.GetChild(2).gameObject.SetActive(false);
		}
	}
	
	public virtual void Main () {}
}
