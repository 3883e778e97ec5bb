/*
 * Sets the font size once to YOran times the screen height; 0.05 at 720 pixels gives 36.
 */
using UnityEngine;
[System.Serializable]
public class TextOran : MonoBehaviour {
	
	
	
	
	public float YOran;
	

		// Use this for initialization
		void Start () {
			
		
		guiText.fontSize = (int)(Screen.height* YOran);
		
		}
		

		void Update () {
		
		
		
		
		}
		
		
}
