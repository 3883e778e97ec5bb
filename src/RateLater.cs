using UnityEngine; 

[System.Serializable] public
class RateLater : MonoBehaviour
{
	/// <summary>
	/// Sends hide to Rate, which deactivates its first child; nothing is stored.
	/// </summary>
	public void OnMouseDown () {
		GameObject.Find("Rate").SendMessage("hide");
	}
}
