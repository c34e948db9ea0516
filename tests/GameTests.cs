using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
    public GameTests ()
    {
        Application.LoadLevel ("Test");
        PlayerPrefs.DeleteAll ();
        Time.timeScale = 1;
    }

    static void Run (float seconds)
    {
        for (var i = 0; i < seconds * 10; i++) PlayerLoop.Frame (0.1f);
    }

    static bool State (GameObject hero, string name) => hero.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName (name);

    [Fact]
    public void HeroSelection_KeepsTheSavedChoiceAndMovesTheMarker ()
    {
        var selection = HeroSelectionScreen ();
        Run (0.1f);
        AssertChosen (selection, spiderman: false);
        selection.spiderSelectBtn.GetComponent<Button> ().onClick.Invoke ();
        AssertChosen (selection, spiderman: true);

        Application.LoadLevel ("Menu");
        selection = HeroSelectionScreen ();
        Run (0.1f);
        AssertChosen (selection, spiderman: true);
        selection.hulkSelectBtn.GetComponent<Button> ().onClick.Invoke ();
        AssertChosen (selection, spiderman: false);
        selection.CloseHeroSelection ();
        Assert.False (selection.gameObject.activeSelf);
    }

    static void AssertChosen (HeroSelection selection, bool spiderman)
    {
        Assert.Equal (spiderman, selection.spiderSelectBtn.transform.GetChild (1).gameObject.activeSelf);
        Assert.Equal (!spiderman, selection.hulkSelectBtn.transform.GetChild (1).gameObject.activeSelf);
        Assert.Equal (spiderman ? 0 : 1, PlayerPrefs.GetInt (ConstantsVariable.HulkCharacterPref));
    }

    [Theory]
    [InlineData (true)]
    [InlineData (false)]
    public void HeroActivation_ActivatesTheChosenHeroAndFitsTheButtons (bool spiderman)
    {
        if (spiderman) PlayerPrefs.SetInt (ConstantsVariable.SpidermanCharacterPref, 1);
        var heroes = Gameplay ().heroes;
        Run (0.1f);

        var (hero, other) = spiderman ? (heroes.Spiderman, heroes.Hulk) : (heroes.Hulk, heroes.Spiderman);
        Assert.True (hero.activeSelf);
        Assert.True (other == null);
        Assert.Equal (spiderman, heroes.kickBtn.gameObject.activeSelf);
        Assert.Equal (!spiderman, heroes.DisAppearBtn.gameObject.activeSelf);
        Assert.Same (spiderman ? null : heroes.hulkAvatar, heroes.playerAvatar.GetComponent<Image> ().overrideSprite);
        var tint = spiderman ? heroes.buttonsColorForSpider : heroes.buttonsColorForHulk;
        Assert.Equal (tint, heroes.punchBtn.transform.GetChild (0).GetComponent<Image> ().color);
        Assert.Equal (tint, heroes.jumpBtn.transform.GetChild (0).GetComponent<Image> ().color);
        heroes.jumpBtn.onClick.Invoke ();
        Assert.True (State (hero, spiderman ? "ComboAction" : "jumping"));
    }

    [Fact]
    public void HeroControls_Spiderman_PunchAndSwingCamera ()
    {
        PlayerPrefs.SetInt (ConstantsVariable.SpidermanCharacterPref, 1);
        var heroes = Gameplay ().heroes;
        Run (0.1f);

        heroes.punchBtn.onClick.Invoke ();
        Assert.True (State (heroes.Spiderman, "Punching"));

        heroes.swingBtn.onClick.Invoke ();
        Assert.True (State (heroes.Spiderman, "SpiderSwing"));
        Assert.True (heroes.swingCam.activeSelf);
        Assert.False (heroes.mainCam.activeSelf);
        Run (3.6f);
        Assert.False (heroes.swingCam.activeSelf);
        Assert.True (heroes.mainCam.activeSelf);
    }

    [Theory]
    [InlineData (true)]
    [InlineData (false)]
    public void Opponent_OfTheChosenHerosKindIsRemoved (bool spidermanChosen)
    {
        if (spidermanChosen) PlayerPrefs.SetInt (ConstantsVariable.SpidermanCharacterPref, 1);
        var opponents = Gameplay ().opponents;
        Run (0.1f);

        Assert.Equal (spidermanChosen, opponents.SpidermanEnemy == null);
        Assert.Equal (!spidermanChosen, opponents.HulkEnemy == null);
    }

    [Fact]
    public void Parking_FiveSecondsInTheZoneCompletesTheLevel_LeavingResetsIt ()
    {
        var level = Gameplay ();
        var car = GameObject.FindGameObjectWithTag ("Player").GetComponent<Collider> ();
        var zone = level.parking.gameObject;
        Run (0.1f);

        zone.SendMessage ("OnTriggerEnter", car);
        Run (3);
        Assert.Equal (0.6f, level.parking.Parking.GetComponent<Image> ().fillAmount, 2);
        zone.SendMessage ("OnTriggerExit", car);
        Assert.False (level.parking.Parking.activeSelf);
        Run (3);
        Assert.False (level.game.levelCompletePanel.activeSelf);

        zone.SendMessage ("OnTriggerEnter", car);
        Run (5.1f);
        Assert.True (level.parking.BlackOut.activeSelf);
        Assert.False (level.game.levelCompletePanel.activeSelf);
        Run (0.5f);
        Assert.False (level.parking.BlackOut.activeSelf);
        Assert.True (level.game.levelCompletePanel.activeSelf);
    }

    [Fact]
    public void PickPassenger_SwapsAfterFiveSeconds_DoorFinishedUndoesItAndPicks ()
    {
        var stop = Make ("Bus stop").AddComponent<PickPassenger> ();
        stop.ParkingController = Make ("Ring");
        stop.ParkingController.AddComponent<Image> ();
        stop.BlackOut = Make ("Black out", active: false);
        var waiting = Make ("Waiting passenger");
        var seated = Make ("Seated passenger", active: false);
        stop.inactiveObjects = new [] { waiting };
        stop.activeObjects = new [] { seated };
        stop.doorClosed = Make ("Door").AddComponent<Animator> ();
        var car = Make ("Car");
        car.tag = "Player";
        Run (0.1f);

        stop.gameObject.SendMessage ("OnTriggerEnter", car.AddComponent<SphereCollider> ());
        Run (5.1f);
        Assert.True (stop.BlackOut.activeSelf);
        Run (0.5f);
        Assert.False (waiting.activeSelf);
        Assert.True (seated.activeSelf);
        Assert.False (PickPassenger.IsPassengerPicked);

        stop.doorClosed.Play ("Finished");
        Run (0.1f);
        Assert.True (waiting.activeSelf);
        Assert.False (seated.activeSelf);
        Assert.True (PickPassenger.IsPassengerPicked);
    }

    [Fact]
    public void WebShot_HitMarksAndDamagesTheEnemy_MissEndsAtShootTo ()
    {
        var spider = Make ("Spiderman");
        var web = spider.AddComponent<WebShootControl> ();
        web.spiderAnim = spider.AddComponent<Animator> ();
        web._lineRenderer = spider.AddComponent<LineRenderer> ();
        web.shootFrom = spider.transform;
        web.shootTo = Make ("Aim").transform;
        web.shootTo.position = new Vector3 (0, 0, 10);
        web.mask = ~0;
        var prefabs = Make ("Prefabs", active: false);
        web.hitmarkPrefab = Make ("Hit mark", prefabs);
        var enemy = Make ("Gangster");
        enemy.tag = "Enemy";
        enemy.transform.position = new Vector3 (0, 0, 5);
        enemy.AddComponent<SphereCollider> ().radius = 1;
        var health = enemy.AddComponent<EnemyHealthManager> ();
        Run (0.1f);

        web.WebShootButtonClick ();
        Assert.True (web.spiderAnim.GetBool ("shooting"));
        Run (0.8f);
        Assert.False (web.spiderAnim.GetBool ("shooting"));
        Assert.Equal (new Vector3 (0, 0, 4), web._lineRenderer.GetPosition (1));
        Assert.Equal ("Hit mark(Clone)", enemy.transform.GetChild (0).name);
        Assert.Equal (90f, health.health);

        web.shootTo.position = new Vector3 (0, 10, 0);
        web.WebShootButtonClick ();
        Run (0.8f);
        Assert.Equal (new Vector3 (0, 10, 0), web._lineRenderer.GetPosition (1));
    }

    [Fact]
    public void EnemyHealth_EnemyIsDestroyedAtZero ()
    {
        var enemy = Make ("Gangster").AddComponent<EnemyHealthManager> ();
        enemy.health = 10;
        enemy.JumpDamage ();
        Assert.True (enemy.gameObject == null);
    }

    [Fact]
    public void Invisibility_MaterialFollowsParking ()
    {
        var manager = Make ("Destination").AddComponent<DestinaionManager> ();
        var car = Make ("Car");
        var invisibility = car.AddComponent<Invisbility> ();
        invisibility.MyDm = manager;
        invisibility.NormalColor = new Material ();
        invisibility.MyMaterialforinvisibility = new Material ();
        var renderer = car.AddComponent<Renderer> ();

        manager.isParking = true;
        Run (0.1f);
        Assert.Same (invisibility.MyMaterialforinvisibility, renderer.material);
        manager.isParking = false;
        Run (0.1f);
        Assert.Same (invisibility.NormalColor, renderer.material);
    }

    [Fact]
    public void MapPoint_MidpointFollowsThePlayerAndHidesWithTheMarker ()
    {
        var player = Make ("Player");
        player.tag = "MyPlayer";
        var marker = Make ("Marker").AddComponent<MapPoint> ();
        marker.transform.position = new Vector3 (10, 0, 0);
        var prefabs = Make ("Prefabs", active: false);
        marker.MapPointMidPoint = Make ("Midpoint", prefabs);
        marker.MapPointMidPoint.AddComponent<MidPoint> ();
        Run (0.2f);

        var midpoint = marker.MapPointMidPointInstance;
        Assert.Equal (new Vector3 (5, 0, 0), midpoint.transform.position);
        player.transform.position = new Vector3 (2, 0, 0);
        Run (0.1f);
        Assert.Equal (new Vector3 (6, 0, 0), midpoint.transform.position);

        marker.gameObject.SetActive (false);
        Assert.False (midpoint.activeSelf);
        marker.gameObject.SetActive (true);
        Assert.True (midpoint.activeSelf);
    }

    [Fact]
    public void ExitDialog_OpeningPauses_NoCloses_YesLoadsTheChosenScene ()
    {
        var dialog = Make ("Exit dialog").AddComponent<ExitButtonGameplayHandler> ();
        Run (0.1f);
        Assert.Equal (0, Time.timeScale);
        Assert.Equal ("MainMenu", dialog.GameplayExitSceneName);

        dialog.ExitGameplayNoPressed ();
        Assert.Equal (1, Time.timeScale);
        Assert.True (dialog == null);

        dialog = Make ("Exit dialog").AddComponent<ExitButtonGameplayHandler> ();
        Run (0.1f);
        dialog.GameplayExitSceneName = "Garage";
        dialog.ExitGameplayYesPressed ();
        Assert.Equal (1, Time.timeScale);
        Assert.Equal ("Garage", Application.loadedLevelName);
    }

    [Fact]
    public void LevelLoading_KeepsTheSceneForTheLoadingScene ()
    {
        MASHApplication.LoadLevel ("City");
        Assert.Equal ("City", PlayerPrefs.GetString ("MASHSceneToLoadName"));
        Assert.Equal ("loading", Application.loadedLevelName);
    }
}
