/// <summary>
/// On its first collision, waits Sure seconds, then tilts the object 90 degrees about its local x
/// axis over nine frames. It holds that angle for 5 seconds and then turns back the same way. Unity
/// runs an IEnumerator-returning OnCollisionEnter as a coroutine, and temas is never cleared, so
/// the whole sequence runs once.
/// </summary>
[System.Serializable]
public class AcilirTuzak : UnityEngine.MonoBehaviour {
    private bool temas;
    public float Sure;

    public AcilirTuzak() {
    }
    public virtual void Start() {
        temas = false;
        // Start overwrites any Sure set in the Inspector with 0.7.
        Sure = 0.7f;
    }
    public virtual void Update() {
    }
    public virtual System.Collections.IEnumerator OnCollisionEnter(UnityEngine.Collision collision) {
        if (!temas) {
            temas = true;
            yield return new UnityEngine.WaitForSeconds(Sure);
            int step = 1;
            // step runs from 1 to 9, so there are nine frames of 10 degrees, 90 degrees in all.
            while(step < 10) {
                transform.Rotate(10f, 0f, 0f);
                yield return null;
                step++;
            }
            yield return new UnityEngine.WaitForSeconds(5f);
            int i = 1;
            while(i < 10) {
                transform.Rotate(-10f, 0f, 0f);
                yield return null;
                i++;
            }
        }
    }
}
