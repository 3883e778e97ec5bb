/// <summary>
/// At start, passes Dist and Heig to the "Main Camera" object by sending messages with those same
/// names and values.
/// </summary>
[System.Serializable]
public class CameraArac : UnityEngine.MonoBehaviour {
    public float Dist;
    public float Heig;

    public CameraArac() {
    }
    public virtual void Start() {
        UnityEngine.GameObject.Find("Main Camera").SendMessage("Dist", Dist);
        UnityEngine.GameObject.Find("Main Camera").SendMessage("Heig", Heig);
    }
    public virtual void Update() {
    }
}
