using UnityEngine;

public class EnablingDisablingScript : MonoBehaviour {

    /// <summary>
    /// Public, so it is set in the Inspector and stays null if left unassigned.
    /// </summary>
    public DestinaionManager MyDM;






	// Update is called once per frame
	void Update () {
	
	}
}
