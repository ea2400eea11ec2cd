// The levels, laid out in code as the editor's scenes would be, each object wired as its
// scripts' public fields expect.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Each builder runs inside the engine's level load, after the old level's objects are destroyed,
/// so everything made here belongs to the new level unless it is kept with DontDestroyOnLoad.
/// </summary>
public static class Levels {
	/// <summary>
	/// All of these match levels get the same layout from Match. Registration order sets the build
	/// indices: Main_menu 0, Team_selection 1, these 2 to 7, try_Scene 8 and Inventory 9.
	/// </summary>
	public static readonly string[] Matches = { "DeerVsDeer_Red", "green_deer", "deervsgorilla", "gorillavsdeer", "Gorilla_green", "Football_Match 1" };

	public static void Register () {
		// A second call would add every level again; the guard leaves the indices unchanged.
		if (Engine.levels.Count > 0) return;
		Add("Main_menu", MainMenu);
		Add("Team_selection", TeamSelection);
		foreach (string m in Matches) Add(m, Match);
		Add("try_Scene", TryScene);
		Add("Inventory", Inventory);
	}

	static void Add (string name, Action build) { Engine.levels.Add(new KeyValuePair<string, Action>(name, build)); }

	/// <summary>
	/// The GameObject constructor enters the object into Engine.objects, so it becomes part of the
	/// current level.
	/// </summary>
	static GameObject Make (string name, string tag = "Untagged") { return new GameObject(name) { tag = tag }; }
	static T Make<T> (string name, string tag = "Untagged") where T : Component, new() { return Make(name, tag).AddComponent<T>(); }

	// Gives each named field of a script a new object of that name that carries the field's type;
	// a panel also carries its TweenAlpha.
	static void Wire (Component script, string fields) {
		// Field names are split on single spaces and must be public instance fields; an unknown
		// name leaves f null and throws.
		foreach (string n in fields.Split(' ')) {
			FieldInfo f = script.GetType().GetField(n);
			GameObject g = Make(n);
			if (f.FieldType == typeof(UIPanel)) g.AddComponent<TweenAlpha>();
			// A GameObject field gets the new object itself; any other type is added to that
			// object as a component, which receives Awake at once.
			f.SetValue(script, f.FieldType == typeof(GameObject) ? g : (object)g.AddComponent(f.FieldType));
		}
	}

	// The first clip is the default one.
	static Animation Clips (GameObject g, params string[] names) {
		Animation a = g.AddComponent<Animation>();
		foreach (string n in names) {
			AnimationClip c = new AnimationClip { name = n };
			a.AddClip(c, n);
			// ?? keeps a clip already set, so only the first name becomes the clip: Clips(keeper,
			// left, right) leaves left as the clip.
			a.clip = a.clip ?? c;
		}
		return a;
	}

	static void MainMenu () {
		Menu_Manager m = Make<Menu_Manager>("Menu_Manager");
		m.gameObject.AddComponent<AudioSource>();
		Wire(m, "TeamSelection QuitPannel SettingPannel");
		// The analytics object survives level loads, so on a return to the menu instance is
		// already set and no second one is made.
		if (!GoogleAnalytics.instance) Object.DontDestroyOnLoad(Make<GoogleAnalytics>("GoogleAnalytics"));
		// It is made only when no active object of that name exists yet, such as one carried over
		// from an earlier load.
		if (!GameObject.Find("Communicator")) Make<Communicator>("Communicator");
		Make<rotate>("Menu_ball");
		Make<rotate2>("Menu_ball2");
		Make<caserotation>("Trophy_case");
		Make<sound_manager>("Sound_manager");
	}

	static void TeamSelection () {
		Team_selection_manager t = Make<Team_selection_manager>("Team_selection_manager");
		Wire(t, "P_deer P_deer_red C_deer C_deer_green P_Gorilla P_Gorilla_red C_Gorilla C_Gorilla_green audio arrow kickkaro"
			+ " P_deer_1 SettingPannel ColourPannel C_deer_1 P_Gorilla_2 C_Gorilla_2 Stag_selection Gorilla_selection kick_off");
		// The eight team models start inactive, so GameObject.Find and Show skip them until
		// something calls SetActive(true).
		foreach (GameObject model in new[] { t.P_deer, t.P_deer_red, t.C_deer, t.C_deer_green, t.P_Gorilla, t.P_Gorilla_red, t.C_Gorilla, t.C_Gorilla_green })
			model.SetActive(false);
		// The podium starts turned 10 degrees about z.
		Make<SimpleRotatorCS>("Podium").transform.localRotation = Quaternion.Euler(0, 0, 10);
		Make<ghumna>("Ball_spinner");
		Clips(Make<run>("Deer_runner").gameObject, "Run");
		Clips(Make<rotation>("Gorilla_kicker").gameObject, "tiro");
		Clips(Make<animation>("Flag").gameObject, "Wave");
	}

