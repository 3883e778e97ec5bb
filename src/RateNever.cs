using UnityEngine; 

[System.Serializable] public
class RateNever : MonoBehaviour{
	/// <summary>
	/// Hides Rate's first child and sets never, so RateMain also hides it in later scenes.
	/// </summary>
	public void OnMouseDown () {
		GameObject.Find("Rate").SendMessage("hide");
		PlayerPrefs.SetString("never", "1");
	}
}
