/*
 * Plays the idle animation until the object tagged Player comes within Mesafe, then plays the run
 * animation, moves forward at Speed each frame and destroys itself after YokOl seconds.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Animals : MonoBehaviour {
Transform Player;
public string idle;
public string run;
public float Speed;
public float Mesafe;
public float YokOl;
bool Danger; 
// Use this for initialization
IEnumerator Start () {
	Danger = false;
	yield return new WaitForSeconds(0.1f);
	Player = GameObject.FindGameObjectWithTag("Player").transform;
}

// Update is called once per frame
void Update (){
	if(Player != null)
	if(Vector3.Distance(transform.position,Player.position)<Mesafe){
		// Danger is never set back to false, so once triggered the animal keeps running.
		Danger = true;
	}
	if(!Danger)
	animation.Play(idle);
	else
	{
		StartCoroutine(Count());
		animation.Play(run);
		transform.Translate ( Vector3.forward * Time.deltaTime * Speed);
	}
		
}
IEnumerator Count(){
	yield return new WaitForSeconds(YokOl);
	Destroy(gameObject);
}
}
