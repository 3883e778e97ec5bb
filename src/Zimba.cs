/// <summary>
/// Repeats a cycle that rises at 2 units per second until y exceeds ust. It then falls toward alt
/// with a Lerp whose rate starts at 10 and grows by 10 each second. Once y is below alt + 0.1 it
/// starts rising again.
/// </summary>
[System.Serializable]
public class Zimba : UnityEngine.MonoBehaviour {
    private bool dus;
    private float dropSpeed;
    public float alt;
    public float ust;

    public Zimba() {
    }
    public virtual void Start() {
        dus = false;
    }
    public virtual void Update() {
        if (!(transform.position.y >= ust) && !dus) {
            UnityEngine.Vector3 risePos = transform.position;
            risePos.y = transform.position.y + 2 * UnityEngine.Time.deltaTime;
            transform.position = risePos;
            // Resetting dropSpeed while rising makes every fall start from the same rate.
            dropSpeed = 10;
        }
        if (!(transform.position.y <= ust)) {
            dus = true;
        }
        if (dus) {
            dropSpeed += 10 * UnityEngine.Time.deltaTime;
            UnityEngine.Vector3 fallPos = transform.position;
            fallPos.y = UnityEngine.Mathf.Lerp(transform.position.y, alt, dropSpeed * UnityEngine.Time.deltaTime);
            transform.position = fallPos;
        }
        if (!(transform.position.y >= alt + 0.1f)) {
            dus = false;
        }
    }
}
