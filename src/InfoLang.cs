/*
 * Declares a Lang field and a current-language string; OnEnable has an empty body.
 */
using UnityEngine;
[System.Serializable]
public class InfoLang : MonoBehaviour {
	

	    
		Lang LMan;
		
		private string currentLang;
		
		void OnEnable () {
		}
		
}
