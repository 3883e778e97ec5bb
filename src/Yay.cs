/// <summary>
/// Scales local z from how far takip has dropped below its start height, using scale.z = 0.3 -
/// drop/10. For example, a drop of 1 gives 0.2 and a drop of 3 gives 0, and rising above the start
/// makes it larger.
/// </summary>
[System.Serializable]
public class Yay : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject takip;
    private float StartPos;
    private float DeltaPos;

    public Yay() {
    }
    public virtual void Start() {
        StartPos = takip.transform.position.y;
    }
    public virtual void Update() {
        DeltaPos = StartPos - takip.transform.position.y;
        UnityEngine.Vector3 scale = transform.localScale;
        scale.z = 0.3f - DeltaPos / 10;
        transform.localScale = scale;
    }
}
