/*
 * Builds every scene by hand: Add registers one builder per build index with Player.AddScene, and
 * the player runs that builder when the index is loaded. Each builder creates the objects, adds
 * the project's scripts and wires their public fields to the objects made by Picture, Button,
 * Dialog and Text. Those share one layout: x and y are offsets from a camera at the origin looking
 * along +z, pictures, buttons and texts stand at z 10, and dialog art at z 20. Fill must run on a
 * script before its Sprite fields are passed to Button, so that each button shows the placeholder
 * named after that field.
 */
using System.Reflection;
using UnityEngine;

/// <summary>
/// The build's scenes, made of the project's scripts with their public fields set as a scene sets
/// them: 0 the main menu, 1 the level picker, 2 to 17 the levels (level n at n + 2; 2 plays level 1
/// too). Objects are named after the fields that hold them; each button has a box collider and a
/// sprite at its own screen point, in front of cameras that sit at the origin and look along +z.
/// </summary>
public static class Scenes {

	// Kills each level's target asks for: its enemies.
	static readonly int[] enemiesOfLevel = { 1, 1, 3, 1, 2, 3, 1, 1, 4, 6, 17, 17, 17, 17, 17 };

	public static void Add () {
		Player.AddScene("menu", Menu);
		Player.AddScene("levelSelection", LevelPicker);
		for (int index = 2; index <= 17; index++) {
			// level is declared inside the loop, so each lambda captures its own value; the for
			// loop's index is one variable shared by every iteration, and capturing it would leave
			// every builder with its final value, 18. Example: index 3 gives "level1", and index
			// 17 gives "level15".
			int level = index == 2 ? 1 : index - 2;
			Player.AddScene(index == 2 ? "firstLevel" : "level" + level, () => Level(level));
		}
	}

	static void Menu () {
		Camera camera = Cam("mainCamera");
		camera.gameObject.AddComponent<AudioSource>();
		GameObject menu = new GameObject("menu");
		menu.AddComponent<AudioSource>();
		// Fill runs before the buttons are made because Button reads the init sprite fields, so
		// playButton shows a placeholder sprite named initPlay. The sound and music buttons pass
		// null and keep a sprite named after themselves.
		MainMenuButtonScript m = Fill(menu.AddComponent<MainMenuButtonScript>());
		m.cam = m.maincamera = camera;
		m.playButton = Button("playButton", 0, 100, m.initPlay);
		m.moreButton = Button("moreButton", -200, 0, m.initMore);
		m.shareButton = Button("shareButton", 200, 0, m.initShare);
		m.rateButton = Button("rateButton", -200, -100, m.initRate);
		m.helpButton = Button("helpButton", 0, -100, m.initHelp);
		m.settingButton = Button("settingButton", 200, -100, m.initSetting);
		m.soundButton = Button("soundButton", -300, 200, null);
		m.musicButton = Button("musicButton", 300, 200, null);
		m.myBest = Picture("myBest", 0, 200);
		m.score = Text("score", 100, 200, "");
		m.dia_Exit = Dialog("dia_Exit");
		// Parented to the dialog, these buttons are inactive in the hierarchy, so neither Find nor
		// a raycast reaches them until the dialog is switched on.
		m.yesButton = Button("yesButton", -50, -200, null, m.dia_Exit);
		m.noButton = Button("noButton", 50, -200, null, m.dia_Exit);
		m.dia_Help = Dialog("dia_Help");
		m.doneButton = Button("doneButton", 0, -250, m.initDone, m.dia_Help);
		m.dia_setting = Dialog("dia_setting");
		m.btn = Button("btn", -50, -300, null, m.dia_setting);
		m.tuch = Button("tuch", 50, -300, null, m.dia_setting);
	}

