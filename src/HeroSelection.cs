/*
 * Shows and stores the hero choice. Two PlayerPrefs flags are kept as a pair, and the second child
 * of each select button marks the chosen hero. Start shows the marker from the saved flags,
 * checking Spiderman first, and saves Hulk when neither flag is 1. The select methods flip both
 * flags, save, and swap the markers.
 */
using UnityEngine;
using ITS.UniversalFramework;

public class HeroSelection : MonoBehaviour
{
    public GameObject spiderSelectBtn;
    public GameObject hulkSelectBtn;

    // Use this for initialization
	void Start ()
    {
       
		// The saved choice is kept, so the marker reflects the last saved choice.
    

		
		if (PlayerPrefs.GetInt (ConstantsVariable.SpidermanCharacterPref) == 1) {

			spiderSelectBtn.transform.GetChild(1).gameObject.SetActive(true);
		
		} else if (PlayerPrefs.GetInt (ConstantsVariable.HulkCharacterPref) == 1) {
			
			hulkSelectBtn.transform.GetChild(1).gameObject.SetActive(true);
		
		} else {
			
			// On a first run with no choice, Hulk becomes the saved default.
			PlayerPrefs.SetInt (ConstantsVariable.HulkCharacterPref, 1);
			PlayerPrefs.Save();
			
			hulkSelectBtn.transform.GetChild(1).gameObject.SetActive(true);
		}

    }
	
	public void SelectSpiderman(){
		
		PlayerPrefs.SetInt (ConstantsVariable.SpidermanCharacterPref, 1);
		PlayerPrefs.SetInt (ConstantsVariable.HulkCharacterPref, 0);
		PlayerPrefs.Save();
		
		spiderSelectBtn.transform.GetChild(1).gameObject.SetActive(true);
		hulkSelectBtn.transform.GetChild(1).gameObject.SetActive(false);
	}
	
	public void SelectHulk(){
		
		PlayerPrefs.SetInt (ConstantsVariable.SpidermanCharacterPref, 0);
		PlayerPrefs.SetInt (ConstantsVariable.HulkCharacterPref, 1);
		PlayerPrefs.Save();
		
		spiderSelectBtn.transform.GetChild(1).gameObject.SetActive(false);
		hulkSelectBtn.transform.GetChild(1).gameObject.SetActive(true);
		
	}
	
	/// <summary>
	/// This only hides the panel and leaves the saved flags as they are.
	/// </summary>
	public void CloseHeroSelection(){

		this.gameObject.SetActive (false);
	}
}
