/*
 * Plays one run through MainMenu, Arena, gameendscene, MainMenu again and then Inventory, calling
 * the scripts' handlers as their buttons would and printing what it reads back. Scenes.Register
 * maps each level name to a builder, so a LoadLevel call from a script or from Scenes.Load ends
 * with Scenes rebuilding that level. Each build clears Scenes.objects and places new objects, so
 * references such as menu must be fetched again after a load. The helpers read PlayerPrefs, which
 * the stub keeps in memory across level loads, and the labels and objects of the current level.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: plays one path a user takes through the game's three levels, clicking the handlers
/// NGUI's buttons call, and prints what the scripts show at each step.
/// </summary>
public static class Program {
	public static void Main ()
	{
		Scenes.Register();
		Scenes.Load("MainMenu");
		mainmenuscript menu = Scenes.objects["mainmenu"].GetComponent<mainmenuscript>();
		// On a first launch no pref has been set yet, so Pref reads 0 for each key.
		Console.WriteLine("== MainMenu, first launch: coins " + Pref("totalgamecoins") + ", panel " + Panel(menu) + ", distance " + menu.run.text + ", kills " + menu.kill.text);
		menu.menuplay();
		// Step one frame after each handler so that anything it queued, such as a level load,
		// takes effect before the state is read.
		PlayerLoop.Step(Scenes.frame);
		Console.WriteLine("> play: panel " + Panel(menu) + ", money label " + Text("money"));
		menu.stageplaynow();
		PlayerLoop.Step(Scenes.frame);
		// Each of the 20 mission panels has its own skipmoney1, skipmoney2 and rewardmoney labels,
		// and all of them start hidden. Text therefore reads the labels of the panel the menu has
		// shown. With none shown, Find gives null and Text throws.
		Console.WriteLine("> missions: panel " + Panel(menu) + ", mission " + menu.missionint.text + ", skips " + Text("skipmoney1") + " and " + Text("skipmoney2") + ", reward " + Text("rewardmoney"));
		menu.missionsnext();
		PlayerLoop.Step(Scenes.frame);
		menu.perk1();
		menu.perk4();
		Console.WriteLine("> next, perks ammo and dog: panel " + Panel(menu) + ", price " + menu.perkamount.text);
		menu.perkplay();
		PlayerLoop.Step(Scenes.frame);
		Console.WriteLine("> play: level " + Application.loadedLevelName + ", coins " + Pref("totalgamecoins"));

		// Together with the step at 28, this matches the two steps of Scenes.Load: one in which
		// the load takes place, then the new level's first frame.
		PlayerLoop.Step(Scenes.frame);
		scoretext score = scoretext.scorestext;
		Console.WriteLine("== Arena, the intro: intro " + Shown(score.startcut) + ", player " + Shown(score.playr) + ", bow " + Shown(score.bow));
		// At 0.02 s a frame, 10.4 s is (int)(520 + 0.5) = 520 frames. Later, 0.5 s gives 25 frames
		// and 1.4 s gives 70.
		Scenes.Run(10.4f);
		Console.WriteLine("10.4 s later: intro " + Shown(score.startcut) + ", player " + Shown(score.playr) + ", ui " + Shown(score.uiro) + ", ammo perk " + Shown(score.gunperk) + ", dog " + Shown(score.dog));
		GameObject zombie = Scenes.objects["zombie"];
		// GetKeyDown sees the press only during the frame it is made in, so exactly one step runs
		// before the touch.
		PlayerLoop.Press(KeyCode.Mouse0);
		PlayerLoop.Step(Scenes.frame);
		Scenes.Touch(Scenes.objects["chainsaw"], zombie);
		Console.WriteLine("> chainsaw swing into a zombie: saw " + Scenes.objects["chainsaw"].GetComponent<Animator>().state + ", swings left " + chainsawscript.chainsawsscript.chainsawcount + ", zombie " + zombie.GetComponent<Animator>().state + ", kills " + Pref("killnumber"));
		Scenes.Run(0.5f);
		Console.WriteLine("0.5 s later: zombie " + Shown(zombie));
		// The player's own scripts count the distance up; here the tens count up frame by frame.
		score.tensbool = true;
		score.ones = 3;
		// The loop ends only once a step has carried the raised tensscore into runint as 520 or
		// more, and runint must parse as an int.
		while (int.Parse(score.runint) < 520)
		{
			score.tensscore++;
			PlayerLoop.Step(Scenes.frame);
		}
		Console.WriteLine("> a run over 500 m: distance " + score.runint + ", labels " + score.hunds.text + " " + score.tens.text + ", mission " + Pref("missionnumber") + ", mission 1 done " + Pref("mission1"));
		GameObject one = Scenes.objects["One"];
		// Touch sends OnTriggerEnter both ways, so the zombie's scripts and the player's each
		// receive the other's Collider.
		Scenes.Touch(one, Scenes.objects["Player"]);
		PlayerLoop.Step(Scenes.frame);
		Console.WriteLine("> a zombie reaches the player: zombie " + one.GetComponent<Animator>().state + ", HP " + HealthController.healthcontroller.CurrentHP + ", score " + Pref("score") + ", coins earned " + Pref("gamecoins") + ", coins " + Pref("totalgamecoins") + ", lifetime kills " + Pref("totalkill"));
		Scenes.Run(1.4f);
		Console.WriteLine("1.4 s later, the end cutscene: " + Shown(score.endcutscene) + ", sprites " + Shown(score.sprite1) + " " + Shown(score.sprite2) + " " + Shown(score.sprite5) + ", player " + Shown(score.playr));
		Scenes.Run(2.0f);
		Console.WriteLine("3.4 s later: level " + Application.loadedLevelName);

		PlayerLoop.Step(Scenes.frame);
		gameendscript end = Scenes.objects["gameend"].GetComponent<gameendscript>();
		Console.WriteLine("== gameendscene: distance \"" + end.dist.text + "\", coins " + end.money.text + ", next " + Shown(end.next));
		// 0.32 s is 16 frames and 0.42 s another 21, which is 37 frames or 0.74 s in all.
		Scenes.Run(0.32f);
		Console.WriteLine("0.32 s: coins " + Shown(end.dummymoney) + ", " + end.dummon.text);
		Scenes.Run(0.42f);
		Console.WriteLine("0.74 s: total " + end.cash.text + ", next " + Shown(end.next));
		end.nexts();
		// Two steps, as in Scenes.Load. The MainMenu build makes a new mainmenuscript, hence the
		// fresh lookup below.
		PlayerLoop.Step(Scenes.frame);
		PlayerLoop.Step(Scenes.frame);
		menu = Scenes.objects["mainmenu"].GetComponent<mainmenuscript>();
		Console.WriteLine("> next: level " + Application.loadedLevelName + ", panel " + Panel(menu) + ", mission " + menu.missionint.text + " (" + (menu.missionsnum[1].activeSelf ? "its panel shown" : "its panel hidden") + "), money label " + Text("money"));

		Scenes.Load("Inventory");
		InvEquipment eq = Scenes.objects["character"].GetComponent<InvEquipment>();
		UIItemStorage bag = Scenes.objects["bag"].GetComponent<UIItemStorage>();
		Console.WriteLine("== Inventory, EquipItems equipped: " + Kit(eq, bag));
		InvGameItem weapon = eq.GetItem(InvBaseItem.Slot.Weapon);
		Scenes.objects["random"].SendMessage("OnClick", null);
		// References are compared: a weapon slot holding another item object than before is taken
		// as the draw, otherwise the shield slot is read.
		InvGameItem drawn = eq.GetItem(InvBaseItem.Slot.Weapon) != weapon ? eq.GetItem(InvBaseItem.Slot.Weapon) : eq.GetItem(InvBaseItem.Slot.Shield);
		Console.WriteLine("> click random: equipped " + Item(drawn) + " of quality " + (int)drawn.quality + "; " + Kit(eq, bag));
		string[] clicks = { "weapon slot", "bag slot 1", "bag slot 2", "weapon slot", "bag slot 2" };
		foreach (string click in clicks)
		{
			// UIItemSlot.OnClick sets carried to what the slot's Replace returns for the item
			// carried until then.
			Scenes.objects[click].SendMessage("OnClick", null);
			Console.WriteLine("> click " + click + ": " + Kit(eq, bag));
		}
		Console.WriteLine("exceptions written out: " + PlayerLoop.errors);
	}

	/// <summary>
	/// The equipped items with the models at their points, the carried item and the bag's.
	/// </summary>
	static string Kit (InvEquipment eq, UIItemStorage bag)
	{
		return "weapon " + Item(eq.GetItem(InvBaseItem.Slot.Weapon)) + " (model " + Model("hand") + "), shield " + Item(eq.GetItem(InvBaseItem.Slot.Shield)) + " (model " + Model("arm") + "), carried " + Item(UIItemSlot.carried) + ", bag " + Item(bag.GetItem(0)) + " | " + Item(bag.GetItem(1));
	}

	static string Item (InvGameItem item)
	{
		return item == null ? "none" : item.baseItem.name + " level " + item.itemLevel;
	}

	static string Model (string point)
	{
		// The stub lists the point's own Transform first and then its active children, so index 1
		// is the first attached model.
		Transform[] found = Scenes.objects[point].GetComponentsInChildren<Transform>();
		return found.Length > 1 ? found[1].gameObject.name : "none";
	}

	public static int Pref (string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	static string Shown (GameObject go)
	{
		// An object that is active itself but sits under a hidden parent reads as hidden.
		return go.activeInHierarchy ? "shown" : "hidden";
	}

	/// <summary>
	/// The text of the shown label of that name.
	/// </summary>
	public static string Text (string name)
	{
		// Find returns the first active object of that name. Each menu screen has its own money
		// label, so the one found belongs to the screen that is shown.
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	/// <summary>
	/// The names of the menu's shown panels, one when the menu is right.
	/// </summary>
	public static string Panel (mainmenuscript menu)
	{
		string shown = "";
		// activeSelf is checked rather than activeInHierarchy, and the names are joined with " and
		// ". The result is "" when no panel is shown.
		foreach (GameObject panel in new GameObject[] { menu.menu, menu.stages, menu.missions, menu.perks, menu.armor })
		{
			if (panel.activeSelf) shown += (shown == "" ? "" : " and ") + panel.name;
		}
		return shown;
	}
}
