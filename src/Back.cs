/*
 * On click, tells LevelManager to go back and Ses to click.
 */
using System;

[Serializable]
public class Back
	:
		UnityEngine.MonoBehaviour
{

	public virtual   void OnMouseDown(){
		(UnityEngine.GameObject.Find("LevelManager"))
		.SendMessage(("Back"));
		(UnityEngine.GameObject.Find("Ses"))
		.SendMessage(("Click"));
	}

}
