/*
 * Runs the same five-second fill-bar wait at a pickup zone, then blacks out for half a second and
 * swaps two object sets: inactiveObjects are hidden and activeObjects shown. When the door
 * Animator's layer 0 reaches a state named Finished, the swap is reversed and both static flags
 * are raised. From then on IsPassengerPicked blocks both the trigger and the timer.
 */
using UnityEngine;
using UnityEngine.UI;

public class PickPassenger : MonoBehaviour {

    /// <summary>
    /// Holds the fill-bar Image object, not the ParkingController component.
    /// </summary>
    public GameObject ParkingController;
    public GameObject BlackOut;
    private float value;
    private float maxValue = 1;
    private bool TimeStarted;
    private float TimeValue;
    public GameObject[] inactiveObjects;
    public GameObject[] activeObjects;
    public Animator doorClosed;
    /// <summary>
    /// Static, so it is shared by every instance and visible to other classes. Start clears both
    /// flags because static values outlive scene loads.
    /// </summary>
    public static bool IsPassengerPicked;
    public static bool resetPositions;


    void Start () {
        resetPositions = false;
        IsPassengerPicked = false;
        ParkingController.SetActive (false);
    }

    void Update () {
        ParkingCheck ();

        // Checked every frame, so the flags and the reverse swap are applied again on each frame
        // the Finished state lasts.
        if (doorClosed.GetCurrentAnimatorStateInfo (0).IsName ("Finished")) {
            resetPositions = true;
            IsPassengerPicked = true;

            for (int i = 0; i < inactiveObjects.Length; i++) {
                inactiveObjects [i].SetActive (true);
            }

            for (int i = 0; i < activeObjects.Length; i++) {
                activeObjects [i].SetActive (false);
            }
            
        }
    }

    void OnTriggerEnter (Collider other) {
        if (other.gameObject.CompareTag ("Player") && !IsPassengerPicked) {
            ParkingController.SetActive (true);
            StartTimer ();
        }
    }

    void ParkingCheck () {
        if (TimeStarted && !IsPassengerPicked) {
            TimeValue += Time.deltaTime;
            // With a factor of 0.2 times elapsed seconds, clamped, the bar is full at 5 s; after 1
            // s it is 0.2.
            value = Mathf.Lerp (0, maxValue, 0.2f * TimeValue);
            ParkingController.GetComponent<Image> ().fillAmount = value;

            if (value >= maxValue) {
                ParkingController.SetActive (false);
                ResetTimer ();
                BlackOutController ();
            }
        }
    }

    void BlackOutController () {
        BlackOut.SetActive (true);
        Invoke ("PickYourPassenger", 0.5f);
    }

    void OnTriggerExit (Collider other) {
        ParkingController.SetActive (false);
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

    void PickYourPassenger () {
        BlackOut.SetActive (false);

        // The door may reach Finished during the blackout; in that case the flag is already set
        // and the swap is skipped.
        if (!IsPassengerPicked) {
            Debug.Log ("Car entered into bus station");

            for (int i = 0; i < inactiveObjects.Length; i++) {
                inactiveObjects [i].SetActive (false);
            }

            for (int i = 0; i < activeObjects.Length; i++) {
                activeObjects [i].SetActive (true);
            }
        }
    }
}
