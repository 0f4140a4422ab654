using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the three levels the scripts load by name, MainMenu, Arena and gameendscene, as Unity's
/// scene files would: every object a script references or finds by name or tag, active where the
/// script needs it, each script placed. Blank objects stand in for art. Inventory is a place for
/// NGUI's inventory example scripts.
/// </summary>
public static class Scenes {
	public const float frame = 0.02f;

	/// <summary>
	/// The objects of the level built last, by name; of several with one name, the last placed.
	/// </summary>
	public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

	public static void Register ()
	{
		PlayerLoop.levels["MainMenu"] = MainMenu;
		PlayerLoop.levels["Arena"] = Arena;
		PlayerLoop.levels["gameendscene"] = gameendscene;
		PlayerLoop.levels["Inventory"] = Inventory;
	}

	/// <summary>
	/// Loads the level as the game does, then runs its first frame.
	/// </summary>
	public static void Load (string level)
	{
		Application.LoadLevel(level);
		PlayerLoop.Step(frame);
		PlayerLoop.Step(frame);
	}

	public static void Run (float seconds)
	{
		for (int i = (int)(seconds / frame + 0.5f); i > 0; i--) PlayerLoop.Step(frame);
	}

	/// <summary>
	/// Two colliders touch: each object gets OnTriggerEnter with the other's collider.
	/// </summary>
	public static void Touch (GameObject a, GameObject b)
	{
		a.SendMessage("OnTriggerEnter", b.GetComponent<Collider>());
		b.SendMessage("OnTriggerEnter", a.GetComponent<Collider>());
	}

	public static void MainMenu ()
	{
		objects.Clear();
		GameObject ui = Make("mainmenu", null);
		mainmenuscript m = ui.AddComponent<mainmenuscript>();
		Wire(m, ui, "menu stages missions perks armor soundcam playsound", true);
		Wire(m, ui, "settings", false);
		m.soundcam.AddComponent<AudioSource>();
		// The play sound sounds once its source is enabled.
		m.playsound.AddComponent<AudioSource>().enabled = false;
		Wire(m, m.menu, "run kill", true);
		foreach (GameObject screen in new GameObject[] { m.stages, m.missions, m.perks, m.armor }) Label("money", screen, "");
		Wire(m, m.missions, "missionint barselect bardeselect barselect1 bardeselect1 done1 done2", true);
		// One panel a mission, each with its own skip prices, skip buttons and reward.
		m.missionsnum = new GameObject[20];
		for (int i = 0; i < m.missionsnum.Length; i++)
		{
			GameObject panel = m.missionsnum[i] = Make("mission" + (i + 1), m.missions);
			panel.SetActive(false);
			Label("skipmoney1", panel, "" + 100 * (i + 1));
			Make("skip1", panel).AddComponent<UISprite>();
			Label("skipmoney2", panel, "" + 150 * (i + 1));
			Make("skip2", panel).AddComponent<UISprite>();
			Label("rewardmoney", panel, "" + 250 * (i + 1));
		}
		Wire(m, m.perks, "perkamount perk1deselect perk2deselect perk3deselect perk4deselect", true);
		Wire(m, m.perks, "perk1select perk2select perk3select perk4select enoughcash", false);
		m.perkamount.text = "0";
		Wire(m, m.armor, "weaponshow", true);
		Wire(m, m.armor, "dogshow", false);
		Wire(m, m.weaponshow, "gun1deselect gun2deselect gun3deselect gun4deselect", true);
		Wire(m, m.weaponshow, "gun1select gun2select gun3select gun4select weapon1kit weapon2kit weapon3kit weapon4kit", false);
		Wire(m, m.dogshow, "dog1deselect dog2deselect dog3deselect dog4deselect", true);
		Wire(m, m.dogshow, "dog1select dog2select dog3select dog4select dog1kit dog2kit dog3kit dog4kit", false);
		Wire(m, m.settings, "volumeselect musicselect", true);
		Wire(m, m.settings, "volumedeselect musicdeselect", false);
	}

