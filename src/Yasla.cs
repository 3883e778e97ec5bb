using UnityEngine; 

[System.Serializable] public
class Yasla : MonoBehaviour
{
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Keeps the top edge pinned to viewport y 1 whatever the height.
		transform.position = new Vector3(transform.position.x, 1 - transform.localScale.y/2, transform.position.z);
	}
}
