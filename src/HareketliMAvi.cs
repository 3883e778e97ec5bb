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
        float leftX;
        UnityEngine.Vector3 leftPos;
        float rightX;
        UnityEngine.Vector3 rightPos;
        // Eases left towards StartPosX - 8, switches at -7.9, then eases back to StartPosX + 0.1
        // and switches at StartPosX.
        if (!It) {
            // Lerp by deltaTime covers a fraction of the remaining gap each frame, so the target
            // is approached but never reached; the switch points sit just inside it.
            leftX = UnityEngine.Mathf.Lerp(transform.position.x, StartPosX - 8, UnityEngine.Time.deltaTime);
            leftPos = transform.position;
            leftPos.x = leftX;
            transform.position = leftPos;
        }
        else {
            rightX = UnityEngine.Mathf.Lerp(transform.position.x, StartPosX + 0.1f, UnityEngine.Time.deltaTime);
            rightPos = transform.position;
            rightPos.x = rightX;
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
