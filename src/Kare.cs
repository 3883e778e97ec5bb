using UnityEngine; 

[System.Serializable] public
class Kare : MonoBehaviour{

	public void Start () {
		// Makes a square a tenth of the screen height, centred on its anchor: at 1080 high, 108 by
		// 108 with insets -54.
		int xdu = Screen.height/10;
		guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, xdu, guiTexture.pixelInset.height);
		
		int xdif = Screen.height / 10;
		guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, guiTexture.pixelInset.y, guiTexture.pixelInset.width, xdif);
		
		int xd = -Screen.height/20;
		guiTexture.pixelInset = new Rect(xd, guiTexture.pixelInset.y, guiTexture.pixelInset.width, guiTexture.pixelInset.height);
		
		int xdi = -Screen.height/20;
		guiTexture.pixelInset = new Rect(guiTexture.pixelInset.x, xdi, guiTexture.pixelInset.width, guiTexture.pixelInset.height);
	}

	// Update is called once per frame
	public void Update () {
		
	}
}
