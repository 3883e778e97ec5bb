/*
 * Counts scene loads in rook, starting at 0 and adding 1 each time, and sets rek to -30. Once rook
 * exceeds 1, a click copies Career into Level, sets Mode to Career, bumps reklamint and switches
 * to state 3. Before that, a click moves BilgiAcilisSenaryo to y 0.5 instead.
 */
using UnityEngine; 

[System.Serializable] public
class StoryClick : MonoBehaviour{

	public void Start () {
		PlayerPrefs.SetFloat("rek", -30);
		if(!PlayerPrefs.HasKey("rook")) PlayerPrefs.SetInt("rook", 0);
		else PlayerPrefs.SetInt("rook", PlayerPrefs.GetInt("rook")+1);
	}
	
	public void OnMouseDown () {
		GameObject.Find("Ses").SendMessage("Click");
		if(PlayerPrefs.GetInt("rook") > 1){
			PlayerPrefs.SetInt("reklamint", PlayerPrefs.GetInt("reklamint")+1);
			PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Career"));
			PlayerPrefs.SetString("Mode", "Career");
			GuiManager.state = 3;
		}
		else{
			GameObject.Find("BilgiAcilisSenaryo").transform.position = new Vector3(GameObject.Find("BilgiAcilisSenaryo").transform.position.x, 0.5f, GameObject.Find("BilgiAcilisSenaryo").transform.position.z);
		}
	}
}
