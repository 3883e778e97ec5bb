[System.Serializable]
public class ab : UnityEngine.MonoBehaviour {
    private bool gel;

    public ab() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        // The child is counter-rotated by the parent's world z angle, so it keeps its world
        // orientation while the parent swings.
        UnityEngine.Vector3 childEuler = transform.GetChild(0).gameObject.transform.localEulerAngles;
        childEuler.z = -transform.eulerAngles.z;
        transform.GetChild(0).gameObject.transform.localEulerAngles = childEuler;
        // The z angle falls while gel is false and rises back while it is true.
        if (!gel) {
            UnityEngine.Vector3 forwardEuler = transform.localEulerAngles;
            forwardEuler.z = transform.localEulerAngles.z - 20 * UnityEngine.Time.deltaTime;
            transform.localEulerAngles = forwardEuler;
        }
        else {
            UnityEngine.Vector3 returnEuler = transform.localEulerAngles;
            returnEuler.z = transform.localEulerAngles.z + 20 * UnityEngine.Time.deltaTime;
            transform.localEulerAngles = returnEuler;
        }
        // eulerAngles.z is always reported in 0..360, so a rise just past 360 reads as 0..90 and
        // is counted from 360.
        float swingAngle = transform.eulerAngles.z < 90 ? transform.eulerAngles.z + 360 : transform.eulerAngles.z;
        if (!(swingAngle < 360)) {
            gel = false;
        }
        if (!(swingAngle > 180)) {
            gel = true;
        }
    }
}
