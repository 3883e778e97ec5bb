using UnityEngine;
[System.Serializable]
public class FakeBar : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Vector3 s = transform.localScale;
		s.x = 0;
		transform.localScale = s;
	
	}
	
	// Update is called once per frame
	void Update () {

		Vector3 s = transform.localScale;
		// Eases x scale toward 1 each frame, closing most of the gap quickly and then slowing.
		s.x = Mathf.Lerp (transform.localScale.x, 1, Time.deltaTime*2);
		transform.localScale = s;
	
		// The x offset is half the current scale, so 0.6 scale sits at x 0.3.
		Vector3 p = transform.localPosition;
		p.x = transform.localScale.x / 2;
		transform.localPosition = p;
	}
}
