// Stand-in for the game engine (its 4.x scripting API): input, time, the screen, stored values and the
// application, each fed or read by the host through Engine.
namespace UnityEngine {
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	
	public enum KeyCode { Escape }
	
	// A finger, its position counted from the bottom-left
	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}
	
	public static class Input {
		public static Touch[] touches { get { return Engine.touches.ToArray(); } }
		
		public static bool GetKey(KeyCode key) {
			return Engine.keys.Contains(key);
		}
	}
	
	public static class Time {
		public static float time;
		public static float deltaTime = 1 / 60f;
	}
	
	public static class Screen {
		public static int width = 800, height = 480;
	}
	
	public static class PlayerPrefs {
		public static int GetInt(string key) {
			return GetInt(key, 0);
		}
		
		public static int GetInt(string key, int defaultValue) {
			object v;
			return Engine.prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}
		
		public static void SetInt(string key, int value) {
			Engine.prefs[key] = value;
		}
		
		public static void SetString(string key, string value) {
			Engine.prefs[key] = value;
		}
	}
	
	public static class Application {
		public static bool isLoadingLevel;
		public static string loadedLevelName;
		
		// Each load takes effect at the end of the frame
		public static void LoadLevel(int index) {
			Engine.pending = index;
		}
		
		public static void LoadLevel(string name) {
			Engine.LoadLater(name);
		}
		
		public static void OpenURL(string url) {
			Engine.openURL(url);
		}
		
		public static void Quit() {
			Engine.quit();
		}
	}
}
