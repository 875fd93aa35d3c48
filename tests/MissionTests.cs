/*
 * Mission flow tests across scenes 1, 4 and 8. Kills, a timeout, a trigger zone and a sent message
 * end missions, and the tests check the result screens, saved progress, the interstitial log
 * count, the time scale and reloading.
 */
using UnityEngine;

public class MissionTests : SceneTest {
	[Fact]
	public void KillTargetClearsMissionAndMenuOpensOnPicker () {
		Load(1);
		Do("kill");
		// The clear screen must appear between 1.9 and 2.1 seconds after the kill.
		Do("wait 1.9");
		Assert.False(Drawn("picClear"));
		Do("wait 0.2");
		Assert.True(Drawn("picClear"));
		Assert.Equal(1, PlayerPrefs.GetInt("Mission"));
		Assert.False(Find("Player").activeSelf);
		Assert.True(Find("DeathCam").activeSelf);
		Assert.Equal(1, Logged("interstitial"));

		Do("click 300 570");
		Do("wait 0.02");
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(Drawn("Ls1"));
	}

	[Fact]
	public void TimedMissionFailsWhenTimeRunsOutAndKillsNoLongerClear () {
		Load(4);
		Assert.Contains(Engine.drawn, line => line.StartsWith("label 00:21:"));
		// The clock starts at 00:21, and the mission must fail once 21.3 seconds have passed, with
		// the label stopped at zero.
		Do("wait 21.3");
		Assert.True(Drawn("picOver"));
		Assert.Contains("label 00:00:00", Engine.drawn);
		Assert.Equal(1, Logged("interstitial"));
		// Kills after the failure must neither show the clear screen nor save Mission4.
		Do("kill");
		Do("kill");
		Do("kill");
		Do("wait 3");
		Assert.False(Drawn("picClear"));
		Assert.Equal(0, PlayerPrefs.GetInt("Mission4"));

		Do("click 400 570");
		Do("wait 2.1");
		// Two loads of scene 4 are expected: the test's own Load and the one from the retry click.
		Assert.Equal(2, Logged("load scene 4"));
		Assert.False(Drawn("picOver"));
		Assert.Contains(Engine.drawn, line => line.StartsWith("label 00:21:"));
	}

	[Fact]
	public void EscapePausesWithOneInterstitialAndResumeRestoresTime () {
		Load(1);
		Do("key Escape");
		Do("wait 1");
		Assert.Equal(0, Time.timeScale);
		Assert.True(Drawn("picPause"));
		// Pausing logs the interstitial once even though a full second passes while paused. A
		// second pause logs another.
		Assert.Equal(1, Logged("interstitial"));
		Do("click 300 570");
		Assert.Equal(1, Time.timeScale);
		Do("key Escape");
		Assert.Equal(2, Logged("interstitial"));
	}

	[Fact]
	public void EnemyNotPlayerEnteringMissionTriggerFailsMission () {
		Load(1);
		// The player reaching z 40 must not fail the mission; only the guard at the same spot
		// does.
		Do("move Player 0 0 40");
		Do("wait 0.02");
		Assert.False(Drawn("picOver"));
		Do("move Guard 0 0 40");
		Do("wait 0.02");
		Assert.True(Drawn("picOver"));
	}

	[Fact]
	public void GameGraphicsPausesClearsAndFails () {
		Load(8);
		var input = Find("Player").GetComponent<FPSInputController>();
		Do("key Escape");
		Assert.False(input.enabled);
		Assert.True(Drawn("pausebar"));
		Do("click 1000 120");
		Assert.True(input.enabled);
		Assert.Equal(1, Time.timeScale);

		Do("kill");
		Do("kill");
		// The complete screen must show between 3.9 and 4.1 seconds after the second kill.
		Do("wait 3.9");
		Assert.False(Drawn("hiComplete"));
		Do("wait 0.2");
		Assert.True(Drawn("hiComplete"));
		Assert.Equal(1, PlayerPrefs.GetInt("h3"));

		Load(8);
		Do("send Player Fail");
		Do("wait 0.02");
		Assert.True(Drawn("fhi"));
		Do("click 100 50");
		Assert.False(Drawn("pausebar"));
	}
}
