/*
 * A click sends Click to Ses and Close to SteerMenu.
 */
using UnityEngine; 

[System.Serializable] public
class ClooseSteerMenu : MonoBehaviour
{
	public void OnMouseDown () {
		GameObject.Find("Ses").SendMessage("Click");
		GameObject.Find("SteerMenu").SendMessage("Close");
	}
}
