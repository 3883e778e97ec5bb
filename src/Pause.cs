using UnityEngine; 

[System.Serializable] public
class Pause : MonoBehaviour
{
	/// <summary>
	/// Start and Update do nothing.
	/// </summary>
	public void Start () {
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
