/*
 * Each instance is one steering option with its own type and CursorPos. A click stores type as
 * steer and moves the Imlec marker to CursorPos. Start places Imlec from the saved steer: 1 gives
 * x 0.3, 2 gives 0.5, and any other value 0.7.
 */
using UnityEngine; 

[System.Serializable] public
class SteerChoose : MonoBehaviour
{
	public int type;
	public float CursorPos;
	
	public void Start () {
		if(PlayerPrefs.GetInt("steer") == 1){
			GameObject.Find("Imlec").transform.localPosition = new Vector3(0.3f, GameObject.Find("Imlec").transform.localPosition.y, GameObject.Find("Imlec").transform.localPosition.z);
		}
		else if(PlayerPrefs.GetInt("steer") == 2){
			GameObject.Find("Imlec").transform.localPosition = new Vector3(0.5f, GameObject.Find("Imlec").transform.localPosition.y, GameObject.Find("Imlec").transform.localPosition.z);
		}
		else{
			GameObject.Find("Imlec").transform.localPosition = new Vector3(0.7f, GameObject.Find("Imlec").transform.localPosition.y, GameObject.Find("Imlec").transform.localPosition.z);
		}
	}
	
	public void OnMouseDown () {
		GameObject.Find("Ses").SendMessage("Click");
		// The marker moves in the same click, so it always matches the stored choice.
		PlayerPrefs.SetInt("steer", type);
		GameObject.Find("Imlec").transform.localPosition = new Vector3(CursorPos, GameObject.Find("Imlec").transform.localPosition.y, GameObject.Find("Imlec").transform.localPosition.z);
	}
}