	public static void Arena ()
	{
		objects.Clear();
		// The runner, tagged Player, carries the camera and the player's body, which the intro
		// hides.
		GameObject player = Make("Player", null);
		player.tag = "Player";
		player.AddComponent<Collider>();
		GameObject playr = Make("playr", player);
		playr.AddComponent<HealthController>();
		GameObject cam = Make("Main Camera", player);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		GameObject uiro = Make("uiro", null);
		GameObject prefabs = Make("prefabs", null);
		prefabs.SetActive(false);
		Make("Fire", prefabs);
		// The player's guns, not among these scripts, fire tracers.
		GameObject tracer = Make("Tracer", prefabs);
		tracer.tag = "tracer";
		tracer.AddComponent<Collider>();

		GameObject score = Make("score", null);
		score.AddComponent<AudioSource>();
		scoretext s = score.AddComponent<scoretext>();
		s.playr = playr;
		s.uiro = uiro;
		Wire(s, uiro, "tens hunds thous tenths bullets", true);
		Wire(s, null, "startcut", false);
		Wire(s, null, "zombiesound endcutscene breaths gunperk gunaim", true);
		Wire(s, s.endcutscene, "sprite1 sprite2 sprite3 sprite4 sprite5", false);
		s.startcut.AddComponent<AudioSource>();
		s.zombiesound.AddComponent<AudioSource>();
		s.endcutscene.AddComponent<AudioSource>();
		// The waves are found by tag, so they are active when the level starts.
		foreach (string wave in new string[] { "two", "three", "four" }) Make(wave, null).tag = wave;
		Make("gameplay", null).AddComponent<gameplayscript>();

		GameObject place = Make("zombieplace", null);
		place.transform.position = new Vector3(0, 0, 40);
		Zombie("zombie", new Vector3(0, 0, 20), place);
		Zombie("One", new Vector3(2, 0, 15), place);

		GameObject saw = Make("chainsaw", playr);
		saw.tag = "chainsaw";
		saw.AddComponent<Collider>();
		saw.AddComponent<Animator>();
		saw.AddComponent<AudioSource>();
		chainsawscript chainsaw = saw.AddComponent<chainsawscript>();
		Wire(chainsaw, uiro, "chainsawlabel", false);
		chainsaw.chainsawlabel.AddComponent<UILabel>();
		Wire(chainsaw, playr, "dummy", true);

		s.bow = Make("bow", null);
		s.bow.AddComponent<bowgunscript>();
		Make("Arrowdummy", null).transform.position = new Vector3(0.3f, 1.2f, 1);
		s.arrow = Make("arrow", null);
		s.arrow.tag = "arrow";
		s.arrow.transform.position = new Vector3(0.3f, 1.2f, 1);
		s.arrow.AddComponent<Collider>();
		s.arrow.AddComponent<arrowscript>().bow = s.bow;

		s.dog = Make("dog", null);
		s.dog.tag = "dog";
		s.dog.transform.position = new Vector3(1, 0, -3);
		s.dog.AddComponent<Collider>();
		s.dog.AddComponent<Animator>();
		s.dog.AddComponent<AudioSource>();
		s.dog.AddComponent<dogmotionscript>().player = player;
		GameObject dogtrigger = Make("dogtrigger", null);
		dogtrigger.AddComponent<Collider>();
		dogtrigger.AddComponent<dogplayerscript>().dd = s.dog;

		GameObject armor = Make("armor", null);
		armor.transform.position = new Vector3(0, -0.3f, 10);
		armorinstantiatescript pickup = armor.AddComponent<armorinstantiatescript>();
		pickup.armor = armor;
		pickup.guns = new GameObject[] { Make("gun1", armor), Make("gun2", armor), Make("gun3", armor), Make("gun4", armor) };

		GameObject cable = Make("cable", null);
		cable.transform.position = new Vector3(0, 3, 8);
		GameObject cableplace = Make("cableplace", null);
		cableplace.transform.position = new Vector3(0, 3, 60);
		cable.AddComponent<cablescript>().cable = cableplace;
		GameObject grass = Make("grass", null);
		grass.AddComponent<Collider>();
		grassmovescript grassmove = grass.AddComponent<grassmovescript>();
		grassmove.grass = grass;
		grassmove.place = Make("grass2", null);
		grassmove.place.transform.position = new Vector3(0, -3.2f, 20);
		Make("fire", null).AddComponent<fireinstantiatescript>().fireobj = objects["Fire"];
		terrainmovescript terrain = Make("ground", null).AddComponent<terrainmovescript>();
		Wire(terrain, terrain.gameObject, "terrain terrains", true);

		breathaudioscript breath = Make("breath", null).AddComponent<breathaudioscript>();
		Wire(breath, breath.gameObject, "zone ztwo zthree", true);
		breath.zone.AddComponent<AudioSource>();
		breath.one = new AudioClip { name = "breath one" };
		breath.two = new AudioClip { name = "breath two" };
		breath.three = new AudioClip { name = "breath three" };
		Make("fps", null).AddComponent<FPSDisplay>();
		Make("billboard", null).AddComponent<Billboard>();
	}

