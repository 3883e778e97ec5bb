/*
 * Start hides the mesh and turns the collider into a trigger. Once anything enters, the flag stays
 * set. From then on, every frame the Main Camera eases toward the first child's position at rate
 * deltaTime·Damp and faces the Player-tagged object.
 */
using System;

[Serializable]
public class Camtrigger
	:
		UnityEngine.MonoBehaviour
{

	public  UnityEngine.GameObject Cam;
	
	private  bool ent	=	false;
	
	public  float Damp;

	public virtual   void Start(){
		((UnityEngine.MeshRenderer)(this).GetComponent(typeof(UnityEngine.MeshRenderer))).enabled = false
		;
		((this).collider).isTrigger = true
		;
		(Cam) = (UnityEngine.GameObject.Find("Main Camera"))
		;
		(ent) = (false)
		;
	}

	public virtual   void OnTriggerEnter(UnityEngine.Collider other){
		(ent) = (true)
		;
	}

	public virtual   void Update(){
		if (ent)
		{
			(Cam.transform.position) = UnityEngine.Vector3.Lerp((Cam.transform.position), ((((this).transform.GetChild(0)).transform.position)), (UnityEngine.Time.deltaTime * Damp))
				;
			Cam.transform.LookAt(UnityEngine.GameObject.FindGameObjectWithTag(("Player")).transform.position)
			;
		}
	}

}
