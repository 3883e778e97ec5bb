/*
 * Clicking the collider flips OyunMenu.show, opening or closing its menu.
 */
using UnityEngine;

[System.Serializable]
public class MenuToggleButton : MonoBehaviour {
	
	
	public virtual void OnMouseDown () {
		OyunMenu.show=!OyunMenu.show;
	}
	
	public virtual void Main () {}
}
