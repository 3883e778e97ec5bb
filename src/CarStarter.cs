/// <summary>
/// Instantiates one car prefab at this object's position and rotation. In "Free" mode the saved
/// "Car" int picks the index, and otherwise CareerId picks it. CareerId is also copied into the
/// static Unlock.
/// </summary>
[System.Serializable]
public class CarStarter : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject[] Cars;
    public int CareerId;
    [System.NonSerialized]
    public static int Unlock;

    public CarStarter() {
    }
    public virtual void Start() {
        Unlock = CareerId;
        if (UnityEngine.PlayerPrefs.GetString("Mode") == "Free") {
            // The saved "Car" index must fall within Cars.
            UnityEngine.Object.Instantiate(Cars[UnityEngine.PlayerPrefs.GetInt("Car")], transform.position, transform.rotation);
        }
        else {
            UnityEngine.Object.Instantiate(Cars[CareerId], transform.position, transform.rotation);
        }
    }
}
