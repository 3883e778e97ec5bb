/// <summary>
/// When clicked, resets the time scale, closes the menu, sends "nonmob" to the Player-tagged object
/// and "show" to "Loading", then reloads the current scene.
/// </summary>
[System.Serializable]
public class Restart : UnityEngine.MonoBehaviour {
    public Restart() {
    }
    public virtual void OnMouseDown() {
        UnityEngine.GameObject.Find("Ses").SendMessage("Click");
        // Time.timeScale is global and survives the scene load, so it must be reset here.
        UnityEngine.Time.timeScale = 1;
        Menuler.Menu = false;
        // Only clicks more than 45 s after the stored "rek" time count toward "reklamint". The
        // second counted click records the current time, sends "Show" to "Reklam" and sets the
        // count back to 0.
        if (!(UnityEngine.Time.time - UnityEngine.PlayerPrefs.GetFloat("rek") <= 45)) {
            UnityEngine.PlayerPrefs.SetInt("reklamint", UnityEngine.PlayerPrefs.GetInt("reklamint") + 1);
            if (UnityEngine.PlayerPrefs.GetInt("reklamint") > 1) {
                UnityEngine.PlayerPrefs.SetFloat("rek", UnityEngine.Time.time);
                UnityEngine.GameObject.Find("Reklam").SendMessage("Show");
                UnityEngine.PlayerPrefs.SetInt("reklamint", 0);
            }
        }
        UnityEngine.GameObject.FindGameObjectWithTag("Player").SendMessage("nonmob");
        UnityEngine.GameObject.Find("Loading").SendMessage("show");
        UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
    }
}
