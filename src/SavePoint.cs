/*
 * When an object tagged Motor enters the trigger, it saves this checkpoint's world position as PX,
 * PY and PZ, and the current scene index as Level, in PlayerPrefs.
 */
using UnityEngine;

[System.Serializable]
public class SavePoint : MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	
	public virtual void OnTriggerEnter(Collider other){
	if(other.gameObject.tag=="Motor"){
	PlayerPrefs.SetFloat("PX",transform.position.x);
	PlayerPrefs.SetFloat("PY",transform.position.y);
	PlayerPrefs.SetFloat("PZ",transform.position.z);
	PlayerPrefs.SetInt("Level",Application.loadedLevel);
	print("hebe");
	}
	}
	
	public virtual void Main () {}
}
