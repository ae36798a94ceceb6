// A plain stand-in for the Unity engine: input, screen, time, log and quit, only the members that
// src/ and the start call. PlayerLoop.Frame sets the input for one frame.
using System;

namespace UnityEngine
{
	public enum KeyCode {
		None, UpArrow, DownArrow, LeftArrow, RightArrow, M, Equals, Minus
	}

	public static class Input {
		/// <summary>In pixels, y up from the bottom of the screen.</summary>
		public static Vector3 mousePosition;
		internal static bool mouseDown;
		internal static KeyCode keyDown, keyHeld;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return key == keyDown;
		}

		public static bool GetKey(KeyCode key)
		{
			return key == keyHeld;
		}
	}

	public static class Screen {
		public static int width, height;
	}

	public static class Time {
		public static float deltaTime;
	}

	public static class Debug {
		public static void Log(object message)
		{
			Console.WriteLine("Debug.Log: " + message);
		}
	}

	public static class Application {
		/// <summary>Set by Quit; the start ends its player loop then.</summary>
		public static bool quitting;

		public static void Quit()
		{
			quitting = true;
		}
	}
}
