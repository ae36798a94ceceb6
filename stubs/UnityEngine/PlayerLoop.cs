// A plain stand-in for the Unity engine's player loop: loads the scene and runs its frames, calling
// the scripts' own Awake, Start, Update and OnGUI, found by name.
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop {
		/// <summary>Awake on every MonoBehaviour of the scene, then Start on every one.</summary>
		public static void Load()
		{
			Call("Awake");
			Call("Start");
		}

		/// <summary>One frame: sets the input and deltaTime, calls Update on every MonoBehaviour, then OnGUI.</summary>
		public static void Frame(float deltaTime, Vector3 mousePosition, bool click, KeyCode keyDown, KeyCode keyHeld)
		{
			Input.mousePosition = mousePosition;
			Input.mouseDown = click;
			Input.keyDown = keyDown;
			Input.keyHeld = keyHeld;
			Time.deltaTime = deltaTime;
			Call("Update");
			GUI.drawn.Clear();
			Call("OnGUI");
		}

		static void Call(string method)
		{
			foreach(GameObject g in GameObject.scene.ToArray())
			{
				foreach(Component c in g.components.ToArray())
				{
					MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if(c is MonoBehaviour && m != null)
					{
						m.Invoke(c, null);
					}
				}
			}
		}
	}
}
