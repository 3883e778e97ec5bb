/*
 * Start rescales the object once so that its on-screen width and height keep the x:y ratio
 * whatever the screen's aspect; Update does nothing.
 */
using System;

[Serializable]
public class BoyOranla
	:
		UnityEngine.MonoBehaviour
{

	public  float x	=	0;
	
	public  float y	=	0;
	
	public  bool Dikey	=	false;

	public virtual   void Start(){
		if ((Dikey) == (false))
		{
			
			UnityEngine.Vector3 scale = (this).transform.localScale;
			// Example: a 1920×1080 screen, x scale 1, x=16, y=9 gives 1920·9/16/1080 = 1.
			scale.y = ((((UnityEngine.Screen.width * (this).transform.localScale.x) * y) / x) / UnityEngine.Screen.height);
			(this).transform.localScale = scale
			;
		}
		else
		{
			
			UnityEngine.Vector3 scale = (this).transform.localScale;
			scale.x = ((((UnityEngine.Screen.height * (this).transform.localScale.y) * x) / y) / UnityEngine.Screen.width);
			(this).transform.localScale = scale
			;
			
			UnityEngine.Vector3 pos = (this).transform.localPosition;
			// Moving the centre to half the width puts the left edge at 0.
			pos.x = ((this).transform.localScale.x / 2);
			(this).transform.localPosition = pos
			;
		}
	}

	public virtual   void Update(){
	}

}
