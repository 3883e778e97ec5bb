/*
 * Each frame, shifts this object's local y by the same amount Teker's local y has moved from its
 * start; for example, Teker up 0.1 moves this object up 0.1.
 */
using UnityEngine;

[System.Serializable]
public class OnGidon : MonoBehaviour {
float StartPos;
public Transform Teker;
float DeltaPos;
float MyStart;
	// Use this for initialization
	public virtual void Start () {
	StartPos=Teker.transform.localPosition.y;
	MyStart=transform.localPosition.y;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	// Tracking stops once Teker has no parent.
	if(Teker.transform.parent!=null){
	DeltaPos=StartPos-Teker.transform.localPosition.y;
	transform.localPosition=new Vector3(transform.localPosition.x,MyStart-DeltaPos,transform.localPosition.z);
	}
	}
	
	public virtual void Main () {}
}
