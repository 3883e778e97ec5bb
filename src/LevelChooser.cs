/*
 * Applies the inspector's fog color, fog density, ambient light and skybox material to the scene's
 * global RenderSettings once, when the component starts.
 */
using UnityEngine;

[System.Serializable]
public class LevelChooser : MonoBehaviour {
	
	public Color FogColor;
	public Color Ambient;
	public float FogDenst;
	public Material sky;
	public GameObject[] TxtObje;
	public Material[] TxtTexture;
	// Use this for initialization
	public virtual void Start () {	RenderSettings.fogColor	=FogColor;
		RenderSettings.fogDensity=FogDenst;
		RenderSettings.ambientLight=Ambient;
		RenderSettings.skybox=sky;
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
	
	public virtual void Main () {}
}