	public static void gameendscene ()
	{
		objects.Clear();
		GameObject ui = Make("gameend", null);
		gameendscript g = ui.AddComponent<gameendscript>();
		Wire(g, ui, "dist money cash dummon dummymoney next", true);
		g.dummymoney.AddComponent<UILabel>();
	}

	/// <summary>
	/// A character with a weapon and a shield point that EquipItems dresses, a database of three
	/// items, a button equipping a random one, a weapon slot and a bag of two slots holding a shield.
	/// </summary>
	public static void Inventory ()
	{
		objects.Clear();
		GameObject prefabs = Make("prefabs", null);
		prefabs.SetActive(false);
		InvDatabase db = Make("database", null).AddComponent<InvDatabase>();
		db.items.Add(Item(1, "Sword", InvBaseItem.Slot.Weapon, 1, 5, prefabs));
		db.items.Add(Item(2, "Shield", InvBaseItem.Slot.Shield, 2, 6, prefabs));
		db.items.Add(Item(3, "Axe", InvBaseItem.Slot.Weapon, 4, 9, prefabs));
		GameObject character = Make("character", null);
		GameObject hand = Make("hand", character);
		hand.transform.position = new Vector3(0.5f, 1, 0);
		hand.AddComponent<InvAttachmentPoint>().slot = InvBaseItem.Slot.Weapon;
		GameObject arm = Make("arm", character);
		arm.transform.position = new Vector3(-0.5f, 1, 0);
		arm.AddComponent<InvAttachmentPoint>().slot = InvBaseItem.Slot.Shield;
		InvEquipment eq = character.AddComponent<InvEquipment>();
		character.AddComponent<EquipItems>().itemIDs = new int[] { 1, 2 };
		Make("random", null).AddComponent<EquipRandomItem>().equipment = eq;
		UIEquipmentSlot weapon = Make("weapon slot", null).AddComponent<UIEquipmentSlot>();
		weapon.equipment = eq;
		weapon.slot = InvBaseItem.Slot.Weapon;
		UIItemStorage bag = Make("bag", null).AddComponent<UIItemStorage>();
		bag.slotCount = 2;
		for (int i = 0; i < bag.slotCount; i++)
		{
			UIStorageSlot slot = Make("bag slot " + (i + 1), bag.gameObject).AddComponent<UIStorageSlot>();
			slot.storage = bag;
			slot.slot = i;
		}
		InvGameItem stored = new InvGameItem(2, db.items[1]);
		stored.itemLevel = 3;
		bag.Replace(1, stored);
		// The pointer comes into the level carrying nothing.
		UIItemSlot.carried = null;
	}

	static InvBaseItem Item (int id, string name, InvBaseItem.Slot slot, int minLevel, int maxLevel, GameObject prefabs)
	{
		InvBaseItem item = new InvBaseItem();
		item.id = id;
		item.name = name;
		item.slot = slot;
		item.minItemLevel = minLevel;
		item.maxItemLevel = maxLevel;
		item.attachment = Make(name, prefabs);
		return item;
	}

	static void Zombie (string name, Vector3 at, GameObject place)
	{
		GameObject zombie = Make(name, null);
		zombie.tag = "die";
		zombie.transform.position = at;
		zombie.AddComponent<Collider>();
		zombie.AddComponent<Animator>();
		zombiemotionscript motion = zombie.AddComponent<zombiemotionscript>();
		motion.zombieplace = place;
		zombie.AddComponent<diescript>().zombiee = motion;
		Make(name + " blood", zombie).AddComponent<ParticleSystem>();
	}

	static GameObject Make (string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		objects[name] = go;
		return go;
	}

	static UILabel Label (string name, GameObject parent, string text)
	{
		UILabel label = Make(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Places a child of parent for each named field of the script and wires it, as the inspector
	/// does: a UILabel field gets a label, a GameObject field the object.
	/// </summary>
	static void Wire (MonoBehaviour script, GameObject parent, string names, bool active)
	{
		foreach (string name in names.Split(' '))
		{
			GameObject go = Make(name, parent);
			go.SetActive(active);
			FieldInfo field = script.GetType().GetField(name);
			field.SetValue(script, field.FieldType == typeof(UILabel) ? (object)go.AddComponent<UILabel>() : go);
		}
	}
}
