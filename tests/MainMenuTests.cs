using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainMenuTests {

	[Fact]
	public void M1_OpenAppliesSavedSound() {
		Player.Reset();
		PlayerPrefs.SetInt("sound", 1);
		GameObject camera = new GameObject("camera");
		camera.AddComponent<AudioSource>();
		MainMenuButtonScript menu = camera.AddComponent<MainMenuButtonScript>();
		menu.maincamera = menu.cam = camera.AddComponent<Camera>();
		menu.soundButton = new GameObject("soundButton");
		menu.soundButton.AddComponent<SpriteRenderer>();
		menu.musicButton = new GameObject("musicButton");
		menu.musicButton.AddComponent<SpriteRenderer>();
		menu.sound2 = new Sprite("sound2");
		menu.score = new GameObject("score").AddComponent<TextMesh>();
		Player.Frame(Player.step);
		Assert.True(AudioListener.pause);
		Assert.Equal("sound2", menu.soundButton.GetComponent<SpriteRenderer>().sprite.name);
	}
}
