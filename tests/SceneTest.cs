using UnityEngine;

// The engine is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test gets its own PlayerPrefs file and the statics as a fresh start leaves them, loads its
/// scene through the example's builder and drives it with the example's commands.
/// </summary>
public abstract class SceneTest : IDisposable {
	protected SceneTest () {
		PlayerPrefs.path = Path.GetTempFileName();
		Engine.sceneBuilder = Scenes.Build;
		Engine.log.Clear();
		Engine.quit = false;
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Screen.SetResolution(1280, 720, false);
		Menucomplete.level = false;
		Menucomplete.isQuit1 = false;
		Animal_attack1.isEnemyHitDown = false;
	}

	public void Dispose () {
		File.Delete(PlayerPrefs.path);
	}

	protected static void Load (int level) {
		Engine.Load(level);
		Engine.Frame();
	}

	protected static void Do (string command) {
		Program.Run(command);
	}

	/// <summary>
	/// Whether the last frame drew the texture, or the button of the style, of that name.
	/// </summary>
	protected static bool Drawn (string name) {
		return Engine.drawn.Any(line => line.Split(' ')[1] == name);
	}

	protected static int Logged (string line) {
		return Engine.log.Count(l => l == line);
	}

	protected static GameObject Find (string name) {
		return Engine.objects.Find(o => o.name == name);
	}
}
