/// <summary>
/// One second after a collision, makes the rigidbody dynamic with gravity so it starts to fall.
/// temas stays false, so every collision starts its own one-second wait.
/// </summary>
[System.Serializable]
public class KirilanCam : UnityEngine.MonoBehaviour {
    private bool temas;

    public KirilanCam() {
    }
    public virtual void Start() {
        temas = false;
    }
    public virtual void Update() {
    }
    public virtual System.Collections.IEnumerator OnCollisionEnter(UnityEngine.Collision collision) {
        if (!temas) {
            yield return new UnityEngine.WaitForSeconds(1);
            rigidbody.useGravity = true;
            rigidbody.isKinematic = false;
        }
    }
}
