/*
 * Covers a level from briefing to result: the briefing and its button_next, pausing, health loss
 * and failure, meeting the kill target, and the head-shot popup. Most tests begin with Game.Level,
 * so the mission is already running with the static fields reset to their launch values. Statics
 * such as hitsLeft, dieEnemy and Gun.ammoNumber are set directly to reach a state quickly. Ads and
 * scene loads are checked by counting lines in the captured console output.
 */
using UnityEngine;
using Xunit;

public class LevelTests {

	/// <summary>
	/// Looked up afresh on each use rather than cached, so it finds the script in whichever scene
	/// is loaded at the time.
	/// </summary>
	static PlayerHealthScript Health { get { return Game.Script<PlayerHealthScript>(); } }
	/// <summary>
	/// Kills an enemy by name by calling its hit_Body_Animation.OnHit with default arguments.
	/// </summary>
	static void Kill (string enemy) { Game.Find(enemy).GetComponent<hit_Body_Animation>().OnHit(default, null); }

	[Fact]
	public void P1_BriefingShowsSceneMissionAndNextStartsIt () {
		// Game.Open stops at the briefing, before button_next: the mission text is shown and no
		// player exists yet.
		Game.Open(3);
		Assert.StartsWith("Prove Yourself", Game.Find("TM").GetComponent<TextMesh>().text);
		Assert.Null(Game.Find("player"));
		// Tapping next replaces the briefing objects with the playing ones and sets dialogShow.
		Game.Tap("button_next");
		Assert.NotNull(Game.Find("player"));
		Assert.NotNull(Game.Find("enemy1"));
		Assert.NotNull(Game.Find("pauseButton"));
		Assert.Null(Game.Find("TM"));
		Assert.Null(Game.Find("briefingCamera"));
		Assert.True(GamePlayButtons.dialogShow);
	}

