/*
 * At load, destroys the enemy matching the saved character flag; Hulk is checked first, and with
 * neither flag set HulkEnemy is destroyed.
 */
using UnityEngine;

public class OpponentSelect : MonoBehaviour {

    public GameObject HulkEnemy;
    public GameObject SpidermanEnemy;

    private void Awake() {
        if (PlayerPrefs.GetInt(ConstantsVariable.HulkCharacterPref) == 1) {
            Destroy(HulkEnemy);
        } else if (PlayerPrefs.GetInt(ConstantsVariable.SpidermanCharacterPref) == 1) {
            Destroy(SpidermanEnemy);
        } else {
            Destroy(HulkEnemy);
        }
    }

}
