// The game's start, doing the engine's part: it loads the scenes, reads typed commands from standard
// input, one a line, and runs frames with that input. "classic" as the argument takes the classic layout.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Set only through the Engine.quit hook; both the input loop and a "frame N" batch stop once
	/// it is set, so frames after a quit in the same batch never run.
	/// </summary>
	static bool quit;
	
	public static void Main(string[] args) {
		// Floats are then parsed and printed with a point as the decimal mark on any machine, so
		// "click 1.5 2" reads x as 1.5.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.openURL = url => Console.WriteLine("url " + url);
		Engine.quit = () => quit = true;
		Scenes.Start(args.Contains("classic"));
		string line;
		// Input ends at the end of standard input or when a script quits; "quit" is printed only
		// in the second case.
		while(!quit && (line = Console.ReadLine()) != null)
			Run(line);
		if(quit)
			Console.WriteLine("quit");
	}
	
	public static void Run(string line) {
		// Blank lines and doubled spaces give no empty words, so an empty line does nothing.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if(w.Length == 0)
			return;
		switch(w[0]) {
		case "frame":
			// A click counts in the first frame, touches and keys in all
			for(int i = w.Length > 1 ? int.Parse(w[1]) : 1; i > 0 && !quit; i--)
				Engine.Frame();
			// Input is cleared only after the whole batch, so the touches and keys of one command
			// reach all N frames. A count of zero or less runs no frame but still clears them.
			Engine.touches.Clear();
			Engine.keys.Clear();
			break;
		case "click":
			Engine.click = new Vector2(float.Parse(w[1]), float.Parse(w[2]));
			break;
		case "touch":
			// The position counts from the bottom-left, and the phase is written as its enum name,
			// as in "touch 755 50 Began". A missing or unknown word throws out of Run.
			Engine.touches.Add(new Touch() { position = new Vector2(float.Parse(w[1]), float.Parse(w[2])), phase = Enum.Parse<TouchPhase>(w[3]) });
			break;
		case "key":
			Engine.keys.Add(Enum.Parse<KeyCode>(w[1]));
			break;
		case "screen":
			// Each line gives the kind, the rect as "x,y wxh" and the text in quotes with newlines
			// written as \n. The texture name, style name and turn angle follow when present, as
			// in: label 160,160 80x80 "1\n70 s".
			foreach(Drawn d in Engine.drawn)
				Console.WriteLine(d.kind + " " + d.rect + " \"" + d.text.Replace("\n", "\\n") + "\"" + (d.texture ? " " + d.texture.name : "")
					+ (d.style != null ? " style " + d.style.name : "") + (d.angle != 0 ? " turned " + Text(d.angle) : ""));
			break;
		case "show":
			GameObject go = Named(w[1]);
			if(go == null)
				break;
			Console.WriteLine(go.name + " active " + go.activeInHierarchy + " position " + go.transform.position + " rotation " + go.transform.eulerAngles);
			// Only public instance fields of value or array type are listed, so strings and object
			// references are left out. A Renderer shows as materials=[RGBA(1, 1, 1, 1)], because
			// Text prints a Material by its colour.
			foreach(Component c in go.GetComponents<Component>())
				Console.WriteLine("  " + c.GetType().Name + string.Concat(c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
					.Where(f => f.FieldType.IsValueType || f.FieldType.IsArray).Select(f => " " + f.Name + "=" + Text(f.GetValue(c)))));
			break;
		case "move":
			if((go = Named(w[1])) != null)
				go.transform.position = new Vector3(float.Parse(w[2]), float.Parse(w[3]), float.Parse(w[4]));
			break;
		case "hit":
			// Needs an active object named Car. The named object, found even when inactive, is
			// passed as the collision's gameObject to every script on that car.
			GameObject car = GameObject.Find("Car");
			if(car == null)
				Console.WriteLine("no Car");
			else if((go = Named(w[1])) != null)
				car.SendMessage("OnCollisionEnter", new Collision() { gameObject = go });
			break;
		case "prefs":
			// The ordinal sort gives the same order whatever order the keys were stored in.
			foreach(var p in Engine.prefs.OrderBy(p => p.Key, StringComparer.Ordinal))
				Console.WriteLine(p.Key + " " + p.Value);
			break;
		default:
			Console.WriteLine("unknown command " + w[0]);
			break;
		}
	}
	
	// The active object of that name, else an inactive one, else it answers "no NAME"
	static GameObject Named(string name) {
		GameObject found = GameObject.Find(name) ?? Engine.objects.FirstOrDefault(go => go.name == name);
		if(found == null)
			Console.WriteLine("no " + name);
		return found;
	}
	
	/// <summary>
	/// The order of the tests matters: Material is checked before UnityEngine.Object, so it prints
	/// its colour and not its name. Floats keep at most two decimals, so 0.8666 gives 0.87.
	/// </summary>
	static string Text(object v) {
		if(v is float)
			return ((float)v).ToString("0.##");
		if(v is Quaternion)
			return ((Quaternion)v).eulerAngles + "";
		if(v is Material)
			return ((Material)v).color + "";
		if(v is UnityEngine.Object)
			return ((UnityEngine.Object)v).name;
		if(v is IEnumerable)
			return "[" + string.Join(", ", ((IEnumerable)v).Cast<object>().Select(Text)) + "]";
		// A null value gives an empty string.
		return v + "";
	}
}
