/// <summary>
/// Spins the object about its local x axis at 50 degrees per second.
/// </summary>
[System.Serializable]
public class MaviDoner : UnityEngine.MonoBehaviour {
    public MaviDoner() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        transform.Rotate(50 * UnityEngine.Time.deltaTime, 0f, 0f);
    }
}
