/*
 * Shows one guild member's supporter monster for one of three roles (guild, friend, defense) in a
 * guild-battle slot, and sends taps to the screen that changes it. setup picks the member by index
 * from the own guild's sorted member list. It then either shows an empty slot, which is tappable
 * only when the local user may fill it, or loads the member's supporter monster and its unit text.
 * The tap handlers push a scene or window and call the shared turnPageOnOrOff hook with true on
 * the way in and false on the way back. Start sets the label from type_, so setup must run before
 * Start, or the label shows the Guild text, since type_ defaults to Guild.
 */
using UnityEngine;
using System.Collections;
using System;

public class SummonMonsterItemStatusViewGuidBattle : SummonMonsterItemStatusView {
	/// <summary>
	/// Static and shared by every instance; it is invoked when a pushed reinforcement or defense
	/// scene returns a hash containing "close".
	/// </summary>
	public static Action toHome_;
	
	[SerializeField]
	GameObject noRein_;
	
	[SerializeField]
	GameObject rein_;
	
	[SerializeField]
	SummonMonsterScrollItemSlot slot_;
	
	[SerializeField]
	SpriteText labelText_;
	
	[SerializeField]
	SpriteText unitText_;
	
	/// <summary>
	/// Static hook shared by every instance; it is called only when it and this instance's
	/// rentalCallBack_ are both set.
	/// </summary>
	public static Action<bool , Action> turnPageOnOrOff;
	
	private GameObject item;
	private summonMonsterStatus status;
	private int userId_;
	private Action rentalCallBack_;
	private GuildBattleDataHolder dataHolder_;
	private GuildMemberInfo info_;
	/// <summary>
	/// The slot prefab is loaded and the slot initialised only on the first setup call; later calls
	/// reuse the same item.
	/// </summary>
	private bool isFirst = true;
	private rentalType type_;
	private Action iconTapCallback_;
	
	/// <summary>
	/// Besides choosing the label, the value picks the SupporterList entry: Guild uses index 0,
	/// Friend 1 and Defense 2.
	/// </summary>
	public enum rentalType{
		Guild,
		Friend,
		Defense
	}

	void Start()
	{
		setLabelText();
		
		switch(type_)
		{
		case rentalType.Guild:
			labelText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Guild");
			break;
		case rentalType.Friend:
			labelText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Friend");
			break;
		case rentalType.Defense:
			labelText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_DefenceForce");
			break;
		}
	}
	
