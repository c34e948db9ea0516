using UnityEngine;

public class MidPoint : MonoBehaviour {

    public GameObject Player;
    public GameObject MapPoint;

    // Stands halfway between the player and its map marker.
    void Update () {
        transform.position = (Player.transform.position + MapPoint.transform.position) * 0.5f;
    }
}
