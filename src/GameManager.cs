using UnityEngine;

public class GameManager : MonoBehaviour {

    public GameObject levelCompletePanel;

    public void levelComplete () {
        levelCompletePanel.SetActive (true);
    }
}
