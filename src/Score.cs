using UnityEngine;
[System.Serializable]
public class Score : MonoBehaviour {
	
	
	

		// Use this for initialization
		void Start () {
			
	
		}
		

		/// <summary>
		/// Both callbacks are empty, so this component adds no behaviour.
		/// </summary>
		void Update () {
		
		
		
		
		}
		
		
}
