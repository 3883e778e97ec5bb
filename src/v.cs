/// <summary>
/// Spins the object about its local y axis at 90 degrees per second.
/// </summary>
[System.Serializable]
public class v : UnityEngine.MonoBehaviour {
    public v() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        transform.Rotate(0f, 90 * UnityEngine.Time.deltaTime, 0f);
    }
}
