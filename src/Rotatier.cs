/// <summary>
/// Rotates by x, y and z degrees every frame, so the turning speed grows with the frame rate.
/// </summary>
[System.Serializable]
public class Rotatier : UnityEngine.MonoBehaviour {
    public float x;
    public float y;
    public float z;

    public Rotatier() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        transform.Rotate(x, y, z);
    }
}
