/// <summary>
/// Turns on gravity for this body once the "Motor"-tagged object is within 150 units. It looks that
/// object up by tag twice per frame, and nothing here turns gravity back off.
/// </summary>
[System.Serializable]
public class TopAtar : UnityEngine.MonoBehaviour {
    public TopAtar() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        if (UnityEngine.GameObject.FindGameObjectWithTag("Motor") != null) {
            if (!(UnityEngine.Vector3.Distance(transform.position, UnityEngine.GameObject.FindGameObjectWithTag("Motor").gameObject.transform.position) >= 150)) {
                rigidbody.useGravity = true;
            }
        }
    }
}
