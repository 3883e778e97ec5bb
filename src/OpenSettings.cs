using UnityEngine; 

[System.Serializable] public
class OpenSettings : MonoBehaviour
{
	/// <summary>
	/// A click switches to state 4, where SettingsLayer is the one brought to (0, 0), and plays
	/// Click.
	/// </summary>
	public void OnMouseDown(){
		GuiManager.state = 4;
		GameObject.Find("Ses").SendMessage("Click");
	}
}
