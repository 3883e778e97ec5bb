/*
 * When this layer's y drops under 0.01, it snaps to 0 and loads a scene from the Level preference:
 * Level 6 loads index 2, and Level 3 loads 3.
 */
using UnityEngine; 

[System.Serializable] public
class Loading : MonoBehaviour
{
	// Update is called once per frame
	public void Update () {
		if(transform.position.y < 0.01f){
			transform.position = new Vector3(transform.position.x, 0, transform.position.z);
			if(PlayerPrefs.GetInt("Level") > 4) Application.LoadLevel(PlayerPrefs.GetInt("Level")-4);
			else Application.LoadLevel(PlayerPrefs.GetInt("Level"));
		}
			
	}
}