	public void setup(bool isReinforce, int index, Action rentalCallBack, Action iconTapCallback, rentalType type)
	{
		rentalCallBack_ = rentalCallBack;
		iconTapCallback_ = iconTapCallback;
		type_ = type;
		dataHolder_ = Singleton<GuildBattleDataHolder>.Instance;
		// Index goes straight into MemberSortList with no range check.
		info_ = dataHolder_.OwnGuild.MemberSortList[index];
		userId_ = info_.UserId;

		if(isFirst)
		{
			item = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterScrollItem");
			slot_.init(item, isReinforce, null, -1, -1);
			isFirst = false;
		}
	
		if(!isReinforce)
		{
			slot_.remove();

			Action iconTap = null;
			
			// Outside the own guild no tap action is assigned, so even a rentable slot does
			// nothing when tapped.
			if(dataHolder_.OwnGuild.IsOwn)
			{
				switch(type)
				{
				case rentalType.Guild:
					iconTap = rentalMonsterDeckSet;
					break;
				case rentalType.Friend:
					iconTap = pushFriendRentalWindow;
					break;
				case rentalType.Defense:
					iconTap = defenseMonsterDecSet;
					break;
				}
			}else
			{
				iconTap = null;
			}
			

			int id = int.Parse(UserDataHolder.Own.Status.UserId);
			bool isRental = false;
			// Guild slots are rentable for other members of the own guild; Friend and Defense
			// slots only for the local user. For example, local id 5 on member 7's Guild slot in
			// the own guild is rentable, but the same member's Friend slot is not.
			switch(type)
			{
			case rentalType.Guild:
				isRental = (id != userId_ && dataHolder_.OwnGuild.IsOwn);
				break;
			case rentalType.Friend:
			case rentalType.Defense:
				isRental = (id == userId_);
				break;
			}
			
			if(isRental)
			{
				slot_.init(null, false, iconTap, -1, -1);
			}else
			{
				// Non-rentable slots play animation frame 1, and their button gets an empty input
				// delegate so taps are swallowed.
				slot_.Sprite.PlayAnim(1);
				(slot_.GetComponent<UIButton>()).SetInputDelegate(new EZInputDelegate(delegate (ref POINTER_INFO ptr){}));
			}

			if(slot_.transform.FindChild("summonMonsterScrollItem"))
			{
				slot_.transform.FindChild("summonMonsterScrollItem").gameObject.SetActive(false);
			}
			unitText_.gameObject.SetActive(false);
		}else
		{
			if(slot_.transform.FindChild("summonMonsterScrollItem"))
			{
				slot_.transform.FindChild("summonMonsterScrollItem").gameObject.SetActive(true);
			}
			GuildMemberInfo.SupporterInfo reinInfo = null;
			switch(type)
			{
			case rentalType.Guild:
				reinInfo = info_.SupporterList[0];
				break;
			case rentalType.Friend:
				reinInfo = info_.SupporterList[1];
				break;
			case rentalType.Defense:
				reinInfo = info_.SupporterList[2];
				// For Defense, a tap on the own monster opens the defense deck screen instead of
				// the passed callback.
				iconTapCallback_ = defenseMonsterDecSet;
				break;
			}
			
			if(reinInfo != null) status = reinInfo.Monster;
			if(status != null)
			{
				// A slot emptied by an earlier non-reinforce setup may have no monster item, so it
				// is initialised again from the cached prefab.
				if(slot_.MonsterItem == null)
				{
					slot_.init(item, true, null, -1, -1);
				}
				slot_.set(status, monsterIcon.ParameterView.None);
				setStatus(status);
				slot_.MonsterItem.CanDetailProtect = false;
				
				int id = int.Parse(UserDataHolder.Own.Status.UserId);
				// Only the local user's own monster responds to taps, and it cannot be dragged.
				if(id == userId_)
				{
					slot_.MonsterItem.setTapDelegate(unsetMonster);
					slot_.MonsterItem.setListInput(SummonMonsterScrollItem.DraggableDirection.None);
				}
				else
				{
					slot_.MonsterItem.setTapDelegate(null);
				}

				unitText_.gameObject.SetActive(true);
				// The format receives the unit value twice.
				unitText_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_UnitValueSub")
				                                   , new object[]{status.Unit, status.Unit});
			}
		}
	}
	
	/// <summary>
	/// Matches the monster item's tap delegate signature; both arguments are ignored.
	/// </summary>
	public void unsetMonster(SummonMonsterScrollItem itemObject, UnityEngine.GameObject dropTarget)
	{
		if(iconTapCallback_ != null)
			iconTapCallback_();
	}
	
	/// <summary>
	/// Despite the name, this toggles between the reinforced and the non-reinforced root objects.
	/// </summary>
	public void hide(bool isReinforce)
	{
		if(isReinforce)
		{
			rein_.SetActive(true);
			noRein_.SetActive(false);
		}else
		{
			rein_.SetActive(false);
			noRein_.SetActive(true);
		}
	}
	
	public void rentalMonsterDeckSet()
	{
		// The scene is pushed only once the layout switch reports it has ended; earlier events
		// return immediately.
		HudMain.Instance.pushLayout("none"
		                            , delegate(HudLayoutSwitcher.LayoutEndEvent obj){
				if(!obj.IsEnd)
					return;
				GameObject bg = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterGuildReinforcement");
				Hashtable ht = new Hashtable();
				ht.Add(SummonMonsterGuildReinforce.targetUserIdKey_g, userId_);
				// Passes the member's Guild supporter (index 0) and user id to the reinforcement
				// scene.
				ht.Add(SummonMonsterGuildReinforce.supportKey_g, info_.SupporterList[0]);
				if(turnPageOnOrOff != null && rentalCallBack_ != null){
					turnPageOnOrOff(true, rentalCallBack_);
				}
				ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(bg, ht, delegate(GameObject go) {
						UIManager.instance.UnlockInput();
					},delegate(Hashtable hash) {
						// A "close" result goes home; any other result, including null, restores
						// the page, pops the layout, hides the back button and shows the header.
						if(hash != null && hash.Contains("close"))
						{
							if(toHome_ != null)
							{
								toHome_();
							}
						}else
						{
							if(turnPageOnOrOff != null && rentalCallBack_ != null){
								turnPageOnOrOff(false, rentalCallBack_);
							}
							HudMain.Instance.popLayout(delegate(HudLayoutSwitcher.LayoutEndEvent ev){
								HudMain.Instance.Generic.BackButtonEnable = false;
								HudMain.Instance.Generic.setHeaderLayout(true);
							});
						}
					});
			});
	}
	
	void defenseMonsterDecSet()
	{
		PoliticBuilding build = PoliticMap.Instance.BuildingManager.MonsterMaker;
		// If no defense monster can be set yet, a building-level window naming the monster maker
		// is shown instead.
		if(!PoliticBuildingMonsterMaker.isEnableSetDefenseMonster())
		{
			MessageTableAccessor arg = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushEmptyBuildingLvWindow(arg.getMessage("WindowMsg_465_Title")
			                                                , StringUtil.format(arg.getMessage("WindowMsg_465_Body")
			                                                                           , new object[]{build.BuildingName})
			                                           , build.BuildingName, 2);
			return;
		}
		HudMain.Instance.pushLayout("none"
		                            , delegate(HudLayoutSwitcher.LayoutEndEvent obj){
				if(!obj.IsEnd)
					return;
				GameObject gws = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterGuildDefense");
				Hashtable ht = new Hashtable();
				ht.Add(SummonMonsterGuildReinforce.targetUserIdKey_g, userId_);
				// Passes the Defense supporter (index 2) to the defense scene.
				ht.Add(SummonMonsterGuildReinforce.supportKey_g, info_.SupporterList[2]);
				if(turnPageOnOrOff != null && rentalCallBack_ != null){
					turnPageOnOrOff(true, rentalCallBack_);
				}
				ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(gws, ht, delegate(GameObject go) {
						UIManager.instance.UnlockInput();
					},delegate(Hashtable hash) {
						if(hash != null && hash.Contains("close"))
						{
							if(toHome_ != null)
							{
								toHome_();
							}
						}else
						{
							if(turnPageOnOrOff != null && rentalCallBack_ != null){
								turnPageOnOrOff(false, rentalCallBack_);
							}
							HudMain.Instance.popLayout(delegate(HudLayoutSwitcher.LayoutEndEvent ev){
								HudMain.Instance.Generic.BackButtonEnable = false;
								HudMain.Instance.Generic.setHeaderLayout(true);
							});
						}
					});
			});
		
	}

	void pushFriendRentalWindow()
	{
		// With no friends, a one-button notice is shown, and its window object is stored in
		// GuildBattleTopMain.cmnWnd.
		if(UserDataHolder.Own.Status.FriendCount <= 0)
		{
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			string title = msgTable.getMessage("WindowMsg_433_Title");
			string body = msgTable.getMessage("WindowMsg_433_Body");
			string oktxt = msgTable.getMessage("SystemMsg_OK");
			commonWindow.pushOneButtonWindow(title, body, oktxt, delegate(GameObject obj){
				GuildBattleTopMain.cmnWnd = obj;
				}, null, 0f, null);
			return;
		}
		// The rental window is parented to this view at a fixed local offset.
		GameObject prefab = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "battelRentalWindow")) as GameObject;
		prefab.transform.parent = transform;
		prefab.transform.localPosition = new Vector3(-156, 26, -600);
		HudRentalSelectView hrs = prefab.GetComponent<HudRentalSelectView>();
		// When the rental window finishes, only the page-off half of the hook is called; no
		// page-on call precedes it here.
		hrs.setupWhenGuildBattle(delegate{
			if(turnPageOnOrOff != null && rentalCallBack_ != null){
								turnPageOnOrOff(false, rentalCallBack_);
							}
		});
	}
	
	public void clear()
	{
		// Releases the slot icon; also called from OnDestroy.
		if(slot_ != null)
			slot_.freeIcon();
	}
	
	public void OnDestroy()
	{
		clear();
	}
}
