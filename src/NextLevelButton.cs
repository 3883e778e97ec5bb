/*
 * Clicking loads the scene whose build index follows the current one.
 */
using UnityEngine;

[System.Serializable]
public class NextLevelButton : MonoBehaviour {
	
	
	public virtual void OnMouseDown () {
		Application.LoadLevel(Application.loadedLevel+1);
	}
	
	public virtual void Main () {}
}
