/*
 * Checks the main menu in two forms: the scene-0 menu driven by taps on named sprite buttons, and
 * a menu built by hand around the main script, whose public methods its UI buttons call. UiMenu
 * builds the camera, buttons, sprites and canvases that main reads, then runs one frame so the
 * saved settings are applied. Each setting is checked three ways: its runtime effect, the sprite
 * shown, and the 0 or 1 saved in PlayerPrefs. Store links, the share intent and ads are checked
 * only as lines in the captured log.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests {

	[Fact]
	public void M1_OpenAppliesSavedSettingsShowsBestAndKeepsOneAdmob () {
		Game.Fresh();
		Scenes.Add();
		// Saved values of 1 are set before scene 0 loads, so the load itself must apply them:
		// audio paused, the second sprites shown, music volume 0 and the saved best score shown.
		PlayerPrefs.SetInt("sound", 1);
		PlayerPrefs.SetInt("music", 1);
		PlayerPrefs.SetInt("highScore", 340);
		Game.Load(0);
		Assert.True(AudioListener.pause);
		Assert.Equal("sound2", Game.Shows("soundButton"));
		Assert.Equal("music2", Game.Shows("musicButton"));
		Assert.Equal(0, Game.Find("mainCamera").audio.volume);
		Assert.Equal("340", Game.Find("score").GetComponent<TextMesh>().text);
		// Tapping both buttons flips the saved values back to 0.
		Game.Tap("soundButton");
		Game.Tap("musicButton");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		// Going to scene 1 and back to scene 0 still leaves exactly one Admob object, rather than
		// a second one made by the reload.
		Game.Load(1);
		Game.Load(0);
		Assert.Equal(1, Game.Objects("Admob"));
	}

	[Fact]
	public void M2_PlayPressShowsPressedAndReleaseLoadsNext () {
		Game.Open(0);
		// A press without release only changes the sprite. The release, in Tap, loads scene 1.
		Game.Down("playButton");
		Assert.Equal("pressPlay", Game.Shows("playButton"));
		Game.Tap("playButton");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void M3_MoreAndRateOpenStorePages () {
		Game.Open(0);
		// Both taps only log the URLs they open, and the assertions match the start of each.
		Game.Tap("moreButton");
		Game.Tap("rateButton");
		Assert.Contains("Open URL: https://play.google.com/store/apps/dev?id=", Game.Log);
		Assert.Contains("Open URL: market://details?id=com.solvivo.modernpolicesniper.shootinggame", Game.Log);
	}

	[Fact]
	public void M4_ShareStartsTextIntent () {
		Game.Open(0);
		// The share intent is logged as its chain of Android calls: ACTION_SEND, text/plain, an
		// empty subject, and text beginning "Have a look".
		Game.Tap("shareButton");
		Assert.Contains("currentActivity.startActivity(android.content.Intent setAction(android.content.Intent.ACTION_SEND) "
			+ "setType(text/plain) putExtra(android.content.Intent.EXTRA_SUBJECT, ) putExtra(android.content.Intent.EXTRA_TEXT, Have a look", Game.Log);
	}

	[Fact]
	public void M5_SoundTapTogglesAndSaves () {
		Game.Open(0);
		// Each tap flips both the listener pause and the sprite, saving 1 while audio is paused
		// and 0 while it plays.
		Game.Tap("soundButton");
		Assert.True(AudioListener.pause);
		Assert.Equal("sound2", Game.Shows("soundButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Game.Tap("soundButton");
		Assert.False(AudioListener.pause);
		Assert.Equal("sound1", Game.Shows("soundButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
	}

	[Fact]
	public void M6_MusicTapTogglesAndSaves () {
		Game.Open(0);
		// Music is switched through the main camera's AudioSource volume: 0 with 1 saved, then 1
		// with 0 saved.
		Game.Tap("musicButton");
		Assert.Equal(0, Game.Find("mainCamera").audio.volume);
		Assert.Equal("music2", Game.Shows("musicButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Game.Tap("musicButton");
		Assert.Equal(1, Game.Find("mainCamera").audio.volume);
		Assert.Equal("music1", Game.Shows("musicButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
	}

	[Fact]
	public void M7_HelpOpensAndDoneCloses () {
		Game.Open(0);
		// Help hides the play and settings buttons while its dialog is open, and done restores
		// them.
		Game.Tap("helpButton");
		Assert.NotNull(Game.Find("dia_Help"));
		Assert.Null(Game.Find("playButton"));
		Assert.Null(Game.Find("settingButton"));
		Game.Tap("doneButton");
		Assert.Null(Game.Find("dia_Help"));
		Assert.NotNull(Game.Find("playButton"));
		Assert.NotNull(Game.Find("settingButton"));
	}

	[Fact]
	public void M8_SettingsBtnSavesOneAndTuchSavesZero () {
		Game.Open(0);
		// btn saves setting 1 and closes the dialog. tuch saves 0, which is read with a default of
		// 5 so that a missing key would fail, and leaves settingButton shown.
		Game.Tap("settingButton");
		Game.Tap("btn");
		Assert.Equal(1, PlayerPrefs.GetInt("setting"));
		Assert.Null(Game.Find("dia_setting"));
		Game.Tap("settingButton");
		Assert.NotNull(Game.Find("dia_setting"));
		Game.Tap("tuch");
		Assert.Equal(0, PlayerPrefs.GetInt("setting", 5));
		Assert.NotNull(Game.Find("settingButton"));
	}

	[Fact]
	public void M9_EscapeOpensExitNoClosesYesQuits () {
		Game.Open(0);
		// Escape replaces the menu with the exit dialog. No restores the menu, and yes sets
		// Player.quit.
		Player.Press(KeyCode.Escape);
		Assert.Null(Game.Find("playButton"));
		Game.Tap("noButton");
		Assert.Null(Game.Find("dia_Exit"));
		Assert.NotNull(Game.Find("playButton"));
		Player.Press(KeyCode.Escape);
		Game.Tap("yesButton");
		Assert.True(Player.quit);
	}

	// The UI menu: its buttons call main's public methods.
	static main UiMenu () {
		// The camera carries AudioSource, main and Camera, because the music check reads
		// maincamera.audio.volume.
		GameObject camera = Game.Make("camera");
		camera.AddComponent<AudioSource>();
		main menu = camera.AddComponent<main>();
		menu.maincamera = camera.AddComponent<Camera>();
		menu.soundButton = Game.Make("soundButton").AddComponent<Button>();
		menu.soundButton.gameObject.AddComponent<Image>();
		menu.musicButton = Game.Make("musicButton").AddComponent<Button>();
		menu.musicButton.gameObject.AddComponent<Image>();
		// Each sprite is named, so a test can tell which one a button's image shows.
		menu.sound1 = new Sprite("sound1");
		menu.sound2 = new Sprite("sound2");
		menu.music1 = new Sprite("music1");
		menu.music2 = new Sprite("music2");
		menu.can_Main = Game.Make("can_Main");
		menu.can_Exit = Game.Make("can_Exit");
		// can_Exit starts hidden, so that Escape can be seen showing it.
		menu.can_Exit.SetActive(false);
		// One frame runs main's start-up, so the saved settings are applied before the menu is
		// returned.
		Player.Frame(Player.step);
		return menu;
	}

	[Fact]
	public void U1_OpenAppliesSavedSettings () {
		Game.Fresh();
		// The prefs are set before UiMenu, whose first frame applies them.
		PlayerPrefs.SetInt("sound", 1);
		PlayerPrefs.SetInt("music", 1);
		main menu = UiMenu();
		Assert.True(AudioListener.pause);
		Assert.Equal("sound2", menu.soundButton.image.sprite.name);
		Assert.Equal("music2", menu.musicButton.image.sprite.name);
		Assert.Equal(0, menu.maincamera.audio.volume);
	}

	[Fact]
	public void U2_PlayMoreRateShare () {
		Game.Fresh();
		// Registers the scenes so that Play has scene 1 to load.
		Scenes.Add();
		main menu = UiMenu();
		menu.More();
		menu.Rate();
		menu.Share();
		Assert.Contains("Open URL: https://play.google.com/store/apps/dev?id=", Game.Log);
		Assert.Contains("Open URL: market://details?id=com.example.modernpolicesniper.shootinggame", Game.Log);
		Assert.Contains("putExtra(android.content.Intent.EXTRA_TEXT, Police Sniper", Game.Log);
		// Play's load of scene 1 is checked after one more frame.
		menu.Play();
		Player.Frame(Player.step);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void U3_SoundAndMusicToggleAndSave () {
		Game.Fresh();
		main menu = UiMenu();
		// Each call flips one setting. The first two turn sound and music off, saving 1; the third
		// turns sound back on, saving 0.
		menu.Sound();
		menu.Music();
		Assert.True(AudioListener.pause);
		Assert.Equal("sound2", menu.soundButton.image.sprite.name);
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(0, menu.maincamera.audio.volume);
		Assert.Equal("music2", menu.musicButton.image.sprite.name);
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		menu.Sound();
		Assert.False(AudioListener.pause);
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
	}

	[Fact]
	public void U4_EscapeShowsInterstitialAndExitDialogOnce () {
		Game.Fresh();
		// An Admob object with AdmobInterstitial is made first. Escape is then expected to show
		// one interstitial and swap can_Main for can_Exit.
		Game.Make("Admob").AddComponent<AdmobInterstitial>();
		main menu = UiMenu();
		Player.Press(KeyCode.Escape);
		Assert.Equal(1, Game.Count("AdMob: interstitial shown"));
		Assert.True(menu.can_Exit.activeSelf);
		Assert.False(menu.can_Main.activeSelf);
		// No swaps the canvases back, and Yes quits.
		menu.No();
		Assert.True(menu.can_Main.activeSelf);
		Assert.False(menu.can_Exit.activeSelf);
		menu.Yes();
		Assert.True(Player.quit);
	}
}
