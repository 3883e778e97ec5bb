/// <summary>
/// On every trigger entry, rotates the object 90 degrees about local x in nine 10-degree frames.
/// Repeated entries keep adding rotation.
/// </summary>
[System.Serializable]
public class seri2Gecis : UnityEngine.MonoBehaviour {
    public seri2Gecis() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other) {
        int step = 1;
        while(step < 10) {
            transform.Rotate(10f, 0f, 0f);
            yield return null;
            step++;
        }
    }
}
