/*
 * Runs the hero dress-up screen, where the player picks a battle set and an avatar set of four
 * equipment pieces and buys new pieces from a timed shop. onStart loads the equipped sets and
 * owned and shop clothes from the server one call at a time, sorts them into per-part lists, wires
 * the tabs and buttons, and dresses the model. Later taps go through selectEquipType and
 * selectListType, which rebuild the list from those per-part lists. equipDic_ always points at
 * either paramEquip_ or avatarEquip_, so equip() writes into whichever set is being edited. Every
 * exit runs save(), which sends the sets and new-arrival clears before leaving.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PunData = DragonDataContainer.Data;

/// <summary>
/// A scene prefab whose onStart coroutine must finish before any handler is used; handlers index
/// the dictionaries it fills.
/// </summary>
public class HeroDressUp : HudScenePrefab
{
	public enum ListType{ 
		Closet,
		Shop,
	}
	/// <summary>
	/// Values start at 1 so that (int)type matches the numeric part keys sent by the server and
	/// returned by getPartsId.
	/// </summary>
	public enum PartsType{
		Helm = 1,
		Eyepatch,
		Clothes,
		Weapon,
	}
	/// <summary>
	/// Passed as (int)type to setEquipment; Param and Avatar match the "1" and "2" sets read from
	/// getEquipment.
	/// </summary>
	public enum EquipType{
		Param = 1,
		Avatar,
		Both,
	}
	
	/// <summary>
	/// A part tab and its new-arrival icon; newIcon_ being active is how the screen knows the part
	/// still has unseen shop items.
	/// </summary>
	[Serializable]
	public class PartsButton{
		public UIButton button_;
		public GameObject newIcon_;
	}
	
	private const string baseAnimaId_g = "drg1_100";
	private const string linkKey_g     = "AvatorOn";
	
	[SerializeField]
	private HeroDressUpList list_;
	[SerializeField]
	private PartsButton clothesButton_;
	[SerializeField]
	private PartsButton eyepatchButton_;
	[SerializeField]
	private PartsButton helmButton_;
	[SerializeField]
	private PartsButton weaponButton_;
	[SerializeField]
	private UIButton[] modelBgs_;
	[SerializeField]
	private Color closetBgColor_;
	[SerializeField]
	private Color shopBgColor_;
	[SerializeField]
	private UIRadioBtn avatarButton_;
	[SerializeField]
	private UIRadioBtn battleButton_;
	[SerializeField]
	private UIRadioBtn closetButton_;
	[SerializeField]
	private UIRadioBtn shopButton_;
	[SerializeField]
	private UIButton equip_;
	[SerializeField]
	private UIButton buy_;
	[SerializeField]
	private HeroModelViewObject modelObject_;
	[SerializeField]
	private HeroDressUpStatusTexts heroStatus_;
	[SerializeField]
	private HeroDressUpStatusTexts itemStatus_;
	[SerializeField]
	private GameObject priceRoot_;
	[SerializeField]
	private utilityObject moneyType_;
	[SerializeField]
	private SpriteText priceText_;
	[SerializeField]
	private GameObject saleMark_;
	[SerializeField]
	private SpriteText saleText_;
	[SerializeField]
	private UIButton toHeroHudButton_;
	[SerializeField]
	private UISlider scaleSlider_;
	[SerializeField]
	private HeroDressUpModelCamera modelCamera_;
	[SerializeField]
	private Camera backGroundCamera_;
	[SerializeField]
	private GameObject bgObject_;
	[SerializeField]
	private SpriteText avatarStatusInfo_;
	[SerializeField]
	private UIButton avatarOffButton_;
	
	private ListType listType_;
	private PartsType partsType_;

	/// <summary>
	/// Owned pieces per part, with the equipped piece of the set being edited kept at index 0.
	/// </summary>
	private Dictionary<PartsType, List<EquipmentItem>> equipItems_;
	private Dictionary<PartsType, List<EquipmentItem>> shopItems_;
	/// <summary>
	/// The battle set and the avatar set, one piece per part; both must hold all four parts before
	/// the model is dressed.
	/// </summary>
	private Dictionary<PartsType, EquipmentItem> paramEquip_;
	private Dictionary<PartsType, EquipmentItem> avatarEquip_;
	
	private Dictionary<string, HeroDressUpItem> nowListItems_;
	/// <summary>
	/// Alias of paramEquip_ or avatarEquip_, not a copy.
	/// </summary>
	private Dictionary<PartsType, EquipmentItem> equipDic_;
	
	/// <summary>
	/// Part ids whose new-arrival marks are sent to clearShopNewCache on save; duplicates are
	/// filtered before each Add.
	/// </summary>
	private List<int> clearNewArrivalList_;
	
	private HeroDressUpItem selectItem_;
	private PartsButton selectButton_;
	private UIButton listActionButton_;
	/// <summary>
	/// Starts true and is cleared in onStart if any part differs between the two sets.
	/// </summary>
	private bool isAvatarLink_ = true;
	
	private static readonly Color avatorGray_g = new Color32(215, 213, 213, 255);
	
	private ItemTableAccessor itemTable_;
	private EquipmentTableAccessor equipmentTable_;
	private Equipment_shopTableAccessor equipmentShopTable_;
	private MessageTableAccessor msgTable_;
	
	private TimeFormatter timeFormatter_;
	
	private DataModel.MoneyType buyMoneyType_;
	/// <summary>
	/// Set by setPrice; buyEquipment reads it, so setPrice must run first.
	/// </summary>
	private int buyPrice_;
	
	private AvatarBuilder avatarBuilder_;
	
	private SoundPlayer soundPlayer_;
	
	private Action<Action> onExitCallback;
	
	protected override IEnumerator onStart(Hashtable initHash)
	{
		Time.timeScale = 1f;
		
		foreach(var kvp in new Dictionary<PartsType, PartsButton>
			{
				{PartsType.Helm, helmButton_}, 
				{PartsType.Eyepatch, eyepatchButton_},
				{PartsType.Clothes, clothesButton_},
				{PartsType.Weapon, weaponButton_},
			}
		){
			// Copies the pair into a local declared inside the loop, so each handler keeps its own
			// button and part whatever the foreach capture rules are.
			KeyValuePair<PartsType, PartsButton> svp = kvp;
			svp.Value.button_.onClick = (button) =>
			{
				// Taps are ignored until soundPlayer_ is set near the end of onStart.
				if(soundPlayer_ == null)	return;
				soundPlayer_.sePlay("nt_sys_000");
				selectEquipType(svp.Value, svp.Key);
			};
		}
		
		closetButton_.Value = true;
		
		itemTable_ = new ItemTableAccessor();
		
		equipmentTable_ = new EquipmentTableAccessor();
		
		equipmentShopTable_ = new Equipment_shopTableAccessor();
		
		msgTable_ = new MessageTableAccessor();
		
		timeFormatter_ = new TimeFormatter();
		
		Dictionary<int, string> paramEquipIds = null;
		Dictionary<int, string> avatarEquipIds = null;
		bool apiComp = false;
		// Requests run through the RpcQueue one after another; this coroutine polls a flag until
		// the callback has run.
		ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
			((WebApiClient)sender).getEquipment((result) => {
				// The flag is set before the null check so the wait loop ends even when no result
				// comes back.
				apiComp = true;
				if(result == null)	return;
				
				// The "1" and "2" hashes map a part id string to an equip id, e.g. {"3": 120}
				// becomes paramEquipIds[3] = "120", with ids kept as strings to match the table
				// keys.
				HashAccessor equipment = new HashAccessor((Hashtable)result)["equipment"];
				
				HashAccessor paramHash = equipment["1"];
				paramEquipIds = new Dictionary<int, string>();
				List<string> partsKeys = paramHash.getKeyList();
				foreach(string key in partsKeys)
				{
					int value = paramHash.getInt(key);
					int partsId_Key = int.Parse(key);
					paramEquipIds.Add(partsId_Key, value.ToString());
				}
				HashAccessor avatarHash = equipment["2"];
				avatarEquipIds = new Dictionary<int, string>();
				partsKeys = avatarHash.getKeyList();
				foreach(string key in partsKeys)
				{
					int value = avatarHash.getInt(key);
					int partsId_Key = int.Parse(key);
					avatarEquipIds.Add(partsId_Key, value.ToString());
				}
			})
		);
		while(!apiComp)	yield return null;
		
		HashAccessor haveClothes = null;
		HashAccessor shopClothes = null;
		bool clothesApiComp = false;
		ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
			((WebApiClient)sender).getClothesList((result) => {
				clothesApiComp = true;
				if(result == null)	return;
				
				HashAccessor res = new HashAccessor((Hashtable)result);
				
				haveClothes = res["have_clothes"];
				shopClothes = res["shop_clothes"];
			})
		);
		while(!clothesApiComp)	yield return null;
		
		equipItems_ = new Dictionary<PartsType, List<EquipmentItem>>
		{
			{PartsType.Helm,     new List<EquipmentItem>()},
			{PartsType.Eyepatch, new List<EquipmentItem>()},
			{PartsType.Clothes,  new List<EquipmentItem>()},
			{PartsType.Weapon,   new List<EquipmentItem>()},
		};
		paramEquip_ = new Dictionary<PartsType, EquipmentItem>();
		avatarEquip_ = new Dictionary<PartsType, EquipmentItem>();
		
		// Owned ids plus any equipped id not already present, so an equipped piece is listed even
		// if have_clothes lacks it; its owned flag then comes from haveList.Contains.
		List<string> haveList = haveClothes.getKeyList();
		List<string> itemList = new List<string>(haveList);
		foreach(string equipId in paramEquipIds.Values)
		{
			if(!itemList.Contains(equipId))	itemList.Add(equipId);
		}
		foreach(string equipId in avatarEquipIds.Values)
		{
			if(!itemList.Contains(equipId))	itemList.Add(equipId);
		}
		
		// Each part takes the ids whose table part id matches it.
		foreach(PartsType type in Enum.GetValues(typeof(PartsType)))
		{
			List<string> typeParts = itemList.FindAll(s => (int)(PartsType)equipmentTable_.getPartsId(s) == (int)type);
			
			// Ascending sort id: for sort ids 30 and 10 the comparer gives 20, so the 10 piece
			// comes first.
			typeParts.Sort((x,y) => (int)equipmentTable_.getSortId(x) - (int)equipmentTable_.getSortId(y));
			
			foreach(string s in typeParts)
			{
				EquipmentItem item = new EquipmentItem(s, haveList.Contains(s), true);
				equipItems_[type].Add(item);
				
				// Each part must have an entry in both equipped sets, or the dictionary lookup
				// throws.
				if(paramEquipIds[(int)type] == s)	paramEquip_[type] = item;
				if(avatarEquipIds[(int)type] == s)	avatarEquip_[type] = item;
			}
			typeParts.Clear();
			
			// AND over all parts: if helm ids are equal but weapon ids differ, the link ends
			// false.
			isAvatarLink_ = isAvatarLink_ && paramEquipIds[(int)type] == avatarEquipIds[(int)type];
		}
		
		shopItems_ = new Dictionary<PartsType, List<EquipmentItem>>
		{
			{PartsType.Helm,     new List<EquipmentItem>()},
			{PartsType.Eyepatch, new List<EquipmentItem>()},
			{PartsType.Clothes,  new List<EquipmentItem>()},
			{PartsType.Weapon,   new List<EquipmentItem>()},
		};
		
		List<string> shopedItemList = shopClothes.getKeyList();
		
		foreach(PartsType type in Enum.GetValues(typeof(PartsType)))
		{
			// Shop pieces are grouped and sorted the same way; the second constructor argument
			// comes from the shop value for that id.
			List<string> typeParts = shopedItemList.FindAll(s => (int)(PartsType)equipmentTable_.getPartsId(s) == (int)type);
			typeParts.Sort((x,y) =>  (int)equipmentTable_.getSortId(x) - (int)equipmentTable_.getSortId(y));
			
			foreach(string s in typeParts)
			{
				PartsType partsType = (PartsType)equipmentTable_.getPartsId(s);
				shopItems_[partsType].Add(new EquipmentItem(s, shopClothes.getInt(s) == 2));
			}
			typeParts.Clear();
		}
		
		equipDic_ = null;
		// Linked mode edits the battle set and uses it for both sets; unlinked mode opens on the
		// battle set with the battle tab selected.
		if(isAvatarLink_)	// 連動有効
		{
			equipDic_ = paramEquip_;
		}
		else
		{
			avatarButton_.Value = false;
			battleButton_.Value = true;
			equipDic_ = paramEquip_;
		}
		
		// Puts each equipped piece at the head of its closet list before any list is shown.
		nowEquipmentsMoveToFirst();
		
		// 連動の状態
		avatarButton_.spriteText.Color = isAvatarLink_ ? avatorGray_g : (Color)ColorTmp.Black_;
		// Linked mode shows the avatar tab in gray with the "off" label; unlinked shows it in
		// black.
		avatarButton_.Text = msgTable_.getMessage(isAvatarLink_ ? "EquipmentMsg_AvatarEquipOff_left" : "EquipmentMsg_AvatarEquip");
		avatarButton_.onChangeValue = (button) =>	// 連動モード切り替え
		{
			// Only the tab turning on is handled; turning off through other code does nothing
			// here.
			if(button.Value){
				soundPlayer_.sePlay("nt_sys_000");
				if(!isAvatarLink_)
				{
					toAvatarEquip();
				}
				else
				{
					// While linked, the tab is turned back to battle at once and a confirmation
					// decides whether to unlink.
					avatarButton_.Value = false;
					battleButton_.Value = true;
					commonWindow.pushYesNoWindow(
						msgTable_.getMessage("EquipmentMsg_AvatarSetup_Title"),
						msgTable_.getMessage("EquipmentMsg_AvatarSetup_Body"),
						null, (hashTable) => 
						{
							if(commonWindow_ContentYesNo.isResultYes(hashTable))
							{
								isAvatarLink_ = false;
								PlayerPrefs.SetInt(linkKey_g, 0);
								// A new dictionary holding the same item objects, so changing one
								// set's piece later does not change the other set's entry.
								avatarEquip_ = new Dictionary<PartsType, EquipmentItem>(paramEquip_);
								avatarButton_.spriteText.Color = ColorTmp.Black_;
								avatarButton_.Text = msgTable_.getMessage("EquipmentMsg_AvatarEquip");
								// isAvatarLink_ is already false here, so if this assignment fires
								// the change handler it takes the toAvatarEquip branch.
								avatarButton_.Value = true;
							}
						}
					);
				}
			}
		};
		battleButton_.onChangeValue = (button) =>	// 非連動用戦闘モード
		{	
			if(button.Value)
			{
				// In linked mode the battle tab does nothing extra, since equipDic_ is already the
				// battle set.
				if(!isAvatarLink_)
				{
					soundPlayer_.sePlay("nt_sys_000");
					toParamEquip();
				}
			}
		};
		// Relinking leaves avatarEquip_ as it was; while linked, save sends equipDic_ for both
		// sets.
		avatarOffButton_.onClick = (obj) =>
		{
			commonWindow.pushYesNoWindow(
				msgTable_.getMessage("EquipmentMsg_AvatarOff_Title"),
				msgTable_.getMessage("EquipmentMsg_AvatarOff_Body"),
				null, (hashTable) =>
				{
					if(commonWindow_ContentYesNo.isResultYes(hashTable))
					{
						if(avatarButton_.Value)
						{
							avatarButton_.Value = false;
							battleButton_.Value = true;
						}
						isAvatarLink_ = true;
						avatarButton_.spriteText.Color = avatorGray_g;
						avatarButton_.Text = msgTable_.getMessage("EquipmentMsg_AvatarEquipOff_left");
						// This stored flag is read back in saveEquipment, where a value other than
						// 1 sends true for the third argument.
						PlayerPrefs.SetInt(linkKey_g, 1);
					}
				}
			);
		};
		
		clearNewArrivalList_ = new List<int>();
		
		closetButton_.onChangeValue = (obj) => 
			{
				if(closetButton_.Value)
				{
					soundPlayer_.sePlay("nt_sys_000");
					toClosetList();
				}
			};
		shopButton_.onChangeValue = (obj) =>
			{
				if(shopButton_.Value)
				{
					soundPlayer_.sePlay("nt_sys_000");
					toShopList();
				}
			};
		
		equip_.onClick = (obj) => equip();
		buy_.onClick = (obj) => buy();
		
		// The status panels: the bare-faced anima's, and the selected piece's.
		heroStatus_.init();
		heroStatus_.setHero(baseAnimaId_g);
		itemStatus_.init();
		setHeroStatus();
		// Only a tap whose target is the button itself leaves for the hero HUD.
		toHeroHudButton_.SetInputDelegate((ref POINTER_INFO ptr) =>
		{
			if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				if(ptr.targetObj == toHeroHudButton_)	toHeroHud();
			}
		});
		
		scaleSlider_.onValueChange = (obj) => modelCamera_.cameraSizeChange(scaleSlider_.Value);
		
		// A Hashtable returns null for a missing key, leaving onExitCallback null, and toHome then
		// goes home directly.
		onExitCallback = (Action<Action>)initHash["exitCallback"];
		
		// The bare-faced anima's model, which the pieces are put on, and the camera that shows it (the zoom slider scales
		// its size).
		modelObject_.setHeroModel(baseAnimaId_g);
		modelCamera_.startModelCamera();
		avatarBuilder_ = modelObject_.ModelObject.GetComponent<AvatarBuilder>();
		// Needs all four parts in equipDic_; the ids are passed in helm, eyepatch, clothes, weapon
		// order.
		avatarBuilder_.setAvatarEquipment(new string[]{equipDic_[PartsType.Helm].EquipId, equipDic_[PartsType.Eyepatch].EquipId, equipDic_[PartsType.Clothes].EquipId, equipDic_[PartsType.Weapon].EquipId}, false);

		// The sound player is assigned only here, after the model is set up; part button handlers
		// wired earlier do nothing until this line.
		// SoundPlayer loads each sound effect from its bundle when it is first played.
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		
		// The list's rows, enough for a part's owned and buyable pieces together (a bought piece joins the closet), whose
		// taps select a piece and long presses show it; the screen opens on the closet of the first part.
		int itemMax = 0;
		// For example, helm with 5 owned and 3 shop pieces needs 8 rows; the largest part total
		// sets the row count.
		foreach(PartsType type in Enum.GetValues(typeof(PartsType)))	itemMax = Math.Max(itemMax, equipItems_[type].Count + shopItems_[type].Count);
		list_.init(itemMax, tapItem, longPressItem);
		// Set before the first selectEquipType so later code has a button to hide and show.
		listActionButton_ = equip_;
		selectEquipType(helmButton_, PartsType.Helm);

		// The header and back key, which every way out pops.
		HudMain.Instance.pushLayout("header");
		HudMain.Instance.Generic.setupHeader(null, toBack, toHome, () =>	HudMain.Instance.Generic.openHelpWindow("Html_Guide56"));
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
	}
	
	/// <summary>
	/// Moves each equipped piece to index 0 and keeps the order of the rest: with the piece at
	/// index 3, indexes 0 to 2 shift to 1 to 3. An index of 0 or -1 leaves the list as it is.
	/// </summary>
	void nowEquipmentsMoveToFirst()
	{
		foreach(var item in equipDic_)
		{
			int index = equipItems_[item.Key].IndexOf(item.Value);
			if(index > 0)
			{
				equipItems_[item.Key].RemoveAt(index);
				equipItems_[item.Key].Insert(0, item.Value);
			}
		}
	}
	
	/// <summary>
	/// Tab handlers that play the tap sound and switch part.
	/// </summary>
	void toHelmList()
	{
		soundPlayer_.sePlay("nt_sys_000");
		selectEquipType(helmButton_, PartsType.Helm);
	}
	void toEyepatchList()
	{
		soundPlayer_.sePlay("nt_sys_000");
		selectEquipType(eyepatchButton_, PartsType.Eyepatch);
	}
	void toClothesList()
	{
		soundPlayer_.sePlay("nt_sys_000");
		selectEquipType(clothesButton_, PartsType.Clothes);
	}
	void toWeaponList()
	{
		soundPlayer_.sePlay("nt_sys_000");
		selectEquipType(weaponButton_, PartsType.Weapon);
	}
	
	/// <summary>
	/// Tints the model backgrounds to the closet color; the equip button becomes the list's action
	/// button.
	/// </summary>
	void toClosetList()
	{
		foreach(UIButton button in modelBgs_)	
		{
			button.Color = closetBgColor_;
		}
		selectListType(ListType.Closet, equip_);
	}
	
	void toShopList()
	{
		foreach(UIButton button in modelBgs_)	
		{
			button.Color = shopBgColor_;
		}
		selectListType(ListType.Shop, buy_);
	}
	
	/// <summary>
	/// Makes the avatar set the one being edited, shows the avatar notes and off button, and
	/// dresses the whole model in that set.
	/// </summary>
	void toAvatarEquip()
	{
		equipDic_ = avatarEquip_;
		closetButton_.Value = true;
		shopButton_.Value = false;
		// Brings the avatar set's equipped pieces to the front, since those lists were last
		// ordered for the other set.
		nowEquipmentsMoveToFirst();
		
		avatarStatusInfo_.gameObject.SetActive(true);
		avatarOffButton_.gameObject.SetActive(true);
		heroStatus_.changeHeroAvatarView();
		// アバター着せ替えのみ
		List<string> equipIds = new List<string>();
		foreach(KeyValuePair<PartsType,EquipmentItem> kvp in equipDic_)
		{
			equipIds.Add(kvp.Value.EquipId);
		}
		avatarBuilder_.setAvatarEquipment(equipIds.ToArray(), true);
		
		toClosetList();
	}
	
	/// <summary>
	/// The reverse of toAvatarEquip: edits the battle set, hides the avatar controls, and redresses
	/// the model.
	/// </summary>
	void toParamEquip()
	{
		equipDic_ = paramEquip_;
		closetButton_.Value = true;
		shopButton_.Value = false;
		nowEquipmentsMoveToFirst();
		
		avatarStatusInfo_.gameObject.SetActive(false);
		avatarOffButton_.gameObject.SetActive(false);
		heroStatus_.changeHeroStatusView();
		// 戦闘装備のみ
		List<string> equipIds = new List<string>();
		foreach(KeyValuePair<PartsType,EquipmentItem> kvp in equipDic_)
		{
			equipIds.Add(kvp.Value.EquipId);
		}
		avatarBuilder_.setAvatarEquipment(equipIds.ToArray(), true);
		
		toClosetList();
	}
	
	/// <summary>
	/// Switches the shown part. First it undoes any preview on the model for the old part, then
	/// rebuilds the list for the current closet or shop tab, then moves the highlight and arrow to
	/// the new tab.
	/// </summary>
	void selectEquipType(PartsButton selectingButton, PartsType equipType)
	{
		if(selectItem_ != null)
		{
			// A previewed piece that is not the equipped one is swapped back on the model for the
			// old part only.
			if(equipDic_[partsType_].EquipId != selectItem_.ItemData.EquipId)
			{
				avatarBuilder_.setAvatarEquipment(new string[]{equipDic_[partsType_].EquipId}, true);
			}
			
			selectItem_.unselect();
			selectItem_ = null;
			
			itemStatus_.setEmpty();
		}
		
		if(listType_ == ListType.Closet)
		{
			itemStatus_.changeItemEquipView();
			
			// The returned map is keyed by equip id; the equipped id must be in the owned list or
			// the lookup throws.
			nowListItems_ = list_.setItemList(equipItems_[equipType]);
			nowListItems_[equipDic_[equipType].EquipId].equipped();
			// partsType_ changes only here and in the shop branch, after the old part's cleanup
			// above used the old value.
			partsType_ = equipType;
			
			nowListItems_[equipDic_[equipType].EquipId].select();
		}
		else
		{
			// Leaving a shop part whose new icon shows: the old part id is queued for clearing on
			// save and its shop items lose the new flag.
			if(selectButton_ != null && selectButton_.newIcon_.activeSelf)
			{
				if(!clearNewArrivalList_.Contains((int)partsType_))	clearNewArrivalList_.Add((int)partsType_);
				
				selectButton_.newIcon_.SetActive(false);
				foreach(EquipmentItem item in shopItems_[partsType_])	item.IsNew = false;
			}
			
			long nowTime = ServiceLocator<ClockTimer>.Instance.ServerSec;
			// Removes pieces whose sale has ended by server time before the list is built; e.g.
			// SaleEnd 1000 with the server at 1001 is dropped.
			shopItems_[equipType].RemoveAll(eq => eq.SaleEnd < nowTime);
			nowListItems_ = list_.setItemList(shopItems_[equipType]);
			
			priceRoot_.SetActive(false);
			saleMark_.SetActive(false);
			saleText_.gameObject.SetActive(false);
			
			selectItem_ = null;
			partsType_ = equipType;
			// With selectItem_ null this clears the item panel and hides both action buttons.
			setItemStatus();
			
			itemStatus_.changeItemShopView();
			
			setHeroStatus();
		}

		// Only one part tab stays in the active state at a time.
		if(selectButton_ != null)
		{
			selectButton_.button_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		selectingButton.button_.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
		selectButton_ = selectingButton;
		
		list_.setArrowPosition(selectingButton.button_.transform.position);
	}
	
	/// <summary>
	/// Switches between closet and shop for the current part. It drops the selection, hides the old
	/// action button and makes btn the new one, which tapItem shows later.
	/// </summary>
	void selectListType(ListType listType, UIButton btn)
	{
		listType_ = listType;
		
		if(selectItem_ != null)
		{
			selectItem_.unselect();
			selectItem_ = null;
			
			itemStatus_.setEmpty();
		}
		
		if(listActionButton_ != null)	listActionButton_.gameObject.SetActive(false);
		listActionButton_ = btn;
		
		if(listType_ == ListType.Closet)
		{
			itemStatus_.changeItemEquipView();
			
			// Needs selectButton_ set, which onStart does through selectEquipType. Coming back to
			// the closet clears the current part's new-arrival mark the same way selectEquipType
			// does.
			if(selectButton_.newIcon_.activeSelf)
			{
				if(!clearNewArrivalList_.Contains((int)partsType_))	clearNewArrivalList_.Add((int)partsType_);
				
				selectButton_.newIcon_.SetActive(false);
				foreach(EquipmentItem item in shopItems_[partsType_])	item.IsNew = false;
			}
			
			nowListItems_ = list_.setItemList(equipItems_[partsType_]);
			nowListItems_[equipDic_[partsType_].EquipId].equipped();
			
			nowListItems_[equipDic_[partsType_].EquipId].select();
			
			priceRoot_.SetActive(false);
			saleMark_.SetActive(false);
			saleText_.gameObject.SetActive(false);
		}
		else
		{	
			createShopNowPartsList();
			itemStatus_.changeItemShopView();
		}
	}
	
	/// <summary>
	/// Rebuilds the shop list for the current part without expired pieces and clears the selection
	/// and price area; used after a failed or expired purchase.
	/// </summary>
	void createShopNowPartsList()
	{
		long nowTime = ServiceLocator<ClockTimer>.Instance.ServerSec;
		shopItems_[partsType_].RemoveAll(eq => eq.SaleEnd < nowTime);
		nowListItems_ = list_.setItemList(shopItems_[partsType_]);
		
		priceRoot_.SetActive(false);
		saleMark_.SetActive(false);
		saleText_.gameObject.SetActive(false);
		
		selectItem_ = null;
		setItemStatus();
	}
	
	void tapItem(HeroDressUpItem tappedItem)
	{
		// A second tap on the selected row does nothing.
		if(selectItem_ == tappedItem)	return;
		if(selectItem_ != null)			selectItem_.unselect();
		
		selectItem_ = tappedItem;
		
		setItemStatus();
		
		listActionButton_.gameObject.SetActive(true);
		// The action button is disabled when the tapped piece is already equipped, so equip() is
		// not offered for it.
		if(selectItem_.ItemData.EquipId == equipDic_[partsType_].EquipId)
		{
			listActionButton_.SetControlState(UIButton.CONTROL_STATE.DISABLE);
		}
		else
		{
			listActionButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		
		if(avatarBuilder_ != null)
		{
			// Previews only the tapped piece on the model; the other parts stay as they are.
			string[] eIds = {selectItem_.ItemData.EquipId};
			avatarBuilder_.setAvatarEquipment(eIds, true);
		}
		
		// The hero panel shows battle stats with this piece in place of its part's battle piece.
		setHeroStatus(selectItem_.ItemData);
	}
	
	void longPressItem(HeroDressUpItem tappedItem)
	{
		// Opens the detail window for view only; buyKey_g false keeps it from buying.
		Hashtable initHash = new Hashtable
		{
			{HeroDressUpItemWindow.itemIdKey_g, tappedItem.ItemData.ItemId},
			{HeroDressUpItemWindow.buyKey_g,    false}
		};
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("heroDressUpDetailItemWindow"),initHash,null,null
		);
	}
	
	/// <summary>
	/// Equips the selected piece into the set equipDic_ points at. It moves the piece to the head
	/// of the list, rebuilds the rows, and selects and marks the new row.
	/// </summary>
	void equip()
	{
		soundPlayer_.sePlay("nt_sys_000");
		
		// The row of the piece equipped now; the sound plays even when the method returns early.
		HeroDressUpItem releaseItem = nowListItems_[equipDic_[partsType_].EquipId];
		
		// Returns when nothing is selected or the selection is already equipped.
		if(selectItem_ == null || selectItem_ == releaseItem)	return;
		
		releaseItem.unequipped();
		equipDic_[partsType_] = selectItem_.ItemData;
		equipItems_[partsType_].Remove(selectItem_.ItemData);
		equipItems_[partsType_].Insert(0, selectItem_.ItemData);
		
		nowListItems_ = list_.setItemList(equipItems_[partsType_]);
		// Rows are rebuilt, so the selection is looked up again by equip id rather than kept.
		selectItem_ = nowListItems_[equipDic_[partsType_].EquipId];
		selectItem_.equipped();
		selectItem_.select();
		
		listActionButton_.SetControlState(UIButton.CONTROL_STATE.DISABLE);
		
		setHeroStatus();
	}
	
	/// <summary>
	/// Checks the sale is still running, refreshes the price, and opens the buy confirmation; only
	/// a true buyKey_g in the returned hash starts the purchase.
	/// </summary>
	void buy()
	{
		if(selectItem_ == null)	return;
		
		soundPlayer_.sePlay("nt_sys_000");
		
		long nowTime = ServiceLocator<ClockTimer>.Instance.ServerSec;
		// A sale that ended after the list was built shows a message and refreshes the list
		// instead of buying.
		if(selectItem_.ItemData.SaleEnd < nowTime)
		{
			commonWindow.pushOneButtonWindow(msgTable_.getMessage("EquipmentMsg_SaleEnd_Title"), 
											msgTable_.getMessage("EquipmentMsg_SaleEnd_Body"),
											msgTable_.getMessage("WindowMsg_OK"));
			
			createShopNowPartsList();
			return;
		}
		
		// Recomputes buyPrice_ and buyMoneyType_ so the window and the purchase use the current
		// sale price.
		setPrice();
		Hashtable initHash = new Hashtable
		{
			{HeroDressUpItemWindow.itemIdKey_g,    selectItem_.ItemData.ItemId},
			{HeroDressUpItemWindow.buyKey_g,       true},
			{HeroDressUpItemWindow.priceKey_g,     buyPrice_},
			{HeroDressUpItemWindow.moneyTypeKey_g, buyMoneyType_},
			{HeroDressUpItemWindow.discountKey_g,  selectItem_.ItemData.DiscountRemainTime <= 0 ? 0 : (int)equipmentShopTable_.getDisp_discount(selectItem_.ItemData.EquipId)},
		};
		
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
			SceneResources.load<GameObject>("heroDressUpBuyConfirmWindow"),initHash,null,(hashTable => 
				{
					if(hashTable != null
						&& hashTable.Contains(HeroDressUpItemWindow.buyKey_g)
						&& (bool)(hashTable[HeroDressUpItemWindow.buyKey_g]))
					{
						StartCoroutine(buyEquipment());
					}
				})
		);
	}
	
	/// <summary>
	/// Buys the selected piece. If the wallet is short it first runs the buy-resource flow, then
	/// calls buyClothes, and on success moves the piece from the shop list into the closet.
	/// </summary>
	IEnumerator buyEquipment()
	{
		// The shortfall: for a price of 500 with 320 in the wallet, 180 is bought first; 0 or less
		// skips that step.
		int emptyCost = buyPrice_ - UserDataHolder.Own.Status.getWallet(buyMoneyType_).Value;
		
		if(emptyCost > 0)
		{
			bool completeBuyResource = true;
			yield return StartCoroutine(
				PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(buyMoneyType_, emptyCost, true, (complete) => completeBuyResource = complete, false)
			);
			// Stops without a request when the resource flow did not complete.
			if(!completeBuyResource)
			{
				yield break;
			}
		}
		
		// Sends the price the client expects for the id; result code -7 is one the server can
		// return.
		Hashtable buyItemHash = new Hashtable(){{int.Parse(selectItem_.ItemData.EquipId), buyPrice_}};
		
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		
		panel.onEnable(ConnectingPanel.PanelType.Loading);
		
		bool buyComplete = false;
		HashAccessor res = null;
		ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
			((WebApiClient)sender).buyClothes(new ArrayList(){int.Parse(selectItem_.ItemData.EquipId)}, buyItemHash, (result) => {
				buyComplete = true;
				res = result == null ? null : new HashAccessor((Hashtable)result);
			})
		);
		
		while(!buyComplete)	yield return null;
		
		// A missing response becomes -1, which matches no message below.
		int resultCode = (res == null ? -1 : res.getInt("result"));
		
		if(resultCode == 0)
		{
			HashAccessor resources = res["resources"];
			UserStatus us = UserDataHolder.Own.Status;
			// The four wallets are overwritten with the server's amounts rather than adjusted
			// locally.
			us.WalletGold.Value = resources.getInt(DataModel.MoneyType.Gold.Name);
			us.WalletMana.Value = resources.getInt(DataModel.MoneyType.Mana.Name);
			us.WalletGran.Value = resources.getInt(DataModel.MoneyType.Gran.Name);
			us.WalletGem.Value  = resources.getInt(DataModel.MoneyType.Gem.Name);
			
			shopItems_[partsType_].Remove(selectItem_.ItemData);
			
			selectItem_.ItemData.IsNew = false;
			
			// Starts the search at index 1 so the equipped piece stays first. For sort ids
			// [equipped, 10, 40] and a bought piece of 25, index is 2 and it goes between 10 and
			// 40; if nothing is larger, index is -1 and the piece is appended.
			int index = equipItems_[partsType_].FindIndex(1, x => (int)itemTable_.getSortId(x.ItemId) > itemTable_.getSortId(selectItem_.ItemData.ItemId));
			if(index < 0)
			{
				equipItems_[partsType_].Add(selectItem_.ItemData);
			}
			else
			{
				equipItems_[partsType_].Insert(index, selectItem_.ItemData);
			}
			
			// The shop view is rebuilt without the bought piece; the first remaining piece is
			// selected, or the panel is cleared when the list is empty.
			nowListItems_ = list_.setItemList(shopItems_[partsType_]);
			if(shopItems_[partsType_].Count == 0)
			{
				priceRoot_.SetActive(false);
				selectItem_ = null;
				setItemStatus();
			}
			else
			{
				selectItem_ = null;
				nowListItems_[shopItems_[partsType_][0].EquipId].select();
			}
			
			commonWindow.pushYesNoWindow(
				msgTable_.getMessage("EquipmentMsg_NowEquip_Title"),
				msgTable_.getMessage("EquipmentMsg_NowEquip_Body"), null, hashTable => 
				{
					if(commonWindow_ContentYesNo.isResultYes(hashTable))
					{
						// index is captured at purchase time; -1 means the piece was appended, so
						// the last entry is it.
						if(index < 0)
						{
							equipDic_[partsType_] = equipItems_[partsType_][equipItems_[partsType_].Count-1];
						}
						else
						{
							equipDic_[partsType_] = equipItems_[partsType_][index];
						}

						// Equipping moves the view to the closet tab.
						closetButton_.Value = true;
						shopButton_.Value = false;
					}
				}
			);
		}
		else
		{
			string bodyId = string.Empty;
			// Codes with no case here show no message but still refresh the list.
			switch(resultCode)
			{
			case -4:	bodyId = "EquipmentMsg_BuyError_AlredyBuy";		break;
			case -5:	bodyId = "EquipmentMsg_BuyError_EmptyResource";	break;
			case -6:	bodyId = "EquipmentMsg_BuyError_NotBuy";		break;
			case -7:	bodyId = "EquipmentMsg_BuyError_DifferentInfo";	break;
			}
			if( bodyId.Length > 0)
			{
				commonWindow.pushOneButtonWindow(msgTable_.getMessage("EquipmentMsg_BuyError"), msgTable_.getMessage(bodyId), msgTable_.getMessage("WindowMsg_OK"));
			}
			
			createShopNowPartsList();
		}
		
		// Reached after both success and failure, so the loading panel always closes once opened.
		panel.onDisable();
	}
	
	/// <summary>
	/// Builds the hero stats from the battle set, even while the avatar set is edited. If a piece
	/// is given, it replaces the battle piece of its own part.
	/// </summary>
	void setHeroStatus(EquipmentItem nowSelectItem = null)
	{
		Dictionary<PartsType, PunData.EquipmentData> dic = new Dictionary<PartsType, PunData.EquipmentData>();
		foreach(KeyValuePair<PartsType, EquipmentItem> kvp in paramEquip_)
		{
			if((nowSelectItem != null) && (kvp.Key == (PartsType)nowSelectItem.PartsId))
			{
				dic.Add(kvp.Key, nowSelectItem.ParamData);
			}
			else
			{
				dic.Add(kvp.Key, kvp.Value.ParamData);
			}
		}
		heroStatus_.setHeroStatus(dic);
	}
	
	/// <summary>
	/// With nothing selected, both action buttons are hidden; in the shop the price area is shown
	/// and filled.
	/// </summary>
	void setItemStatus()
	{
		if(selectItem_ == null)
		{
			itemStatus_.setEmpty();
			equip_.gameObject.SetActive(false);
			buy_.gameObject.SetActive(false);
		}
		else
		{
			itemStatus_.setEquipmentStatus(selectItem_.ItemData);
			if(listType_ == ListType.Shop)
			{
				if(!priceRoot_.activeInHierarchy)	priceRoot_.SetActive(true);
				setPrice();
			}
		}
	}
	
	/// <summary>
	/// Sets buyPrice_, buyMoneyType_ and the price display for the selection, with the sale text
	/// chosen by discount time and sale end.
	/// </summary>
	void setPrice()
	{
		if(selectItem_ == null)
		{
			priceText_.gameObject.SetActive(false);
			moneyType_.gameObject.SetActive(false);
			return;
		}
		
		priceText_.gameObject.SetActive(true);
		moneyType_.gameObject.SetActive(true);
		
		string equipId = selectItem_.ItemData.EquipId;
		buyPrice_ = (int)equipmentShopTable_.getBuyPrice(equipId);
		
		long discountTime = selectItem_.ItemData.DiscountRemainTime;
		System.DateTime saleEnd = ClockTimer.getDateTimeByUnixTime(selectItem_.ItemData.SaleEnd);
		// During a discount, the sale price replaces the normal price and the discount countdown
		// is shown.
		if(discountTime > 0)	// セール中
		{
			saleMark_.SetActive(true);
			saleText_.gameObject.SetActive(true);
			
			saleText_.Text = StringUtil.format(msgTable_.getMessage("EquipmentMsg_DiscountLimit"),timeFormatter_.formatTimeSpan_D_to_S((double)discountTime));
			
			buyPrice_ = (int)equipmentShopTable_.getSalePrice(equipId);
		}
		else if(saleEnd.Year < 2100)
		{
			saleMark_.SetActive(false);
			saleText_.gameObject.SetActive(true);
			
			saleText_.Text = StringUtil.getColorTag(ColorTmp.Black_) + StringUtil.format(msgTable_.getMessage("SystemMsg_Shop_SubscriptionPeriodNum"), timeFormatter_.formatTimeSpan_D_to_S((double)selectItem_.ItemData.SaleEnd - (double)ServiceLocator<ClockTimer>.Instance.ServerSec));
		}
		else
		{
			saleMark_.SetActive(false);
			saleText_.gameObject.SetActive(false);
		}

		buyMoneyType_ = DataModel.MoneyType.getByName(equipmentShopTable_.getBuyRessource(equipId));
		priceText_.Text = StringUtil.ToSeparatorString(buyPrice_);
		// The price turns light orange when the wallet holds less than the price; buyEquipment
		// then buys the shortfall.
		if(UserDataHolder.Own.Status.getWallet(buyMoneyType_).Value < buyPrice_)
		{
			priceText_.Color = ColorTmp.LightOrange_;
		}
		else
		{
			priceText_.Color = Color.white;
		}
		moneyType_.AnimName = buyMoneyType_.UtilityAnimName;
	}
	
	protected override IEnumerator onClose()
	{
		// Removes the back-key action pushed at the end of onStart.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		
		return base.onClose();
	}
	
	/// <summary>
	/// Saves the sets, then the new-arrival clears, in that order, behind a blocking panel. It
	/// flushes PlayerPrefs so the link flag persists, then runs the exit callback.
	/// </summary>
	IEnumerator save(Action callback)
	{
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.BlockOnly);
		// Linked mode sends one set for both types; unlinked mode sends the battle and avatar sets
		// one after the other.
		if(isAvatarLink_)
		{
			yield return StartCoroutine (saveEquipment(EquipType.Both, equipDic_));
		}
		else
		{
			yield return StartCoroutine (saveEquipment(EquipType.Param, paramEquip_));
			yield return StartCoroutine (saveEquipment(EquipType.Avatar, avatarEquip_));
		}
		yield return StartCoroutine(clearNewArrival());
		
		PlayerPrefs.Save();
		
		panel.onDisable();
		
		if(callback != null)	callback();
	}
	
	/// <summary>
	/// Sends the equip ids of a set and copies the server's returned equipment into the local data
	/// container for the matching type or types.
	/// </summary>
	IEnumerator saveEquipment (EquipType type, Dictionary<PartsType, EquipmentItem> saveDic)
	{
		ArrayList array = new ArrayList();
		foreach (var kvp in saveDic) {
			array.Add(int.Parse(kvp.Value.EquipId));
		}
		
		bool apiComplete = false;
		
		ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
			{
				((WebApiClient)sender).setEquipment((int)type, array, !(PlayerPrefs.GetInt(linkKey_g, 1) == 1),(result) =>
					{
						apiComplete = true;
						if(result == null)	return;
						
						HashAccessor resultHash = new HashAccessor((Hashtable)result);
						DragonDataContainer dataContainer = Singleton<DragonDataContainer>.Instance;
						HashAccessor equipmentHash = resultHash["equipment"];
						switch (type) {
						case EquipType.Param:
							dataContainer.setBattleEquipmentFromHash(baseAnimaId_g, equipmentHash);
							break;
						case EquipType.Avatar:
							dataContainer.setAvatarEquipmentFromHash(baseAnimaId_g, equipmentHash);
							break;
						case EquipType.Both:
							dataContainer.setBattleEquipmentFromHash(baseAnimaId_g, equipmentHash);
							dataContainer.setAvatarEquipmentFromHash(baseAnimaId_g, equipmentHash);
							break;
						default:
							break;
						}
					});
			}
			);
		
		while(! apiComplete)	yield return null;
	}
	
	/// <summary>
	/// Adds the current part if the screen is left on a shop tab whose new icon still shows; skips
	/// the request when nothing is queued.
	/// </summary>
	IEnumerator clearNewArrival()
	{
		if(listType_ == ListType.Shop && selectButton_.newIcon_.activeSelf)
		{
			if(!clearNewArrivalList_.Contains((int)partsType_))	clearNewArrivalList_.Add((int)partsType_);
		}
		
		if(clearNewArrivalList_.Count == 0)	yield break;
		
		bool apiComplete = false;
		
		ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
			{
				((WebApiClient)sender).clearShopNewCache(new ArrayList(clearNewArrivalList_),(result) =>
						{
						 	// Completion is all that is waited for; the result is not read.
						 	apiComplete = true;	
						});
			}
		);
		
		while(! apiComplete)	yield return null;
	}
	
	/// <summary>
	/// Saves, ends the model camera, and moves the background by the gap between the main and
	/// background cameras. It then copies the background camera's clear flags and replaces this
	/// scene with the hero HUD, passing the exit callback on.
	/// </summary>
	void toHeroHud()
	{
		soundPlayer_.sePlay("nt_sys_000");
		StartCoroutine(save(() =>
		{
			modelCamera_.endModelCamera();
			
			// 演出用雑魚呼び位置に合わせる
			bgObject_.transform.localPosition += Camera.main.transform.position - backGroundCamera_.transform.position;
			
			Camera.main.clearFlags = backGroundCamera_.clearFlags;

			Hashtable popInitHash = new Hashtable
			{
				{"exitCallback",onExitCallback}
			};
			
			HudMain.Instance.popLayout((obj) =>
					                   replaceScenePrefab(SceneResources.load<GameObject>("heroHudScene"),popInitHash));
		}));
	}
	/// <summary>
	/// Same save and camera restore as toHeroHud, then pops the header layout and deletes this
	/// scene with no result.
	/// </summary>
	void toBack()
	{
		StartCoroutine(save(() =>
		{
			modelCamera_.endModelCamera();
			
			// 演出用雑魚呼び位置に合わせる
			bgObject_.transform.localPosition += Camera.main.transform.position - backGroundCamera_.transform.position;
			
			Camera.main.clearFlags = backGroundCamera_.clearFlags;

			HudMain.Instance.popLayout((obj) =>
					                   onDelete(null));
		}));
	}
	void toHome()
	{
		StartCoroutine(save(() =>
		{
			modelCamera_.endModelCamera();

			// 演出用雑魚呼び位置に合わせる
			bgObject_.transform.localPosition += Camera.main.transform.position - backGroundCamera_.transform.position;

			Camera.main.clearFlags = backGroundCamera_.clearFlags;
			
			// Without an exit callback it goes home directly; otherwise the callback runs first
			// and is given an action that pops the layout and deletes this scene with the charge
			// skill.
			if(onExitCallback == null)
			{
				HudMain.Instance.Generic.goHome();
			}
			else
			{
				onExitCallback(new Action(() =>
				{
					Hashtable popInitHash = new Hashtable
					{
						{"chargeSkill", Singleton<DragonDataContainer>.Instance.ChargeSkill}
					};
					HudMain.Instance.popLayout((obj) =>
							                   onDelete(popInitHash));
				}));
			}
		}));
	}
}
