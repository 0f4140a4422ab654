using UnityEngine;
using Xunit;

public class InventoryTests {
	GameObject character;
	InvEquipment eq;
	InvDatabase db;
	InvBaseItem sword, shield, axe;

	public InventoryTests ()
	{
		PlayerLoop.Reset();
		Scenes.Inventory();
		character = Scenes.objects["character"];
		eq = character.GetComponent<InvEquipment>();
		db = Scenes.objects["database"].GetComponent<InvDatabase>();
		sword = db.items[0];
		shield = db.items[1];
		axe = db.items[2];
	}

	static void Frame ()
	{
		PlayerLoop.Step(Scenes.frame);
	}

	static void Click (string name)
	{
		Scenes.objects[name].SendMessage("OnClick", null);
	}

	[Fact]
	public void EquipItemsEquipsTheKnownIDsWarnsOfOthersAndRemovesItself ()
	{
		// The equipment found in the constructor is destroyed here, so eq is looked up again after
		// the frame.
		Object.Destroy(eq);
		// ID 1 resolves to the sword; 99 resolves to no item and only logs the warning.
		character.GetComponent<EquipItems>().itemIDs = new int[] { 1, 99 };
		Frame();
		eq = character.GetComponent<InvEquipment>();
		InvGameItem item = eq.GetItem(InvBaseItem.Slot.Weapon);
		Assert.Same(sword, item.baseItem);
		Assert.InRange(item.quality, InvGameItem.Quality.Lowest, InvGameItem.Quality.Highest);
		Assert.InRange(item.itemLevel, sword.minItemLevel, sword.maxItemLevel);
		Assert.Null(eq.GetItem(InvBaseItem.Slot.Shield));
		Assert.Contains("Warning: Can't resolve the item ID of 99", Debug.messages);
		Assert.Null(character.GetComponent<EquipItems>());
	}

	[Fact]
	public void AClickEquipsARandomItemOfTheFirstDatabaseOnlyWithEquipmentAndItems ()
	{
		EquipRandomItem button = Scenes.objects["random"].GetComponent<EquipRandomItem>();
		Frame();
		eq.Replace(InvBaseItem.Slot.Weapon, null);
		eq.Replace(InvBaseItem.Slot.Shield, null);
		// With no equipment the first click must do nothing and throw nothing; the error count is
		// checked at the end.
		button.equipment = null;
		Click("random");
		button.equipment = eq;
		Click("random");
		InvGameItem item = eq.GetItem(InvBaseItem.Slot.Weapon) ?? eq.GetItem(InvBaseItem.Slot.Shield);
		Assert.Contains(item.baseItem, db.items);
		// The item's id is the index of its base item in the database.
		Assert.Equal(db.items.IndexOf(item.baseItem), item.id);
		// With the database emptied, a click equips nothing.
		db.items.Clear();
		eq.Replace(item.baseItem.slot, null);
		Click("random");
		Assert.Null(eq.GetItem(item.baseItem.slot));
		Assert.Equal(0, PlayerLoop.errors);
	}

	[Fact]
	public void TheEquippedItemsPrefabHangsAtThePointOfItsSlotUntilTheSlotEmpties ()
	{
		Frame();
		GameObject hand = Scenes.objects["hand"];
		GameObject held = GameObject.Find("Sword(Clone)");
		Assert.Same(hand.transform, held.transform.parent);
		Assert.Equal(hand.transform.position.x, held.transform.position.x);
		eq.Equip(new InvGameItem(3, axe));
		// == rather than Assert.Null, because a destroyed object only compares equal to null
		// through the engine's operator.
		Assert.True(held == null);
		Assert.Same(hand.transform, GameObject.Find("Axe(Clone)").transform.parent);
		eq.Replace(InvBaseItem.Slot.Weapon, null);
		Assert.Null(GameObject.Find("Axe(Clone)"));
	}

	[Fact]
	public void ASlotClickSwapsTheCarriedItemWhereTheSlotTakesIt ()
	{
		Frame();
		UIItemStorage bag = Scenes.objects["bag"].GetComponent<UIItemStorage>();
		InvGameItem weapon = eq.GetItem(InvBaseItem.Slot.Weapon);
		InvGameItem stored = bag.GetItem(1);
		Click("weapon slot");
		Assert.Same(weapon, UIItemSlot.carried);
		Assert.Null(eq.GetItem(InvBaseItem.Slot.Weapon));
		Click("bag slot 1");
		Assert.Same(weapon, bag.GetItem(0));
		Click("bag slot 2");
		Assert.Same(stored, UIItemSlot.carried);
		// The weapon slot refuses the stored item, so it stays carried and the slot stays empty.
		Click("weapon slot");
		Assert.Same(stored, UIItemSlot.carried);
		Assert.Null(eq.GetItem(InvBaseItem.Slot.Weapon));
		Click("bag slot 1");
		Assert.Same(weapon, UIItemSlot.carried);
		Assert.Same(stored, bag.GetItem(0));
		Click("weapon slot");
		Assert.Same(weapon, eq.GetItem(InvBaseItem.Slot.Weapon));
		Assert.Null(UIItemSlot.carried);
		UIItemSlot.carried = stored;
		// With no storage or equipment behind them, both clicks leave the carried item in hand.
		Scenes.objects["bag slot 1"].GetComponent<UIStorageSlot>().storage = null;
		Scenes.objects["weapon slot"].GetComponent<UIEquipmentSlot>().equipment = null;
		Click("bag slot 1");
		Click("weapon slot");
		Assert.Same(stored, UIItemSlot.carried);
	}
}