	static void Match () {
		Secne_Manager s = Make<Secne_Manager>("Secne_Manager");
		Wire(s, "Pause Resume halftime GameOver Quit wonlabel textlabel control pause_control");
		// A timer 100 wide at x 590 sits centred on the 1280-wide screen: 590 + 50 = 640.
		s.timerR = new Rect(590, 10, 100, 40);
		Make<InGameState_Script>("Main Camera", "MainCamera");
		Make<Game_counter>("Game_counter");
		GoalKeeper_Script keeper = Make<GoalKeeper_Script>("Keeper", "GoalKeeper");
		Clips(keeper.gameObject, "portero_despeje_lateral_izquierdo_alto", "portero_despeje_lateral_derecho_alto");
		// The keeper, jump zones, area and ball carry Colliders so that send can pass them as the
		// other party of a contact.
		keeper.gameObject.AddComponent<Collider>();
		foreach (string side in new[] { "Left", "Right" }) {
			GoalKeeperJump j = Make<GoalKeeperJump>("Jump_" + side, "GoalKeeper_Jump_" + side);
			j.goalKeeper = keeper;
			j.gameObject.AddComponent<Collider>();
		}
		Make<Area_Script>("Area").gameObject.AddComponent<Collider>();
		GameObject ball = Make("Ball", "Ball");
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>();
		// The ball starts 11 units along z from the origin.
		ball.transform.position = new Vector3(0, 0, 11);
	}

	static void TryScene () {
		play2 p2 = Make<play2>("play2");
		Wire(p2, "select select2 wonlabel");
		p2.select.SetActive(false);
		play3 p3 = Make<play3>("play3");
		// play3 shares play2's two selection objects, so select is already inactive for both.
		p3.select = p2.select;
		p3.select2 = p2.select2;
		play4 p4 = Make<play4>("play4");
		Wire(p4, "deer_secne player joystick pass Shoot sphere");
		// A Player_Script on the player lets Show report its state.
		p4.player.AddComponent<Player_Script>();
		// An 80-wide button at x 1180 ends 20 px short of the 1280 screen edge, matching its 20 px
		// from the top.
		Make<restart>("restart").buttonR = new Rect(1180, 20, 80, 80);
		Make<Game_Timer>("Game_Timer").timerR = new Rect(590, 10, 100, 40);
		Make<pointing_hand>("pointing_hand");
	}

	// A prefab is kept out of the level, as an asset.
	static GameObject Prefab (string name) {
		GameObject g = new GameObject(name);
		// Once it is removed from Engine.objects, the prefab gets no frames, is missed by Find and
		// Show, and survives every level load, while Instantiate can still copy it.
		Engine.objects.Remove(g);
		return g;
	}

	static InvBaseItem Item (int id, string name, InvBaseItem.Slot slot, int min, int max, bool model) {
		// When model is set, the item gets a prefab named after it plus "_model" as its
		// attachment; the Helmet has none.
		return new InvBaseItem { id = id, name = name, slot = slot, minItemLevel = min, maxItemLevel = max, attachment = model ? Prefab(name + "_model") : null };
	}

	static void Inventory () {
		InvDatabase db = Make<InvDatabase>("Database");
		db.items.Add(Item(1, "Sword", InvBaseItem.Slot.Weapon, 1, 10, true));
		db.items.Add(Item(2, "Shield", InvBaseItem.Slot.Shield, 5, 15, true));
		db.items.Add(Item(3, "Helmet", InvBaseItem.Slot.Helmet, 10, 20, false));
		db.items.Add(Item(4, "Axe", InvBaseItem.Slot.Weapon, 20, 30, true));
		GameObject hero = Make("Hero");
		InvEquipment eq = hero.AddComponent<InvEquipment>();
		// These are the ids of the Sword and the Helmet.
		hero.AddComponent<EquipItems>().itemIDs = new[] { 1, 3 };
		// Only Weapon and Shield get attachment points and equipment slots. The points go under
		// the hero because InvEquipment.Replace finds them with GetComponentsInChildren.
		foreach (InvBaseItem.Slot slot in new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield }) {
			InvAttachmentPoint point = Make<InvAttachmentPoint>(slot + "_point");
			point.slot = slot;
			// Setting parent keeps the point's world position, here the origin.
			point.transform.parent = hero.transform;
			UIEquipmentSlot s = Make<UIEquipmentSlot>(slot + "_slot");
			s.equipment = eq;
			s.slot = slot;
			s.label = s.gameObject.AddComponent<UILabel>();
		}
		Make<EquipRandomItem>("Random_item_button").equipment = eq;
		UIItemStorage bag = Make<UIItemStorage>("Bag");
		// The bag has three slots: the first holds a game item for the Shield (db.items[1]), and
		// the other two are empty.
		bag.items.AddRange(new[] { new InvGameItem(2, db.items[1]), null, null });
		for (int i = 0; i < 3; i++) {
			UIStorageSlot s = Make<UIStorageSlot>("Bag_slot" + i);
			s.storage = bag;
			// Each storage slot shows and swaps the bag entry at its index.
			s.slot = i;
			s.label = s.gameObject.AddComponent<UILabel>();
		}
	}
}
