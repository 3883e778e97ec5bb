/*
 * On click, sends Kill to this object's grandparent.
 */
using System;

[Serializable]
public class Close
	:
		UnityEngine.MonoBehaviour
{

	public virtual   void OnMouseDown(){
		(((this).transform.parent).gameObject.transform.parent).gameObject.SendMessage(("Kill"))
		;
	}

}
