/*
 * Declares a Lang field and a language string, and OnEnable has an empty body.
 */
using System;

[Serializable]
public class AlertLAng : UnityEngine.MonoBehaviour {
    private Lang LMan;
    private string currentLang;

    public AlertLAng() {
    }
    public virtual void OnEnable() {
    }
}
