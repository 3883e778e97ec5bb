/*
 * Moves the object back and forth along its local z. It eases toward two units behind its rest
 * depth. Once within 0.1 of that point, it steps forward 0.3 each frame until it passes the rest
 * depth, then snaps back and repeats.
 */
using UnityEngine;

[System.Serializable]
public class MaviDarbe : MonoBehaviour {
float startPoz;
bool Vur;
	// Use this for initialization
	public virtual void Start () {
	startPoz=transform.localPosition.z;
	// Starts at a random depth up to 2 units behind the rest depth.
	transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y,Random.Range(startPoz,startPoz-2));
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if(!Vur){
		transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y,Mathf.Lerp(transform.localPosition.z,startPoz-2,Time.deltaTime));
		}else{
		transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y,transform.localPosition.z+0.3f);
			}
		// Lerp only approaches startPoz-2, so this 1.9 threshold is what flips Vur.
		if(transform.localPosition.z<startPoz-1.9f){
		Vur=true;
		}
		if(transform.localPosition.z>startPoz){
		transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y,startPoz);
		Vur=false;
		}
	}
	
	public virtual void Main () {}
}
