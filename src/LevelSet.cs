/*
 * Turns on one of its first two children at start: the second when saved progress is past level 4,
 * the first otherwise.
 */
using UnityEngine;

[System.Serializable]
public class LevelSet : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
		if (
		PlayerPrefs.GetString("Mode")=="Career"){
		// Career mode checks only whether the Level5 key exists, not its value.
		if(PlayerPrefs.HasKey("Level5")){
		transform.GetChild(1).gameObject.SetActive(true);
		}else{
		transform.GetChild(0).gameObject.SetActive(true);
		}}else
		{
		// A missing Level key reads as 0, so the first child is shown.
		if(PlayerPrefs.GetInt("Level")>4){
		transform.GetChild(1).gameObject.SetActive(true);
		}else{
		transform.GetChild(0).gameObject.SetActive(true);	
		}
		}
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	}
	
	public virtual void Main () {}
}
