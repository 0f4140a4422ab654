// Stands in for the NGUI UI library: the inventory classes that its example scripts in src/ use.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An item kind in a database: its name, the equipment slot it goes in, its level range and the
/// prefab shown where it is attached.
/// </summary>
public class InvBaseItem {
	public enum Slot { None, Weapon, Shield }

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel;
	public int maxItemLevel;
	public GameObject attachment;
}

/// <summary>
/// One item a character owns, made from a base item.
/// </summary>
public class InvGameItem {
	public enum Quality { Lowest = 0, Highest = 11 }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}
}

/// <summary>
/// A list of base items; each database in the scene registers itself in list.
/// </summary>
public class InvDatabase : MonoBehaviour {
	public static List<InvDatabase> list = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	void Awake ()
	{
		list.Add(this);
	}

	void OnDestroy ()
	{
		list.Remove(this);
	}

	/// <summary>
	/// The base item with that ID in any database, or null.
	/// </summary>
	public static InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase db in list)
		{
			foreach (InvBaseItem item in db.items)
			{
				if (item.id == id) return item;
			}
		}
		return null;
	}
}

/// <summary>
/// A character's equipment: one item a slot. The equipped item's attachment prefab is handed to the
/// attachment point of that slot among the character's children.
/// </summary>
public class InvEquipment : MonoBehaviour {
	Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem Equip (InvGameItem item)
	{
		return Replace(item.baseItem.slot, item);
	}

	/// <summary>
	/// Puts item in the slot and returns the one it held; an item of another slot is refused and
	/// comes back unchanged. A null item empties the slot.
	/// </summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;
		foreach (InvAttachmentPoint point in gameObject.GetComponentsInChildren<InvAttachmentPoint>())
		{
			if (point.slot == slot) point.Attach(item != null ? item.baseItem.attachment : null);
		}
		return prev;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot)
	{
		InvGameItem item;
		return mItems.TryGetValue(slot, out item) ? item : null;
	}
}

/// <summary>
/// A fixed number of storage slots.
/// </summary>
public class UIItemStorage : MonoBehaviour {
	public int slotCount = 8;

	InvGameItem[] mItems;

	InvGameItem[] items { get { if (mItems == null) mItems = new InvGameItem[slotCount]; return mItems; } }

	public InvGameItem GetItem (int slot)
	{
		return (slot >= 0 && slot < items.Length) ? items[slot] : null;
	}

	/// <summary>
	/// Puts item in the slot and returns the one it held; outside the slots the item comes back.
	/// </summary>
	public InvGameItem Replace (int slot, InvGameItem item)
	{
		if (slot < 0 || slot >= items.Length) return item;
		InvGameItem prev = items[slot];
		items[slot] = item;
		return prev;
	}
}

/// <summary>
/// A UI slot showing an item; a click swaps the item the pointer carries with the slot's.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour {
	/// <summary>
	/// The item the pointer carries, null when it carries none.
	/// </summary>
	public static InvGameItem carried;

	protected abstract InvGameItem observedItem { get; }

	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick ()
	{
		carried = Replace(carried);
	}
}
