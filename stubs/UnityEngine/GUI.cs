// Stand-in for the Unity engine's immediate-mode GUI. Nothing is drawn: every control is recorded
// with its visible rectangle and its text (or its style's name when the text is empty; a toggle
// that is on adds " on"), and a tap
// that the host queued is hit-tested the way the engine does: the first control drawn whose
// visible rectangle holds the point takes it.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin : Object
	{
		GUIStyle label;
		GUIStyle[] styles;

		public GUIStyle GetStyle(string styleName)
		{
			return label ?? (label = new GUIStyle { name = name + "." + styleName });
		}

		public GUIStyle[] customStyles
		{
			get
			{
				if (styles == null)
				{
					styles = new GUIStyle[8];
					for (int i = 0; i < styles.Length; i++) styles[i] = new GUIStyle { name = name + "[" + i + "]" };
				}
				return styles;
			}
		}
	}

	/// <summary>One control drawn in the last frame.</summary>
	public class GUIControl
	{
		public string kind;
		public Rect rect;
		public string text;

		public override string ToString() { return kind + " " + rect + " " + text.Replace("\n", "\\n"); }
	}

	public static class GUI
	{
		static readonly Stack<Rect> groups = new Stack<Rect>();
		static Vector2? click;

		public static GUISkin skin = new GUISkin { name = "default" };

		/// <summary>The controls drawn since the frame began.</summary>
		public static readonly List<GUIControl> Controls = new List<GUIControl>();

		/// <summary>Queues a tap at (x, y), top-left origin, for the next frame.</summary>
		public static void QueueClick(float x, float y) { click = new Vector2(x, y); }

		/// <summary>Called by the host before OnGUI: forgets the last frame's controls.</summary>
		public static void BeginFrame()
		{
			Controls.Clear();
			groups.Clear();
		}

		/// <summary>Called by the host after OnGUI: a tap that no control took is dropped.</summary>
		public static void EndFrame() { click = null; }

		public static void BeginGroup(Rect position) { BeginGroup(position, null); }

		public static void BeginGroup(Rect position, string text)
		{
			Rect outer = groups.Count > 0 ? groups.Peek() : new Rect(0, 0, float.MaxValue, float.MaxValue);
			Rect abs = new Rect(outer.x + position.x, outer.y + position.y, position.width, position.height);
			groups.Push(abs);
		}

		public static void EndGroup()
		{
			if (groups.Count > 0) groups.Pop();
		}

		static bool Record(string kind, Rect position, string text, GUIStyle style, out Rect visible, bool on = false)
		{
			float ox = 0, oy = 0;
			float left = float.MinValue, top = float.MinValue, right = float.MaxValue, bottom = float.MaxValue;
			foreach (Rect g in groups)
			{
				if (ox == 0 && oy == 0) { ox = g.x; oy = g.y; }
				left = System.Math.Max(left, g.x); top = System.Math.Max(top, g.y);
				right = System.Math.Min(right, g.x + g.width); bottom = System.Math.Min(bottom, g.y + g.height);
			}
			float x1 = System.Math.Max(left, ox + position.x), y1 = System.Math.Max(top, oy + position.y);
			float x2 = System.Math.Min(right, ox + position.x + position.width), y2 = System.Math.Min(bottom, oy + position.y + position.height);
			visible = new Rect(x1, y1, System.Math.Max(0, x2 - x1), System.Math.Max(0, y2 - y1));
			if (visible.width <= 0 || visible.height <= 0) return false;
			string shown = string.IsNullOrEmpty(text) ? "[" + (style != null ? style.name : skin.name) + "]" : text;
			Controls.Add(new GUIControl { kind = kind, rect = visible, text = shown + (on ? " on" : "") });
			if (kind == "Label" || click == null || !visible.Contains(click.Value)) return false;
			return true;
		}

		static bool Take(string kind, Rect position, string text, GUIStyle style, out Rect visible, bool on = false)
		{
			bool hit = Record(kind, position, text, style, out visible, on);
			if (hit) click = null;
			return hit;
		}

		public static void Label(Rect position, string text) { Label(position, text, skin.GetStyle("Label")); }

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Rect visible;
			Record("Label", position, text, style, out visible);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect visible;
			return Take("Button", position, text, style, out visible);
		}

		public static bool Toggle(Rect position, bool value, string text) { return Toggle(position, value, text, null); }

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			Rect visible;
			return Take("Toggle", position, text, style, out visible, value) ? !value : value;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Rect visible;
			Vector2 at = click ?? default(Vector2);
			if (!Take("Slider", position, value.ToString("0.###"), null, out visible)) return value;
			return leftValue + (rightValue - leftValue) * (at.x - visible.x) / visible.width;
		}
	}
}
