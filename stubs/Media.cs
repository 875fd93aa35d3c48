// Stand-in for UnityEngine's animation, sound and debug drawing: nothing is animated, heard or
// drawn; each component records what it was told, for the scripts and the tests to read back.
namespace UnityEngine {
	public class AnimationClip : Object {
	}

	public enum WrapMode {
		Once,
		Loop
	}

	public class AnimationState {
		public WrapMode wrapMode;
		public int layer;
		public float speed = 1;
		public float length;
	}

	public class Animation : Behaviour {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();

		public void Play (string animation) {
			playing = animation;
		}

		public void CrossFade (string animation) {
			playing = animation;
		}

		public void Stop (string name) {
			if (playing == name) playing = null;
		}

		public bool IsPlaying (string name) {
			return playing == name;
		}
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool (string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool (string name) {
			return bools.GetValueOrDefault(name);
		}
	}

	public class AudioClip : Object {
		public float length;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		public float minDistance = 1;
		// Every clip this source was told to play, in order.
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void Play () {
			played.Add(clip);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale) {
			played.Add(clip);
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public struct Color {
		public float r, g, b, a;
		public static Color red => new Color { r = 1, a = 1 };
	}

	public static class Debug {
		public static void DrawLine (Vector3 start, Vector3 end, Color color) {
		}
	}
}
