/// <summary>
/// Carries a "Motor"-tagged object toward Hedef. On trigger entry, it makes that object kinematic
/// and gravity-free, parents it to this object, snaps it to Center and starts moving. FixedUpdate
/// then drives forward at 5 units per second in local space until within 2 units of Hedef. At that
/// point it unparents the carried object and restores its physics so it drops free.
/// </summary>
[System.Serializable]
public class Kayik : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject Center;
    private bool move;
    private UnityEngine.GameObject Motor;
    public UnityEngine.Transform Hedef;

    public Kayik() {
    }
    public virtual void Start() {
        move = false;
    }
    public virtual void FixedUpdate() {
        if (Motor != null) {
            // move is never cleared, so only the distance check ends the travel.
            if (move && !(UnityEngine.Vector3.Distance(transform.position, Hedef.position) <= 2)) {
                transform.Translate(UnityEngine.Vector3.forward * 5 * UnityEngine.Time.deltaTime);
            }
            else {
                // Only the first release runs here, because the object is unparented in that same
                // step.
                if (Motor.transform.parent != null) {
                    Motor.transform.parent = null;
                    Motor.rigidbody.isKinematic = false;
                    Motor.rigidbody.useGravity = true;
                }
            }
        }
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other) {
        if (other.gameObject.tag == "Motor") {
            other.gameObject.rigidbody.isKinematic = true;
            other.gameObject.rigidbody.useGravity = false;
            other.gameObject.transform.parent = gameObject.transform;
            other.gameObject.transform.position = Center.transform.position;
            // A later "Motor"-tagged entry replaces the carried reference.
            Motor = other.gameObject;
            move = true;
        }
    }
}
