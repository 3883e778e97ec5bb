/*
 * Start sets the y scale to oran times the x scale times the screen's width/height ratio. For
 * example, oran 0.5, x 0.2 and 1920×1080 give about 0.178. A positive Konum puts the top edge at
 * 1, a negative one the bottom edge at 0.
 */
using System;

[Serializable]
public class GuiEsitleme
	:
		UnityEngine.MonoBehaviour
{

	private  float x	=	0;
	
	private  float y	=	0;
	
	public  float oran;
	
	public  int Konum	=	0;

	public virtual  void Start(){
		
		(x) = ((this).transform.localScale.x)
		;
		
		(y) = ((this).transform.localScale.y)
		;
		
		UnityEngine.Vector3 scale = (this).transform.localScale;
		scale.y = oran * x * UnityEngine.Screen.width / UnityEngine.Screen.height;
		(this).transform.localScale = scale
		;
		if ((Konum > 0))
		{
			
			UnityEngine.Vector3 pos = (this).transform.localPosition;
			pos.y = (1 - ((this).transform.localScale.y / 2));
			(this).transform.localPosition = pos
			;
		}
		
		if ((Konum < 0))
		{
			
			UnityEngine.Vector3 pos = (this).transform.localPosition;
			pos.y = ((this).transform.localScale.y / 2);
			(this).transform.localPosition = pos
			;
		}
	}

	public virtual   void Update(){
	}

}
