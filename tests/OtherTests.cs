/*
 * Xunit facts that each build a small scene with Game.Fresh and Game.Make, attach the component
 * under test, and set its public fields by hand. They then drive it with Player time steps, key
 * presses, taps or SendMessage calls. The asserts read back object activity, transforms, component
 * flags, audio volume and the text collected in Game.Log.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

public class OtherTests {

	[Fact]
	public void H1_HelliTargetHidesEnemiesFliesAndOnContactReleasesThemAndFades () {
		Game.Fresh();
		HelliTarget helli = Game.Make("helli").AddComponent<HelliTarget>();
		helli.target = Game.Make("pad", 0, 0, 10).transform;
		helli.speed = 5;
		helli.enmeies = Game.Make("enemies").transform;
		helli.hellisound = helli.gameObject.AddComponent<AudioSource>();
		helli.hellicopter = Game.Make("body").transform;
		HelliFollow follow = helli.hellicopter.gameObject.AddComponent<HelliFollow>();
		// One second at speed 5 moves the helicopter from the origin halfway to the pad at z 10,
		// so z reads 5, and the enemies are hidden by then.
		Player.Wait(1);
		Assert.Null(Game.Find("enemies"));
		Assert.Equal(5, helli.transform.position.z, 3);
		// A Collision with no other body is enough to count as contact: it brings the enemies back
		// and switches the body's HelliFollow into following.
		helli.SendMessage("OnCollisionEnter", new Collision(null));
		Assert.NotNull(Game.Find("enemies"));
		Assert.True(follow.IsFollow);
		// Five seconds after contact the rotor sound has faded to about 0.1, allowing 0.01 either
		// way.
		Player.Wait(5);
		Assert.InRange(helli.hellisound.volume, 0.09f, 0.11f);
	}

	[Fact]
	public void H2_HelliFollowLandingOnceGivesControlFreezesBodyAndStopsRotorLater () {
		Game.Fresh();
		HelliFollow follow = Game.Make("body").AddComponent<HelliFollow>();
		Rigidbody body = follow.gameObject.AddComponent<Rigidbody>();
		follow.target = Game.Make("player").transform;
		FPSInputController input = follow.target.gameObject.AddComponent<FPSInputController>();
		input.enabled = false;
		follow.target2 = Game.Make("rotor").transform;
		HelliRotor rotor = follow.target2.gameObject.AddComponent<HelliRotor>();
		Player.Frame(Player.step);
		follow.SendMessage("OnCollisionEnter", new Collision(null));
		Assert.True(input.enabled);
		Assert.True(body.isKinematic);
		// The rotor stop is bracketed: it is still running 2.9 seconds after landing and has
		// stopped by 3.1.
		Player.Wait(2.9f);
		Assert.True(rotor.enabled);
		Player.Wait(0.2f);
		Assert.False(rotor.enabled);
		// A second landing must not hand control back again, so input switched off here stays off.
		input.enabled = false;
		follow.SendMessage("OnCollisionEnter", new Collision(null));
		Assert.False(input.enabled);
	}

	[Fact]
	public void H3_HelliRotorSpinsSixTimesRpmDegreesASecond () {
		Game.Fresh();
		HelliRotor rotor = Game.Make("rotor").AddComponent<HelliRotor>();
		rotor.rotationsPerMinute = 10;
		Player.Frame(0);
		Player.Wait(1);
		// Six times 10 rpm is 60 degrees a second, so after one second forward is (sin 60, 0, cos
		// 60), about 0.866 in x and 0.5 in z.
		Assert.Equal(0.866f, rotor.transform.forward.x, 3);
		Assert.Equal(0.5f, rotor.transform.forward.z, 3);
	}

	[Fact]
	public void H4_ReturnDisablesTheObjectsScripts () {
		Game.Fresh();
		GameObject helli = Game.Make("helli");
		HelliEffect effect = helli.AddComponent<HelliEffect>();
		HelliFollow follow = helli.AddComponent<HelliFollow>();
		HelliRotor rotor = helli.AddComponent<HelliRotor>();
		Player.Frame(Player.step);
		// Return turns off the HelliFollow and HelliRotor on the same object, leaves HelliEffect
		// enabled and logs a line.
		Player.Press(KeyCode.Return);
		Assert.False(follow.enabled);
		Assert.False(rotor.enabled);
		Assert.True(effect.enabled);
		Assert.Contains("Transform is here", Game.Log);
	}

	// Also: an active Timer shows its seconds on its own display and throws no more.
	[Fact]
	public void X1_TimerCountsLeavesPausesOutShiftsTogglesAndShowsSeconds () {
		Game.Fresh();
		GameObject display = Game.Make("display");
		TextMesh text = display.AddComponent<TextMesh>();
		Timer timer = display.AddComponent<Timer>();
		timer.reset();
		timer.SetTimeDuration(10);
		// After 2.5 seconds GetElapsedTime gives whole seconds, 2, and the TextMesh shows that
		// number followed by Seconds.
		Player.Wait(2.5f);
		Assert.Equal(2, timer.GetElapsedTime());
		Assert.Equal("2Seconds", text.text);
		timer.pause();
		Player.Wait(3);
		timer.resume();
		Assert.Equal(2.5f, timer.GetElapsedSeconds(), 3);
		// The three paused seconds were not counted, so the timer stayed at 2.5. Increment then
		// moves elapsed time back by its amount (2.5 to 1.5) and Decrement moves it forward again.
		timer.Increment(1);
		Assert.Equal(1.5f, timer.GetElapsedSeconds(), 3);
		timer.Decrement(1);
		Assert.Equal(2.5f, timer.GetElapsedSeconds(), 3);
		timer.SetTimeDuration(1);
		Assert.True(timer.Toggle());
		Assert.False(timer.Toggle());
		Assert.DoesNotContain("Exception", Game.Log);
	}

	[Fact]
	public void X2_WayPointTrucksOnArmyAnimatesAndHoverButtonUnpresses () {
		Game.Fresh();
		enableWayPoint ways = Game.Make("ways").AddComponent<enableWayPoint>();
		ways.truck = new[] { Game.Make("truck") };
		// The truck starts inactive. Game.Find only sees active objects, so finding it after one
		// frame shows that the waypoint script activated it.
		ways.truck[0].SetActive(false);
		animation army = Game.Make("army").AddComponent<animation>();
		army.army = Enumerable.Range(0, 3).Select(i => Game.Make("soldier" + i)).ToArray();
		foreach (GameObject soldier in army.army) {
			soldier.AddComponent<Animation>();
		}
		Game.Make("camera").AddComponent<Camera>().tag = "MainCamera";
		hoverButton hover = Game.Make("hover", 0, 0, 10).AddComponent<hoverButton>();
		hover.unPressed = new Sprite("unPressed");
		hover.gameObject.AddComponent<BoxCollider>();
		SpriteRenderer sprite = hover.gameObject.AddComponent<SpriteRenderer>();
		Player.Frame(Player.step);
		Assert.NotNull(Game.Find("truck"));
		Assert.All(army.army, soldier => Assert.True(soldier.animation.isPlaying));
		Player.Tap(hover.gameObject);
		Assert.Equal("unPressed", sprite.sprite.name);
		// Clearing the sprite before OnMouseExit shows that the exit handler sets unPressed itself
		// and does not just keep what the tap left.
		sprite.sprite = null;
		hover.SendMessage("OnMouseExit");
		Assert.Equal("unPressed", sprite.sprite.name);
	}

	[Fact]
	public void X3_ListHoldsNameThenSamsAndReturnLogsFirst () {
		Game.Fresh();
		NewBehaviourScript list = new NewBehaviourScript("first");
		list.AddInlist();
		// The name given to the constructor comes first, then AddInlist appends sam0 to sam4 in
		// order.
		Assert.Equal(new ArrayList { "first", "sam0", "sam1", "sam2", "sam3", "sam4" }, list.arrayList);
		Game.Make("script").AddComponent<NewBehaviourScript1>();
		Player.Frame(Player.step);
		Player.Press(KeyCode.Return);
		Assert.Contains("Sam And alex in love", Game.Log);
	}

	[Fact]
	public void X4_GamePlayScriptMakesInactiveTimerObject () {
		Game.Fresh();
		Game.Make("game").AddComponent<GamePlayScript>();
		Player.Frame(Player.step);
		// Game.Objects counts one timerForgame while Game.Find misses it, so the object exists but
		// is inactive.
		Assert.Equal(1, Game.Objects("timerForgame"));
		Assert.Null(Game.Find("timerForgame"));
	}
}
