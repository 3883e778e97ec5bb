/*
 * Eases this object toward a target (x, y) that GuiManager sets each frame through Xd and Yd. Each
 * axis covers 5 × deltaTime of the remaining gap per frame, so motion slows as it nears the
 * target.
 */
using UnityEngine;

[System.Serializable] public
class Layers : MonoBehaviour{
	
	public float x;
	public float y;
	
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		if(gameObject.name != "LoadingLayer"){
			if(transform.position.x != x){
				// Example: at 60 fps the factor is about 0.083, so moving from 1 toward 0 the
				// first step lands near 0.917.
				float xd = Mathf.Lerp(transform.position.x, x, 5 * Time.deltaTime);
				transform.position = new Vector3(xd, transform.position.y, transform.position.z);
			}
			if(transform.position.y != y){
				float yd = Mathf.Lerp(transform.position.y, y, 5 * Time.deltaTime);
				transform.position = new Vector3(transform.position.x, yd, transform.position.z);
			}
		}
		else{
			if(transform.position.x != x){
				float xd = Mathf.Lerp(transform.position.x, x, 5 * Time.deltaTime);
				transform.position = new Vector3(xd, transform.position.y, transform.position.z);
			}
			if(transform.position.y != y){
				float yd = Mathf.Lerp(transform.position.y, y, 5 * Time.deltaTime);
				transform.position = new Vector3(transform.position.x, yd, transform.position.z);
			}
		}
	}
	
	/// <summary>
	/// Called by name through SendMessage; only the target changes here, and Update does the
	/// moving.
	/// </summary>
	public void Xd(float xd){
		x = xd;
	}
	
	public void Yd(float yd){
		y = yd;
	}
}
