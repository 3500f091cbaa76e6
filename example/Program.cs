/*
 * Drives a scripted session and prints seven numbered lines of state along the way. It loads the
 * main menu, builds three level buttons and taps two of them, then runs the chosen level through
 * the loading scene. After that it builds the level's HUD and GUI and taps Pause. Build and Button
 * return inactive objects that callers wire up and then switch on, and Tap spends one frame per
 * touch phase. Order matters: each tap needs its button built and live, and the loader's scene
 * change must run before the level GUI is built.
 */
using System;
using UnityEngine;

// Plays the engine's part as Unity would when the game opens: builds what the scenes hold, runs frames and taps through Input.touches.
public static class Program {

	/// <summary>
	/// Returns the object switched off, so the caller can set fields on its components before
	/// SetActive(true) brings them to life; position is local to the parent when one is given.
	/// </summary>
	static GameObject Build (string name, Vector3 position, GameObject parent, params Type[] components) {
		GameObject go = new GameObject(name);
		go.SetActive(false);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = position;
		foreach (Type type in components) go.AddComponent(type);
		return go;
	}

	static GameObject Button (string name, Vector3 position, Type type) {
		GameObject go = Build(name, position, null, type, typeof(BoxCollider), typeof(TextMesh));
		go.layer = 13;
		// A tap must fall inside this 80 by 40 box centred on position: a tap at (300, 100) meets
		// the Level 2 button, which spans x 260 to 340 and y 80 to 120.
		go.GetComponent<BoxCollider>().size = new Vector3(80f, 40f, 1f);
		return go;
	}

	static void MainCamera () {
		GameObject camera = Build("Main Camera", Vector3.zero, null, typeof(Camera), typeof(KleszczInputManager));
		// Camera.main only returns an enabled camera with this tag.
		camera.tag = "MainCamera";
		camera.SetActive(true);
	}

