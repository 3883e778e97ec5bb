/// <summary>
/// While touching another object, copies this body's x velocity onto the other object's root
/// rigidbody and keeps that body's y and z velocity. It also logs the x value. The root must have a
/// rigidbody.
/// </summary>
[System.Serializable]
public class SalincakSabitleme : UnityEngine.MonoBehaviour {
    public SalincakSabitleme() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnCollisionStay(UnityEngine.Collision collision) {
        UnityEngine.Vector3 rootVelocity = collision.gameObject.transform.root.rigidbody.velocity;
        rootVelocity.x = rigidbody.velocity.x;
        collision.gameObject.transform.root.rigidbody.velocity = rootVelocity;
        UnityEngine.MonoBehaviour.print(rigidbody.velocity.x);
    }
}
