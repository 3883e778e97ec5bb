/// <summary>
/// When clicked, sends Click to "Ses" and destroys the parent dialog object. If the saved "rook"
/// int is above 1, it destroys the dialog at Start instead, and a missing key reads as 0.
/// </summary>
[System.Serializable]
public class CLoseDialogMain : UnityEngine.MonoBehaviour {
    public CLoseDialogMain() {
    }
    public virtual void Start() {
        if (UnityEngine.PlayerPrefs.GetInt("rook") > 1) {
            UnityEngine.Object.Destroy(transform.parent.gameObject);
        }
    }
    public virtual void OnMouseDown() {
        UnityEngine.GameObject.Find("Ses").SendMessage("Click");
        UnityEngine.Object.Destroy(transform.parent.gameObject);
    }
}
