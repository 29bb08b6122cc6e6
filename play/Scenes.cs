// The build's scenes, made as the editor's scenes would be: objects with the game's components and
// their public fields set, and nothing more. 0 menu, 1 level selection, 2 to 6 the five levels.
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	public static readonly string[] levels = { "level1", "level2", "level3", "level4", "level5" };

	static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

	/// <summary>Registers the scenes with the engine, in build order, once.</summary>
	public static void Register()
	{
		if (EngineHost.SceneIndex("menu") >= 0)
			return;
		EngineHost.AddScene("menu", Menu);
		EngineHost.AddScene("levels", LevelSelect);
		foreach (string level in levels)
			EngineHost.AddScene(level, Level);
	}

	/// <summary>The scene's object of that name, made on first use.</summary>
	static GameObject O(string name, bool active = true, GameObject parent = null)
	{
		GameObject go;
		if (named.TryGetValue(name, out go) && go)
			return go;
		go = new GameObject(name);
		go.SetActive(active);
		if (parent != null)
			go.transform.parent = parent.transform;
		named[name] = go;
		return go;
	}

	static GameObject Touchable(string name, bool active = true, GameObject parent = null)
	{
		GameObject go = O(name, active, parent);
		go.AddComponent<BoxCollider>();
		return go;
	}

	static GameObject Zone(string name, bool active = true)
	{
		GameObject go = Touchable(name, active);
		go.GetComponent<BoxCollider>().isTrigger = true;
		return go;
	}

	static AudioClip Clip(string name) { return new AudioClip { name = name }; }
	static TextMesh Text(string name) { return O(name).AddComponent<TextMesh>(); }

	static GameObject MainCamera()
	{
		GameObject camera = O("MainCamera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		return camera;
	}

	static void Menu()
	{
		MainCamera();
		GameObject menuObject = O("MainMenu");
		menuObject.AddComponent<AudioSource>();
		MainMenu menu = menuObject.AddComponent<MainMenu>();
		menu.bsound = Clip("bsound");
		menu.play = Touchable("play");
		menu.moreapps = Touchable("moreapps");
		Touchable("feedback");
		menu.exit = Touchable("exit");
		menu.fb = Touchable("fb");
		menu.add1 = Touchable("Add1");
		menu.add2 = Touchable("Add2");
		menu.dialogexit = O("dialogexit", false);
		menu.yes = Touchable("yes", true, menu.dialogexit);
		menu.no = Touchable("no", true, menu.dialogexit);
	}

	static void LevelSelect()
	{
		MainCamera();
		GameObject selectObject = O("LevelSelection");
		selectObject.AddComponent<AudioSource>();
		LevelSelection select = selectObject.AddComponent<LevelSelection>();
		select.bsound = Clip("bsound");
		select.backBtn = Touchable("backBtn");
		select.loading = O("loading", false);
		select.Add1 = Touchable("Add1");
		select.Add2 = Touchable("Add2");
		select.Add3 = Touchable("Add3");
		select.Add4 = Touchable("Add4");
		select.levels = new GameObject[levels.Length];
		for (int i = 0; i < levels.Length; i++) {
			select.levels[i] = Touchable(levels[i]);
			select.levels[i].GetComponent<BoxCollider>().enabled = false;
			select.levels[i].AddComponent<SpriteRenderer>();
		}
	}

	static void Level()
	{
		GameObject camera = MainCamera();
		GameObject car = O("car", false);
		car.tag = "car";
		car.AddComponent<Rigidbody>();
		car.AddComponent<BoxCollider>();
		car.AddComponent<CapsuleCollider>().enabled = false;
		car.AddComponent<VehicleControl>();
		car.AddComponent<VehicleDamage>();
		car.AddComponent<BoatController>().enabled = false;
		car.AddComponent<maxi>().enabled = false;
		car.AddComponent<RotateArrow>();
		car.AddComponent<Controlshorizontal>();
		car.AddComponent<Controlsvertical>();
		car.AddComponent<Controlljoystick>().enabled = false;
		car.AddComponent<flyingcar>().enabled = false;
		car.AddComponent<chrtscrpt>();
		pcar1 modes = car.AddComponent<pcar1>();
		modes.car = car;
		modes.controlls = O("controls");
		modes.carcontrols = O("carControls", false);
		modes.boatcontrolls = O("boatControls", false);
		modes.joystick = O("joystick", false);
		modes.particles = O("particles", false);
		modes.baottext = O("tooHigh", false);
		modes.boattext2 = O("tooLow", false);

		GameObject flyObject = O("pcar");
		flyObject.AddComponent<Rigidbody>();
		pcar fly = flyObject.AddComponent<pcar>();
		fly.car = car;
		fly.race = O("race");
		fly.brk = O("brake");
		fly.left = O("left");
		fly.right = O("right");
		fly.jstck = O("joystick");
		fly.f16 = O("f16", false);
		TweenScale tween = fly.f16.AddComponent<TweenScale>();
		tween.enabled = false;
		tween.to = new Vector3(3, 3, 3);
		tween.duration = 1.5f;
		fly.f161 = O("f161", false);
		fly.wings = O("wings");
		fly.light = O("light");
		fly.pp2 = O("pp2");
		fly.pp3 = O("pp3");
		fly.pp4 = O("pp4");
		fly.pp5 = O("pp5");
		fly.wingss = O("wingss");
		fly.wheels = O("wheels");
		fly.wheels2 = O("wheels2", false);
		fly.carControls = O("carControls");
		fly.cube = O("cube");
		fly.speedupbt = O("speedup", false);
		fly.speeddownbt = O("speeddown", false);

		GameObject dialogsObject = O("GameDialogs");
		GameDialogs dialogs = dialogsObject.AddComponent<GameDialogs>();
		dialogs.audio = dialogsObject.AddComponent<AudioSource>();
		dialogs.bsound = Clip("bsound");
		dialogs.lvlComplete = Clip("lvlComplete");
		dialogs.lvlfail = Clip("lvlfail");
		dialogs.rateusdialog = O("rateus", false);
		dialogs.carcon = O("carControls");
		dialogs.success = O("success", false);
		dialogs.failed = O("failed", false);
		dialogs.timesup = O("timesup", false);
		dialogs.gameover = O("gameover", false);
		dialogs.paused = O("paused", false);
		dialogs.allBG = O("allBG", false);
		dialogs.canvus = O("canvas", false);
		dialogs.timebg = O("Timebar", false);
		dialogs.gasstation = O("gasstation");
		dialogs.traficracer = O("traficracer");
		dialogs.gearpad = O("gearpad");
		dialogs.breakpad = O("breakpad");
		dialogs.racepad = O("racepad");
		dialogs.btn_Paused = Touchable("pause", false);
		dialogs.btn_Paused.tag = "pause";
		dialogs.btn_Paused.GetComponent<BoxCollider>().enabled = false;
		dialogs.horn = Touchable("horn");
		dialogs.jstick = O("joystick");
		dialogs.jstick23 = O("jstick23");
		dialogs.jstick24 = O("jstick24");
		dialogs.money = Text("money");
		dialogs.Cash = Text("Cash");
		dialogs.finalTime = Text("finalTime");
		dialogs.curentcash = Text("curentcash");

		camera.AddComponent<SmoothFollow>().selectedPlayer = new GameObject[] { car };
		camera.transform.position = new Vector3(0, 5, -10);
		TimeController timer = camera.AddComponent<TimeController>();
		timer.enabled = false;
		timer.timeLeft = 60 + 30 * (Application.loadedLevel - 1);
		timer.dialogs = dialogs;
		CheckpointController checkpoints = camera.AddComponent<CheckpointController>();
		checkpoints.dialogs = dialogs;
		checkpoints.checkpoints = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			checkpoints.checkpoints[i] = Zone("checkpoint" + (i + 1), i == 0);
			checkpoints.checkpoints[i].AddComponent<StuntCounter>();
			checkpoints.checkpoints[i].transform.position = new Vector3(0, 0, 50 * (i + 1));
		}
		PlayerManager players = camera.AddComponent<PlayerManager>();
		players.enabled = false;
		players.selectedPlayer = new GameObject[] { car };
		players.ControlSelector = new GameObject[] { O("carControls") };

		GameObject uiCamera = O("UICamera");
		GameObject missionObject = O("startmission");
		missionObject.AddComponent<AudioSource>();
		startmission mission = missionObject.AddComponent<startmission>();
		mission.counter = new GameObject[0];
		mission.gamecontrols = O("gamecontrols", false);
		mission.missionDialoge = O("missionDialog", false);
		Touchable("startMission", true, mission.missionDialoge).tag = "startMission";
		mission.car = car;
		mission.fly = O("fly");
		mission.boat = O("boat", false);
		mission.drive = O("drive");
		mission.cam1 = O("cam1");
		mission.jstick = O("joystick");
		mission.buttons = O("buttons", false);
		mission.cam22 = camera;
		mission.bsound = Clip("bsound");
		mission.cam = uiCamera.AddComponent<Camera>();
		mission.canvus = O("canvas");
		mission.pauseButton = O("pause");
		mission.Timebar = O("Timebar");

		boatcon toBoat = Zone("boatcon").AddComponent<boatcon>();
		toBoat.car = car;
		toBoat.particles = O("particles");
		groundDetection ground = Zone("groundDetection").AddComponent<groundDetection>();
		ground.jstic = O("joystick");
		ground.controler = O("controler");
		ground.maincont = O("carControls");
		ground.car = car;
		Touchable("ground").tag = "ccc";
		card flyZone = Zone("card").AddComponent<card>();
		flyZone.car = car;
		flyZone.joystick = O("joystick");
		flyZone.controllers = O("carControls");
		flyZone.scndcam = O("secondCamera", false);
		flyZone.maincam = O("main2cam", false);
		flyZone.wheels = O("wheels");
		flyZone.gas = O("gas", false);
		flyZone.wheels2 = O("wheels2");
		maincam camZone = Zone("maincam").AddComponent<maincam>();
		camZone.scndcam = O("secondCamera");
		camZone.main2cam = O("main2cam");
		camZone.ranmp = O("ranmp");
		camZone.car = car;
		controlls controlZone = Zone("controlls").AddComponent<controlls>();
		controlZone.con = O("con", false);
		controlZone.boat = O("boat");
		boatbutton buttonZone = Zone("boatbutton").AddComponent<boatbutton>();
		buttonZone.btn1 = O("btn1");
		buttonZone.btn2 = O("btn2");

		PoliceMover police = O("police").AddComponent<PoliceMover>();
		police.transform.position = new Vector3(0, 0, -40);
		police.speed = 8;
		police.selectedPlayer = new GameObject[] { car };

		TrafficSignal signal = O("signal").AddComponent<TrafficSignal>();
		signal.redLight = O("redLight", false);
		signal.yellowLight = O("yellowLight", false);
		signal.greenLight = O("greenLight", false);
		signal.gameOverCol = Touchable("gameOverCol", false);

		TargetPod arrow = O("arrow").AddComponent<TargetPod>();
		arrow.transform.position = new Vector3(0, 5, 0);
		arrow.arrowTarget = O("checkpoint1");
		O("spinner").AddComponent<ObjectRotate>();
		O("levelBanner").AddComponent<SpriteRenderer>();
		O("levelBanner").AddComponent<LevelDisplay>();

		O("horn").AddComponent<AudioSource>();
		Horn horn = O("horn").AddComponent<Horn>();
		horn.horn = O("horn");
		horn.Pahn = Clip("Pahn");

		GameObject path = O("path");
		path.AddComponent<PathShow>();
		for (int i = 1; i <= 3; i++)
			O("point" + i, true, path).transform.position = new Vector3(10 * i, 0, 20 * i);
	}
}
