/*
 * Xunit facts for the level pickers: the scene-1 picture grid, the Levels script and
 * levelSelection. Each is checked against the unlock count stored in PlayerPrefs under "levels"
 * and the scene index that Application.loadedLevel reports. Two helpers build a camera carrying
 * Levels with three slots or levelSelection with ten, and run one frame before the asserts.
 */
using UnityEngine;
using Xunit;

public class PickerTests {

	[Fact]
	public void L1_FirstRunUnlocksOneAndItsPictureOpensLevelOne () {
		Game.Open(1);
		Assert.Equal(1, PlayerPrefs.GetInt("levels"));
		Assert.Null(Game.Find("Locks0"));
		Assert.NotNull(Game.Find("Locks1"));
		// Picture i opens scene i + 3, so LevelPictures0 loads scene 3, level1.
		Game.Down("LevelPictures0");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Contains("Loaded scene 3: level1", Game.Log);
	}

	// With three unlocked, each unlocked picture opens its own level.
	[Fact]
	public void L1_UnlockedPictureOpensTheTappedLevel () {
		Game.Fresh();
		Scenes.Add();
		PlayerPrefs.SetInt("levels", 3);
		Game.Load(1);
		Game.Down("LevelPictures0");
		Assert.Equal(3, Application.loadedLevel);
		Game.Load(1);
		Game.Down("LevelPictures2");
		Assert.Equal(5, Application.loadedLevel);
	}

	[Fact]
	public void L1_LockedLevelOpensDialogThatBlocksPicturesUntilClosedAndBackGoesToMenu () {
		Game.Open(1);
		// With one level unlocked, picture 1 is locked. While its dialog is up, taps on another
		// picture and on Back leave the scene at 1.
		Game.Tap("LevelPictures1");
		Assert.NotNull(Game.Find("levelLockedDialogue"));
		Game.Tap("LevelPictures0");
		Game.Tap("Backbutton");
		Assert.Equal(1, Application.loadedLevel);
		Game.Tap("close");
		Assert.Null(Game.Find("levelLockedDialogue"));
		Game.Tap("Backbutton");
		Assert.Equal(0, Application.loadedLevel);
	}

	// Scene 1 holds Levels: level pictures named after their scenes, with colliders off at first.
	static Levels LevelsScene () {
		Game.Fresh();
		// With music at 1 the tests expect the camera's AudioSource volume to be 0.
		PlayerPrefs.SetInt("music", 1);
		PlayerPrefs.SetInt("levels", 2);
		// In this scene list, menu is scene 0, levels 1, level1 2 and level2 3.
		foreach (string scene in new[] { "menu", "levels", "level1", "level2" }) {
			Player.AddScene(scene, () => { });
		}
		Game.Load(1);
		GameObject camera = Game.Make("camera");
		camera.tag = "MainCamera";
		camera.AddComponent<AudioSource>();
		Levels levels = camera.AddComponent<Levels>();
		levels.cam = camera.AddComponent<Camera>();
		levels.maincamera = camera;
		levels.levels = new GameObject[3];
		levels.locked = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Pictures sit 10 units apart in x at z 10 and are named level1 to level3.
			levels.levels[i] = Game.Make("level" + (i + 1), 10 * i, 0, 10);
			levels.levels[i].AddComponent<BoxCollider>().enabled = false;
			levels.locked[i] = Game.Make("locked" + i);
		}
		Player.Frame(Player.step);
		return levels;
	}

	[Fact]
	public void L2_LevelsAppliesMusicUnlocksAndOpensSceneNamedAfterTap () {
		Levels levels = LevelsScene();
		Assert.Equal(0, levels.maincamera.audio.volume);
		// With two unlocked, slot 1 gets its collider enabled and its lock object hidden, while
		// slot 2 stays locked.
		Assert.True(levels.levels[1].GetComponent<BoxCollider>().enabled);
		Assert.False(levels.levels[2].GetComponent<BoxCollider>().enabled);
		Assert.Null(Game.Find("locked1"));
		Assert.NotNull(Game.Find("locked2"));
		// Tapping level2 opens scene 3, which the scene list names level2.
		Game.Tap("level2");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void L2_EscapeOpensPreviousScene () {
		LevelsScene();
		Player.Press(KeyCode.Escape);
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>
	/// Opens the given scene, stores music 1 and the unlock count, and wires ten inactive Level
	/// objects and ten lock objects to a levelSelection before one frame runs.
	/// </summary>
	static levelSelection LevelSelection (int saved, int scene = 0) {
		Game.Open(scene);
		PlayerPrefs.SetInt("music", 1);
		PlayerPrefs.SetInt("levels", saved);
		GameObject camera = Game.Make("camera");
		camera.AddComponent<AudioSource>();
		levelSelection picker = camera.AddComponent<levelSelection>();
		picker.mainCamera = camera.AddComponent<Camera>();
		picker.Level = new GameObject[10];
		picker.Locks = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			picker.Level[i] = Game.Make("Level" + (i + 1));
			picker.Level[i].SetActive(false);
			picker.Locks[i] = Game.Make("Locks" + i);
		}
		Player.Frame(Player.step);
		return picker;
	}

	[Fact]
	public void L3_levelSelectionShowsUnlockedAndOpensLevelScenes () {
		levelSelection picker = LevelSelection(2);
		Assert.Equal(0, picker.mainCamera.audio.volume);
		Assert.NotNull(Game.Find("Level2"));
		Assert.Null(Game.Find("Locks1"));
		Assert.Null(Game.Find("Level3"));
		// Level3 loads scene 5, so level n maps to scene n + 2, the same offset the pictures use.
		picker.Level3();
		Player.Frame(Player.step);
		Assert.Equal(5, Application.loadedLevel);
	}

	// A first run unlocks one; a count past ten is pulled back to ten.
	[Fact]
	public void L3_UnlockCountKeptWithinOneAndTenAndEscapeOpensMenu () {
		// A saved count of 0 is raised to 1 and 15 is lowered to 10, and each result is written
		// back to PlayerPrefs.
		LevelSelection(0);
		Assert.Equal(1, PlayerPrefs.GetInt("levels"));
		Assert.NotNull(Game.Find("Level1"));
		Assert.Null(Game.Find("Level2"));
		LevelSelection(15);
		Assert.Equal(10, PlayerPrefs.GetInt("levels"));
		Assert.NotNull(Game.Find("Level10"));
		Assert.DoesNotContain("Exception", Game.Log);
		LevelSelection(3, 1);
		Player.Press(KeyCode.Escape);
		Assert.Equal(0, Application.loadedLevel);
	}
}
