using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scenes, as the engine's scene files would hold them: each level's objects, their scripts and
/// the inspector values those scripts need. Missing art and sound are blank placeholders named after
/// their field.
/// </summary>
public static class Scenes {
	
	/// <summary>The levels by index, for LoadLevel by name and by number.</summary>
	public static readonly string[] levels = { "menu", "lvl_1", "gameover", "menu_2" };
	
	/// <summary>Starts the engine stand-in on a level.</summary>
	public static void Load(string level) {
		Engine.levels = levels;
		Engine.build = Build;
		Engine.Load(level);
	}
	
	static void Build(string level) {
		if (level == "menu") Menu().AddComponent<MainMenu>().UiScale = 1;
		else if (level == "menu_2") Menu().AddComponent<_menu_2>().UiScale = 1;
		else if (level == "gameover") new GameObject("gameover").AddComponent<gameover>();
		else if (level == "lvl_1") Level();
		else Engine.events.Add(level + " is not a scene of this code: the level is empty");
		foreach (GameObject g in Engine.scene)
			foreach (MonoBehaviour script in g.GetComponents<MonoBehaviour>())
				foreach (FieldInfo f in script.GetType().GetFields())
					if ((typeof(Texture).IsAssignableFrom(f.FieldType) || f.FieldType == typeof(AudioClip) || f.FieldType == typeof(Material)) && f.GetValue(script) == null)
						f.SetValue(script, Placeholder(f.FieldType, f.Name));
	}
	
	static UnityEngine.Object Placeholder(Type type, string name) {
		UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(type);
		art.name = name;
		return art;
	}
	
	static GameObject Menu() {
		GameObject menu = new GameObject("menu");
		menu.AddComponent<AudioSource>();
		return menu;
	}
	
