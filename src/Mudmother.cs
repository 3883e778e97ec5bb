/*
 * Sicrat and Sicratma set Basla, and Sicra allows only one Splash at a time. Each Splash picks one
 * of children 0–4, sets its alpha to 90, then waits a second before another can start.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Mudmother
	:
		UnityEngine.MonoBehaviour
{

	private  bool Sicra	=	false;
	
	private  bool Basla	=	false;

	public virtual   void Start(){
		(Sicra) = (true)
		;
		(Basla) = (false)
		;
	}

	public virtual   void Sicrat(){
		(Basla) = (true)
		;
	}

	public virtual   void Sicratma(){
		(Basla) = (false)
		;
	}

	public virtual   void Update(){
		if (((Sicra) && (Basla)))
		{
			StartCoroutine_Auto(Splash())
			;
		}
	}

	public virtual   IEnumerator Splash(){
		(Sicra) = (false)
		;
		int child = 	UnityEngine.Random.Range(0, 5);
		UnityEngine.Color color = ((this).transform.GetChild(child)).gameObject.guiTexture.color;
		color.a = (90);
		((this).transform.GetChild(child)).gameObject.guiTexture.color = color
		;
		yield return (new UnityEngine.WaitForSeconds(1));
		(Sicra) = (true)
		;
	}

}
