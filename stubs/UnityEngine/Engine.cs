// Stand-in for the game engine: what the engine itself does around the scripts. The host registers its
// scenes, feeds input, runs frames and reads what was drawn; scripts are called by name, as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		// Builds the scene of that index and gives its name
		public static Func<int, string> scenes;
		public static Action<string> openURL;
		public static Action quit;
		
		// Input of the next frame: a click (GUI coordinates, from the top-left) counts once
		public static Vector2? click;
		public static List<Touch> touches = new List<Touch>();
		public static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		
		public static List<Drawn> drawn = new List<Drawn>();
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<string, object> prefs = new Dictionary<string, object>();
		// Script errors, logged as the engine logs them, and the frames go on
		public static List<string> errors = new List<string>();
		
		internal static int? pending;
		static Dictionary<string, int> sceneIndex = new Dictionary<string, int>();
		
		// A new game: no objects, stored values, input or time
		public static void Reset() {
			foreach(GameObject go in objects.ToArray())
				Object.Destroy(go);
			prefs.Clear();
			touches.Clear();
			keys.Clear();
			drawn.Clear();
			errors.Clear();
			click = null;
			pending = null;
			Time.time = 0;
		}
		
		// The old scene goes, but what is kept; the new one wakes once it is built
		public static void Load(int index) {
			pending = null;
			Application.isLoadingLevel = true;
			foreach(GameObject go in objects.ToArray())
				if(!go.Root().kept)
					Object.Destroy(go);
			Application.loadedLevelName = scenes(index);
			sceneIndex[Application.loadedLevelName] = index;
			Application.isLoadingLevel = false;
			AwakeAll();
		}
		
		internal static void LoadLater(string name) {
			pending = sceneIndex[name];
		}
		
		public static void Frame() {
			Time.time += Time.deltaTime;
			foreach(MonoBehaviour b in Scripts())
				if(!b.started && Runs(b)) {
					b.started = true;
					Call(b, "Start", null);
				}
			CallAll("Update");
			drawn.Clear();
			GUI.angle = 0;
			CallAll("OnGUI");
			click = null;
			if(pending != null)
				Load(pending.Value);
		}
		
		// Wakes each script on an active object once, as it is loaded, added or activated
		internal static void AwakeAll() {
			if(Application.isLoadingLevel)
				return;
			foreach(MonoBehaviour b in Scripts())
				if(!b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) {
					b.awoken = true;
					Call(b, "Awake", null);
				}
		}
		
		static bool Runs(MonoBehaviour b) {
			return b.awoken && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;
		}
		
		// The scripts as they stand, each checked again as its turn comes
		static List<MonoBehaviour> Scripts() {
			return objects.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
		}
		
		static void CallAll(string method) {
			foreach(MonoBehaviour b in Scripts())
				if(b.started && Runs(b))
					Call(b, method, null);
		}
		
		// Calls the script's method of that name, public or private, if it has one
		internal static void Call(MonoBehaviour b, string method, object value) {
			Type[] types = value == null ? Type.EmptyTypes : new Type[] { value.GetType() };
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
			if(m == null)
				return;
			try {
				m.Invoke(b, value == null ? null : new object[] { value });
			} catch(TargetInvocationException e) {
				errors.Add(b.GetType().Name + "." + method + ": " + e.InnerException);
				Console.Error.WriteLine(errors[errors.Count - 1]);
			}
		}
	}
}
