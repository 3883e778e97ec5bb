/// <summary>
/// Declares a transform field and an int field, and Update has an empty body.
/// </summary>
[System.Serializable]
public class CameraSC : UnityEngine.MonoBehaviour {
    private UnityEngine.Transform CamPos;
    private int No;

    public CameraSC() {
    }
    public virtual void Update() {
    }
}
