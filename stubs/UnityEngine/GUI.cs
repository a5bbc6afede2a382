// Stand-in for the game engine (its 4.x scripting API): the immediate-mode GUI. It draws nothing: it
// records what each frame draws, for the host to list, and hands the frame's click to the first button under it.
using System.Collections.Generic;

namespace UnityEngine {
	public class Texture : Object {
	}
	
	public class Texture2D : Texture {
	}
	
	public class Font : Object {
	}
	
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	
	public class GUIStyleState {
		public Texture2D background;
		public Color textColor;
	}
	
	public class GUIStyle {
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
	}
	
	// One thing a frame drew: a button, label or texture
	public class Drawn {
		public string kind, text;
		public Rect rect;
		public Texture texture;
		public GUIStyle style;
		public float angle;
	}
	
	public static class GUI {
		// Degrees that what is drawn is turned by
		internal static float angle;
		
		public static bool Button(Rect position, string text) {
			return Draw("button", position, text, null, null);
		}
		
		public static bool Button(Rect position, string text, GUIStyle style) {
			return Draw("button", position, text, null, style);
		}
		
		public static bool Button(Rect position, Texture image) {
			return Draw("button", position, "", image, null);
		}
		
		public static void Label(Rect position, string text, GUIStyle style) {
			Draw("label", position, text, null, style);
		}
		
		public static void DrawTexture(Rect position, Texture image) {
			Draw("texture", position, "", image, null);
		}
		
		static bool Draw(string kind, Rect position, string text, Texture image, GUIStyle style) {
			Engine.drawn.Add(new Drawn() { kind = kind, rect = position, text = text, texture = image, style = style, angle = angle });
			if(kind != "button" || Engine.click == null || !position.Contains(Engine.click.Value))
				return false;
			Engine.click = null;
			return true;
		}
	}
	
	public static class GUIUtility {
		// Turns what is drawn after it clockwise; the pivot is taken as the drawing's centre
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) {
			GUI.angle += angle;
		}
	}
}
