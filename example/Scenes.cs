// The scenes, as Unity's scene files would hold them: blank placeholder objects named as the scripts look them up,
// a box collider where the player taps, a Renderer where a script reads one, and the scripts with their prefabs.
using System;
using UnityEngine;

/// <summary>
/// Engine.Load hands each scene name to Build after emptying the scene; objects made by Make stay
/// in it, while those passed through Engine.Prefab leave Engine.objects and only serve as templates
/// stored in script fields.
/// </summary>
public static class Scenes
{
	public static void Build(string name)
	{
		// An unknown name throws, but only after Engine.Load has already cleared the old scene and
		// set loadedLevelName.
		switch (name)
		{
			case "Menu":
				MainCamera(typeof(Menu));
				// With the camera's default orthographicSize of 5 on a 720-pixel screen a world
				// unit is 72 pixels, so Start at (0, 2) is tapped at screen point 640 504, and the
				// buttons are 1.5 units, 108 pixels, apart.
				Button("Start", 0, 2);
				Button("Dost", 0, 0.5f);
				Button("Records", 0, -1);
				Button("Quit", 0, -2.5f);
				break;
			case "trans":
				Level(typeof(Main_camera_script), typeof(Clone_meteor));
				break;
			case "Mission":
				Level(typeof(Mission_Main_camera), typeof(Mission_Clone_meteor));
				break;
			case "Win":
				MainCamera(typeof(Win));
				// Only this button gets a Renderer, so View may report a texture or alpha for it.
				Button("Next level", 0, -2).AddComponent<Renderer>();
				Button("Quit", 0, -3.5f);
				break;
			case "Loose":
				MainCamera(typeof(Loose));
				Button("Start again", 0, 0.5f);
				Button("Records", 0, -1);
				Button("Quit", 0, -2.5f);
				break;
			case "Records":
				((Records)MainCamera(typeof(Records)))._factorDamping = 4;
				Button("Return", -7, -4);
				break;
			case "Dost":
				MainCamera(typeof(Dosigeniya));
				Button("Return", -7, -4);
				break;
			default:
				throw new ArgumentException("No scene " + name);
		}
	}

