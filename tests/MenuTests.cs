/*
 * Menu tests for scene 0. They click at positions on the 1280 by 720 screen set by the base class
 * and check drawn textures, log lines, PlayerPrefs and audio volume. The clicks at 1180 400 and
 * then 950 150 lead from the start screen to the mission picker, and several tests use them.
 */
using UnityEngine;

public class MenuTests : SceneTest {
	[Fact]
	public void StartScreenOpensPickerLinksAndTogglesSound () {
		Load(0);
		Do("click 200 570");
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en", Engine.log);
		Do("click 600 570");
		Assert.Contains(Engine.log, line => line.StartsWith("open http://www.facebook.com/sharer.php"));

		Do("click 1220 50");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Drawn("musicTex"));
		Do("wait 1");
		Assert.False(Drawn("musicTex"));
		AudioListener.volume = 1;
		// The volume is set back to 1 before reloading, so the next check shows that loading the
		// scene restores 0 from the saved MusicOn value.
		Load(0);
		Assert.Equal(0, AudioListener.volume);
		Do("click 1220 50");
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal(1, AudioListener.volume);
		Do("click 1110 50");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));

		Do("click 1180 400");
		Assert.True(Drawn("BG2") && Drawn("Ls1") && Drawn("Ls"));
	}

	[Fact]
	public void QuitDialogClosesOnNoAndQuitsOnYes () {
		Load(0);
		Do("key Escape");
		Assert.True(Drawn("Quitpic"));
		// 800 570 is the No button: the dialog closes and the game must not quit.
		Do("click 800 570");
		Do("wait 0.02");
		Assert.False(Drawn("Quitpic"));
		Assert.True(Drawn("BG1"));
		Assert.False(Engine.quit);
		Do("click 1180 400");
		Do("click 950 150");
		Do("key Escape");
		Assert.StartsWith("texture Quit ", Engine.drawn.Last(line => line.StartsWith("texture")));
		Do("click 450 570");
		Assert.True(Engine.quit);
		Assert.Contains("quit", Engine.log);
	}

	[Fact]
	public void PickerLocksUnplayedMissionsAndStartsUnlockedOnes () {
		Load(0);
		Do("click 1180 400");
		Do("click 950 150");
		Assert.True(Drawn("Lock"));
		Do("click 1180 400");
		// Three seconds pass without a load, so a locked mission cannot start.
		Do("wait 3");
		Assert.Equal(0, Application.loadedLevel);
		Do("click 200 50");
		Do("wait 0.02");
		Assert.True(Drawn("BG1"));
		Assert.False(Drawn("Ls1"));

		PlayerPrefs.SetInt("Mission", 1);
		Load(0);
		Do("click 1180 400");
		Do("click 950 150");
		Assert.True(Drawn("D2Pic"));
		Do("click 1180 400");
		Assert.Contains("activity indicator started", Engine.log);
		// With Mission set to 1, the load of scene 2 must land between 1.9 and 2.1 seconds after
		// the click.
		Do("wait 1.9");
		Assert.Equal(0, Application.loadedLevel);
		Do("wait 0.2");
		Assert.Equal(2, Application.loadedLevel);
	}
}
