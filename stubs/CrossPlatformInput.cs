// A small replacement of Standard Assets' cross-platform input, for running the scripts in src/ off the engine.
// The on-screen joystick (the input device, here the host) sets the axes that the scripts read.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
	public class CrossPlatformInputManager
	{
		static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string name)
		{
			float value;
			return axes.TryGetValue(name, out value) ? value : 0;
		}

		public static void SetAxis(string name, float value) { axes[name] = value; }
	}
}