	// The level, "trans" or "Mission": the camera's script and the spawner's differ.
	static void Level(Type cameraScript, Type spawnerScript)
	{
		Component camera = MainCamera(cameraScript);
		// The plane's 40 by 20 box covers the whole 17.8 by 10 unit view; at z 10 it lies behind
		// the buttons, so a ray from the camera at z -10 meets a button at distance 9 before the
		// plane at 19.5, and Raycast keeps the nearer.
		GameObject plane = Make("Plane", 0, 0, 10, typeof(Collider), typeof(Renderer), typeof(Fon_game));
		plane.GetComponent<Collider>().size = new Vector3(40, 20, 1);
		Fon_game fon = plane.GetComponent<Fon_game>();
		fon.fon1_Texture = new Texture { name = "fon1" };
		fon.fon2_Texture = new Texture { name = "fon2" };
		fon.fon3_Texture = new Texture { name = "fon3" };
		fon.fon4_Texture = new Texture { name = "fon4" };
		// At z -3 this button is hit at distance 6, ahead of the level's other boxes; it sits at
		// screen point 1180 50.
		Button("Paused", 7.5f, -4.3f, -3);

		// Each field gets a template named after it; Set finds fields by name, so both camera
		// scripts must declare every one of these public fields, or GetField returns null and the
		// call throws.
		foreach (string field in new[] { "ms", "bs", "mbs", "mbbs", "ss", "bbs" }) Set(camera, field, Particles(field, typeof(Red_meteors_systems)));
		foreach (string field in new[] { "rs", "rss", "rrs", "mrs", "mbrs", "ship_ring_pref" }) Set(camera, field, Particles(field, typeof(Ring)));
		Set(camera, "ship_part_pref", Particles("ship_part", typeof(Ship_system)));
		Set(camera, "plus20_pref", Prefab("Plus20", typeof(Renderer), typeof(Cube)).transform);
		Set(camera, "minus60_pref", Prefab("Minus60", typeof(Renderer), typeof(Minus60)).transform);
		Set(camera, "minus100_pref", Prefab("Minus100", typeof(Renderer), typeof(Minus100)).transform);
		foreach (int n in new[] { 3, 4, 5, 6 }) Set(camera, "combo" + n + "_pref", Prefab("Combo" + n, typeof(Renderer), typeof(Combo)).transform);
		// Tappable templates carry a button's 2 by 1 by 2 collider, so their clones can be tapped
		// and listed by View; Prefab templates get only the listed components.
		Set(camera, "stop_time_pref", Tappable("Stop_t"));
		Set(camera, "stop_time1_pref", Prefab("Stop_time1", typeof(Renderer), typeof(Stop_time1)).transform);
		Set(camera, "bomb_pref", Tappable("Bomba"));
		Set(camera, "laser_pref", Tappable("Laser"));
		Set(camera, "laser2_pref", Tappable("Laser2"));
		Set(camera, "laser_goriz_pref", Prefab("Laser_goriz", typeof(Laser_goriz)).transform);
		Set(camera, "laser_vert_pref", Prefab("Laser_vert", typeof(Laser_vert)).transform);
		Set(camera, "bomb1_pref", Prefab("Bomba1").transform);
		Set(camera, "ship_pref", Prefab("Ship_body").transform);
		Set(camera, "block_pref", Prefab("Block").transform);
		Set(camera, "add_guns_pref", Prefab("Add_guns").transform);
		Pause_menu pause = Prefab("Pause_menu", typeof(Pause_menu)).GetComponent<Pause_menu>();
		pause.pause_close_pref = Tappable("Paused_close");
		pause.pause_pref = Tappable("Paused");
		pause.resume_pref = Tappable("Resume");
		pause.records_pref = Tappable("Records");
		pause.exit_pref = Tappable("Quit");
		Set(camera, "pause_menu_pref", pause.transform);

		// The boss is built in the scene with both children and only becomes a template when
		// passed to the spawner below, where Engine.Prefab takes the children out of the scene
		// too; the parenting has to come first for that.
		GameObject boss = Make("Boss_enemy", 0, 0, 0, typeof(Enemy_sphere), typeof(Rigidbody), typeof(Collider));
		Make("Boss1", 0, 0, 0).transform.parent = boss.transform;
		GameObject crack = Make("Boss1_tres", 0, 0, 0);
		crack.active = false;
		crack.transform.parent = boss.transform;
		GameObject mainBoss = Make("Main_boss_enemy", 0, 0, 0, typeof(Main_boss1), typeof(Main_boss_sphere), typeof(Rigidbody), typeof(Collider));
		mainBoss.GetComponent<Main_boss1>().boss_fire_pref = Tappable("Black_hole", typeof(Enemy_sphere));
		mainBoss.GetComponent<Main_boss1>().treshina_pref = Prefab("Treshina").transform;
		// The spawner's script is added and looked up by the given type, so the same field names
		// must exist on Clone_meteor and Mission_Clone_meteor.
		Component spawner = Make("Spawner", 0, 0, 0, spawnerScript).GetComponent(spawnerScript);
		Set(spawner, "addmeteor", Prefab("Enemy", typeof(Enemy_sphere), typeof(Enemy1), typeof(Rigidbody), typeof(Collider)));
		Set(spawner, "addboss", Engine.Prefab(boss));
		Set(spawner, "addshadow", Prefab("Shadow_enemy", typeof(Shadow), typeof(Shadow_sphere), typeof(Rigidbody), typeof(Collider), typeof(Renderer)));
		Set(spawner, "addmain_boss", Engine.Prefab(mainBoss));
		Make("Ships", 0, 0, 0, typeof(Ship_clone)).GetComponent<Ship_clone>().addship = Prefab("Ship", typeof(Ship), typeof(Collider));
	}

	static GameObject Make(string name, float x, float y, float z, params Type[] components)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		foreach (Type component in components) o.AddComponent(component);
		return o;
	}

	static Component MainCamera(Type script) => Make("Main Camera", 0, 0, -10, typeof(Camera), script).GetComponent(script);

	// A button: deep enough that the pause menu's, at z = -5, stand in front of everything.
	static GameObject Button(string name, float x, float y, float z = 0, params Type[] components)
	{
		GameObject button = Make(name, x, y, z, components);
		button.AddComponent<Collider>().size = new Vector3(2, 1, 2);
		return button;
	}

	static GameObject Prefab(string name, params Type[] components) => Engine.Prefab(Make(name, 0, 0, 0, components));

	static Transform Tappable(string name, params Type[] components) => Engine.Prefab(Button(name, 0, 0, 0, components)).transform;

	static ParticleSystem Particles(string name, Type script) =>
		Prefab(name, typeof(ParticleSystem), typeof(Renderer), script).GetComponent<ParticleSystem>();

	// As a scene file does: a script's public field set by its name.
	static void Set(Component script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);
}
