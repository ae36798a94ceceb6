// A plain stand-in for the Unity engine's immediate-mode GUI: draws nothing, records what each call
// would draw in this frame; a click in this frame answers Button and SelectionGrid.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIContent {
		public string text;
		public Texture image;

		public GUIContent(string text)
		{
			this.text = text;
		}

		public GUIContent(string text, Texture image)
		{
			this.text = text;
			this.image = image;
		}
	}

	public static class GUI {
		public static GUISkin skin;
		/// <summary>What OnGUI drew in the last frame, one line a call.</summary>
		public static List<string> drawn = new List<string>();

		/// <summary>The click of this frame in GUI coordinates, y down from the top; null without one.</summary>
		static Vector3? ClickInside(Rect position)
		{
			Vector3 p = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0);
			return Input.GetMouseButtonDown(0) && position.Contains(p) ? p : (Vector3?)null;
		}

		public static void Box(Rect position, string text)
		{
			Box(position, new GUIContent(text));
		}

		public static void Box(Rect position, GUIContent content)
		{
			drawn.Add("Box " + position + " \"" + content.text + "\"" + (content.image == null ? "" : " image " + content.image.name));
		}

		public static bool Button(Rect position, string text)
		{
			drawn.Add("Button " + position + " \"" + text + "\"");
			return ClickInside(position) != null;
		}

		/// <summary>xCount columns and as many rows as the texts need fill the rect; a click in a cell selects it.</summary>
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount)
		{
			int rows = (texts.Length + xCount - 1) / xCount;
			Vector3? p = ClickInside(position);
			if(p != null)
			{
				int cell = (int)((p.Value.y - position.y) * rows / position.height) * xCount + (int)((p.Value.x - position.x) * xCount / position.width);
				if(cell < texts.Length)
				{
					selected = cell;
				}
			}
			drawn.Add("SelectionGrid " + position + " " + xCount + " columns, selected " + selected + ": " + string.Join(", ", texts));
			return selected;
		}
	}
}
