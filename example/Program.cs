// The engine's part for the scripts in src/: starts on scene 0, reads one command a line from
// standard input, and after each prints the new log lines and what the last frame drew.
using System.Globalization;
using UnityEngine;

public static class Program {
	static int printed;

	static void Main () {
		Engine.sceneBuilder = Scenes.Build;
		Engine.Load(0);
		Engine.Frame();
		Print();
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null;) {
			try {
				Run(line);
			} catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
			}
			Print();
		}
	}

	/// <summary>
	/// Carries out one command: click X Y, key NAME, wait SECONDS, load N, move NAME X Y Z, kill,
	/// send NAME MESSAGE or objects.
	/// </summary>
	public static void Run (string line) {
		var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (word.FirstOrDefault()) {
		case null:
			break;
		case "click":
			Engine.Click(Number(word[1]), Number(word[2]));
			Engine.Frame();
			break;
		case "key":
			Engine.Press(Enum.Parse<KeyCode>(word[1]));
			Engine.Frame();
			break;
		case "wait":
			Engine.Run(Number(word[1]));
			break;
		case "load":
			Engine.Load(int.Parse(word[1]));
			Engine.Frame();
			break;
		case "move":
			// A body also gets the spot as its next move, so a move it queued before does not undo this.
			var mover = Find(word[1]);
			mover.transform.position = new Vector3(Number(word[2]), Number(word[3]), Number(word[4]));
			mover.GetComponent<Rigidbody>()?.MovePosition(mover.transform.position);
			break;
		case "kill":
			// The player's shot, which these scripts do not hold.
			var enemy = GameObject.FindGameObjectsWithTag("Enemy").FirstOrDefault() ?? throw new InvalidOperationException("no Enemy left");
			UnityEngine.Object.Destroy(enemy);
			GamePlay.count++;
			break;
		case "send":
			Find(word[1]).SendMessage(word[2]);
			break;
		case "objects":
			foreach (var o in Engine.objects) {
				var scripts = o.GetComponents<MonoBehaviour>().Where(s => s.enabled).Select(s => s.GetType().Name);
				Console.WriteLine($"{o.name} [{o.tag}] {(o.activeSelf ? "active" : "inactive")} {o.transform.position} {string.Join(" ", scripts)}");
			}
			break;
		default:
			throw new ArgumentException("unknown command " + word[0]);
		}
	}

	static float Number (string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Find (string name) {
		return Engine.objects.Find(o => o.name == name) ?? throw new ArgumentException("no object " + name);
	}

	static void Print () {
		for (; printed < Engine.log.Count; printed++) {
			Console.WriteLine(Engine.log[printed]);
		}
		foreach (var line in Engine.drawn) {
			Console.WriteLine(line);
		}
		Console.WriteLine();
	}
}
