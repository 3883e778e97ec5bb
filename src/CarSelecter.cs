/*
 * A click sends Click to Ses, then SelectCar with step Deger to Araclar.
 */
using UnityEngine; 

[System.Serializable] public
class CarSelecter : MonoBehaviour
{
	public int Deger;

	public void OnMouseDown(){
		GameObject.Find("Ses").SendMessage("Click");
		GameObject.Find("Araclar").SendMessage("SelectCar", Deger);
	}
}
