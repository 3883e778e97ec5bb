/// <summary>
/// On each collision with an object that has a rigidbody, pushes this body along its own right
/// axis. The force equals the other body's world x velocity, so a negative velocity pushes it the
/// other way.
/// </summary>
[System.Serializable]
public class Duba : UnityEngine.MonoBehaviour {
    public Duba() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnCollisionEnter(UnityEngine.Collision collision) {
        if (collision.gameObject.rigidbody) {
            rigidbody.AddForce(transform.right * collision.gameObject.rigidbody.velocity.x);
        }
    }
}
