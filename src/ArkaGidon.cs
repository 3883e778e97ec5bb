/*
 * Swings this object about its z axis to follow the vertical travel of Teker, treating its own x
 * scale as a hypotenuse. Start records Teker's starting height and that length. Each frame, Update
 * takes the height change as the opposite side, so z becomes minus the arcsine angle. For example,
 * with length 2 and a rise of 1, asin(0.5) gives 30°, so z is -30.
 */
using System;
using Boo.Lang.Runtime;

[Serializable]
public class ArkaGidon
	:
		UnityEngine.MonoBehaviour
{

	private  float TekerStartPos	=	0.0f;
	
	private  float DeltaPos	=	0.0f;
	
	private  float Hipotenus	=	0.0f;
	
	private  float Aci	=	0.0f;
	
	public  bool on	=	false;
	
	public  UnityEngine.Transform Teker;

	public virtual   void Start(){
		(TekerStartPos) = (Teker.localPosition.y)
		;
		(Hipotenus) = ((this).transform.localScale.x)
		;
	}

	public virtual   void Update(){
		// The check uses last frame's DeltaPos, so once the offset reaches ±1.5, Update stops for
		// good.
		if ((((((Teker).transform.parent) != null)) && ((((DeltaPos >= 1.5f)) == (false)))))
		{
			if ((((DeltaPos <= (-1.5f))) == (false)))
			{
				(DeltaPos) = ((Teker.localPosition.y - TekerStartPos))
				;
				// The arcsine is only defined strictly inside -1..1; at or beyond that the
				// rotation snaps back to 0.
				if ((((((DeltaPos / Hipotenus) <= (-1))) == (false)) && ((((DeltaPos / Hipotenus) >= 1)) == (false))))
				{
					(Aci) = ((UnityEngine.Mathf.Rad2Deg * UnityEngine.Mathf.Asin((DeltaPos / Hipotenus))))
					;
					if ((RuntimeServices.EqualityOperator(Aci, null) == false))
					{
						
						UnityEngine.Vector3 angles = (this).transform.localEulerAngles;
						angles.z = (-Aci);
						(this).transform.localEulerAngles = angles
						;
					}
				}
				else
				{
					
					UnityEngine.Vector3 angles = (this).transform.localEulerAngles;
					angles.z = 0;
					(this).transform.localEulerAngles = angles
					;
				}
			}
		}
	}

}
