/*
 * Spawns one copy of a midpoint prefab for this map point and points its MidPoint component at the
 * object tagged MyPlayer and at this map point. The copy is shown and hidden along with this
 * object.
 */
using UnityEngine;

public class MapPoint : MonoBehaviour {

    public GameObject MapPointMidPoint;
    public GameObject MapPointMidPointInstance;

    public GameObject player;

    public GameObject myplayer;
    public MidPoint mp;

    void Start () {

        myplayer = GameObject.FindGameObjectWithTag ("MyPlayer");

        MapPointMidPointInstance = Instantiate (MapPointMidPoint);
        mp = MapPointMidPointInstance.GetComponent<MidPoint> ();

        if (MapPointMidPoint != null) {
            mp.Player = myplayer;
            mp.MapPoint = gameObject;
        }

    }

    void OnDisable () {
        if (MapPointMidPointInstance != null)
            MapPointMidPointInstance.SetActive (false);
    }

    /// <summary>
    /// OnEnable runs before Start on first activation, when no copy exists yet, so the null check
    /// skips it then.
    /// </summary>
    void OnEnable () {

        if (MapPointMidPointInstance != null)
            MapPointMidPointInstance.SetActive (true);

    }

    void Update () {
        // Reassigns the player each frame, but only while it is active in the hierarchy.
        if (myplayer.activeInHierarchy) {
            mp.Player = myplayer;
        }
    }
}
