/// <summary>
/// Moves the object back and forth along x between its start position and about 8 units to the
/// left. It lerps toward StartPosX - 8 until it is at or below StartPosX - 7.9, then lerps toward
/// StartPosX + 0.1 until it reaches StartPosX. Because Lerp slows as it nears its target, each
/// target sits slightly past the switch point so the switch is actually reached.
/// </summary>
[System.Serializable]
public class HareketliMAvi : UnityEngine.MonoBehaviour {
    private float StartPosX;
    private bool It;

    public HareketliMAvi() {
    }
    public virtual void Start() {
        StartPosX = transform.position.x;
    }
    public virtual void Update() {
        if (!It) {
            UnityEngine.Vector3 leftPos = transform.position;
            // The rate of deltaTime per frame closes about 1/60 of the gap at 60 fps, so the
            // motion eases out.
            leftPos.x = UnityEngine.Mathf.Lerp(transform.position.x, StartPosX - 8, UnityEngine.Time.deltaTime);
            transform.position = leftPos;
        }
        else {
            UnityEngine.Vector3 rightPos = transform.position;
            rightPos.x = UnityEngine.Mathf.Lerp(transform.position.x, StartPosX + 0.1f, UnityEngine.Time.deltaTime);
            transform.position = rightPos;
        }
        if (!(transform.position.x > StartPosX - 7.9f)) {
            It = true;
        }
        if (!(transform.position.x < StartPosX)) {
            It = false;
        }
    }
}
