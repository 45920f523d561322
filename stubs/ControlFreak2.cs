// Stand-in for Control Freak 2 (touch controls): CF2Input reads the engine stand-in's Input.
using UnityEngine;

namespace ControlFreak2 {
	public static class CF2Input {
		public static bool GetKeyDown (KeyCode key) { return Input.GetKeyDown (key); }
		public static bool GetButtonDown (string buttonName) { return Input.GetButtonDown (buttonName); }
		public static float GetAxis (string axisName) { return Input.GetAxis (axisName); }
	}
}
