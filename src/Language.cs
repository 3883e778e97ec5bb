/*
 * Holds a Lang field and language string; OnEnable is empty.
 */
using System;

[Serializable]
public class Language
	:
		UnityEngine.MonoBehaviour
{

	private  Lang LMan;
	
	private  string currentLang;

	public virtual   void OnEnable(){
	}

}
