/*
 * show moves the first two children to world height 0.5 and keeps their x and z.
 */
using UnityEngine;

[System.Serializable]
public class RestartLoad : MonoBehaviour {
	
	public virtual void show () {
	transform.GetChild(0).transform.position=new Vector3(transform.GetChild(0).transform.position.x,0.5f,transform.GetChild(0).transform.position.z);
	transform.GetChild(1).transform.position=new Vector3(transform.GetChild(1).transform.position.x,0.5f,transform.GetChild(1).transform.position.z);
	}
	
	public virtual void Main () {}
}
