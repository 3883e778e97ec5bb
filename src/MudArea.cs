/*
 * Each frame it compares the distance between this object and the Player-tagged object with Cap,
 * then messages the object named Mudmother.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class MudArea
	:
		UnityEngine.MonoBehaviour
{

	private  UnityEngine.GameObject Player;
	
	public  float Cap;

	public virtual   IEnumerator Start(){
		// Player stays null for the first 0.2 s, so Update does nothing until then.
		yield return (new UnityEngine.WaitForSeconds(0.2f));
		(Player) = (UnityEngine.GameObject.FindGameObjectWithTag(("Player")))
		;
	}

	public virtual   void Update(){
		if(Player){
			// Within Cap it starts Mudmother's splashes every frame, and otherwise stops them.
			if ((((UnityEngine.Vector3.Distance(((this).transform.position), Player.transform.position) >= Cap)) == (false)))
			{
				UnityEngine.GameObject.Find(("Mudmother")).SendMessage(("Sicrat"))
				;
			}
			else
			{
				UnityEngine.GameObject.Find(("Mudmother")).SendMessage(("Sicratma"))
				;
			}
		}
	}

}
