using UnityEngine;
using Xunit;

public class InventoryTests {
	GameObject character;
	InvDatabase db;
	InvBaseItem sword, axe, shield;

	public InventoryTests ()
	{
		PlayerLoop.Reset();
		character = new GameObject("character");
		Point("hand", InvBaseItem.Slot.Weapon);
		Point("arm", InvBaseItem.Slot.Shield);
		GameObject prefabs = new GameObject("prefabs");
		prefabs.SetActive(false);
		sword = Item(1, InvBaseItem.Slot.Weapon, prefabs, "Sword");
		axe = Item(3, InvBaseItem.Slot.Weapon, prefabs, "Axe");
		shield = Item(2, InvBaseItem.Slot.Shield, prefabs, "Shield");
		db = new GameObject("db").AddComponent<InvDatabase>();
		db.items.Add(sword);
		db.items.Add(shield);
	}

	void Point (string name, InvBaseItem.Slot slot)
	{
		GameObject point = new GameObject(name);
		point.transform.parent = character.transform;
		point.transform.position = new Vector3((int)slot, 1, 0);
		point.AddComponent<InvAttachmentPoint>().slot = slot;
	}

	static InvBaseItem Item (int id, InvBaseItem.Slot slot, GameObject prefabs, string prefab)
	{
		InvBaseItem item = new InvBaseItem();
		item.id = id;
		item.slot = slot;
		item.minItemLevel = 3;
		item.maxItemLevel = 5;
		item.attachment = new GameObject(prefab);
		item.attachment.transform.parent = prefabs.transform;
		return item;
	}

	static void Frame ()
	{
		PlayerLoop.Step(0.02f);
	}

	[Fact]
	public void EquipItemsEquipsTheKnownIDsWarnsOfOthersAndRemovesItself ()
	{
		character.AddComponent<EquipItems>().itemIDs = new int[] { 1, 99 };
		Frame();
		InvEquipment eq = character.GetComponent<InvEquipment>();
		InvGameItem item = eq.GetItem(InvBaseItem.Slot.Weapon);
		Assert.Same(sword, item.baseItem);
		Assert.InRange((int)item.quality, 0, 11);
		Assert.InRange(item.itemLevel, 3, 5);
		Assert.Null(eq.GetItem(InvBaseItem.Slot.Shield));
		Assert.Contains("Warning: Can't resolve the item ID of 99", Debug.messages);
		Assert.Null(character.GetComponent<EquipItems>());
	}

	[Fact]
	public void AClickEquipsARandomItemOfTheFirstDatabaseOnlyWithEquipmentAndItems ()
	{
		EquipRandomItem button = new GameObject("button").AddComponent<EquipRandomItem>();
		Frame();
		button.gameObject.SendMessage("OnClick", null);
		InvEquipment eq = character.AddComponent<InvEquipment>();
		button.equipment = eq;
		button.gameObject.SendMessage("OnClick", null);
		InvGameItem item = eq.GetItem(InvBaseItem.Slot.Weapon) ?? eq.GetItem(InvBaseItem.Slot.Shield);
		Assert.Contains(item.baseItem, db.items);
		Assert.Equal(db.items.IndexOf(item.baseItem), item.id);
		db.items.Clear();
		eq.Replace(item.baseItem.slot, null);
		button.gameObject.SendMessage("OnClick", null);
		Assert.Null(eq.GetItem(item.baseItem.slot));
		Assert.Equal(0, PlayerLoop.errors);
	}

	[Fact]
	public void TheEquippedItemsPrefabHangsAtThePointOfItsSlotUntilTheSlotEmpties ()
	{
		InvEquipment eq = character.AddComponent<InvEquipment>();
		eq.Equip(new InvGameItem(1, sword));
		GameObject hand = GameObject.Find("hand");
		GameObject held = GameObject.Find("Sword(Clone)");
		Assert.Same(hand.transform, held.transform.parent);
		Assert.Equal(hand.transform.position.x, held.transform.position.x);
		eq.Equip(new InvGameItem(3, axe));
		Assert.True(held == null);
		Assert.Same(hand.transform, GameObject.Find("Axe(Clone)").transform.parent);
		eq.Replace(InvBaseItem.Slot.Weapon, null);
		Assert.Null(GameObject.Find("Axe(Clone)"));
	}

	[Fact]
	public void ASlotClickSwapsTheCarriedItemWhereTheSlotTakesIt ()
	{
		InvEquipment eq = character.AddComponent<InvEquipment>();
		UIEquipmentSlot weaponSlot = new GameObject("weapon slot").AddComponent<UIEquipmentSlot>();
		weaponSlot.equipment = eq;
		weaponSlot.slot = InvBaseItem.Slot.Weapon;
		UIItemStorage storage = new GameObject("bag").AddComponent<UIItemStorage>();
		UIStorageSlot bagSlot = new GameObject("bag slot").AddComponent<UIStorageSlot>();
		bagSlot.storage = storage;
		bagSlot.slot = 2;
		InvGameItem carried = UIItemSlot.carried = new InvGameItem(1, sword);
		weaponSlot.gameObject.SendMessage("OnClick", null);
		Assert.Same(carried, eq.GetItem(InvBaseItem.Slot.Weapon));
		Assert.Null(UIItemSlot.carried);
		InvGameItem other = UIItemSlot.carried = new InvGameItem(2, shield);
		weaponSlot.gameObject.SendMessage("OnClick", null);
		Assert.Same(other, UIItemSlot.carried);
		Assert.Same(carried, eq.GetItem(InvBaseItem.Slot.Weapon));
		bagSlot.gameObject.SendMessage("OnClick", null);
		Assert.Same(other, storage.GetItem(2));
		UIItemSlot.carried = carried;
		bagSlot.gameObject.SendMessage("OnClick", null);
		Assert.Same(other, UIItemSlot.carried);
		Assert.Same(carried, storage.GetItem(2));
		bagSlot.storage = null;
		weaponSlot.equipment = null;
		bagSlot.gameObject.SendMessage("OnClick", null);
		weaponSlot.gameObject.SendMessage("OnClick", null);
		Assert.Same(other, UIItemSlot.carried);
	}
}
