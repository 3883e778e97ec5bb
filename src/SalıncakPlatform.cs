/// <summary>
/// Each frame, sets child 0's local z angle to minus this object's world z minus 270. When the
/// object turns only about z, the child therefore keeps a fixed world z angle. For example, with
/// the parent at 30 degrees, the child's local z is -300, so its world z is -270. Two seconds after
/// any collision, gravity is turned on, and temas stays false, so each collision starts its own
/// wait.
/// </summary>
[System.Serializable]
public class SalıncakPlatform : UnityEngine.MonoBehaviour {
    private bool temas;
    public bool sol;
    public bool sag;

    public SalıncakPlatform() {
    }
    public virtual void Start() {
        temas = false;
    }
    public virtual void Update() {
        UnityEngine.Vector3 childEuler = transform.GetChild(0).gameObject.transform.localEulerAngles;
        childEuler.z = - transform.eulerAngles.z - 270;
        transform.GetChild(0).gameObject.transform.localEulerAngles = childEuler;
    }
    public virtual System.Collections.IEnumerator OnCollisionEnter(UnityEngine.Collision collision) {
        if (!temas) {
            yield return new UnityEngine.WaitForSeconds(2);
            rigidbody.useGravity = true;
        }
    }
}
