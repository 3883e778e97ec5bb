/*
 * Lays out one level tile, numbered No, in a row and lets a tap select it. Start sizes the tile
 * from the screen aspect, places it by No, and colors it C1 if LevelNo exists or C2 otherwise. If
 * the tile is the stored Level, Start also moves Choose onto it. A tap selects the tile when
 * Level(No-1) exists, storing Level and Free mode.
 */
using UnityEngine; 

[System.Serializable] public
class YolSecim : MonoBehaviour
{
	public float No;
	public Color C1;
	public Color C2;
	public float check;
	
	public void Start () {
		if(!PlayerPrefs.HasKey("Level")) PlayerPrefs.SetInt("Level", 1);
		// Example: 1080 high and 1920 wide give 0.225 × 1080 × 1.704 / 1920 ≈ 0.216.
		transform.localScale = new Vector3(0.225f* Screen.height*1.704f/Screen.width, transform.localScale.y, transform.localScale.z);
		
		
		// Example: a width of 0.2 and No 3 give 0.6 - 0.1 + 0.03 = 0.53.
		float tileX = No * transform.localScale.x - transform.localScale.x / 2 + 0.01f*No;
		transform.position = new Vector3(tileX, transform.position.y, transform.position.z);
		
		if(PlayerPrefs.HasKey("Level" + No.ToString())) guiTexture.color = C1;
		else guiTexture.color = C2;
		
		if(PlayerPrefs.GetInt("Level") == No) GameObject.Find("Choose").SendMessage("Choose", transform.localPosition.x);
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void OnMouseDown(){
		check = Input.mousePosition.x;
	}
	
	public void OnMouseUp(){
		// A horizontal move of 20 pixels or more between press and release does not select.
		if(Mathf.Abs(check - Input.mousePosition.x) < 20){
			if(PlayerPrefs.HasKey("Level" + (No-1).ToString())){
		
				GameObject.Find("Choose").SendMessage("Choose", transform.localPosition.x);
				
				PlayerPrefs.SetString("Mode", "Free");
				
				PlayerPrefs.SetInt("Level", (int)No);
			}
		}
	}
}
