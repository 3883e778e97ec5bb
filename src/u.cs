/// <summary>
/// When hit by a "teker"-tagged object, logs "temas" and applies a force of 3,000,000 along world x
/// to this body.
/// </summary>
[System.Serializable]
public class u : UnityEngine.MonoBehaviour {
    public u() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnCollisionEnter(UnityEngine.Collision collision) {
        if (collision.gameObject.tag == "teker") {
            UnityEngine.MonoBehaviour.print("temas");
            rigidbody.AddForce(UnityEngine.Vector3.right * 3000000f);
        }
    }
}
