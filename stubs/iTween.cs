// Replacement for iTween, an outside asset that no registry serves: only the two members Gecis calls.
using UnityEngine;

public class iTween {
	/// <summary>Places target on a smooth curve (Catmull-Rom) through the path's nodes: 0 the first node, 1 the last.</summary>
	public static void PutOnPath(GameObject target, Transform[] path, float percent) {
		int n = path.Length;
		if (n == 1) { target.transform.position = path[0].position; return; }
		Vector3[] p = new Vector3[n + 2];
		for (int i = 0; i < n; i++) p[i + 1] = path[i].position;
		p[0] = p[1] + (p[1] - p[2]);
		p[n + 1] = p[n] + (p[n] - p[n - 1]);
		float t = Mathf.Clamp01(percent) * (n - 1);
		int s = Mathf.Clamp01(percent) >= 1 ? n - 2 : (int)t;
		float u = t - s;
		Vector3 a = p[s], b = p[s + 1], c = p[s + 2], d = p[s + 3];
		target.transform.position = 0.5f * ((-1 * a + 3 * b - 3 * c + d) * (u * u * u) + (2 * a - 5 * b + 4 * c - d) * (u * u) + (c - a) * u + 2 * b);
	}

	/// <summary>Draws the path as editor gizmos; there is no editor here, so it draws nothing.</summary>
	public static void DrawPath(Transform[] path) { }
}
