// The start: does the host's part, as Unity and the scenes would, with the engine stand-in in stubs/.
// Argument: spiderman or hulk; with none, the selection screen's default.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;

var selection = Scenes.HeroSelectionScreen ();
PlayerLoop.Frame (0.1f);
var chosen = args.FirstOrDefault () switch { "spiderman" => selection.spiderSelectBtn, "hulk" => selection.hulkSelectBtn, _ => null };
chosen?.GetComponent<Button> ().onClick.Invoke ();
selection.CloseHeroSelection ();

Application.LoadLevel ("Gameplay");
var level = Scenes.Gameplay ();
PlayerLoop.Frame (0.1f);
level.heroes.punchBtn.onClick.Invoke ();
level.heroes.jumpBtn.onClick.Invoke ();
level.parking.gameObject.SendMessage ("OnTriggerEnter", GameObject.FindGameObjectWithTag ("Player").GetComponent<Collider> ());
for (var i = 0; i < 60; i++) PlayerLoop.Frame (0.1f);

var hero = GameObject.FindGameObjectWithTag ("MyPlayer");
var state = hero.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0);
Console.WriteLine ("Hero: " + hero.name);
Console.WriteLine ("Animation: " + new [] { "Punching", "ComboAction", "jumping", "SpiderSwing" }.FirstOrDefault (state.IsName));
Console.WriteLine ("Level complete panel shown: " + level.game.levelCompletePanel.activeSelf);

// The scenes as the editor holds them, with the Inspector's references.
public static class Scenes
{
    public static GameObject Make (string name, GameObject parent = null, bool active = true)
    {
        var made = new GameObject (name);
        made.transform.SetParent (parent?.transform);
        made.SetActive (active);
        return made;
    }

    // A button whose first child carries its icon.
    static Button MakeButton (string name)
    {
        var button = Make (name).AddComponent<Button> ();
        Make (name + " icon", button.gameObject).AddComponent<Image> ();
        return button;
    }

    public static HeroSelection HeroSelectionScreen ()
    {
        var selection = Make ("Hero selection").AddComponent<HeroSelection> ();
        selection.spiderSelectBtn = SelectButton ("Select Spiderman", selection.SelectSpiderman);
        selection.hulkSelectBtn = SelectButton ("Select Hulk", selection.SelectHulk);
        return selection;

        // Child 0 is the button's picture, child 1 its selection marker.
        GameObject SelectButton (string name, UnityEngine.Events.UnityAction select)
        {
            var button = MakeButton (name);
            button.onClick.AddListener (select);
            Make ("Marker", button.gameObject, false);
            return button.gameObject;
        }
    }

    public static (HeroActivator heroes, OpponentSelect opponents, ParkingController parking, GameManager game) Gameplay ()
    {
        var heroes = Make ("Hero activator").AddComponent<HeroActivator> ();
        heroes.Spiderman = Hero ("Spiderman");
        heroes.Hulk = Hero ("Hulk");
        heroes.punchBtn = MakeButton ("Punch");
        heroes.jumpBtn = MakeButton ("Jump");
        heroes.swingBtn = MakeButton ("Swing");
        heroes.kickBtn = MakeButton ("Kick");
        heroes.DisAppearBtn = MakeButton ("Disappear");
        heroes.buttonsColorForSpider = new Color (1, 0, 0);
        heroes.buttonsColorForHulk = new Color (0, 1, 0);
        heroes.mainCam = Make ("Main camera");
        heroes.swingCam = Make ("Swing camera", active: false);
        heroes.playerAvatar = Make ("Avatar");
        heroes.playerAvatar.AddComponent<Image> ();
        heroes.hulkAvatar = new Sprite ();

        var opponents = Make ("Opponents").AddComponent<OpponentSelect> ();
        opponents.SpidermanEnemy = Make ("Spiderman enemy");
        opponents.HulkEnemy = Make ("Hulk enemy");

        var game = Make ("Game manager").AddComponent<GameManager> ();
        game.levelCompletePanel = Make ("Level complete", active: false);

        var parking = Make ("Parking zone").AddComponent<ParkingController> ();
        parking.Parking = Make ("Parking ring");
        parking.Parking.AddComponent<Image> ();
        parking.BlackOut = Make ("Black out", active: false);

        var car = Make ("Car");
        car.tag = "Player";
        car.AddComponent<SphereCollider> ();
        return (heroes, opponents, parking, game);

        GameObject Hero (string name)
        {
            var hero = Make (name, active: false);
            hero.tag = "MyPlayer";
            hero.AddComponent<Animator> ();
            hero.AddComponent<ThirdPersonCharacter> ();
            return hero;
        }
    }
}