	// Pauses alternate Unity Ads and AdMob.
	[Fact]
	public void P2_PauseFreezesStopsInputShowsAdsInTurnAndResumes () {
		Game.Level(3);
		// The first pause, by Escape, shows Unity Ads, sets timeScale to 0 and disables the input
		// controller. The second pause, by the on-screen button, shows AdMob instead.
		Player.Press(KeyCode.Escape);
		Assert.NotNull(Game.Find("dia_pause"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(Game.Script<FPSInputController>().enabled);
		Assert.Equal(1, Game.Count("Unity Ads: ad shown"));
		Game.Tap("button_res");
		Assert.Null(Game.Find("dia_pause"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Game.Script<FPSInputController>().enabled);
		Game.Tap("pauseButton");
		Assert.NotNull(Game.Find("dia_pause"));
		Assert.Equal(1, Game.Count("AdMob: interstitial shown"));
		// Escape while already paused adds no further Unity Ads line.
		Player.Press(KeyCode.Escape);
		Assert.Equal(1, Game.Count("Unity Ads: ad shown"));
	}

	[Fact]
	public void P2_PauseRestartClearsKillsFillsHealthAndMainMenuLoadsSceneZero () {
		Game.Level(3);
		// Setting the kill count and health directly mimics a played level, so restart can be seen
		// clearing them.
		GamePlayScript.dieEnemy = 1;
		PlayerHealthScript.hitsLeft = 0;
		Game.Tap("pauseButton");
		Game.Tap("button_rest");
		Assert.Equal(0, GamePlayScript.dieEnemy);
		// There are two load lines for scene 3: one from Game.Level and one from the restart.
		Assert.Equal(2, Game.Count("Loaded scene 3"));
		Game.Tap("button_next");
		// Health is read one frame into the restarted mission, when it is expected back at 10.
		Player.Frame(Player.step);
		Assert.Equal(10, PlayerHealthScript.hitsLeft);
		Game.Tap("pauseButton");
		Game.Tap("button_main");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void P3_HitShrinksBarSplashesBloodBrieflyAndVibrates () {
		Game.Level(3);
		// One hit shrinks the bar from 1 to 0.91 (0.09 per hit), lowers hitsLeft to 9 and logs a
		// vibration.
		Health.HealthReduce();
		Assert.Equal(0.91f, Game.Find("health").transform.localScale.x, 4);
		Assert.Equal(9, PlayerHealthScript.hitsLeft);
		Assert.Contains("Vibrate", Game.Log);
		// Any one of the three blood splashes is accepted, and none may remain after 0.25 seconds.
		Assert.NotNull(Game.Find("blood0") ?? Game.Find("blood1") ?? Game.Find("blood2"));
		Player.Wait(0.25f);
		Assert.Null(Game.Find("blood0") ?? Game.Find("blood1") ?? Game.Find("blood2"));
	}

	// Ten hits leave the level going; the eleventh fails it.
	[Fact]
	public void P3_HitAfterTheTenthFailsTheLevel () {
		Game.Level(3);
		Player.Frame(Player.step);
		// Ten hits take hitsLeft from 10 to 0, yet the next frame shows no failure. Only the
		// eleventh hit fails the level on the frame after it.
		for (int hit = 0; hit < 10; hit++) {
			Health.HealthReduce();
		}
		Player.Frame(Player.step);
		Assert.Null(Game.Find("dia_missionFailed"));
		Health.HealthReduce();
		Player.Frame(Player.step);
		Assert.NotNull(Game.Find("dia_missionFailed"));
		// Failure also removes the enemy, disables input and stops time.
		Assert.Null(Game.Find("enemy1"));
		Assert.False(Game.Script<FPSInputController>().enabled);
		Assert.Equal(0, Time.timeScale);
	}

	// Scene 2 shrinks the bar by its own rate and its enemies cost two hits each time.
	[Fact]
	public void P3_E1_SceneTwoShrinksLessAndEnemiesHitTwice () {
		Game.Level(2);
		// After 3.1 seconds scene 2's enemies have cost two hits (10 to 8). The bar's scale is 1 −
		// 2 × 0.083 = 0.834, a smaller step per hit than scene 3's 0.09.
		Player.Wait(3.1f);
		Assert.Equal(8, PlayerHealthScript.hitsLeft);
		Assert.Equal(1 - 2 * 0.083f, Game.Find("health").transform.localScale.x, 4);
	}

	// On scene 4, health at 0 fails at once.
	[Fact]
	public void P3_SceneFourFailsAtZeroHealth () {
		Game.Level(4);
		Player.Frame(Player.step);
		// Unlike scene 3, where hitsLeft 0 still left the level going, a frame with hitsLeft 0
		// alone is enough to fail here.
		PlayerHealthScript.hitsLeft = 0;
		Player.Frame(Player.step);
		Assert.NotNull(Game.Find("dia_missionFailed"));
	}

	// Failures alternate Heyzap and AdMob; the failed dialog's buttons reset and load.
	[Fact]
	public void P4_TaskFailShowsFailedDialogAdsInTurnAndItsButtonsReset () {
		Game.Level(3);
		// With one round left, the next frame leaves none and fails the task: the dialog shows,
		// time stops, and the first failure's ad plays.
		Gun.ammoNumber = 1;
		Player.Frame(Player.step);
		Assert.NotNull(Game.Find("dia_missionFailed"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, Gun.ammoNumber);
		Assert.Equal(1, Game.Count("Heyzap: interstitial shown"));
		// Odd values are set so the restart button is seen resetting them to 10 and 0.
		PlayerHealthScript.hitsLeft = 3;
		GamePlayScript.dieEnemy = 2;
		Game.Tap("button_rest");
		Assert.Equal(10, PlayerHealthScript.hitsLeft);
		Assert.Equal(0, GamePlayScript.dieEnemy);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, Game.Count("Loaded scene 3"));
		Game.Tap("button_next");
		// The second failure, after the restart, shows AdMob rather than the first failure's
		// service.
		Gun.ammoNumber = 1;
		Player.Frame(Player.step);
		Assert.Equal(1, Game.Count("AdMob: interstitial shown"));
		Game.Tap("button_main");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void P5_KillMeetsTargetThenCompleteDialogUnlocksNextAndNextLevelLoads () {
		Game.Level(3);
		// One kill meets scene 3's target. On the next frame the score is 85, and it is also saved
		// as highScore.
		Kill("enemy1");
		Player.Frame(Player.step);
		Assert.Equal(85, Game.Script<BulletHit>().score);
		Assert.Equal(85, PlayerPrefs.GetInt("highScore"));
		// The complete dialog appears between 2.9 and 3.1 seconds after the kill frame. It unlocks
		// levels up to 2, shows one AdMob ad and disables input.
		Player.Wait(2.9f);
		Assert.Null(Game.Find("dia_missionComplete"));
		Player.Wait(0.2f);
		Assert.NotNull(Game.Find("dia_missionComplete"));
		Assert.Equal(2, PlayerPrefs.GetInt("levels"));
		Assert.Equal(1, Game.Count("AdMob: interstitial shown"));
		Assert.False(Game.Script<FPSInputController>().enabled);
		// button_level loads scene 4 without another ad and clears the kill count.
		Game.Tap("button_level");
		Assert.Equal(1, Game.Count("AdMob: interstitial shown"));
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(0, GamePlayScript.dieEnemy);
	}

	// Level 3 asks for three kills; two leave it going.
	[Fact]
	public void P5_LevelTargetNeedsItsKillsAndRestartAndMenuButtonsLoad () {
		Game.Level(5);
		Kill("enemy1");
		Kill("enemy2");
		// After two kills and 3.2 seconds there is still no dialog. The third kill brings it,
		// unlocks levels up to 4, and this time shows Unity Ads.
		Player.Wait(3.2f);
		Assert.Null(Game.Find("dia_missionComplete"));
		Kill("enemy3");
		Player.Wait(3.2f);
		Assert.NotNull(Game.Find("dia_missionComplete"));
		Assert.Equal(4, PlayerPrefs.GetInt("levels"));
		Assert.Equal(1, Game.Count("Unity Ads: ad shown"));
		// Restart reloads scene 5 back to its briefing, so button_next must be tapped again before
		// the three kills. The main button then loads scene 0.
		Game.Tap("button_rest");
		Assert.Equal(2, Game.Count("Loaded scene 5"));
		Game.Tap("button_next");
		Kill("enemy1");
		Kill("enemy2");
		Kill("enemy3");
		Player.Wait(3.2f);
		Game.Tap("button_main");
		Assert.Equal(0, Application.loadedLevel);
	}

	// Level 10 unlocks level 11 and offers no next level.
	[Fact]
	public void P5_TenthLevelUnlocksEleventhWithoutNextButton () {
		// Scene 12 needs six kills, enemy1 to enemy6. On completion no button_level is offered and
		// levels becomes 11.
		Game.Level(12);
		for (int enemy = 1; enemy <= 6; enemy++) {
			Kill("enemy" + enemy);
		}
		Player.Wait(3.2f);
		Assert.NotNull(Game.Find("dia_missionComplete"));
		Assert.Null(Game.Find("button_level"));
		Assert.Equal(11, PlayerPrefs.GetInt("levels"));
	}

	[Fact]
	public void P6_HeadShotPopupRisesFromItsStartThenHides () {
		Game.Fresh();
		// A world holding only the score script and its popup, which starts at local y 2.
		ScoreCalculator score = Game.Make("score").AddComponent<ScoreCalculator>();
		score.HeadShotScore = Game.Make("headShot", 0, 2);
		Player.Frame(Player.step);
		// One second into the rise the popup is between 5 and 12. A second call puts it back at 2
		// straight away.
		score.ScoreCalculateHeadShot();
		Player.Wait(1);
		float y = score.HeadShotScore.transform.localPosition.y;
		Assert.InRange(y, 5, 12);
		score.ScoreCalculateHeadShot();
		Assert.Equal(2, score.HeadShotScore.transform.localPosition.y);
		// The popup is still visible 1.5 seconds into the second rise and hidden by 2.1 seconds,
		// left at its final height.
		Player.Wait(1.5f);
		Assert.True(score.HeadShotScore.activeSelf);
		Player.Wait(0.6f);
		Assert.Equal(15.25125f, score.HeadShotScore.transform.localPosition.y, 4);
		Assert.False(score.HeadShotScore.activeSelf);
	}
}
