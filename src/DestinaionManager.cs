using UnityEngine;

public class DestinaionManager : MonoBehaviour {

    public bool isParking;
}
