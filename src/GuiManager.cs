/*
 * Drives the menu layout from the shared static state. Each frame Update maps state 0 to 4 onto a
 * Layer value and sends Xd and Yd targets to five named layer objects, and Layers then eases each
 * one toward its target. In every state exactly one layer gets the target (0, 0), and the rest sit
 * at 1 or -1 on one axis. Buttons elsewhere change state directly or through Next and Back. Start
 * resets state to 0, restores time and seeds PlayerPrefs.
 */
using UnityEngine; 

/// <summary>
/// Values follow state 0 to 4 in declaration order; Update holds the mapping.
/// </summary>
public enum Layer{M, C, L, Y, S}

[System.Serializable] public
class GuiManager : MonoBehaviour
{
	public Layer L;
	/// <summary>
	/// Shared by many scripts; a value outside 0 to 4 sets no Layer, so L keeps the previous one
	/// and the last layout keeps being sent.
	/// </summary>
	static public int state;
	
	public void Start () {
		// Clears "rek", which Next and StoryClick also write.
		PlayerPrefs.SetFloat("rek", 0);
		// Layers moves by Time.deltaTime, which is scaled, so a zero time scale would freeze every
		// layer.
		Time.timeScale = 1;
		state = 0;
		
		// Career starts at 1 on a first run; StoryClick copies it into Level.
		if(!PlayerPrefs.HasKey("Career")) PlayerPrefs.SetInt("Career", 1);
	}
	
	/// <summary>
	/// Neither Next nor Back clamps state; see the note on state for what an out-of-range value
	/// does.
	/// </summary>
	public void Next(){
		state++;
	}
	
	public void Back(){
		state--;
	}
	
	// Update is called once per frame
	public void Update () {
		
		if(state == 0)	L = Layer.M;
		if(state == 1)	L = Layer.C;
		if(state == 2)	L = Layer.L;
		if(state == 3)	L = Layer.Y;
		if(state == 4)	L = Layer.S;

		// All ten targets are rewritten every frame, so whatever else sets them is overridden on
		// the next Update.
		switch(L){
			case Layer.M:
				GameObject.Find("MainLayer").SendMessage("Xd", 0);
				GameObject.Find("MainLayer").SendMessage("Yd", 0);
				
				GameObject.Find("LevelSelectLayer").SendMessage("Xd", 0);
				GameObject.Find("LevelSelectLayer").SendMessage("Yd", -1);
				GameObject.Find("CarSelectLayer").SendMessage("Xd", 0);
				GameObject.Find("CarSelectLayer").SendMessage("Yd", -1);
				GameObject.Find("LoadingLayer").SendMessage("Xd", 0);
				GameObject.Find("LoadingLayer").SendMessage("Yd", 1);
				GameObject.Find("SettingsLayer").SendMessage("Xd", 0);
				GameObject.Find("SettingsLayer").SendMessage("Yd", 1);

				break;
			case Layer.C:
				// Example for state 1: MainLayer slides left to x -1 while CarSelectLayer rises
				// from y -1 to 0.
				GameObject.Find("MainLayer").SendMessage("Xd", -1);
				GameObject.Find("MainLayer").SendMessage("Yd", 0);

				GameObject.Find("LevelSelectLayer").SendMessage("Xd", 0);
				GameObject.Find("LevelSelectLayer").SendMessage("Yd", -1);
				GameObject.Find("CarSelectLayer").SendMessage("Xd", 0);
				GameObject.Find("CarSelectLayer").SendMessage("Yd", 0);
				GameObject.Find("LoadingLayer").SendMessage("Xd", 0);
				GameObject.Find("LoadingLayer").SendMessage("Yd", 1);
				GameObject.Find("SettingsLayer").SendMessage("Xd", 0);
				GameObject.Find("SettingsLayer").SendMessage("Yd", 1);
				
				break;
			case Layer.L:
				GameObject.Find("MainLayer").SendMessage("Xd", -1);
				GameObject.Find("MainLayer").SendMessage("Yd", 0);
				
				GameObject.Find("LevelSelectLayer").SendMessage("Xd", 0);
				GameObject.Find("LevelSelectLayer").SendMessage("Yd", 0);
				GameObject.Find("CarSelectLayer").SendMessage("Xd", 0);
				GameObject.Find("CarSelectLayer").SendMessage("Yd", 1);
				GameObject.Find("LoadingLayer").SendMessage("Xd", 0);
				GameObject.Find("LoadingLayer").SendMessage("Yd", 1);
				GameObject.Find("SettingsLayer").SendMessage("Xd", 0);
				GameObject.Find("SettingsLayer").SendMessage("Yd", 1);
				
				break;
			case Layer.Y:
				GameObject.Find("MainLayer").SendMessage("Xd", -1);
				GameObject.Find("MainLayer").SendMessage("Yd", 0);
				
				GameObject.Find("LevelSelectLayer").SendMessage("Xd", 0);
				GameObject.Find("LevelSelectLayer").SendMessage("Yd", -1);
				GameObject.Find("CarSelectLayer").SendMessage("Xd", 0);
				GameObject.Find("CarSelectLayer").SendMessage("Yd", 1);
				GameObject.Find("LoadingLayer").SendMessage("Xd", 0);
				GameObject.Find("LoadingLayer").SendMessage("Yd", 0);
				GameObject.Find("SettingsLayer").SendMessage("Xd", 0);
				GameObject.Find("SettingsLayer").SendMessage("Yd", 1);
				
				break;
			case Layer.S:
				GameObject.Find("MainLayer").SendMessage("Xd", -1);
				GameObject.Find("MainLayer").SendMessage("Yd", 0);
				
				GameObject.Find("LevelSelectLayer").SendMessage("Xd", 0);
				GameObject.Find("LevelSelectLayer").SendMessage("Yd", -1);
				GameObject.Find("CarSelectLayer").SendMessage("Xd", 0);
				GameObject.Find("CarSelectLayer").SendMessage("Yd", -1);
				GameObject.Find("LoadingLayer").SendMessage("Xd", 0);
				GameObject.Find("LoadingLayer").SendMessage("Yd", 1);
				GameObject.Find("SettingsLayer").SendMessage("Xd", 0);
				GameObject.Find("SettingsLayer").SendMessage("Yd", 0);
				
				break;
		}
	}
}
