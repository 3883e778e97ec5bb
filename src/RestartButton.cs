/*
 * Clicking restores timeScale and clears Menuler.Menu before reloading the current scene.
 */
using UnityEngine;

[System.Serializable]
public class RestartButton : MonoBehaviour {
	public virtual void OnMouseDown () {
		Time.timeScale=1;
		Menuler.Menu=false;
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public virtual void Main () {}
}
