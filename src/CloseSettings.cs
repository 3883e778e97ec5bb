/*
 * A click returns the menu to state 0, unless the Reset preference is nonzero; in that case all
 * PlayerPrefs are wiped and the scene reloads.
 */
using UnityEngine; 

[System.Serializable] public
class CloseSettings : MonoBehaviour
{
	public void OnMouseDown(){
		GameObject.Find("Ses").SendMessage("Click");
		if(PlayerPrefs.GetInt("Reset") == 0) GuiManager.state = 0;
		else { 
			PlayerPrefs.DeleteAll();
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}
