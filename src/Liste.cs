/*
 * Scrolls a strip of level tiles sideways by mouse drag. While the button is held with the pointer
 * in the drag zone, each frame's change in mouse x is added to x as a fraction of screen width and
 * clamped between -max and 0. Start sets Level0 in PlayerPrefs, and also Level1 if Level0 already
 * existed.
 */
using UnityEngine; 
using System.Collections;

[System.Serializable] public
class Liste : MonoBehaviour
{
	public float x;
	public float max;
	public float yValue;
	public float currentPosition;
	public float deltaPosition;
	public float lastPosition;
	public float time;
	
	public IEnumerator Start () {
		if(PlayerPrefs.HasKey("Level0")) PlayerPrefs.SetFloat("Level1", 1);
		PlayerPrefs.SetFloat("Level0", 1);
		
		yield return new WaitForSeconds(0.1f);
		// Reads the first child's scale after a short delay; example: a scale of 0.2 gives 1.6 +
		// 0.08 - 1 = 0.68.
		max = transform.GetChild(0).transform.localScale.x*8 + 0.08f - 1;
	}
	
	// Update is called once per frame
	public void Update () {
		if(Input.GetMouseButton(0)){
			yValue = Input.mousePosition.y;
			
			currentPosition = Input.mousePosition.x;
			
			// The zone test compares mouse y against a quarter of the screen width.
			if(yValue < Screen.width*0.25f){
				// lastPosition 0 means no sample since release, so the first frame of a drag moves
				// nothing.
				if(lastPosition != 0)
					deltaPosition = currentPosition - lastPosition;
				
				if(deltaPosition == 0) 
					time = 0;
				else 
					time = 1;
				
				lastPosition = currentPosition;
			}
		}
		else{
			// On release all samples reset, which stops the strip at once.
			time = 1;
			
			currentPosition = 0;
			lastPosition = 0;
			deltaPosition = 0;
		}
		
		
		// Example: a 96-pixel drag on a 960-pixel-wide screen moves the strip by 0.1.
		x += deltaPosition / Screen.width;
		
		if(x > 0) x = 0;
		if(x < -max) x = -max;
		
		transform.localPosition = new Vector3(x, transform.localPosition.y, transform.localPosition.z);
	}
}
