using UnityEngine;

/// <summary>
/// Handles the inventory slot into which items are stored.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	/// <summary>
	/// Without storage, no item is shown and Replace hands the item back unchanged.
	/// </summary>
	public UIItemStorage storage;
	/// <summary>
	/// The index of the storage slot this UI slot mirrors.
	/// </summary>
	public int slot;

	// Show the tooltip when the item's icon is hovered over.
	protected override InvGameItem observedItem { get { return (storage != null) ? storage.GetItem(slot) : null; } }

	// Item can be placed in the slot if the slot is empty
	protected override InvGameItem Replace(InvGameItem item) { return (storage != null) ? storage.Replace(slot, item) : item; }
}
