/*
 * Every frame it moves the guiTexture alpha toward 0 by a deltaTime·2 share, so the fade slows as
 * it nears zero.
 */
using System;

[Serializable]
public class MudSplash
	:
		UnityEngine.MonoBehaviour
{

	public virtual   void Start(){
	}

	public virtual   void Update(){
		UnityEngine.Color color = (this).guiTexture.color;
		color.a = UnityEngine.Mathf.Lerp((((this).guiTexture.color.a)), (0), (UnityEngine.Time.deltaTime * 2));
		(this).guiTexture.color = color
		;
	}

}
