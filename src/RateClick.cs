using UnityEngine; 

[System.Serializable] public
class RateClick : MonoBehaviour
{
	/// <summary>
	/// A click opens an external page and sets never, which RateMain checks in later scenes.
	/// </summary>
	public void OnMouseDown () {
		Application.OpenURL("market://details?id=com.example.truckracing");
		PlayerPrefs.SetString("never", "1");
	}
}
