/*
 * Represents a single evolution material slot. It shows an item icon, or the mana animation, with
 * a required amount, compares that amount with what the player holds and records whether and by
 * how much it is short. setup must run first: it builds the icon, records the mana id and resets
 * the slot to empty. setItem then fills the slot, and copyItemMaterial clones another slot's id
 * and amount. getInfoText turns the last computed counts into the text for the info popup.
 */
using UnityEngine;
using System;
using System.Text;

public class SummonMonsterEvolutionMaterial : MonoBehaviour 
{
	[SerializeField]
	private Transform itemRoot_;
	[SerializeField]
	private SpriteText amountText_;
	[SerializeField]
	private bool showInBag_;
	[SerializeField]
	private Color defaultTextColor_;
	private ItemIObjectStatus itemObject_;

	private string itemId_;
	/// <summary>
	/// isEmpty_ means the slot is short or has no item. emptyAmount_ is the shortfall, and it is 0
	/// when the need is met or the slot is empty.
	/// </summary>
	private bool isEmpty_;
	private int emptyAmount_;
	public string ItemId {
		get {
			return itemId_;
		}
	}
	public bool IsEmpty {
		get {
			return isEmpty_;
		}
	}
	public int EmptyAmount {
		get {
			return emptyAmount_;
		}
	}

	private int amount_;
	public int Amount {
		get {
			return amount_;
		}
	}
	/// <summary>
	/// Holds the amount owned as of the last setItem call; getInfoText reads this snapshot.
	/// </summary>
	private int inbag_;
	private string manaItemId = string.Empty;
	private static Color defultColor_g = new Color( 0.3f, 0.24f, 0.24f, 1.0f );
	
	private Action<SummonMonsterEvolutionMaterial> callback_;
	public Action<SummonMonsterEvolutionMaterial> PressCallback {
		set {
			callback_ = value;
		}
	}

	public void setup(GameObject itemPrefab)
	{
		manaItemId = DataModel.MoneyType.Mana.Name;
		// A root with a utilityObject is the mana slot and gets no item icon or press handler.
		// setItem relies on this, using the utilityObject for mana and itemObject_ for items.
		if(itemRoot_.GetComponent<utilityObject>() == null){
			itemObject_ = ItemIObjectStatus.createInst(itemPrefab);
			itemObject_.transform.parent = itemRoot_;
			itemObject_.transform.localPosition = Vector3.back;
			itemObject_.transform.localScale = Vector3.one;
			itemObject_.numberSpriteText.gameObject.SetActive(false);
			itemRoot_.GetComponentInParent<UIButton>().SetValueChangedDelegate( obj => {
				if(callback_ != null){
					callback_.Invoke(this);
				}
			});
		}
		
		setItem(null, -1);
	}

	public void setItem(string itemId, int amount)
	{
		itemId_ = itemId;
		amount_ = amount;
		
		// A null or empty id, or a negative amount, clears the slot; bag-style slots hide the icon
		// and show a double placeholder.
		if(string.IsNullOrEmpty(itemId) || amount<0){
			if(showInBag_){
				itemRoot_.gameObject.SetActive(false);
				amountText_.Text = StringUtil.getColorTag(defaultTextColor_)+"---/---";
			}else{
				itemRoot_.gameObject.SetActive(true);
				amountText_.Text = StringUtil.getColorTag(defaultTextColor_)+"---";
			}
			isEmpty_ = true;
			emptyAmount_ = 0;
			return;
		}
		
		itemRoot_.gameObject.SetActive(true);
		inbag_=0;
		StringBuilder text_ = new StringBuilder();
		// Mana is compared against the mana wallet and anything else against the item bag; only
		// items get the "held / " prefix.
		if(itemId == manaItemId)
		{
			itemRoot_.GetComponent<utilityObject>().AnimName = DataModel.MoneyType.Mana.UtilityAnimName;
			inbag_ = UserDataHolder.Own.Status.WalletMana.Value;
		}
		else
		{
			itemObject_.itemObject.setSprite(itemId, -1, -1);
			inbag_ = UserDataHolder.Own.ItemBag.getAmount(itemId);
			
			if(showInBag_){
				text_.Append(StringUtil.getColorTag(defaultTextColor_));
				text_.Append(StringUtil.ToSeparatorString(inbag_));
				text_.Append(" / ");
			}
		}
		
		// For example, a bag-style slot holding 2 of 5 shows "2 / " in the default colour, then 5
		// in red, and sets emptyAmount_ to 3. Item slots that are not bag-style prefix the amount
		// with "X".
		if(inbag_ < amount){
			isEmpty_ = true;
			text_.Append(StringUtil.getColorTag(Color.red));
			if(showInBag_==false && itemId != manaItemId){
				text_.Append("X");
			}
			text_.Append(StringUtil.ToSeparatorString(amount));
			amountText_.Text = text_.ToString();
			emptyAmount_ = amount - inbag_;
		}else{
			isEmpty_ = false;
			text_.Append(StringUtil.getColorTag(defaultTextColor_));
			if(showInBag_==false && itemId != manaItemId){
				text_.Append("X");
			}
			text_.Append(StringUtil.ToSeparatorString(amount));
			amountText_.Text = text_.ToString();
			emptyAmount_ = 0;
		}
	}
	
	public string getInfoText()
	{
		// Empty slots, mana and zero amounts return no text, so the popup stays hidden for them.
		if(string.IsNullOrEmpty(itemId_) || itemId_ == manaItemId || amount_<=0){return string.Empty;}

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		
		StringBuilder text_ = new StringBuilder();
		text_.Append(StringUtil.getColorTag(defultColor_g));
		text_.Append(msgTable.getLocalMessageFormat(itemTable.getNameId(itemId_), 1));
		text_.AppendLine();
		
		// A shortage picks the Empty message; both formats take the held amount first, then the
		// required amount.
		if(isEmpty_){
			text_.AppendFormat(msgTable.getMessage("SystemMsg_EvoMaterialCount_Empty"),
				StringUtil.ToSeparatorString(inbag_),
				StringUtil.ToSeparatorString(amount_)
			);
		}else{
			text_.AppendFormat(msgTable.getMessage("SystemMsg_EvoMaterialCount"),
				StringUtil.ToSeparatorString(inbag_),
				StringUtil.ToSeparatorString(amount_)
			);
		}
		return text_.ToString();
	}

	public void copyItemMaterial(SummonMonsterEvolutionMaterial material)
	{
		setItem(material.ItemId, material.Amount);
	}
}
