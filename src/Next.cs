/*
 * A click plays Click and forwards Next to LevelManager. In state 2 it also counts presses in
 * reklamint; from the second press on it stores the time in rek and sends Show to Reklam.
 */
using UnityEngine; 

[System.Serializable] public
class Next : MonoBehaviour
{
	public void OnMouseDown(){
		GameObject.Find("Ses").SendMessage("Click");

		if(GuiManager.state == 2){
			PlayerPrefs.SetInt("reklamint", PlayerPrefs.GetInt("reklamint")+1);
			if(PlayerPrefs.GetInt("reklamint") > 1){
				PlayerPrefs.SetFloat("rek", Time.time);
				GameObject.Find("Reklam").SendMessage("Show");
			}
		}
		GameObject.Find("LevelManager").SendMessage("Next");
	}
}