	static void LevelPicker () {
		Camera camera = Cam("mainCamera");
		camera.gameObject.AddComponent<AudioSource>();
		LevelSelectionSceneScript picker = Fill(camera.gameObject.AddComponent<LevelSelectionSceneScript>());
		picker.LevelPictures = new GameObject[enemiesOfLevel.Length];
		picker.Locks = new GameObject[enemiesOfLevel.Length];
		for (int i = 0; i < picker.LevelPictures.Length; i++) {
			// Five pictures per row, 150 apart: i 7 gives x 0, y 50. The lock sits on the same
			// point but has no collider, so a tap still reaches the picture.
			float x = -300 + 150 * (i % 5), y = 200 - 150 * (i / 5);
			picker.LevelPictures[i] = Button("LevelPictures" + i, x, y, null);
			picker.Locks[i] = Picture("Locks" + i, x, y);
			picker.Locks[i].SetActive(false);
		}
		picker.levelLockedDialogue = Dialog("levelLockedDialogue");
		// No field holds the close button; it can be reached only by name, once its dialog is on.
		Button("close", 0, -300, null, picker.levelLockedDialogue);
		picker.Backbutton = Button("Backbutton", -300, -300, null);
		picker.loading = Dialog("loading");
	}

	static void Level (int level) {
		// Both cameras are tagged MainCamera and sit at the origin facing +z; Camera.main returns
		// the first active one, and either casts the same rays.
		Camera briefingCamera = Cam("briefingCamera");
		Camera camera = Cam("camera");
		camera.gameObject.AddComponent<AudioSource>();
		GamePlayButtons buttons = Fill(camera.gameObject.AddComponent<GamePlayButtons>());
		GameObject player = new GameObject("player") { tag = "Player" };
		player.SetActive(false);
		player.AddComponent<FPSInputController>();
		player.AddComponent<AudioSource>();
		PlayerHealthScript health = Fill(player.AddComponent<PlayerHealthScript>());
		BulletHit bulletHit = Fill(player.AddComponent<BulletHit>());
		GameObject unityAds = new GameObject("unityAds");
		unityAds.SetActive(false);
		GameObject pauseButton = Button("pauseButton", 300, 250, buttons.initPause);
		pauseButton.SetActive(false);

		buttons.player = player;
		buttons.unityAds = health.unityAds = bulletHit.unityAds = unityAds;
		buttons.pauseButton = health.paused = bulletHit.paused = pauseButton;
		buttons.dia_pause = Dialog("dia_pause");
		buttons.button_res = Button("button_res", -100, 0, buttons.initResume, buttons.dia_pause);
		buttons.button_rest = Button("button_rest", 0, 0, buttons.initRes, buttons.dia_pause);
		buttons.button_main = Button("button_main", 100, 0, buttons.initMain, buttons.dia_pause);
		buttons.dia_missionfailed = health.dia_missionFailed = Dialog("dia_missionFailed");
		// Three objects are named button_rest and three button_main; GameObject.Find returns the
		// first active one in creation order, so a tap by name reaches the one whose dialog and
		// button are both switched on.
		health.button_rest = Button("button_rest", -50, -100, health.initRes, health.dia_missionFailed);
		health.button_main = Button("button_main", 50, -100, health.initMain, health.dia_missionFailed);
		buttons.dia_missioncomp = bulletHit.dia_missionComplete = Dialog("dia_missionComplete");
		bulletHit.button_level = Button("button_level", -100, -200, bulletHit.initLevel, bulletHit.dia_missionComplete);
		bulletHit.button_rest = Button("button_rest", 0, -200, bulletHit.initRes, bulletHit.dia_missionComplete);
		bulletHit.button_main = Button("button_main", 100, -200, bulletHit.initMain, bulletHit.dia_missionComplete);
		// The scripts switch these buttons on as they open their dialog.
		foreach (GameObject button in new[] { buttons.button_res, buttons.button_rest, buttons.button_main, health.button_rest, health.button_main, bulletHit.button_level, bulletHit.button_rest, bulletHit.button_main }) {
			button.SetActive(false);
		}

		health.Cam = bulletHit.Cam = camera;
		health.health = Picture("health", -200, 250);
		health.blood = new Transform[4];
		for (int i = 0; i < 4; i++) {
			// Blood marks land at x −150, −50, 50 and 150.
			health.blood[i] = Picture("blood" + i, -150 + 100 * i, 150).transform;
			health.blood[i].gameObject.SetActive(false);
		}
		health.spnr = Picture("spnr", 0, 0);
		bulletHit.scoreCal = Text("scoreCal", 200, 250, "");
		// Level 1 gives the enum's value 0.
		bulletHit.levelSelect = (BulletHit.LevelSelect)(level - 1);

		GameObject enemies = new GameObject("enemies");
		enemies.SetActive(false);
		int count = enemiesOfLevel[level - 1];
		for (int i = 0; i < count; i++) {
			GameObject enemy = new GameObject("enemy" + (i + 1)) { tag = "Enemy" };
			// Spreads the enemies 3 apart, centred on x 0 and 30 ahead: a count of 3 gives x −3, 0
			// and 3, and a count of 2 gives −1.5 and 1.5.
			enemy.transform.position = new Vector3(3 * i - 3 * (count - 1) / 2f, 0, 30);
			// The parent setter keeps the world position just set, and under the inactive enemies
			// object each enemy stays out of Find, raycasts and updates until it is switched on.
			enemy.transform.parent = enemies.transform;
			enemy.AddComponent<Animation>();
			enemy.AddComponent<AudioSource>();
			Enemy2 shooter = Fill(enemy.AddComponent<Enemy2>());
			shooter.farDist = 40;
			shooter.animationName = "Fire_standing";
			shooter.fireSpark = new GameObject("fireSpark").transform;
			shooter.fireSpark.parent = enemy.transform;
			shooter.fireSpark.gameObject.SetActive(false);
			enemy.AddComponent<hit_Body_Animation>();
		}

		GameObject briefing = new GameObject("briefing");
		MessageText message = Fill(briefing.AddComponent<MessageText>());
		message.TM = Text("TM", 0, 100, "");
		message.CamHit = briefingCamera;
		message.cam = briefingCamera.gameObject;
		message.mission = Picture("mission", 0, 50);
		message.button_next = Button("button_next", 0, -200, message.initNext);
		message.player = player;
		message.pause = pauseButton;
		message.enemies = enemies;
	}

