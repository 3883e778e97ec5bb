/*
 * Moves the COM object's local z with the Player's pitch, by one unit for each 45 degrees of pitch
 * away from its starting z.
 */
using UnityEngine;
[System.Serializable]
public class ComPositioner : MonoBehaviour{
    GameObject Com;
    GameObject Player;
    float StartPos;
void Start ()
{
    Com = GameObject.Find("COM");
    StartPos = Com.transform.localPosition.z;
    Player = GameObject.FindGameObjectWithTag("Player");
}

void Update ()
{
    if(Player.transform.localEulerAngles.x < 45        )
   {
  Vector3 comPos = Com.transform.localPosition;
  comPos.z = StartPos+(Player.transform.localEulerAngles.x/45);
  Com.transform.localPosition = comPos;
        
    }
    else if(Player.transform.localEulerAngles.x > 315)
    {
    Vector3 comPos = Com.transform.localPosition;
    comPos.z = StartPos-((360-Player.transform.localEulerAngles.x)/45); 
    Com.transform.localPosition = comPos; 
    }
}
}
