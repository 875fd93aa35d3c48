/*
 * Scene tests for level 1 objects. Each test loads the level, drives it with commands such as
 * wait, move and key through the shared base, and checks component switches, positions, drawn
 * textures and log lines. Several tests first wait 25.1 seconds so that the enemies have already
 * left patrol; the first test places that switch between 24 and 25.1 seconds.
 */
using UnityEngine;

public class LevelObjectTests : SceneTest {
	[Fact]
	public void TimerSwitchesEnemiesFromPatrolToAttack () {
		Load(1);
		// The switch must not have happened by 24 seconds. The next wait brings the total to 25.1
		// seconds, and patrol must be off by then.
		Do("wait 24");
		Assert.True(Find("Guard").GetComponent<patrolcs7>().enabled);
		Do("wait 1.1");
		Assert.False(Find("Guard").GetComponent<patrolcs7>().enabled);
		Assert.True(Find("Guard").GetComponent<move>().enabled);
		foreach (var enemy in new[] { Find("Soldier"), Find("Animal") }) {
			Assert.False(enemy.GetComponent<patrolcs7>().enabled);
			Assert.True(enemy.GetComponent<Animal_attack1>().enabled);
			// Assert.Single requires exactly one played clip named shoot on each attacker.
			Assert.Single(enemy.GetComponent<AudioSource>().played, clip => clip.name == "shoot");
		}
	}

	[Fact]
	public void PatrolReachesFirstPointThenHeadsForSecond () {
		Load(1);
		var guard = Find("Guard").transform;
		var patrol = guard.GetComponent<patrolcs7>();
		// Runs at most 500 frames while counter is still 1. If the guard never arrives, the loop
		// ends and the counter check fails instead of hanging.
		for (int i = 0; i < 500 && patrol.counter == 1; i++) {
			Engine.Frame();
		}
		Assert.Equal(3, patrol.counter);
		Assert.True(Vector3.Distance(guard.position, patrol.target.position) < 0.2f);
		Assert.True(guard.GetComponent<Animator>().GetBool("Move"));
		float before = Vector3.Distance(guard.position, patrol.target2.position);
		Do("wait 1");
		// Within one second the guard must close more than 2 units on the second point.
		Assert.True(Vector3.Distance(guard.position, patrol.target2.position) < before - 2);
	}

	[Fact]
	public void RunReachesRunTargetThenHeadsForAttackTarget () {
		Load(1);
		Do("wait 25.1");
		var guard = Find("Guard").transform;
		var run = guard.GetComponent<move>();
		// Runs up to 2000 frames until the guard sits exactly on the run target, because exact
		// equality is asserted next.
		for (int i = 0; i < 2000 && guard.position != run.RunTarget.position; i++) {
			Engine.Frame();
		}
		Assert.True(guard.position == run.RunTarget.position);
		float before = Vector3.Distance(guard.position, run.Attacktarget.position);
		Do("wait 1");
		Assert.True(Vector3.Distance(guard.position, run.Attacktarget.position) < before - 3);
	}

	[Fact]
	public void AnimalChasesInRangeAndDrawsBloodOnlyWithClearLine () {
		Load(1);
		Do("wait 25.1");
		var animal = Find("Animal").transform;
		var player = Find("Player").transform;
		// Moves the soldier and the player away so that nobody is in the animal's range. The 0.02
		// wait lets one frame run before the position is recorded.
		Do("move Soldier -60 0 0");
		Do("move Player 0 0 -100");
		Do("wait 0.02");
		var at = animal.position;
		Do("wait 1");
		Assert.True(animal.position == at);

		Do("move Player 0 0 0");
		float far = Vector3.Distance(animal.position, player.position);
		Do("wait 1");
		Assert.True(Vector3.Distance(animal.position, player.position) < far - 3);

		Do("move Animal 0 0 3");
		// The guard at z 1.5 stands between the animal at z 3 and the player at the origin and
		// blocks the line, so no blood may be drawn.
		Do("move Guard 0 0 1.5");
		Do("wait 0.02");
		Assert.False(Animal_attack1.isDrawBloodTexture);
		Do("move Guard 50 0 0");
		Do("wait 0.5");
		Assert.True(Animal_attack1.isDrawBloodTexture);
		// While attacking at close range, the animal must keep its position.
		Assert.True(animal.position == new Vector3(0, 0, 3));

		// With this static flag set, the animal must stay at z 10 even with the player in reach.
		Animal_attack1.isEnemyHitDown = true;
		Do("move Animal 0 0 10");
		Do("wait 1");
		Assert.True(animal.position == new Vector3(0, 0, 10));
	}

	[Fact]
	public void TriggerZonesSwitchForEnemiesOnly () {
		Load(1);
		// Parks the guard far away so that it touches no zone while the player walks through them.
		Do("move Guard 100 0 0");
		string[] zones = { "Trigger", "Trigger1", "Trigger2", "Trigger4", "onCollisionenter4" };
		string[] shown = { "Trigger.ab2", "Trigger1.ab2", "Trigger2.ab2", "Trigger2.indicator", "Trigger2.indicator1", "Trigger2.indicator2", "Trigger2.indicator3", "Trigger2.indicator4", "Trigger2.indicator5" };
		foreach (var body in new[] { "Player", "Guard" }) {
			foreach (var zone in zones) {
				var spot = Find(zone).transform.position;
				Do(FormattableString.Invariant($"move {body} {spot.x} {spot.y} {spot.z}"));
				Do("wait 0.02");
			}
			// Only the guard's pass flips the zones. After the player's pass, every checked object
			// must keep its starting state.
			bool entered = body == "Guard";
			Assert.All(shown, name => Assert.Equal(entered, Find(name).activeSelf));
			Assert.Equal(!entered, Find("Trigger.ab").activeSelf);
			Assert.Equal(!entered, Find("Trigger1.ab").activeSelf);
			Assert.Equal(entered, Drawn("back"));
			Assert.Equal(entered, onCollisionenter4.death);
		}
	}

	[Fact]
	public void LampIsOnForFourSecondsOffUntilSevenThenOnAgain () {
		Load(1);
		// The checks fall just before and after 4 seconds (3.9 and 4.1) and just before and after
		// 7 seconds (6.9 and 7.1).
		var lamp = Find("Light");
		Do("wait 3.9");
		Assert.True(lamp.activeSelf);
		Do("wait 0.2");
		Assert.False(lamp.activeSelf);
		Do("wait 2.8");
		Assert.False(lamp.activeSelf);
		Do("wait 0.2");
		Assert.True(lamp.activeSelf);
	}

	[Fact]
	public void IndicatorIsDrawn () {
		Load(1);
		Assert.True(Drawn("indicator"));
	}

	[Fact]
	public void KeyGWritesNumberedScreenshots () {
		string[] files = { "ScreenShot-640X1136-0.png", "ScreenShot-640X1136-1.png" };
		Load(1);
		try {
			Do("key G");
			Assert.True(File.Exists(files[0]));
			Assert.False(File.Exists(files[1]));
			Do("key G");
			Assert.True(File.Exists(files[1]));
			Assert.Contains("screenshot " + files[1], Engine.log);
		} finally {
			// Deletes both files even when an assertion fails, so a later run does not find them
			// already present.
			Array.ForEach(files, File.Delete);
		}
	}
}
