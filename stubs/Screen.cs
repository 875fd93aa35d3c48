// Stand-in for UnityEngine's screen, immediate-mode GUI, input, saving and application calls: GUI
// calls record what they draw for the host to print, input comes from the host, PlayerPrefs live in
// a file, and calls that need a device, a browser or a renderer are written to the log.
namespace UnityEngine {
	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public class Texture : Object {
	}

	public class GUIStyle {
		public string name;
	}

	public class GUISkin : Object {
		public GUIStyle[] customStyles;
		public GUIStyle button;
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString () => FormattableString.Invariant($"{x:0},{y:0} {width:0}x{height:0}");
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class GUI {
		public static GUISkin skin = new GUISkin();

		public static void DrawTexture (Rect position, Texture image) {
			Engine.drawn.Add("texture " + image.name + " " + position);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Engine.drawn.Add("label " + text);
		}

		/// <summary>
		/// True for the first button drawn under the host's click in this pass; the click is then used.
		/// </summary>
		public static bool Button (Rect position, string text, GUIStyle style) {
			Engine.drawn.Add("button " + style.name + " " + position);
			if (!Engine.clicked || Engine.clickX < position.x || Engine.clickX > position.x + position.width || Engine.clickY < position.y || Engine.clickY > position.y + position.height) return false;
			Engine.clicked = false;
			return true;
		}
	}

	public enum KeyCode {
		Escape,
		G
	}

	public static class Input {
		public static bool anyKey => Engine.pressed != null;

		public static bool GetKeyDown (KeyCode key) {
			return Engine.pressed == key;
		}

		public static bool GetKey (KeyCode key) {
			return Engine.pressed == key;
		}
	}

	public static class PlayerPrefs {
		static string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		// The file the values are kept in, in the working folder unless a test points it elsewhere.
		public static string path {
			get => file;
			set {
				file = value;
				values = null;
			}
		}

		static Dictionary<string, string> Values => values ??= File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();

		public static int GetInt (string key, int defaultValue = 0) {
			return Values.TryGetValue(key, out var value) && int.TryParse(value, out var number) ? number : defaultValue;
		}

		public static void SetInt (string key, int value) {
			SetString(key, value.ToString());
		}

		public static string GetString (string key) {
			return Values.TryGetValue(key, out var value) ? value : "";
		}

		// Kept in the file as soon as it changes, since the scripts rarely call Save; the clear screens
		// set their flags on every GUI pass, so an unchanged value writes nothing.
		public static void SetString (string key, string value) {
			if (Values.TryGetValue(key, out var old) && old == value) return;
			Values[key] = value;
			Save();
		}

		public static void Save () {
			File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + p.Value));
		}
	}

	public enum RuntimePlatform {
		WindowsEditor,
		LinuxPlayer
	}

	public static class Application {
		public static int loadedLevel;
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

		/// <summary>
		/// Loads the scene after the current frame.
		/// </summary>
		public static void LoadLevel (int index) {
			Engine.pendingLevel = index;
		}

		public static void OpenURL (string url) {
			Engine.log.Add("open " + url);
		}

		public static void Quit () {
			Engine.log.Add("quit");
			Engine.quit = true;
		}

		// The renderer is not rebuilt: the screenshot is an empty placeholder file of that name.
		public static void CaptureScreenshot (string filename, int superSize) {
			Engine.log.Add("screenshot " + filename);
			File.WriteAllBytes(filename, new byte[0]);
		}
	}

	public enum AndroidActivityIndicatorStyle {
		Large
	}

	public static class Handheld {
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style) {
			Engine.log.Add("activity indicator style " + style);
		}

		public static void StartActivityIndicator () {
			Engine.log.Add("activity indicator started");
		}
	}
}