	static void Tap (Vector2 position) {
		// Began and Ended come on separate frames for finger 0 at the same point, so the press and
		// the release are each seen once.
		foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended }) {
			Input.touches = new[] { new Touch { fingerId = 0, position = position, phase = phase } };
			EngineLoop.Frame(0.02f);
		}
		// Cleared so that later frames see no finger down.
		Input.touches = new Touch[0];
	}

	static void Frames (int count) {
		for (int i = 0; i < count; i++) EngineLoop.Frame(0.02f);
	}

	public static void Main () {
		// Loading comes first because LoadLevel removes root objects already in the scene unless
		// they are kept, so everything built after it stays in the menu scene.
		Application.LoadLevel(LevelsManager.MainMenuName);
		Build("Swrve", Vector3.zero, null, typeof(SWRVE_EventsManager), typeof(KeepSWRVEOnLoad), typeof(SWRVE_Attributes_Manager)).SetActive(true);
		Build("LevelsManager", Vector3.zero, null, typeof(LevelsManager)).SetActive(true);
		LockerLevel[] lockers = new LockerLevel[3];
		for (int id = 0; id < 3; id++) {
			// Buttons sit at x 100, 200 and 300 on y 100, so id n is tapped at (100 + 100n, 100).
			GameObject button = Button("Level " + id, new Vector3(100f + 100f * id, 100f, 10f), typeof(LevelChooser));
			LevelChooser chooser = button.GetComponent<LevelChooser>();
			chooser.id = id;
			chooser.frame = Build("Frame", Vector3.zero, button);
			lockers[id] = Build("Locker", Vector3.zero, button, typeof(LockerLevel)).GetComponent<LockerLevel>();
			lockers[id].id = id;
			lockers[id].lockObject = Build("Lock", Vector3.zero, lockers[id].gameObject);
			// Children are switched on while the button is still off, so the whole button goes
			// live at once when it is activated last.
			lockers[id].lockObject.SetActive(true);
			chooser.frame.SetActive(true);
			lockers[id].gameObject.SetActive(true);
			button.SetActive(true);
		}
		MainCamera();
		Frames(2);
		Console.WriteLine("1. main menu: scene " + Application.loadedLevelName + ", chosen level " + LevelsManager.currentEndlessLevelId);

		Tap(new Vector2(300f, 100f));
		Console.WriteLine("2. tap level 2: chosen level " + LevelsManager.currentEndlessLevelId + ", its lock shows: " + lockers[2].lockObject.activeSelf);

		Tap(new Vector2(100f, 100f));
		Console.WriteLine("3. tap level 0: chosen level " + LevelsManager.currentEndlessLevelId + ", its lock shows: " + lockers[0].lockObject.activeSelf
			+ ", its frame shows: " + lockers[0].transform.parent.GetComponent<LevelChooser>().frame.activeSelf);

		LevelsManager.currentLevel.Run();
		Console.WriteLine("4. run " + LevelsManager.last_level.name + ": scene " + Application.loadedLevelName);

		// Its Start runs on the next frame and loads last_level's scene, which removes the menu
		// objects, so the level objects are built afterwards.
		Build("Loader", Vector3.zero, null, typeof(LoadingSceneLoader)).SetActive(true);
		Frames(1);
		Console.WriteLine("5. loading scene's loader: scene " + Application.loadedLevelName);

		GuiManager gui = BuildLevelGui();
		Frames(2);
		Console.WriteLine("6. level GUI: open window " + (gui.currentPanel ? gui.currentPanel.name : "none") + ", HUD shows: " + gui.hud.activeSelf
			+ ", Time.timeScale " + Time.timeScale);

		// The Pause button's parents all sit at the origin, so its box stays centred at (50, 400).
		Tap(new Vector2(50f, 400f));
		Console.WriteLine("7. tap Pause: open window " + gui.currentPanel.name + ", HUD shows: " + gui.hud.activeSelf + ", Time.timeScale " + Time.timeScale);
	}

	static GuiManager BuildLevelGui () {
		// A fresh camera is needed because the scene change removed the menu one.
		MainCamera();
		Build("GameplayCamera", Vector3.zero, null, typeof(GameplayCameraManager)).SetActive(true);
		GameObject car = Build("Car", Vector3.zero, null, typeof(Rigidbody), typeof(CarMovement));
		car.SetActive(true);
		PlayerManager player = Build("PlayerManager", Vector3.zero, null, typeof(PlayerManager)).GetComponent<PlayerManager>();
		player.player = car;
		player.carMovement = car.GetComponent<CarMovement>();
		player.gameObject.SetActive(true);

		GameObject hudRoot = Build("Hud", Vector3.zero, null, typeof(HudManager));
		HudManager hud = hudRoot.GetComponent<HudManager>();
		hud.hud = Build("HudPanel", Vector3.zero, hudRoot);
		hud.speed = Build("Speed", Vector3.zero, hud.hud, typeof(VelocityText), typeof(TextMesh)).GetComponent<VelocityText>();
		hud.coinIcon = Build("CoinIcon", Vector3.zero, hud.hud, typeof(MeshRenderer));
		hud.nitroIcon = Build("NitroIcon", Vector3.zero, hud.hud, typeof(MeshRenderer));
		hud.healthIcon = Build("HealthIcon", Vector3.zero, hud.hud, typeof(MeshRenderer));
		hud.speedBar = Build("SpeedBar", Vector3.zero, hud.hud, typeof(MeshRenderer));
		hud.hpCircleBar = Build("HpCircleBar", Vector3.zero, hud.hud, typeof(MeshRenderer));
		foreach (GameObject part in new[] { hud.hud, hud.speed.gameObject, hud.coinIcon, hud.nitroIcon, hud.healthIcon, hud.speedBar, hud.hpCircleBar }) part.SetActive(true);
		hudRoot.SetActive(true);

		GameObject guiRoot = Build("Gui", Vector3.zero, null, typeof(GuiManager));
		GuiManager gui = guiRoot.GetComponent<GuiManager>();
		gui.hud = hud.hud;
		gui.OnHideHudObject = Build("OnHideHud", Vector3.zero, guiRoot);
		gui.pauseMenu = Build("PauseMenu", Vector3.zero, guiRoot);
		gui.pauseMenu.tag = "window";
		gui.tutorial = Build("Tutorial", Vector3.zero, guiRoot, typeof(Tutorial)).GetComponent<Tutorial>();
		gui.GasFill = Build("GasFill", Vector3.zero, guiRoot, typeof(FillTankMenu)).GetComponent<FillTankMenu>();
		gui.GasFill.timeCount = Build("GasTimer", Vector3.zero, gui.GasFill.gameObject, typeof(TimeCount), typeof(TextMesh)).GetComponent<TimeCount>();
		gui.GasFill.timeCount.gameObject.SetActive(true);
		GameObject pause = Button("Pause", new Vector3(50f, 400f, 10f), typeof(GameplayFlowButton));
		pause.GetComponent<GameplayFlowButton>().type = GameplayFlowButton.GameplayFlowButtonType.Pause;
		pause.transform.parent = hud.hud.transform;
		pause.SetActive(true);
		guiRoot.SetActive(true);
		return gui;
	}
}
