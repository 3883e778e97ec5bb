/*
 * Shows a random texture from ADS on the first child. After one second it activates the second
 * child and starts sliding the first child's y toward 0.5 each frame. Kill destroys the whole
 * object.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class MAin
	:
		UnityEngine.MonoBehaviour
{

	private  bool dus	=	false;
	
	public  UnityEngine.Texture[] ADS;

	public virtual   IEnumerator Start(){
		(((this).transform.GetChild(0)).gameObject.guiTexture.texture) = ADS[UnityEngine.Random.Range(0, ADS.Length)]
		;
		yield return (new UnityEngine.WaitForSeconds(1));
		(((this).transform.GetChild(1)).gameObject).SetActive(true)
		;
		(dus) = (true)
		;
	}

	public virtual  void Kill(){
		UnityEngine.Object.Destroy(((this).gameObject));
	}

	public virtual   void Update(){
		if (dus)
		{
			
			UnityEngine.Vector3 pos = ((this).transform.GetChild(0)).transform.position;
			pos.y = UnityEngine.Mathf.Lerp((((this).transform.GetChild(0)).transform.position.y), (0.5f), (UnityEngine.Time.deltaTime * 5));
			((this).transform.GetChild(0)).transform.position = pos
			;
		}
	}

}
