/*
 * Sizes the GUI texture to a square one tenth of the screen height and centers it by offsetting
 * the inset by half that size.
 */
using UnityEngine; 

[System.Serializable] public
class Kare : MonoBehaviour{

	public void Start () {
		// Integer division: at 1080 pixels high, width and height become 108 and both offsets -54.
		guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, Screen.height/10, guiTexture.pixelInset.height);
		
		guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, Screen.height / 10);
		
		guiTexture.pixelInset = new Rect(-Screen.height/20, guiTexture.pixelInset.y, guiTexture.pixelInset.width, guiTexture.pixelInset.height);
		
		guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, -Screen.height/20, guiTexture.pixelInset.width, guiTexture.pixelInset.height);
	}

	// Update is called once per frame
	public void Update () {
		
	}
}