	// Fills the script's sprite and clip fields with blank placeholders named after the fields.
	static T Fill<T> (T script) {
		// GetFields lists the public fields of T, the static type passed in; only fields typed
		// exactly Sprite or AudioClip are set, and any value already there is replaced.
		foreach (FieldInfo field in typeof(T).GetFields()) {
			if (field.FieldType == typeof(Sprite)) {
				field.SetValue(script, new Sprite(field.Name));
			} else if (field.FieldType == typeof(AudioClip)) {
				field.SetValue(script, new AudioClip(field.Name));
			}
		}
		return script;
	}

	static Camera Cam (string name) {
		GameObject camera = new GameObject(name) { tag = "MainCamera" };
		return camera.AddComponent<Camera>();
	}

	static GameObject Picture (string name, float x, float y, GameObject parent = null) {
		GameObject picture = new GameObject(name);
		picture.transform.position = new Vector3(x, y, 10);
		picture.transform.parent = parent?.transform;
		picture.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		return picture;
	}

	static GameObject Button (string name, float x, float y, Sprite sprite, GameObject parent = null) {
		GameObject button = Picture(name, x, y, parent);
		// A default box of size 1 centred on the button, which a tap's ray along +z meets 9.5
		// units out.
		button.AddComponent<BoxCollider>();
		if (sprite != null) {
			button.GetComponent<SpriteRenderer>().sprite = sprite;
		}
		return button;
	}

	// A dialog's art lies behind its buttons; it starts closed.
	static GameObject Dialog (string name) {
		GameObject dialog = Picture(name, 0, 0);
		// The dialog has no collider, so it never takes a tap; its z only places it behind its
		// buttons.
		dialog.transform.position = new Vector3(0, 0, 20);
		dialog.SetActive(false);
		return dialog;
	}

	static TextMesh Text (string name, float x, float y, string text) {
		// With no sprite and no collider, a text can't be tapped and is listed on the screen by
		// its text.
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 10);
		TextMesh mesh = go.AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}
}
