// Stand-in for the ad service: the component on the scene object "Reklam" that takes the game's Show
// message. It shows no ad; it counts and prints each one asked for.
using UnityEngine;

public class Reklam : MonoBehaviour {
	public int asked;

	void Show() {
		asked++;
		Debug.Log("Reklam: an ad was asked for");
	}
}
