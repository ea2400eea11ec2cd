using UnityEngine;

/// <summary>
/// Add this script to a button in order to equip a random item.
/// If you have a character that has dynamic attachment slots, their icons will appear under the character.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		// At least one InvDatabase must exist; items come only from the first one.
		var items = InvDatabase.list[0].items;
		if (items.Count == 0) return;
		int maxQuality = 12;

		// Index runs from 0 to items.Count - 1, since integer Random.Range excludes the maximum.
		int index = Random.Range(0, items.Count);
		InvBaseItem item = items[index];
		InvGameItem gi = new InvGameItem(index, item);
		gi.quality = (InvGameItem.Quality) Random.Range(0, maxQuality);
		gi.itemLevel = NGUITools.RandomRange(item.minItemLevel, item.maxItemLevel);
		equipment.Equip(gi);
	}
}
