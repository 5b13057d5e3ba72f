// Stand-in for the game's Unity scene files, not the scenes: each scene is built by code as the scene
// file would hold it, with the real components, their public fields wired and their objects named as
// the scripts look them up (else after the field that holds them). Sound clips are named after their
// fields. The HUD lies at y = 100 in front of the camera, the world on the ground (x, z) at y = 0.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register()
	{
		Engine.scenes["Mainmenu2"] = Mainmenu2;
		Engine.scenes["Mode Selection"] = ModeSelection;
		Engine.scenes["GamePlay"] = GamePlay;
	}

	static GameObject Make(string name, Transform parent, float x, float y, float z = 0, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.SetActive(active);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Names every AudioClip field of the script's after the field.
	/// </summary>
	static void Clips(MonoBehaviour script)
	{
		foreach (FieldInfo field in script.GetType().GetFields())
			if (field.FieldType == typeof(AudioClip))
				field.SetValue(script, new AudioClip { name = field.Name });
	}

	static GameObject MainCamera(float y)
	{
		GameObject camera = Make("Main Camera", null, 0, y, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		return camera;
	}

	static GameObject UIButton(string name, Transform parent, float x, float y, params Action<GameObject>[] listeners)
	{
		GameObject go = Make(name, parent, x, y);
		// onClick is set here to one delegate that runs all the listeners in turn, where a Unity
		// Button keeps its listeners in an onClick event filled by AddListener or by the scene.
		go.AddComponent<Button>().onClick = () => { foreach (Action<GameObject> listener in listeners) listener(go); };
		return go;
	}

	static GameObject WorldButton(string name, Transform parent, float x, float y, bool active = true)
	{
		GameObject go = Make(name, parent, x, y, 0, active);
		go.AddComponent<BoxCollider>();
		go.AddComponent<DialogButton>();
		return go;
	}

	static void Mainmenu2()
	{
		GameObject camera = MainCamera(0);
		MainMenuScript menu = Make("MainMenu", null, 0, 0).AddComponent<MainMenuScript>();
		Clips(menu);
		Action<GameObject> click = go => menu.ButtonsAudio(menu.clickSound);
		menu.HudCamera = camera.GetComponent<Camera>();
		menu.playButton = UIButton("PlayButton", null, 0, 1, menu.PlayButton_OnClickListener);
		menu.PlayButton2 = menu.playButton.transform;
		menu.feedbackButton = UIButton("FeedBack Button", null, -3, -2, menu.FeedbackButton_OnClickListener);
		menu.moreappsButton = UIButton("MoreApps Button", null, 3, -2, menu.MoreButton_OnClickListener);
		menu.removeAds = UIButton("removeAds", null, -6, -4, click, menu.removeAds_OnClickListener);
		menu.restore = UIButton("restore", null, 6, -4, click, menu.restore_OnClickListener);
		menu.exitDialog = Make("exitDialog", null, 0, 0, 0, false);
		menu.exitDialogYesButton = UIButton("exitDialogYesButton", menu.exitDialog.transform, -1, 0, menu.Exit_YesButton_OnClickListener);
		menu.exitDialogNoButton = UIButton("exitDialogNoButton", menu.exitDialog.transform, 1, 0, menu.Exit_NoButton_OnClickListener);
		GameObject background = Make("background", null, 0, 0, 5);
		background.transform.localScale = new Vector3(2, 2, 1);
		background.AddComponent<SpriteRenderer>();
		background.AddComponent<MultiresolutionObject>();
	}

	static void ModeSelection()
	{
		MainCamera(0);
		ModeSelectionScript mode = Make("ModeSelection", null, 0, 0).AddComponent<ModeSelectionScript>();
		Clips(mode);
		Action<GameObject> click = go => mode.ButtonsAudio(mode.clickSound);
		mode.background = Make("SelectMode", null, 0, 0, 5);
		mode.background.AddComponent<Image>();
		mode.LoadingImage = Make("Loading", null, 0, 0, 4);
		mode.LoadingImage.AddComponent<Image>().enabled = false;
		mode.backGroundSpriteLoading = new Sprite { name = "backGroundSpriteLoading" };
		mode.carrerButton = UIButton("carrerButton", null, -3, 0, click, go => mode.CareerButton());
		mode.freemodeButton = UIButton("freemodeButton", null, 3, 0, click, go => mode.FreeDriveButton());
		mode.backButton = UIButton("backButton", null, -7, 4, click, go => mode.BackButton());
	}

	static void GamePlay()
	{
		GameObject camera = MainCamera(100);
		Transform hud = Make("HUD", null, 0, 100).transform;

		GameObject controller = Make("GamePlay", null, 0, 0);
		GamePlay gamePlay = controller.AddComponent<GamePlay>();
		Objectives objectives = controller.AddComponent<Objectives>();
		Clips(gamePlay);
		Clips(objectives);
		gamePlay.camera = objectives.camera = camera;

		JoyStick joyStick = Make("joyStick", hud, -6, -3).AddComponent<JoyStick>();
		joyStick.cameraObject = camera;
		gamePlay.joyStick = joyStick.gameObject;
		gamePlay.pauseButton = WorldButton("pauseButton", hud, 7.5f, 4);
		gamePlay.pauseDialouge = objectives.pause_Dialog = Make("pauseDialouge", hud, 0, 0, 0, false);
		gamePlay.resumeButton = WorldButton("resumeButton", gamePlay.pauseDialouge.transform, -3, 0);
		gamePlay.restartButton = WorldButton("restartButton", gamePlay.pauseDialouge.transform, 0, 0);
		gamePlay.mainMenuButton = WorldButton("mainMenuButton", gamePlay.pauseDialouge.transform, 3, 0);
		gamePlay.tutorialDialouge = Make("tutorialDialouge", hud, 0, -4.5f, 0, false);

		objectives.objectivesDialouge = Make("objectivesDialouge", hud, 0, 0);
		Transform dialog = objectives.objectivesDialouge.transform;
		int icon = 0;
		foreach (FieldInfo field in typeof(Objectives).GetFields())
			if (field.Name.EndsWith("Objective")) {
				GameObject objective = Make(field.Name, dialog, -7.5f + icon++, -1.5f, 0, false);
				Make(field.Name + " text", objective.transform, 0, -0.5f).AddComponent<TextMesh>();
				field.SetValue(objectives, objective);
			}
		for (int place = 1; place <= 8; place++)
			typeof(Objectives).GetField("place" + place).SetValue(objectives, Make("place" + place, dialog, -7 + 2 * place, 2));
		objectives.playButton = WorldButton("playButton", dialog, 0, -3.5f);
		objectives.helpButton = WorldButton("helpButton", hud, 7.5f, 2.5f);
		objectives.helpButton.GetComponent<DialogButton>().enabled = false;

		GameObject bar = Make("Bar 2", hud, -5, 4.5f);
		bar.transform.localScale = new Vector3(1, 2, 1);
		HealthBar healthBar = bar.AddComponent<HealthBar>();
		healthBar.enabled = false;
		gamePlay.timeObject = Make("life and time", hud, -5, 4.5f);
		healthBar.Blinking_Button = Make("Blinking_Button", hud, 0, 3, 0, false);
		healthBar.Blink = Make("Blink", hud, 0, 3.5f).AddComponent<TextMesh>();
		Make("Blink icon", healthBar.Blink.transform, -2, 0).AddComponent<SpriteRenderer>().enabled = false;
		GameObject score = Make("scoreObject", hud, 4, 4);
		score.AddComponent<TextMesh>();
		score.AddComponent<Renderer>().enabled = false;
		score.AddComponent<ScoreScript>();
		gamePlay.scoreObject = score;
		objectives.gameTimer = Make("gameTimer", hud, 0, 4.5f, 0, false);
		objectives.gameTimer.AddComponent<GameTimer>();

		GameObject lion = Make("Lion", null, 0, 0);
		lion.AddComponent<Lion>().joyStick = joyStick;
		GoatAnimationSwitcher switcher = lion.AddComponent<GoatAnimationSwitcher>();
		switcher.RandomAnimationNames = new[] { new AnimationClip { name = "Idle" }, new AnimationClip { name = "Idle_Look" }, new AnimationClip { name = "Idle_Sit" } };
		lion.AddComponent<AudioSource>();
		lion.AddComponent<Animation>();
		gamePlay.goat = lion;
		GameObject lepord = Make("Lepord", lion.transform, 0, 0);
		lepord.layer = LayerMask.NameToLayer("ShipsLayer_Hunter");
		lepord.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		lepord.AddComponent<Animation>();
		LionCollisionScript collisions = lepord.AddComponent<LionCollisionScript>();
		collisions.scoreObject = score;
		collisions.healthBar = bar;
		collisions.Health_Increasing_Animals_text = healthBar.Blink;
		collisions.Blinking_Button = healthBar.Blinking_Button;
		collisions.bulet_move_to = score.transform;
		collisions.blood = Make("blood", null, 0, 0, 0, false);

		// A row a kind from the Lion's start: right on the joystick is east (+x), up is north (+z).
		Row("lion", "LION", 3, 1, 0);
		Row("beer", "BEAR", 2, -1, 0);
		Row("deer", "Deer", 2, 0, 1);
		Row("wolf", "Wolf", 2, 0, -1);
		Row("zebra", "ZEBRA", 3, 1, 1);
		Row("elephant", "ELEPHANT", 2, 1, -1);
		Row("hipo", "HIPPOPOTAMUS", 1, -1, -1);
		Row("cheta", "cheetah", 2, -1, 1);
		Row("panthr", "cheetah_black", 2, -1, 1, 2);
		Row("signBoards", "SignBoardss", 1, -1, -1, 1, "Hurdle");
		Row("vehical", "Tractor_02", 1, -1, -1, 2, "Hurdle");
		Row("ninjas", "Person1", 1, -1, -1, 3, "Hurdle");

		GameObject hunter = Make("Hunter", null, 0, 0, -40);
		hunter.tag = "hunt";
		hunter.AddComponent<BoxCollider>().size = new Vector3(2, 2, 2);
		hunter.AddComponent<Animation>();
		hunter.AddComponent<AudioSource>().enabled = false;
		Way_Points run = hunter.AddComponent<Way_Points>();
		run.path = Path(0, -70, 20);
		run.speed = 6;
		run.enabled = false;
		HunterScript hunterScript = hunter.AddComponent<HunterScript>();
		Clips(hunterScript);
		hunterScript.Gorrila_Object = lepord;
		hunterScript.CamMain = camera.GetComponent<Camera>();
		GameObject camera2 = Make("Cam2", null, 0, 100, -10);
		camera2.tag = "MainCamera";
		camera2.AddComponent<Camera>().enabled = false;
		camera2.AddComponent<AudioSource>();
		hunterScript.Cam2 = camera2.GetComponent<Camera>();
		hunterScript.Blood = collisions.blood;
	}

	/// <summary>
	/// Prey or hurdles of one kind in a row, 8 units apart, each walking a small loop of its own;
	/// skip leaves room for the kinds before it on the same row.
	/// </summary>
	static void Row(string kind, string name, int count, int east, int north, int skip = 0, string tag = "Enemy")
	{
		GameObject parent = Make(kind, null, 0, 0);
		parent.tag = kind;
		for (int i = 1 + skip; i <= count + skip; i++) {
			GameObject animal = Make(name, parent.transform, 8 * i * east, 0, 8 * i * north);
			animal.tag = tag;
			animal.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1.5f);
			animal.AddComponent<Animation>();
			if (tag != "Enemy") continue;
			Way_Points walk = animal.AddComponent<Way_Points>();
			walk.path = Path(8 * i * east, 8 * i * north, 0.5f);
			walk.speed = 1;
		}
	}

	/// <summary>
	/// A square loop of four nodes around (x, z).
	/// </summary>
	static PathWay Path(float x, float z, float size)
	{
		GameObject path = Make("PathWay", null, x, 0, z);
		Make("node", path.transform, size, 0, size);
		Make("node", path.transform, size, 0, -size);
		Make("node", path.transform, -size, 0, -size);
		Make("node", path.transform, -size, 0, size);
		return path.AddComponent<PathWay>();
	}
}
