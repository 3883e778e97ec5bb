/*
 * Uses the same width formula as YolSecim in Start, and jumps to the local x that tiles pass to
 * Choose.
 */
using UnityEngine; 

[System.Serializable] public
class q : MonoBehaviour
{
	
	public void Start () {
		transform.localScale = new Vector3(0.225f* Screen.height*1.704f/Screen.width, transform.localScale.y, transform.localScale.z);
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void Choose(float x){
		transform.localPosition = new Vector3(x, transform.localPosition.y, transform.localPosition.z);
	}
}
