/*
 * Loads the inventory scene and checks the equipment of the object named Hero: the items equipped
 * at start, slot clicks that move an item between slots and the hand, and models placed under
 * attachment points. Hero and Under look objects up again on each use, so each assertion sees the
 * scene as it is at that moment.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class InventoryTests : Play {

	static InvEquipment Hero { get { return Get<InvEquipment>("Hero"); } }
	/// <summary>
	/// Collects the names of the named point's direct children only; deeper descendants are not
	/// listed.
	/// </summary>
	static string[] Under (string point) { return Engine.objects.Where(g => g.transform.parent == GameObject.Find(point).transform).Select(g => g.name).ToArray(); }

	[Fact]
	public void EquipItemsEquipsTheListedItemsAndRemovesItself () {
		Load("Inventory");
		InvGameItem sword = Hero.GetItem(InvBaseItem.Slot.Weapon);
		Assert.Equal("Sword", sword.baseItem.name);
		Assert.InRange(sword.itemLevel, 1, 10);
		Assert.Equal("Helmet", Hero.GetItem(InvBaseItem.Slot.Helmet).baseItem.name);
		// The EquipItems component is expected to be gone once its start-up work is done, so this
		// lookup returns null.
		Assert.Null(Get<EquipItems>("Hero"));
	}

	[Fact]
	public void UnknownItemIdLogsAWarning () {
		Load("Inventory");
		GameObject.Find("Hero").AddComponent<EquipItems>().itemIDs = new[] { 99 };
		Run("wait 0.02");
		Assert.Equal(1, Count("Warning: Can't resolve the item ID of 99"));
	}

	[Fact]
	public void RandomItemButtonEquipsAnItemOfTheFirstDatabase () {
		Load("Inventory");
		// Dropping the first three entries of the first database leaves Axe as the item the button
		// is expected to pick, with a level from 20 to 30.
		InvDatabase.list[0].items.RemoveRange(0, 3);
		Run("send Random_item_button OnClick");
		InvGameItem axe = Hero.GetItem(InvBaseItem.Slot.Weapon);
		Assert.Equal("Axe", axe.baseItem.name);
		Assert.InRange(axe.itemLevel, 20, 30);
	}

	[Fact]
	public void SlotsSwapTheirItemWithTheItemInHand () {
		Load("Inventory");
		InvGameItem sword = Hero.GetItem(InvBaseItem.Slot.Weapon);
		Assert.Equal(sword.ToString(), Get<UILabel>("Weapon_slot").text);
		// Trace: the weapon slot puts the sword in hand, bag slot 1 takes it, bag slot 0 hands
		// over its own item, and the shield slot takes that item, which leaves the hand empty.
		Run("send Weapon_slot OnClick", "send Bag_slot1 OnClick", "send Bag_slot0 OnClick", "send Shield_slot OnClick", "wait 0.02");
		Assert.Equal(sword, Get<UIItemStorage>("Bag").GetItem(1));
		Assert.Equal("Shield", Hero.GetItem(InvBaseItem.Slot.Shield).baseItem.name);
		Assert.Null(UIItemSlot.inHand);
		Assert.Equal("", Get<UILabel>("Bag_slot0").text);
	}

	[Fact]
	public void ItemStaysInHandWhenASlotCannotTakeIt () {
		Load("Inventory", "send Weapon_slot OnClick", "send Shield_slot OnClick", "set Bag_slot2 UIStorageSlot slot 7", "send Bag_slot2 OnClick");
		InvGameItem sword = UIItemSlot.inHand;
		Assert.Equal("Sword", sword.baseItem.name);
		Get<UIEquipmentSlot>("Weapon_slot").equipment = null;
		Run("send Weapon_slot OnClick", "wait 0.02");
		Assert.Equal(sword, UIItemSlot.inHand);
		Assert.Equal("", Get<UILabel>("Weapon_slot").text);
		Assert.Null(Hero.GetItem(InvBaseItem.Slot.Weapon));
	}

	[Fact]
	public void EquippedPrefabHangsUnderItsAttachmentPoints () {
		Load("Inventory");
		Assert.Equal(new[] { "Sword_model(Clone)" }, Under("Weapon_point"));
		Hero.Equip(new InvGameItem(4, InvDatabase.FindByID(4)));
		Assert.Equal(new[] { "Axe_model(Clone)" }, Under("Weapon_point"));
		Run("send Weapon_slot OnClick");
		Assert.Empty(Under("Weapon_point"));
		Assert.Empty(Under("Shield_point"));
	}
}
