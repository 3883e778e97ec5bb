/// <summary>
/// On every physics step in which something stays in contact, logs that object's name. It then
/// pushes the "Motor"-tagged object, found by tag rather than the touching object, along its right
/// axis with force Kuvvet.
/// </summary>
[System.Serializable]
public class Rampa : UnityEngine.MonoBehaviour {
    public float Kuvvet;

    public Rampa() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
    }
    public virtual void OnCollisionStay(UnityEngine.Collision collision) {
        UnityEngine.MonoBehaviour.print(collision.gameObject.name);
        UnityEngine.GameObject.FindGameObjectWithTag("Motor").rigidbody.AddForce(UnityEngine.GameObject.FindGameObjectWithTag("Motor").transform.right * Kuvvet);
    }
}
