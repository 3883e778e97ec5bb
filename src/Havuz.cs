/// <summary>
/// Animates this object's material with time-based scale and offset. The main texture scale swings
/// between 0.9 and 1.1 and the bump map scale between 9.8 and 10.2, following the cosine and sine
/// of time. Both scroll at 0.05 units per second, with the bump map running diagonally against the
/// main texture. Any object entering the trigger spawns Surface at that object's x and z but at
/// this object's height.
/// </summary>
[System.Serializable]
public class Havuz : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject Splash;
    public UnityEngine.GameObject Surface;

    public Havuz() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        float scaleX = UnityEngine.Mathf.Cos(UnityEngine.Time.time) * 0.1f + 1;
        float scaleY = UnityEngine.Mathf.Sin(UnityEngine.Time.time) * 0.1f + 1;
        float bumpScaleX = UnityEngine.Mathf.Cos(UnityEngine.Time.time) * 0.2f + 10;
        float bumpScaleY = UnityEngine.Mathf.Sin(UnityEngine.Time.time) * 0.2f + 10;
        // In Unity, reading renderer.material gives this renderer its own material instance, so
        // these changes do not alter other objects that share the asset.
        renderer.material.mainTextureScale = new UnityEngine.Vector2(scaleX, scaleY);
        renderer.material.SetTextureScale("_BumpMap", new UnityEngine.Vector2(bumpScaleX, bumpScaleY));
        float offset = UnityEngine.Time.time * 0.05f;
        float reverseOffset = - UnityEngine.Time.time * 0.05f;
        renderer.material.SetTextureOffset("_MainTex", new UnityEngine.Vector2(offset, 0));
        renderer.material.SetTextureOffset("_BumpMap", new UnityEngine.Vector2(reverseOffset, offset));
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider other) {
        UnityEngine.Object.Instantiate(Surface, new UnityEngine.Vector3(other.gameObject.transform.position.x, transform.position.y, other.gameObject.transform.position.z), UnityEngine.Quaternion.identity);
    }
}
