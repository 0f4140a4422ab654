using UnityEngine;

/// <summary>
/// Generates a random item and equips it to the specified character.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	/// <summary>
	/// Character in possession of equipment.
	/// </summary>

	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		// Items are drawn only from the first database.
		var items = InvDatabase.list[0].items;
		if (items.Count == 0) return;
		int qualities = 12;

		int index = Random.Range(0, items.Count);
		InvBaseItem baseItem = items[index];
		// The list index is passed as the item's ID.
		InvGameItem item = new InvGameItem(index, baseItem);
		// Quality is 0 to 11, because the int maximum is exclusive.
		item.quality = (InvGameItem.Quality)Random.Range(0, qualities);
		item.itemLevel = (NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel));
		equipment.Equip(item);
	}
}
