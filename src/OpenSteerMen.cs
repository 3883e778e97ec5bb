using UnityEngine; 

[System.Serializable] public
class OpenSteerMen : MonoBehaviour
{
	/// <summary>
	/// A click sends Click to Ses and Open to SteerMenu.
	/// </summary>
	public void OnMouseDown () {
		GameObject.Find("Ses").SendMessage("Click");
		GameObject.Find("SteerMenu").SendMessage("Open");
	}
}
