/*
 * Plays clip a once whenever a Click message arrives, such as the one DialogClose sends.
 */
using UnityEngine;
[System.Serializable]
public class SEs : MonoBehaviour {
	
	
	 
		
        public AudioClip a;
        
		void Start () {
		
	
		}
		
			void Click () {
		
	
		audio.PlayOneShot(a);
		}	
	
		
}
