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
        // Only objects with a parent throw no error here; children of the "Motor" object send
        // Ziplat with value 2 to it.
        if (collision.gameObject.transform.parent.tag == "Motor") {
            collision.gameObject.transform.parent.gameObject.SendMessage("Ziplat", 2);
        }
    }
}
