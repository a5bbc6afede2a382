// The game's scenes, built in code from the scripts of src/ as the engine would load them from its
// scene files: the public fields set as a scene sets them, each texture and font a blank placeholder.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes {
	// Scene 0 is the main menu, scene 1 the level choice, scene n+1 level n
	static bool classic;
	
	// A new game at the main menu
	public static void Start(bool classicLayout) {
		classic = classicLayout;
		Engine.Reset();
		Engine.scenes = Build;
		Engine.Load(0);
	}
	
	static string Build(int index) {
		Console.WriteLine("scene " + index);
		if(index == 0 && classic) {
			Menu menu = Script<Menu>(Add("Menu"));
			menu.startWidth = menu.rateWidth = menu.quitWidth = 200;
			menu.startHeight = menu.rateHeight = menu.quitHeight = 60;
			Script<_LevelMenu>(Add("LevelMenu"));
			Script<LoadingScreen>(Add("LoadingScreen"));
			return "Menu";
		}
		if(index == 0) {
			NewMenu menu = Script<NewMenu>(Add("Menu"));
			menu.udWidth = menu.udHeight = menu.udoWidth = menu.udoHeight = 80;
			menu.lrWidth = 150;
			menu.lrHeight = 60;
			menu.sWidth = 200;
			menu.sHeight = 80;
			menu.startWidth = menu.startHeight = 40;
			for(int i = 1; i <= 9; i++) {
				GameObject car = Add("car" + i);
				car.AddComponent<Renderer>();
				typeof(NewMenu).GetField("car" + i).SetValue(menu, car);
			}
			GameObject car4 = GameObject.Find("car4");
			Script<MenuCarSteerAngle>(car4);
			foreach(string wheel in new string[] { "wheel_front_left", "wheel_front_right", "wheel_back_left", "wheel_back_right" })
				Add(wheel, car4);
			return "NewMenu";
		}
		if(index == 1 && classic) {
			LevelControl control = Script<LevelControl>(Add("LevelControl"));
			control.level1 = Add("level1");
			Script<Levels>(control.level1);
			control.level2 = Add("level2");
			Script<Levels2>(control.level2);
			control.level2.SetActive(false);
			return "Levels";
		}
		if(index == 1) {
			// The pages first: all three start before _LevelControl hides two, and draw under its title and arrows
			GameObject banner = Add("banner");
			banner.SetActive(false);
			for(int i = 1; i <= 3; i++) {
				_LevelSystem levels = Script<_LevelSystem>(Add("level" + i));
				levels.startLevel = 18 * (i - 1);
				levels.levelCount = 18;
				levels.banner = banner;
			}
			_LevelControl control = Script<_LevelControl>(Add("LevelControl"));
			control.udWidth = control.udHeight = 80;
			control.level1 = GameObject.Find("level1");
			control.level2 = GameObject.Find("level2");
			control.level3 = GameObject.Find("level3");
			return "LevelChoice";
		}
		for(int i = 1; i <= 9; i++) {
			GameObject car = Add("car" + i);
			car.tag = "Car";
			Script<CarControl>(car);
			car.AddComponent<AudioSource>();
			car.AddComponent<Rigidbody>();
			car.AddComponent<Renderer>();
			foreach(string name in new string[] { "WheelFL", "WheelFR", "WheelRL", "WheelRR" })
				Add(name, car).AddComponent<WheelCollider>();
			foreach(string name in new string[] { "Left_Front", "Right_Front", "Left_Rear", "Right_Rear" })
				Add(name, car);
			Add("Lamb1", car).AddComponent<Light>();
			Add("Lamb2", car).AddComponent<Light>();
			Add("CameraFollow", car).transform.localPosition = new Vector3(0, 1, 2);
		}
		Script<CarSelectControl>(Add("CarSelect"));
		Add("StartPosition").transform.position = new Vector3(0, 0, -10);
		Add("Park").transform.position = new Vector3(0, 0, 10);
		Add("CrashSound").AddComponent<AudioSource>();
		GameObject barrier = Add("Barriar");
		barrier.transform.position = new Vector3(4, 0, 0);
		Script<EngelControl>(barrier);
		Script<CarCameraFollow>(Add("Camera"));
		Script<CarCameraFollowRotating>(Add("OrbitCamera")).transform.position = new Vector3(10, 0, 0);
		Script<GameControl>(Add("GameControl"));
		Script<SteeringWheelControl>(Add("SteeringWheel"));
		GameObject parked = Add("ParkedCar");
		parked.transform.position = new Vector3(-4, 0, 10);
		parked.AddComponent<Renderer>();
		Script<CarColor>(parked).carColor = Color.blue;
		return "Level" + (index - 1);
	}
	
	static GameObject Add(string name, GameObject parent = null) {
		GameObject go = new GameObject(name);
		if(parent != null)
			go.transform.parent = parent.transform;
		return go;
	}
	
	// A script whose textures and fonts are blank placeholders named after their fields
	static T Script<T>(GameObject go) where T : Component, new() {
		T script = go.AddComponent<T>();
		foreach(FieldInfo f in typeof(T).GetFields()) {
			if(f.FieldType == typeof(Font))
				f.SetValue(script, new Font() { name = f.Name });
			else if(typeof(Texture).IsAssignableFrom(f.FieldType))
				f.SetValue(script, new Texture2D() { name = f.Name });
		}
		return script;
	}
}
