/*
 * Runs a timed parking check. When a Player-tagged collider enters the trigger, a UI fill bar
 * grows over five seconds, and any collider leaving cancels it. A full bar hides the bar, shows a
 * blackout for half a second, then reports level completion to the GameManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParkingController : MonoBehaviour {

    public GameObject Parking;
    public GameObject BlackOut;
    private float value;
    private float maxValue = 1;
    private bool TimeStarted;
    private float TimeValue;

    public GameManager gm;

    void Start () {
      
        Parking.SetActive (false);

        gm = FindObjectOfType<GameManager> ();

    }

    void Update () {
        ParkingCheck ();
    }

    void OnTriggerEnter (Collider other) {
        if (other.gameObject.CompareTag ("Player")) {
            Parking.SetActive (true);
            StartTimer ();
        }
    }

    void ParkingCheck () {
        if (TimeStarted) {
            TimeValue += Time.deltaTime;
            // Lerp clamps its factor to 0..1, so the fill reaches 1 when TimeValue hits 5 seconds;
            // after 2.5 s it is 0.5.
            value = Mathf.Lerp (0, maxValue, 0.2f * TimeValue);
            Parking.GetComponent<Image> ().fillAmount = value;

            if (value >= maxValue) {
                Parking.SetActive (false);
                // Stopping the timer here means the blackout and completion are scheduled only
                // once per fill.
                ResetTimer ();
                BlackOutController ();
            }
        }
    }

    void BlackOutController () {
        BlackOut.SetActive (true);
        Invoke ("ParkingComplete", 0.5f);
    }

    void OnTriggerExit (Collider other) {
        Parking.SetActive (false);
        ResetTimer ();
    }

    void ResetTimer () {
        TimeStarted = false;
        TimeValue = 0f;
    }

    void StartTimer () {
        TimeStarted = true;
        TimeValue = 0f;
    }

    void ParkingComplete () {
        BlackOut.SetActive (false);
        Debug.Log ("level complete");

        gm.levelComplete ();
    }
}
