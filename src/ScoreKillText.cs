/*
 * Shows the penalty text. The font starts at 5% of screen height and eases toward 10% while the
 * text fades and drifts to local y 0.65. The parent is destroyed after 1.5 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
[System.Serializable]
public class ScoreKillText : MonoBehaviour {
	
// The size eases as a float, so steps below one pixel add up.
float size;
	
	


IEnumerator Start (){



size = Screen.height*0.05f;
guiText.fontSize = (int)size;

yield return new WaitForSeconds(1.5f);

Destroy(transform.parent.gameObject);


}

void Update (){



size = Mathf.Lerp(size, Screen.height*0.1f, Time.deltaTime);
guiText.fontSize = (int)size;
Color c = guiText.color;
c.a = Mathf.Lerp(guiText.color.a, 0, Time.deltaTime);
guiText.color = c;
Vector3 p = transform.localPosition;
p.y = Mathf.Lerp(transform.localPosition.y, 0.65f, Time.deltaTime);
transform.localPosition = p;

}
}
