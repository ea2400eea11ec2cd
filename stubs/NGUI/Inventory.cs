// Small working replacement for NGUI's inventory example classes (an asset-store package no
// registry serves): item database, items, equipment, storage and item slots, written from the
// game's calls to them.
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class InvBaseItem {
	public enum Slot { None, Weapon, Shield, Helmet, Armor }

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
	// Shown under each attachment point of the item's slot while it is equipped.
	public GameObject attachment;
}

public class InvGameItem {
	public enum Quality { Junk, Poor, Plain, Common, Decent, Good, Fine, Great, Rare, Exotic, Unique, Flawless }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality = Quality.Common;
	public int itemLevel = 1;

	public InvGameItem (int id, InvBaseItem bi) { this.id = id; baseItem = bi; }
	public override string ToString () { return quality + " " + baseItem.name + " level " + itemLevel; }
}

public class InvDatabase : MonoBehaviour {
	static List<InvDatabase> all = new List<InvDatabase>();
	public List<InvBaseItem> items = new List<InvBaseItem>();

	// The databases of the loaded objects, in the order they woke.
	public static List<InvDatabase> list { get { all.RemoveAll(d => !d); return all; } }

	void Awake () { all.Add(this); }

	public static InvBaseItem FindByID (int id) {
		foreach (InvDatabase db in list)
			foreach (InvBaseItem item in db.items)
				if (item.id == id) return item;
		return null;
	}
}

public class InvEquipment : MonoBehaviour {
	Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem Equip (InvGameItem item) { return item == null ? null : Replace(item.baseItem.slot, item); }

	public InvGameItem GetItem (InvBaseItem.Slot slot) { InvGameItem item; mItems.TryGetValue(slot, out item); return item; }

	// Returns the item taken off; an item of another slot type is refused and comes back.
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item) {
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;
		foreach (InvAttachmentPoint point in GetComponentsInChildren<InvAttachmentPoint>())
			if (point.slot == slot) point.Attach(item != null ? item.baseItem.attachment : null);
		return prev;
	}
}

public class UIItemStorage : MonoBehaviour {
	public List<InvGameItem> items = new List<InvGameItem>();

	public InvGameItem GetItem (int slot) { return (slot >= 0 && slot < items.Count) ? items[slot] : null; }

	// Returns the item taken out; out of range, nothing changes and the item comes back.
	public InvGameItem Replace (int slot, InvGameItem item) {
		if (slot < 0 || slot >= items.Count) return item;
		InvGameItem prev = items[slot];
		items[slot] = item;
		return prev;
	}
}

// Shows its observed item on its label; a click swaps it with the item in hand.
public abstract class UIItemSlot : MonoBehaviour {
	public static InvGameItem inHand;
	public UILabel label;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace (InvGameItem item);

	protected void Update () {
		InvGameItem item = observedItem;
		if (label != null) label.text = item != null ? item.ToString() : "";
	}

	protected void OnClick () { inHand = Replace(inHand); }
}
