/*
 * Sets up the scene for the saved hero. Awake keeps Spiderman when its PlayerPrefs flag is 1 and
 * keeps Hulk otherwise; it destroys the other hero and switches the kick and disappear buttons,
 * the button colors and the avatar sprite. Start then takes the ThirdPersonCharacter from the
 * object tagged MyPlayer and wires the punch, jump and swing buttons to it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;
using ITS.UniversalFramework;



public class HeroActivator : MonoBehaviour {

	public GameObject Hulk;
	public GameObject Spiderman;
	public Button punchBtn;
	public Button DisAppearBtn;
	public Button jumpBtn;
	public Color buttonsColorForSpider;
	public Color buttonsColorForHulk;
	public Button webShoot;
	public Button kickBtn;
	public Button swingBtn;
	public GameObject swingCam;
	public GameObject mainCam;
	public GameObject playerAvatar;
	public Sprite hulkAvatar;
	public Sprite spidermanAvatar;
	
	ThirdPersonCharacter tpc;
	public DestinaionManager DManger;
	void Awake(){
		// An unset key reads as 0, so Hulk is the fallback.
		if (PlayerPrefs.GetInt (ConstantsVariable.SpidermanCharacterPref) == 1) {

			Debug.Log("Selecting Spiderman");
			
			Destroy(Hulk);
			Spiderman.SetActive(true);
			kickBtn.gameObject.SetActive(true);
			DisAppearBtn.gameObject.SetActive(false);
			// A null override makes the Image show its own assigned sprite.
			playerAvatar.GetComponent<Image>().overrideSprite = null;
			punchBtn.transform.GetChild(0).GetComponent<Image>().color = buttonsColorForSpider;
			jumpBtn.transform.GetChild(0).GetComponent<Image>().color = buttonsColorForSpider;
			
		} else {
			
			Debug.Log("Selecting Hulk");
			
			Destroy(Spiderman);
			Hulk.SetActive(true);
			kickBtn.gameObject.SetActive(false);
			DisAppearBtn.gameObject.SetActive(true);
			playerAvatar.GetComponent<Image>().overrideSprite = hulkAvatar;
			punchBtn.transform.GetChild(0).GetComponent<Image>().color = buttonsColorForHulk;
			jumpBtn.transform.GetChild(0).GetComponent<Image>().color = buttonsColorForHulk;
			
			
		}

		
	}
	void Start () {

		tpc = GameObject.FindGameObjectWithTag("MyPlayer").GetComponent<ThirdPersonCharacter>();

		punchBtn.onClick.AddListener(delegate {
			
			tpc.Punching();
			
		});
		
		jumpBtn.onClick.AddListener(delegate {

			// The flag is read again on each click, and Spiderman gets a combo instead of a jump.
			if (PlayerPrefs.GetInt (ConstantsVariable.SpidermanCharacterPref) == 1) {
			
				tpc.ComboAction();
			} else {

				tpc.jumping();
			}
		});
		
		
		swingBtn.onClick.AddListener(delegate {
			
			swingCam.SetActive(true);
			mainCam.SetActive(false);
			tpc.SpiderSwing();
			// The swing camera stays on for 3.5 seconds, and this string must match
			// DisableSwingCam's name.
			Invoke("DisableSwingCam",3.5f);
			
		});
		
	}
	
	void DisableSwingCam(){
		mainCam.SetActive(true);
		swingCam.SetActive(false);
	}
}
