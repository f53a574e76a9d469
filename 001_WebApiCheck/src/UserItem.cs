/*
 * Represents one held item: its id and amount, plus a name message id and category loaded from the
 * item master table by that id.
 */
using System;
using DataModel;


/// <summary>
/// メモ
/// ItemにあってUserItemに無いもの：Type、Rank
/// </summary>
public class UserItem
{
	public UserItem( UserItemBag bag ) {}

	/// <summary>
	/// Shared placeholder returned for unknown ids; its id is null and its amount 0.
	/// </summary>
	public static UserItem empty_g = new UserItem( null );

	/// <summary>
	/// ItemId must be set before this is called.
	/// </summary>
	public void loadMaster() {
		ItemTableAccessor ItemTableInstance = Singleton<ItemTableAccessor>.Instance;
		this.NameMsgId = ItemTableInstance.getNameId( this.ItemId );
		this.Category = ItemTableInstance.getCategory( this.ItemId );
	}

	public string ItemId {
		get;
		set;
	}

	public int Amount {
		get;
		set;
	}

	public string Category {
		get;
		private set;
	}
	
	public string NameMsgId {
		get;
		private set;
	}

	public string Name {
		get {
			MessageTableAccessor DefaultTableAccessor = Singleton<MessageTableAccessor>.Instance;
			return DefaultTableAccessor.getLocalMessageFormat ( this.NameMsgId , 1);
		}
	}
}
