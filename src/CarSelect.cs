/*
 * Shows one of five child car objects at a time and swaps them behind a screen fade. The d key and
 * CarSelecter clicks, which arrive through SendMessage, both start SelectCar. SelectCar fades the
 * Fader texture in over 25 frames and activates only the chosen child. It then stores the pick,
 * toggles two dependent objects, and fades back out. In PlayerPrefs, a key equal to a car index
 * marks that car as available, and "Car" holds the current pick.
 */
using UnityEngine; 
using System.Collections;

[System.Serializable] public
class CarSelect : MonoBehaviour
{
	private GUITexture Fader;
	private int Car;
	public int Carid;

	public void Start () {
		Fader = GameObject.Find("Fader").guiTexture;
		Car = 0;
		// Car is 0 here, so the key "0" is created and the first car always counts as available.
		if(!PlayerPrefs.HasKey(Car.ToString())) PlayerPrefs.SetInt(Car.ToString(), 1);
	}
	
	// Update is called once per frame
	public void Update () {
		if(Input.GetKeyDown("d")) StartCoroutine(SelectCar(1));
	}
	
	/// <summary>
	/// Cycles the shown car by step, wrapping 0..4, with a fade out and back in around the swap so the
	/// change happens behind the fader.
	/// </summary>
	public IEnumerator SelectCar(int step){
		Fader.transform.position = new Vector3(Fader.transform.position.x, Fader.transform.position.y, 5);
		
		Car += step;
		// Wraps the index: from 4 a step of 1 gives 0, and from 0 a step of -1 gives 4.
		if(Car > 4) Car = 0;
		if(Car < 0) Car = 4;
		
		for(int i = 0; i < 25; i++){
			Fader.color = new Color(Fader.color.r, Fader.color.g, Fader.color.b, 0.04f * i);
			yield return null;
		}
		for(int i = 0; i < 5; i++){
			if(Car != i) transform.GetChild(i).gameObject.SetActive(false);
			else transform.GetChild(i).gameObject.SetActive(true);
		}
		
		// "Car" is only updated for available cars, so an unavailable one can be viewed but not
		// kept.
		if(PlayerPrefs.HasKey(Car.ToString())){
			PlayerPrefs.SetInt("Car", Car);
			Fader.transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("CarSelectLayer").transform.GetChild(3).gameObject.SetActive(true);
		}
		else{
			Fader.transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("CarSelectLayer").transform.GetChild(3).gameObject.SetActive(false);
		}
		
		for(int i = 25; i >= 0; i--){
			Fader.color = new Color(Fader.color.r, Fader.color.g, Fader.color.b, 0.04f * i);
			yield return null;
		}
		
		Fader.transform.position = new Vector3(Fader.transform.position.x, Fader.transform.position.y, -5);
	}
}
