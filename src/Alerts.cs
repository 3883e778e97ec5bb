/// <summary>
/// Shows speed and time hints by sliding child objects 0, 1 and 2 down into view and back up. Start
/// waits 0.3 s, reads the level time from LevelManager.Sures and finds the Player-tagged object.
/// Each frame, Update counts that time down and checks the player's speed. The faster, slower and
/// timer coroutines raise the fast, slow and time flags for 2 or 4 seconds. Update eases child 1
/// (fast), child 0 (slow) and child 2 (time) toward y 0.85 while its flag is set, and back toward
/// 1.5 otherwise.
/// </summary>
[System.Serializable]
public class Alerts : UnityEngine.MonoBehaviour {
    private UnityEngine.GameObject player;
    private bool alertReady;
    private bool timerStarted;
    private bool fast;
    private bool slow;
    private bool time;
    private float sure;

    public Alerts() {
    }
    public virtual System.Collections.IEnumerator Start() {
        // Update runs during this wait, but player is still null, so it does nothing until the
        // lookup below.
        yield return new UnityEngine.WaitForSeconds(0.3f);
        sure = LevelManager.Sures;
        player = UnityEngine.GameObject.FindGameObjectWithTag("Player");
        // Speed hints are held back for a further 5 seconds, so the earliest can fire about 5.3 s
        // after Start.
        yield return new UnityEngine.WaitForSeconds(5);
        alertReady = true;
    }
    public virtual void Update() {
        // Every step below depends on the Player lookup having succeeded.
        if (player) {
            sure -= UnityEngine.Time.deltaTime;
            // The time hint shows once, when the remaining time drops below 60 seconds; never in a
            // level with no time (Sures -1).
            if (!(sure >= 60) && !timerStarted && LevelManager.Sures >= 0) {
                timerStarted = true;
                // timerStarted is never reset, so the time hint runs at most once for the life of
                // this component.
                StartCoroutine_Auto(timer());
            }
            // A speed below 1 shows the faster hint; above 10 shows the slower one. Each hint
            // blocks new hints for 5 seconds through cooldown.
            if (!(player.rigidbody.velocity.magnitude >= 1) && alertReady) {
                StartCoroutine_Auto(faster());
                alertReady = false;
                StartCoroutine_Auto(cooldown());
            }
            if (!(player.rigidbody.velocity.magnitude <= 10) && alertReady) {
                StartCoroutine_Auto(slower());
                alertReady = false;
                StartCoroutine_Auto(cooldown());
            }
            // The exact != test rarely becomes false, because Lerp only approaches its target. In
            // practice the position is reassigned every frame, and the else branch runs only once
            // slow is false.
            if (slow && transform.GetChild(0).transform.position.y != 0.85f) {
                UnityEngine.Vector3 slowInPos = transform.GetChild(0).transform.position;
                // Each frame closes deltaTime*5 of the remaining gap. For example, at 60 fps
                // starting from 1.5, the gap of 0.65 shrinks by about 8.3%, so y moves to about
                // 1.446.
                slowInPos.y = UnityEngine.Mathf.Lerp(transform.GetChild(0).transform.position.y, 0.85f, UnityEngine.Time.deltaTime * 5);
                transform.GetChild(0).transform.position = slowInPos;
            }
            else {
                if (transform.GetChild(0).transform.position.y != 1.5f) {
                    UnityEngine.Vector3 slowOutPos = transform.GetChild(0).transform.position;
                    slowOutPos.y = UnityEngine.Mathf.Lerp(transform.GetChild(0).transform.position.y, 1.5f, UnityEngine.Time.deltaTime * 5);
                    transform.GetChild(0).transform.position = slowOutPos;
                }
            }
            if (fast && transform.GetChild(1).transform.position.y != 0.85f) {
                UnityEngine.Vector3 fastInPos = transform.GetChild(1).transform.position;
                fastInPos.y = UnityEngine.Mathf.Lerp(transform.GetChild(1).transform.position.y, 0.85f, UnityEngine.Time.deltaTime * 5);
                transform.GetChild(1).transform.position = fastInPos;
            }
            else {
                if (transform.GetChild(1).transform.position.y != 1.5f) {
                    UnityEngine.Vector3 fastOutPos = transform.GetChild(1).transform.position;
                    fastOutPos.y = UnityEngine.Mathf.Lerp(transform.GetChild(1).transform.position.y, 1.5f, UnityEngine.Time.deltaTime * 5);
                    transform.GetChild(1).transform.position = fastOutPos;
                }
            }
            if (time && transform.GetChild(2).transform.position.y != 0.85f) {
                UnityEngine.Vector3 timeInPos = transform.GetChild(2).transform.position;
                timeInPos.y = UnityEngine.Mathf.Lerp(transform.GetChild(2).transform.position.y, 0.85f, UnityEngine.Time.deltaTime * 5);
                transform.GetChild(2).transform.position = timeInPos;
            }
            else {
                if (transform.GetChild(2).transform.position.y != 1.5f) {
                    UnityEngine.Vector3 timeOutPos = transform.GetChild(2).transform.position;
                    timeOutPos.y = UnityEngine.Mathf.Lerp(transform.GetChild(2).transform.position.y, 1.5f, UnityEngine.Time.deltaTime * 5);
                    transform.GetChild(2).transform.position = timeOutPos;
                }
            }
        }
    }
    /// <summary>
    /// Sets the flag that drives child 1 into view for 2 seconds. slower does the same for child 0,
    /// and timer does it for child 2 for 4 seconds.
    /// </summary>
    public virtual System.Collections.IEnumerator faster() {
        fast = true;
        yield return new UnityEngine.WaitForSeconds(2);
        fast = false;
    }
    public virtual System.Collections.IEnumerator slower() {
        slow = true;
        yield return new UnityEngine.WaitForSeconds(2);
        slow = false;
    }
    public virtual System.Collections.IEnumerator timer() {
        time = true;
        yield return new UnityEngine.WaitForSeconds(4);
        time = false;
    }
    /// <summary>
    /// This is the only place that sets alertReady back to true after a speed hint.
    /// </summary>
    public virtual System.Collections.IEnumerator cooldown() {
        yield return new UnityEngine.WaitForSeconds(5);
        alertReady = true;
    }
}
