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
  // Moves COM along local z by pitch/45, so 30° gives StartPos+0.67 and 330° gives StartPos-0.67.
  // Between 45 and 315 the last value stays.
  float posa = StartPos+(Player.transform.localEulerAngles.x/45);
  Vector3 i1 = Com.transform.localPosition;
  i1.z = posa;
  Com.transform.localPosition = i1;
        
    }
    else if(Player.transform.localEulerAngles.x > 315)
    {
    float posa = StartPos-((360-Player.transform.localEulerAngles.x)/45); 
    Vector3 i = Com.transform.localPosition;
    i.z = posa;
    Com.transform.localPosition = i; 
    }
}
}
