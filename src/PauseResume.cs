/// <summary>
/// When clicked, sends Click to "Ses" and toggles Menuler.Menu, and also prints "23" to the log.
/// </summary>
[System.Serializable]
public class PauseResume : UnityEngine.MonoBehaviour {
    public PauseResume() {
    }
    public virtual void OnMouseDown() {
        UnityEngine.GameObject.Find("Ses").SendMessage("Click");
        Menuler.Menu = ! Menuler.Menu;
        UnityEngine.MonoBehaviour.print("23");
    }
}
