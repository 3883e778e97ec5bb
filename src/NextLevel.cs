/*
 * A click does something only once LevelManager.Fin is set. It then clears the level and menu
 * flags and loads the next scene. If more than 45 s have passed since the stored "rek" time, it
 * first records the current time and sends "Show" to "Reklam".
 */
using System;

[Serializable]
public class NextLevel : UnityEngine.MonoBehaviour {
    public NextLevel() {
    }
    public virtual void OnMouseDown() {
        UnityEngine.GameObject.Find("Ses").SendMessage("Click");
        if (LevelManager.Fin) {
            if (!(UnityEngine.Time.time - UnityEngine.PlayerPrefs.GetFloat("rek") <= 45)) {
                UnityEngine.PlayerPrefs.SetFloat("rek", UnityEngine.Time.time);
                UnityEngine.GameObject.Find("Reklam").SendMessage("Show");
            }
            LevelManager.Fin = false;
            LevelManager.Menu = false;
            Menuler.Menu = false;
            // From scene index 4 upward, the next index is pulled back by 4. For example, scene 4
            // loads 1 and scene 5 loads 2.
            if (UnityEngine.Application.loadedLevel >= 4) {
                UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel + 1 - 4);
            }
            else {
                UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel + 1);
            }
        }
    }
}
