/// <summary>
/// When clicked, sends Click to "Ses", clears LevelManager.Fin and loads scene index 0.
/// </summary>
[System.Serializable]
public class MainMenu : UnityEngine.MonoBehaviour {
    public MainMenu() {
    }
    public virtual void OnMouseDown() {
        UnityEngine.GameObject.Find("Ses").SendMessage("Click");
        LevelManager.Fin = false;
        UnityEngine.Application.LoadLevel(0);
    }
}
