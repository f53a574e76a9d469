using UnityEngine;

public class EquipmentItem {
	public DragonDataContainer.Data.EquipmentData ParamData;

	public EquipmentItem() {}

	// Closet piece from an equipment id, owned or only worn (the closet lists both).
	public EquipmentItem(string equipId, bool isHave, bool isCloset) {
		createFromEquipId(equipId);
		IsHave = isHave;
		IsCloset = isCloset;
	}

	// Shop piece from an equipment id: its sale end and discount window come from the shop table.
	public EquipmentItem(string equipId, bool isNew) {
		createFromEquipId(equipId);
		IsNew = isNew;
		Equipment_shopTableAccessor shop = Singleton<Equipment_shopTableAccessor>.Instance;
		SaleEnd = (long)shop.getP_end(equipId);
		DiscountStart = (long)shop.getDiscount_start(equipId);
		DiscountEnd = (long)shop.getDiscount_end(equipId);
	}

	public void createFromItemId(string itemId, int partsId = 0) {
		ItemId = itemId;
		EquipId = Singleton<ItemTableAccessor>.Instance.getParameterId(itemId);
		PartsId = partsId;
		setParamater();
		IsNew = false;
	}

	public void createFromEquipId(string equipId, int partsId = 0) {
		EquipId = equipId;
		ItemId = Singleton<EquipmentTableAccessor>.Instance.getItemId(EquipId);
		PartsId = partsId;
		setParamater();
		IsNew = false;
	}

	void setParamater() {
		Name = Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(Singleton<ItemTableAccessor>.Instance.getNameId(ItemId), 1);
		ParamData = new DragonDataContainer.Data.EquipmentData(EquipId);

		EquipmentTableAccessor equipAccessor = Singleton<EquipmentTableAccessor>.Instance;
		// A parts id of 0 or below means none was given, so it is taken from the equipment table.
		if(PartsId <= 0) {
			PartsId = (int)equipAccessor.getPartsId(EquipId);
		}
	}
	public struct AddParamater {
		public int ParamType_;
		public int AddParam_;
		public bool IsRatio_;
	}

	public static readonly string noneSkill_g = "none";

	public string ItemId { get; private set; }
	public string EquipId { get; private set; }
	public string Name { get; private set; }
	public int PartsId { get; private set; }
	public bool IsNew { get; set; }
	// The player owns the piece (a closet piece only worn is not owned), and the piece is the closet's (not the shop's).
	public bool IsHave { get; private set; }
	public bool IsCloset { get; private set; }

	public long SaleEnd { get; set; }
	public long DiscountStart { get; set; }
	public long DiscountEnd { get; set; }
	/// <summary>
	/// Returns -1 when the server time is outside the discount window, otherwise the seconds left;
	/// both ends count as inside, so at DiscountEnd it returns 0.
	/// </summary>
	public long DiscountRemainTime {
		get {
			long now = ServiceLocator<ClockTimer>.Instance.ServerSec;
			if(now < DiscountStart || DiscountEnd < now) {
				return -1;
			}
			else {
				return DiscountEnd - now;
			}
		}
	}
}
