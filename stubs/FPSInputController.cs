// Stand-in for the first-person input script of Unity's standard assets: GameGraphics only turns
// its enabled on and off, so it holds nothing.
using UnityEngine;

public class FPSInputController : MonoBehaviour {
}
