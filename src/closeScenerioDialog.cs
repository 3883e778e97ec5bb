/// <summary>
/// When clicked, sends Click to "Ses" and adds one to the saved "reklamint". Once that count is
/// above 1, it stores the current time as "rek" and sends "Show" to "Reklam". The count is not
/// reset here. It then copies "Career" into "Level", sets Mode to "Career" and sets
/// GuiManager.state to 3.
/// </summary>
[System.Serializable]
public class closeScenerioDialog : UnityEngine.MonoBehaviour {
    public closeScenerioDialog() {
    }
    public virtual void OnMouseDown() {
        UnityEngine.GameObject.Find("Ses").SendMessage("Click");
        UnityEngine.PlayerPrefs.SetInt("reklamint", UnityEngine.PlayerPrefs.GetInt("reklamint") + 1);
        if (UnityEngine.PlayerPrefs.GetInt("reklamint") > 1) {
            UnityEngine.PlayerPrefs.SetFloat("rek", UnityEngine.Time.time);
            UnityEngine.GameObject.Find("Reklam").SendMessage("Show");
        }
        UnityEngine.PlayerPrefs.SetInt("Level", UnityEngine.PlayerPrefs.GetInt("Career"));
        UnityEngine.PlayerPrefs.SetString("Mode", "Career");
        GuiManager.state = 3;
    }
}
