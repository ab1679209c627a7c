// Stand-in for Unity Standard Assets' CrossPlatformInput: an axis reads what the device gives it through Input.
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		public static float GetAxis(string name) => Input.GetAxis(name);
	}
}
