[System.Serializable]
public class YayJoint : UnityEngine.MonoBehaviour {
    private float StartPos;
    private float DeltaPos;
    public float Kuvvet;

    public YayJoint() {
    }
    public virtual void Start() {
        StartPos = transform.position.y;
    }
    public virtual void Update() {
        DeltaPos = StartPos - transform.position.y;
    }
    public virtual void OnCollisionEnter(UnityEngine.Collision collision) {
        // Children of the "Motor" object send Ziplat with value 2 to it; objects with no parent are
        // passed over.
        if (collision.gameObject.transform.parent != null && collision.gameObject.transform.parent.tag == "Motor") {
            collision.gameObject.transform.parent.gameObject.SendMessage("Ziplat", 2);
        }
    }
}
