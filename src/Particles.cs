/*
 * Sets both min and max emission each frame to 3.2 times the Player's speed; 10 units per second
 * gives 32.
 */
using UnityEngine;
[System.Serializable]
public class Particles : MonoBehaviour {
	
	Rigidbody Player;
	
		void Start () {
			
			
			
		Player = GameObject.FindGameObjectWithTag("Player").rigidbody;
		
		
		
		}
		
		void Update () {
		GetComponent<ParticleEmitter>().maxEmission = Player.velocity.magnitude*3.2f;
		GetComponent<ParticleEmitter>().minEmission = Player.velocity.magnitude*3.2f;
		}
}