	static GameObject Thing(string name, float x, float z, Transform parent = null) {
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, 0.1f, z);
		thing.transform.parent = parent;
		return thing;
	}
	
	static GameObject Box(string name, string tag, float x, float z, Vector3 size, bool trigger) {
		GameObject box = Thing(name, x, z);
		box.tag = tag;
		Collider c = box.AddComponent<Collider>();
		c.size = size;
		c.isTrigger = trigger;
		return box;
	}
	
	/// <summary>
	/// lvl_1, seen from a camera looking straight down: 38.4 pixels a unit on a 1024x768 screen, x to
	/// the right and z up the screen. The camera is a child of the rig, so it moves and turns with it.
	/// The heroes' own colliders are named Capsule1-3, so the capsule that is clicked is the hero's
	/// body; their weapons, rings, selectors and followers' places are children of the hero.
	/// </summary>
	static void Level() {
		GameObject cam = Thing("Main Camera", 0, 0);
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 20, 0);
		cam.transform.rotation = Quaternion.Euler(90, 0, 0);
		cam.AddComponent<Camera>().orthographicSize = 10;
		
		GameObject rig = Thing("camera_rig", 0, 0);
		rig.AddComponent<AudioSource>();
		camera_upr upr = rig.AddComponent<camera_upr>();
		upr.scale_ = 1;
		cam.transform.parent = rig.transform;
		
		Box("terrain", "terra", 0, 0, new Vector3(100, 0, 100), false);
		
		Transform[] shots = new Transform[7];
		string[] shotNames = { "PistolBulletPrefab", "plazma_piu", "ScarabBulletPrefab", "sound_piu_piu", "sound_plazma_piu", "sound_ye_piu", "blood_red" };
		for (int i = 0; i < shots.Length; i++) shots[i] = Engine.Prefab(shotNames[i]).transform;
		
		float[] startX = { 0, 1.5f, -1.5f }, startZ = { 0, -1, -1 };
		int[] health = { 100, 75, 150 };
		hero_go[] heroes = new hero_go[3];
		GameObject[] selectors = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			int n = i + 1;
			GameObject body = Box("Capsule" + n, "Player", startX[i], startZ[i], new Vector3(1, 2, 1), false);
			hero_go hero = heroes[i] = body.AddComponent<hero_go>();
			hero.hero_number = n;
			hero.Health = health[i];
			hero._agent = body.AddComponent<NavMeshAgent>();
			hero.animator_ = body.AddComponent<Animator>();
			hero.hero_point = hero._target = Thing("hero_point_" + n, startX[i], startZ[i]).transform;
			hero.Pistol = hero.res_time_dot = body.transform;
			hero.weapon_Pistol = Thing("weapon_Pistol" + n, startX[i], startZ[i], body.transform);
			hero.weapon_Usi = Thing("weapon_Usi" + n, startX[i], startZ[i], body.transform);
			hero.weapon_Scarabey = Thing("weapon_Scarabey" + n, startX[i], startZ[i], body.transform);
			hero.weapon_Plazmogun = Thing("weapon_Plazmogun" + n, startX[i], startZ[i], body.transform);
			hero.PistolBulletPrefab = shots[0];
			hero.plazma_piu = shots[1];
			hero.ScarabBulletPrefab = shots[2];
			hero.sound_piu_piu = shots[3];
			hero.sound_plazma_piu = shots[4];
			hero.sound_ye_piu = shots[5];
			hero.blood_red = shots[6];
			cel ring = body.AddComponent<cel>();
			ring.num_pers = n;
			ring.kolco = Thing("cel_ring" + n, startX[i], startZ[i], body.transform);
			
			selectors[i] = Thing("Selector" + n, startX[i], startZ[i], body.transform);
			Activ_GO look = selectors[i].AddComponent<Activ_GO>();
			look.materials = new[] { (Material)Placeholder(typeof(Material), "materials[0]"), (Material)Placeholder(typeof(Material), "materials[1]") };
			selectors[i].AddComponent<Renderer>().sharedMaterial = look.materials[0];
		}
		// Two places beside each hero, 2 units to either side, for its two followers: a follower's
		// Point1 is beside the lower-numbered other hero, its Point2 beside the higher-numbered one.
		for (int f = 0; f < 3; f++)
			for (int l = 0; l < 3; l++) {
				int other = 3 - l - f;
				if (l == f) continue;
				Transform place = Thing("place" + (l + 1) + "_" + (f + 1), startX[l] + (f < other ? -2 : 2), startZ[l], heroes[l].transform).transform;
				if (l < other) heroes[f].Point1 = place; else heroes[f].Point2 = place;
			}
		foreach (hero_go hero in heroes) {
			hero.Hero1 = heroes[0].transform;
			hero.Hero2 = heroes[1].transform;
			hero.Hero3 = heroes[2].transform;
		}
		upr.hero_1_go = heroes[0].gameObject;
		upr.hero_2_go = heroes[1].gameObject;
		upr.hero_3_go = heroes[2].gameObject;
		upr.KodyTransform = heroes[0].transform;
		upr.EshlyTransform = heroes[1].transform;
		upr.MikeTransform = heroes[2].transform;
		upr.hero_point_1 = heroes[0].hero_point;
		upr.hero_point_2 = heroes[1].hero_point;
		upr.hero_point_3 = heroes[2].hero_point;
		upr.CapsuleOneSelector = selectors[0];
		upr.CapsuleTwoSelector = selectors[1];
		upr.CapsuleThreeSelector = selectors[2];
		
		Box("agresor", "agresor", 8, 6, new Vector3(1, 2, 1), false).AddComponent<agresor>().hp_ = 100;
		Box("bochka", "bochka", -8, 6, new Vector3(1, 2, 1), false).AddComponent<agresor_>().hp_ = 100;
		Box("aparat", "Used_", 0, 7, new Vector3(1, 2, 1), true).AddComponent<aparat_>();
		string[] pickups = { "ammo_9_(Clone)", "ammo_775c(Clone)", "energy_barrels 1(Clone)", "HZ_Dog(Clone)", "Gum_(Clone)", "udar_zomb" };
		for (int i = 0; i < pickups.Length; i++) Box(pickups[i], "Untagged", -12, -6 + 2 * i, new Vector3(1, 1, 1), true);
	}
}
