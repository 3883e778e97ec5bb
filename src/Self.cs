/*
 * On click, opens an app store page through a market URL.
 */
using System;

[Serializable]
public class Self
	:
		UnityEngine.MonoBehaviour
{

	public virtual   void OnMouseDown(){
		UnityEngine.Application.OpenURL((("market://details?id=" + "com.SyvaRen.TrialsRiderMultiplayer")));
	}

}
