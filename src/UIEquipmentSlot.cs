using UnityEngine;

/// <summary>
/// Handles the slot into which equipment gets placed.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// Without equipment, no item is shown and Replace hands the item back unchanged.
	/// </summary>
	public InvEquipment equipment;
	/// <summary>
	/// Selects which equipment slot this UI slot mirrors.
	/// </summary>
	public InvBaseItem.Slot slot;

	// Show the tooltip when the item's icon is hovered over.
	protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	// Item can be placed in the slot if it matches the equipment type.
	protected override InvGameItem Replace (InvGameItem item) { return (equipment != null) ? equipment.Replace(slot, item) : item; }
}
