/*
 * At Start, builds a game item for each listed ID that InvDatabase resolves, gives it a random
 * quality and an item level between the base item's limits, and equips it on this object's
 * InvEquipment, adding that component if absent; it then removes itself.
 */
using UnityEngine;

/// <summary>
/// For testing purposes.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	/// <summary>
	/// List of item IDs to equip when the character gets created.
	/// </summary>

	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			int qualities = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(id, baseItem);
					// Integer Random.Range excludes its upper bound, so quality indices run from 0
					// to 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, qualities);
					item.itemLevel = (NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel));
					eq.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}
		Destroy(this);
	}
}
