using UnityEngine;

/// <summary>
/// The equipment slot can be used to equip items of a specific type.
/// Note that when observing changes in equipment, you should always observe the equipment's OnEquipmentChange event, as it's the one that can prevent the change from happening. Observing slots is more for visual appearance.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	/// <summary>
	/// The slot shows nothing while no equipment is assigned.
	/// </summary>
	protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	/// <summary>
	/// With no equipment, the offered item is returned unchanged, so it stays with the caller
	/// instead of being equipped.
	/// </summary>
	protected override InvGameItem Replace (InvGameItem item) { return (equipment != null) ? equipment.Replace(slot, item) : item; }
}
