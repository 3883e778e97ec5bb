/*
 * Spawns one randomly chosen Trailers entry at (-100,-100,-100) with this object's rotation.
 */
using UnityEngine;
[System.Serializable]
public class VehicleTrailer : MonoBehaviour {
	

public GameObject[] Trailers;


		
		void Start () {
		
		
		
		Instantiate(Trailers[Random.Range(0,Trailers.Length)],new Vector3(-100,-100,-100),transform.rotation);
		
		
		
		}
		

		void Update () {
		
		
		
		
		}
		
		
}
