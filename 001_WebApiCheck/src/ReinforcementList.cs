/*
 * Lets the player pick which friend's or guild member's rental monster defends a building, paying
 * a mana rental cost, or buy an auto-charge service instead. onStart fills a per-type table of
 * delegates (list loader, loaders for this and the other building's defender with their reply
 * keys, a setter, and the building's defense monster), chosen by the Friend/Guild value in the
 * init hash. setup runs the list loader, applies both defender replies and builds a scroll list of
 * two-item rows. Deciding or removing calls the type's setter, and its reply reaches
 * resettingDefense, which updates items in place or frees and rebuilds the list. Update watches
 * the auto-charge service and restores normal pricing when it lapses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ReinforcementList : HudScenePrefab
{
	public enum ReinforcementType
	{
		Friend,
		Guild
	}

	[SerializeField]
	private UIScrollList rentalList_;

	[SerializeField]
	private ScrollListSlider slider_;

	[SerializeField]
	private UIButton closeBtn_;

	[SerializeField]
	private UIButton removeBtn_;

	[SerializeField]
	private UIButton decideButton_;

	[SerializeField]
	private UIButton disableButton_;

	[SerializeField]
	private UIButton autoSettingButton_;

	[SerializeField]
	private utilityObject autoSettingCostIcon_;

	[SerializeField]
	private SpriteText autoSettingCost_;

	[SerializeField]
	private SpriteText costText_;

	[SerializeField]
	private SpriteText emptyMsg_;

	[SerializeField]
	private SpriteText costMsg_;

	[SerializeField]
	private SpriteText descText_;

	[SerializeField]
	private SpriteText attentionMsg_;

	/// <summary>
	/// User id sent to the setter; remove() sets it to -1 to clear the slot.
	/// </summary>
	private int selectUserId_;

	/// <summary>
	/// Cost shown and sent with the set request; zero when the selected item is already placed or
	/// auto-charge is on.
	/// </summary>
	private int rentalCost_;

	/// <summary>
	/// List item that currently holds the defense slot, or null when no row matches the defender.
	/// </summary>
	private ReinforcementListItem settingItem_;

	private ReinforcementListItem selectItem_;

	/// <summary>
	/// Keyed by user id and replaced on each load; createList walks it with ElementAt, so its
	/// enumeration order is the on-screen order.
	/// </summary>
	private Dictionary<int, PlayerInfo> playerList_;

	private List<ReinforcementListItem> listItems_;

	/// <summary>
	/// Set when the current defender was not among the loaded players and was added from the
	/// reply's profile; a later successful change then forces a full reload.
	/// </summary>
	private bool outOfMemberSelect_;

	private bool autoSetActive_;

	/// <summary>
	/// -1 means no defender; loadDefenseMonster overwrites it only when the reply names a
	/// non-negative user id.
	/// </summary>
	private int settingUserId_ = -1;

	private ReinforcementType type_;

	private Dictionary<ReinforcementType, ReinforceFuncs> funcs_ = new Dictionary<ReinforcementType, ReinforceFuncs>();

	private MessageTableAccessor msgTable;

	private string emptyOfMonstersString = string.Empty;

	/// <summary>
	/// Remaining unit count and status from the defense reply, copied onto the placed item when its
	/// row is created.
	/// </summary>
	private int remainUnit_;

	private summonMonsterStatus remainStatus_;

	private static readonly DataModel.MoneyType moneyType_g = DataModel.MoneyType.Mana;

	public static string ReinforcementTypeKey_g = "reinforceType";

	protected override IEnumerator onStart(Hashtable initHash)
	{
		HudMain.MultiTouchEnable = false;
		// Friend reads "friend" from its own defense reply and "guild" from the other, and Guild
		// mirrors this; each entry captures its building's defense monster object when the scene
		// starts.
		funcs_ = new Dictionary<ReinforcementType, ReinforceFuncs>
		{
			{
				ReinforcementType.Friend,
				new ReinforceFuncs(loadFriendReinforcementsSetting, loadFriendDefenseMonster, loadGuildDefenseMonster, "friend", "guild", setFriendDefenseMonster, PoliticMap.Instance.BuildingManager.Friend.Friend.DefenseMonster)
			},
			{
				ReinforcementType.Guild,
				new ReinforceFuncs(loadGuildReinforcementsSetting, loadGuildDefenseMonster, loadFriendDefenseMonster, "guild", "friend", setGuildDefenseMonster, PoliticMap.Instance.BuildingManager.Guild.Guild.DefenseMonster)
			}
		};
		// The init hash must hold a boxed int under this key, or the unboxing cast throws.
		type_ = (ReinforcementType)(int)initHash[ReinforcementTypeKey_g];
		msgTable = Singleton<MessageTableAccessor>.Instance;
		descText_.Text = msgTable.getMessage("SystemMsg_Select_Assistant");
		decideButton_.Text = msgTable.getMessage("SystemMsg_Btn_04_005");
		disableButton_.Text = decideButton_.Text;
		removeBtn_.Text = msgTable.getMessage("SystemMsg_Remove");
		// The action buttons stay hidden until setup knows whether the list is empty.
		decideButton_.gameObject.SetActive(value: false);
		removeBtn_.gameObject.SetActive(value: false);
		disableButton_.gameObject.SetActive(value: false);
		autoSettingButton_.gameObject.SetActive(value: false);
		costMsg_.Text = msgTable.getMessage("SystemMsg_Rental_Cost");
		attentionMsg_.Text = string.Empty;
		// When the auto-charge service for this type is already on, the button is disabled and
		// autoSetActive_ makes selectItem charge nothing.
		if ((type_ == ReinforcementType.Friend && UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.FriendReinforce)) || (type_ == ReinforcementType.Guild && UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.GuildReinforce)))
		{
			autoSettingButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			autoSettingButton_.Text = msgTable.getMessage("SystemMsg_auto_charge_active");
			autoSetActive_ = true;
		}
		else
		{
			autoSettingButton_.Text = msgTable.getMessage("SystemMsg_auto_charge");
			autoSetActive_ = false;
		}
		HudUtil.setButtonDelegate(autoSettingButton_, "nt_sys_000", onAutoSettingBtn);
		Autocharge_functionTableAccessor singleton = Singleton<Autocharge_functionTableAccessor>.Instance;
		string autoChargeGenericStr = string.Empty;
		// Row key for the auto-charge table, passed to getCost and getBuyResource as a string.
		if (type_ == ReinforcementType.Friend)
		{
			autoChargeGenericStr = 5.ToString();
		}
		else if (type_ == ReinforcementType.Guild)
		{
			autoChargeGenericStr = 4.ToString();
		}
		autoSettingCost_.Text = StringUtil.ToSeparatorString(singleton.getCost(autoChargeGenericStr));
		autoSettingCostIcon_.AnimName = DataModel.MoneyType.getByName(singleton.getBuyResource(autoChargeGenericStr)).UtilityAnimName;
		// A 2000 by 2000 mask under this scene closes it on any tap that reaches it.
		GameObject obj = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
		obj.transform.parent = base.transform;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		UIButton component = obj.GetComponent<UIButton>();
		component.SetSize(2000f, 2000f);
		component.CalcSize();
		component.SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toBackAction();
			}
		});
		// The returned id is kept so onClose can pop the same back-key action.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBackAction);
		yield return StartCoroutine(setup());
	}

	private IEnumerator setup()
	{
		// The list loader must finish first, because both defender replies are matched against
		// playerList_.
		yield return StartCoroutine(funcs_[type_].loadListFunc_());
		object defenseMonsterResult = null;
		object defenseOtherMonsterResult = null;
		bool isLoadingMonster = true;
		bool isLoadingOtherMonster = true;
		// Both requests are sent at once and polled every frame below; if either callback never
		// runs, setup waits forever.
		funcs_[type_].loadDefenseFunc_(delegate(object result)
		{
			defenseMonsterResult = result;
			isLoadingMonster = false;
		});
		funcs_[type_].loadOtherDefenseFunc_(delegate(object result)
		{
			defenseOtherMonsterResult = result;
			isLoadingOtherMonster = false;
		});
		while (isLoadingMonster || isLoadingOtherMonster)
		{
			yield return null;
		}
		// Order matters: this may add an off-list defender, the next call then drops anyone
		// lending to the other building, and only then are rows built.
		loadDefenseMonster(defenseMonsterResult, funcs_[type_].loadDefenseKey_);
		loadOtherDefenseMonster(defenseOtherMonsterResult, funcs_[type_].loadOtherDefenseKey_);
		createList();
		autoSettingButton_.gameObject.SetActive(value: true);
		autoSettingCostIcon_.AnimName = autoSettingCostIcon_.AnimName;
		// Count is in rows; with no rows the disabled button and the type's empty message show,
		// and auto-charge cannot be bought.
		if (rentalList_.Count == 0)
		{
			decideButton_.gameObject.SetActive(value: false);
			disableButton_.gameObject.SetActive(value: true);
			removeBtn_.gameObject.SetActive(value: false);
			emptyMsg_.Text = emptyOfMonstersString;
			autoSettingButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
		else
		{
			attentionMsg_.Text = msgTable.getMessage("SystemMsg_RentalLv");
			// Selecting the left item of the first row picks the first player and sets the buttons
			// and cost.
			selectItem(rentalList_.GetItem(0).gameObject.GetComponent<reinforcePair>().GetLeft());
		}
		if (type_ == ReinforcementType.Friend)
		{
			StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(OneTimeGuideManager.Type.SupportOfFriend));
		}
		else
		{
			StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(OneTimeGuideManager.Type.SupportOfGuild));
		}
	}

	private void createList()
	{
		listItems_ = new List<ReinforcementListItem>();
		GameObject component = SceneResources.load<GameObject>("globalAssets.unity3d", "reinforcePlayerItem");
		int count = playerList_.Count;
		// Two players per row: five players give rows (0,1), (2,3) and (4,null), and listItems_
		// gets all five items.
		for (int i = 0; i < count; i += 2)
		{
			KeyValuePair<int, PlayerInfo> keyValuePair = playerList_.ElementAt(i);
			ReinforcementListItem reinforcementListItem = CreateAndSetupItem(component, keyValuePair);
			ReinforcementListItem secondItem = null;
			listItems_.Add(reinforcementListItem);
			if (i + 1 < count)
			{
				keyValuePair = playerList_.ElementAt(i + 1);
				secondItem = CreateAndSetupItem(component, keyValuePair);
				listItems_.Add(secondItem);
			}
			GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "reinforcePair");
			reinforcePair itemPair = UnityEngine.Object.Instantiate(original).GetComponent<reinforcePair>();
			itemPair.Setup(reinforcementListItem, secondItem);
			rentalList_.AddItem(itemPair.gameObject);
		}
		// The slider is set up only after every row is in the list.
		slider_.setup(rentalList_);
	}

	private ReinforcementListItem CreateAndSetupItem(GameObject scrollObj, KeyValuePair<int, PlayerInfo> kvp)
	{
		ReinforcementListItem result = UnityEngine.Object.Instantiate(scrollObj).GetComponent<ReinforcementListItem>();
		// Only the row for the current defender gets the remaining status and unit count from the
		// reply and becomes settingItem_.
		if (kvp.Key == settingUserId_)
		{
			result.Setup(kvp.Value, isSelect: true, selectItem);
			result.RemainStatus = remainStatus_;
			result.RemainUnit = remainUnit_;
			settingItem_ = result;
			result.Equip(equip: true);
		}
		else
		{
			result.Setup(kvp.Value, isSelect: false, selectItem);
			result.Equip(equip: false);
		}
		return result;
	}

	private void selectItem(ReinforcementListItem item)
	{
		// The previous item is deselected first so only one item shows as selected.
		if (selectItem_ != null)
		{
			selectItem_.SelectItem(select: false);
		}
		selectItem_ = item;
		selectItem_.SelectItem(select: true);
		// The placed item shows Remove; any other shows Decide.
		bool placedItemSelected = settingItem_ == selectItem_;
		removeBtn_.gameObject.SetActive(placedItemSelected);
		decideButton_.gameObject.SetActive(!placedItemSelected);
		if (placedItemSelected || autoSetActive_)
		{
			rentalCost_ = 0;
		}
		else
		{
			// Cost comes from the rental table by the monster's rarity, using getFriend for both
			// types.
			rentalCost_ = (int)Singleton<Rental_costTableAccessor>.Instance.getFriend(selectItem_.Info.RentalMonster.Rare.ToString());
		}
		UserStatus own = UserDataHolder.Own.Status;
		int value = own.getWallet(moneyType_g).Value;
		// For example, with 300 in the wallet and a cost of 500, the cost text turns red; it turns
		// white again once the wallet covers it.
		if (value < rentalCost_)
		{
			costText_.Color = new Color(0.92f, 0.4f, 0.46f, 1f);
		}
		else
		{
			costText_.Color = Color.white;
		}
		costText_.Text = StringUtil.ToSeparatorString(rentalCost_);
	}

	private IEnumerator loadFriendReinforcementsSetting()
	{
		// A fresh dictionary per load, so a reload doesn't keep players from a previous list.
		playerList_ = new Dictionary<int, PlayerInfo>();
		bool loadingFriendList_ = true;
		emptyOfMonstersString = msgTable.getMessage("SystemMsg_Empty_AssistantFriend");
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.getFriendList(delegate(object result)
			{
				loadingFriendList_ = false;
				if (result != null)
				{
					// Entries are keyed "0", "1" and so on; FriendCount counts every entry,
					// including friends without a rental monster.
					Hashtable hashtable = (Hashtable)((Hashtable)result)["friend_list"];
					int count = hashtable.Count;
					UserDataHolder.Own.Status.FriendCount = count;
					for (int i = 0; i < count; i++)
					{
						HashAccessor hashAccessor = new HashAccessor((Hashtable)hashtable[i.ToString()]);
						int @int = hashAccessor.getInt("friend_id");
						PlayerInfo playerInfo = new PlayerInfo(@int.ToString(), hashAccessor);
						// Only friends with a rental monster are listed, keyed by friend_id; Add
						// throws if an id repeats.
						if (playerInfo.RentalMonster != null)
						{
							playerInfo.RentalMonster.Id = @int;
							playerInfo.RentalMonster.IsProtect = false;
							playerList_.Add(@int, playerInfo);
						}
					}
				}
			});
		});
		// A null reply still clears the flag, leaving an empty list.
		while (loadingFriendList_)
		{
			yield return null;
		}
	}

	private IEnumerator loadGuildReinforcementsSetting()
	{
		playerList_ = new Dictionary<int, PlayerInfo>();
		bool loadingMemberList_ = true;
		bool containsOwn_ = false;
		emptyOfMonstersString = msgTable.getMessage("SystemMsg_Empty_AssistantGuild");
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			UserStatus status = UserDataHolder.Own.Status;
			webApiClient.getGuildMembers(status.GuildId, delegate(object result)
			{
				loadingMemberList_ = false;
				if (result != null)
				{
					HashAccessor hashAccessor = new HashAccessor((Hashtable)((Hashtable)result)["member_list"]);
					int count = hashAccessor.Count;
					for (int i = 0; i < count; i++)
					{
						HashAccessor memberHash = hashAccessor[i.ToString()];
						int @int = memberHash.getInt("user_id");
						// The player's own entry is skipped but recorded; UserId must parse as an
						// int.
						if (@int == int.Parse(UserDataHolder.Own.Status.UserId))
						{
							containsOwn_ = true;
							continue;
						}
						int authority = memberHash.getInt("authority");
						// Members whose authority is 9 are not listed.
						if (authority != 9)
						{
							// Members are built with the player's own guild name and flag.
							PlayerInfo playerInfo = new PlayerInfo(@int.ToString(), status.GuildName, status.GuildFlagId, authority, memberHash);
							if (playerInfo.RentalMonster != null)
							{
								playerInfo.RentalMonster.Id = @int;
								playerInfo.RentalMonster.IsProtect = false;
								playerList_.Add(@int, playerInfo);
							}
						}
					}
				}
			});
		});
		while (loadingMemberList_)
		{
			yield return null;
		}
		// When the player's own id wasn't in the reply, including when the reply was null, a
		// window is shown; closing it clears the stored guild fields and closes this scene.
		if (!containsOwn_)
		{
			commonWindow.pushCommonTextOnlyWindow(msgTable.getMessage("WindowMsg_157_Title"), msgTable.getMessage("WindowMsg_157_Body"), null, delegate
			{
				UserDataHolder.Own.Status.GuildId = 0;
				UserDataHolder.Own.Status.GuildName = string.Empty;
				UserDataHolder.Own.Status.GuildFlagId = string.Empty;
				onDelete(null);
			});
		}
	}

	private void loadFriendDefenseMonster(WebApiClient.Responder callback)
	{
		// The loading panel stays up until the reply, which is passed on unchanged and may be
		// null; the friend and guild loaders send the same request.
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.getDefenseMonster(delegate(object result)
			{
				panel.onDisable();
				callback(result);
			});
		});
	}

	private void loadGuildDefenseMonster(WebApiClient.Responder callback)
	{
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.getDefenseMonster(delegate(object result)
			{
				panel.onDisable();
				callback(result);
			});
		});
	}

	/// <summary>
	/// A null reply, a missing key or a negative user_id returns early, leaving settingUserId_
	/// unchanged.
	/// </summary>
	private void loadDefenseMonster(object result, string defenseMonsterKey)
	{
		if (result == null)
		{
			return;
		}
		int defenseUserId = -1;
		Hashtable hashtable = (Hashtable)result;
		HashAccessor hashAccessor = new HashAccessor(hashtable);
		if (!hashAccessor.hasKey(defenseMonsterKey))
		{
			return;
		}
		hashAccessor = hashAccessor[defenseMonsterKey];
		defenseUserId = hashAccessor.getInt("user_id");
		if (defenseUserId < 0)
		{
			return;
		}
		// The building's defense monster is refreshed from the reply, and its remaining unit count
		// is kept for the placed row.
		funcs_[type_].defenceMonster_.loadByHash(hashAccessor);
		remainUnit_ = funcs_[type_].defenceMonster_.RemainUnitCount;
		HashAccessor monsterDataHash = hashAccessor["monster_data"];
		remainStatus_ = new summonMonsterStatus(monsterDataHash.Hashtable);
		// A defender already in the list only needs its id recorded.
		if (playerList_.ContainsKey(defenseUserId))
		{
			settingUserId_ = defenseUserId;
			return;
		}
		// Otherwise the defender is added from the reply's profile and monster data, and
		// settingUserId_ is taken from the parsed PlayerInfo id.
		outOfMemberSelect_ = true;
		HashAccessor ha = hashAccessor["profile"];
		PlayerInfo playerInfo = new PlayerInfo(ha, monsterDataHash);
		settingUserId_ = int.Parse(playerInfo.UserId);
		playerList_.Add(settingUserId_, playerInfo);
	}

	private void loadOtherDefenseMonster(object result, string defenseMonsterKey)
	{
		if (result == null)
		{
			return;
		}
		int defenseUserId = -1;
		Hashtable hashtable = (Hashtable)result;
		HashAccessor hashAccessor = new HashAccessor(hashtable);
		if (!hashAccessor.hasKey(defenseMonsterKey))
		{
			return;
		}
		hashAccessor = hashAccessor[defenseMonsterKey];
		defenseUserId = hashAccessor.getInt("user_id");
		// Removes a player who lends to the other type's building, so the list leaves out a player
		// already used there.
		if (defenseUserId >= 0 && playerList_.ContainsKey(defenseUserId))
		{
			playerList_.Remove(defenseUserId);
		}
	}

	private void remove()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		// The item is unequipped before the reply; -1 leads resettingDefense to clear the slot and
		// load null into the building's monster.
		selectItem_.Equip(equip: false);
		selectUserId_ = -1;
		funcs_[type_].setDefenseFunc_(-1, resettingDefense);
	}

	private void decide()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		StartCoroutine(DecideWindow());
	}

	private IEnumerator DecideWindow()
	{
		bool isWndClose = false;
		bool isAccept = false;
		// The collider stays off while this flow runs, blocking repeat taps; both exits turn it
		// back on.
		decideButton_.GetComponent<Collider>().enabled = false;
		commonWindow.pushUseResourceOrItemWindow(msgTable.getMessage("WindowMsg_185_Title"), StringUtil.format(msgTable.getMessage("WindowMsg_185_Body"), StringUtil.ToSeparatorString(rentalCost_)), string.Empty, moneyType_g, rentalCost_, string.Empty, 0, null, delegate(Hashtable hashTable)
		{
			isWndClose = true;
			if (hashTable != null && commonWindow_ContentYesNo.isResultYes(hashTable))
			{
				isAccept = true;
				// Input stays locked until the setter's reply callback unlocks it.
				UIManager.instance.LockInput();
			}
		});
		while (!isWndClose)
		{
			yield return null;
		}
		if (isAccept)
		{
			UserStatus own = UserDataHolder.Own.Status;
			int walletValue = own.getWallet(moneyType_g).Value;
			// For example, a cost of 500 with 320 in the wallet buys 180; input is unlocked for
			// the purchase and locked again only if it succeeds.
			if (walletValue < rentalCost_)
			{
				isWndClose = false;
				int amount = rentalCost_ - walletValue;
				UIManager.instance.UnlockInput();
				StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(moneyType_g, amount, isBuyGem: true, delegate(bool b)
				{
					if (b)
					{
						UIManager.instance.LockInput();
					}
					isAccept = b;
					isWndClose = true;
				}));
				while (!isWndClose)
				{
					yield return null;
				}
				if (!isAccept)
				{
					decideButton_.GetComponent<Collider>().enabled = true;
					yield break;
				}
			}
			// Equip marks change locally before the server answers; a failed reply reloads the
			// list, which resets them.
			if (settingItem_ != null)
			{
				settingItem_.Equip(equip: false);
			}
			selectItem_.Equip(equip: true);
			setUserIDAndFunc();
		}
		decideButton_.GetComponent<Collider>().enabled = true;
	}

	private void onAutoSettingBtn()
	{
		StartCoroutine(autoSettingFlow());
	}

	private IEnumerator autoSettingFlow()
	{
		UserAutoChargeService.ServiceId serviceId = UserAutoChargeService.ServiceId.None;
		Autocharge_functionTableAccessor acFuncTable = Singleton<Autocharge_functionTableAccessor>.Instance;
		if (type_ == ReinforcementType.Friend)
		{
			serviceId = UserAutoChargeService.ServiceId.FriendReinforce;
		}
		else if (type_ == ReinforcementType.Guild)
		{
			serviceId = UserAutoChargeService.ServiceId.GuildReinforce;
		}
		UserStatus own = UserDataHolder.Own.Status;
		// The service id's integer value is used as the auto-charge table key.
		string cn = ((int)serviceId).ToString();
		PoliticMoney cost;
		cost.amount_ = (int)acFuncTable.getCost(cn);
		cost.moneyType_ = DataModel.MoneyType.getByName(Singleton<Autocharge_functionTableAccessor>.Instance.getBuyResource(cn));
		// A cost of zero or less ends the flow without any window.
		if (cost.amount_ <= 0)
		{
			yield break;
		}
		UserStatus.Wallet wallet = own.getWallet(cost.moneyType_);
		bool windowClosedDialog = false;
		Hashtable answerTable = null;
		MessageTableAccessor MsgTable = Singleton<MessageTableAccessor>.Instance;
		string[] autoChargeTitle = new string[6]
		{
			"WindowMsg_617_Body",
			"WindowMsg_618_Body",
			"WindowMsg_619_Body",
			"WindowMsg_620_Body",
			"WindowMsg_620_Body",
			"WindowMsg_621_Body"
		};
		string contentTitle = MsgTable.getMessage("WindowMsg_AutoCharge_Title");
		// Both message arrays are indexed by the service id minus one and have six entries.
		string msgContent = MsgTable.getMessage(autoChargeTitle[(int)(serviceId - 1)]);
		string contentBody = StringUtil.format(msgContent, Singleton<TimeFormatter>.Instance.formatTimeSpan_D_to_S((int)acFuncTable.getTime(cn)));
		commonWindow.pushRepairWindow(contentTitle, contentBody, cost.moneyType_, cost.amount_, null, delegate(Hashtable result)
		{
			answerTable = result;
			windowClosedDialog = true;
		}, "WindowMsg_ToBuyGemButton");
		while (!windowClosedDialog)
		{
			yield return null;
		}
		// A null answer or "no" cancels.
		if (answerTable == null || answerTable["ans"].ToString() == "no")
		{
			yield break;
		}
		string[] serviceName = new string[6]
		{
			"SystemMsg_auto_charge_name_reload",
			"SystemMsg_auto_charge_name_repair",
			"SystemMsg_auto_charge_name_element",
			"SystemMsg_auto_charge_name_reinforce_g",
			"SystemMsg_auto_charge_name_reinforce_f",
			"SystemMsg_auto_charge_name_defense"
		};
		string title = msgTable.getMessage("WindowMsg_628_Title");
		string content = msgTable.getLocalMessageFormat("SystemMsg_Rubies", cost.amount_);
		string name = msgTable.getMessage(serviceName[(int)(serviceId - 1)]);
		string confirmBody = StringUtil.format(msgTable.getMessage("WindowMsg_628_Body"), name, StringUtil.format(content, cost.amount_));
		bool confirmedWhileNotEnough = false;
		bool confirmedBuy = false;
		// The flag records that the window closed; confirmedBuy records a yes.
		commonWindow.pushYesNoWindow(title, confirmBody, null, delegate(Hashtable hashTable)
		{
			if (commonWindow_ContentYesNo.isResultYes(hashTable))
			{
				confirmedBuy = true;
			}
			confirmedWhileNotEnough = true;
		});
		while (!confirmedWhileNotEnough)
		{
			yield return null;
		}
		if (!confirmedBuy)
		{
			yield break;
		}
		if (wallet.Value < cost.amount_)
		{
			// Only the shortfall is bought; Max keeps it from going below zero.
			int buyGemNum = Mathf.Max(cost.amount_ - wallet.Value, 0);
			bool isSucceedBuyGem = false;
			yield return StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(cost.moneyType_, buyGemNum, isBuyGem: true, delegate(bool b)
			{
				isSucceedBuyGem = b;
			}, isPolitic: true));
			if (!isSucceedBuyGem)
			{
				yield break;
			}
		}
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);
		WebApiClient webApiClient = ServiceLocator<RpcQueue>.Instance.Sender;
		// Waits until the sender has no request running before the local deduction and the buy
		// request.
		while (webApiClient.IsRunning)
		{
			yield return null;
		}
		// The wallet is reduced locally first; any "resources" in the reply then overwrite wallet
		// values with the server's.
		wallet.Value -= cost.amount_;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient obj = (WebApiClient)sender;
			obj.shopBuyAutoChargeFunction((int)serviceId, delegate(object result)
			{
				HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
				if (hashAccessor.hasKey("resources"))
				{
					HashAccessor resourcesHash = hashAccessor["resources"];
					foreach (string key in resourcesHash.Keys)
					{
						UserStatus.Wallet resourceWallet = UserDataHolder.Own.Status.getWallet(DataModel.MoneyType.getByName(key));
						resourceWallet.Value = resourcesHash.getInt(key);
					}
				}
				if (hashAccessor.hasKey("func"))
				{
					UserDataHolder.Own.AutoChargeServiceBag.loadByHash(hashAccessor);
				}
				if (hashAccessor.hasKey("defense_monster"))
				{
					// A defender in the reply goes to resettingDefense with result false, which
					// frees and rebuilds the list.
					if (type_ == ReinforcementType.Friend && hashAccessor["defense_monster"].hasKey("friend"))
					{
						resettingDefense(result: false, hashAccessor["defense_monster"]["friend"]);
					}
					else if (type_ == ReinforcementType.Guild && hashAccessor["defense_monster"].hasKey("guild"))
					{
						resettingDefense(result: false, hashAccessor["defense_monster"]["guild"]);
					}
				}
				connectingPanel.onDisablePolitic();
				// After the purchase the button is disabled and the shown cost drops to zero,
				// matching selectItem's rule while autoSetActive_ is set.
				autoSettingButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				autoSettingButton_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_auto_charge_active");
				autoSetActive_ = true;
				rentalCost_ = 0;
				costText_.Text = StringUtil.ToSeparatorString(rentalCost_);
			});
		});
	}

	private void setUserIDAndFunc()
	{
		// UserId is a string and must parse as an int.
		selectUserId_ = int.Parse(selectItem_.Info.UserId);
		funcs_[type_].setDefenseFunc_(selectUserId_, resettingDefense);
	}

	private void resettingDefense(bool result, HashAccessor monsterHash)
	{
		// True means the server accepted the change; false frees and reloads everything.
		if (result)
		{
			bool needsRebuild = false;
			// An off-list defender was replaced, so the list is reloaded.
			if (outOfMemberSelect_)
			{
				outOfMemberSelect_ = false;
				needsRebuild = true;
			}
			else if (settingItem_ != null)
			{
				settingItem_.IsSelect = false;
			}
			// The rental cost is taken from the local wallet; it is zero when the service is on or
			// the placed item was selected.
			UserDataHolder.Own.Status.getWallet(moneyType_g).Value -= rentalCost_;
			settingUserId_ = selectUserId_;
			// A positive id is a new defender: the old holder's row gets its remaining values
			// reset from its own rental monster, or the list is reloaded when it has none.
			if (settingUserId_ > 0)
			{
				if (settingItem_ != null)
				{
					if (settingItem_.Info.RentalMonster == null)
					{
						needsRebuild = true;
					}
					else
					{
						settingItem_.RemainStatus = settingItem_.Info.RentalMonster;
						settingItem_.RemainUnit = settingItem_.Info.RentalMonster.Unit;
					}
				}
				settingItem_ = selectItem_;
				settingItem_.IsSelect = true;
			}
			else
			{
				if (settingItem_ != null)
				{
					if (settingItem_.Info.RentalMonster == null)
					{
						needsRebuild = true;
					}
					else
					{
						settingItem_.RemainStatus = settingItem_.Info.RentalMonster;
						settingItem_.RemainUnit = settingItem_.Info.RentalMonster.Unit;
					}
				}
				settingItem_ = null;
			}
			// A negative id clears the building's defense monster; otherwise it loads the reply's
			// monster.
			if (settingUserId_ < 0)
			{
				funcs_[type_].defenceMonster_.loadByHash(null);
			}
			else
			{
				funcs_[type_].defenceMonster_.loadByHash(monsterHash);
			}
			if (needsRebuild)
			{
				freeList();
				StartCoroutine(setup());
			}
			else
			{
				// Reselecting refreshes the buttons and cost, so the new holder shows Remove and a
				// cost of zero.
				selectItem(selectItem_);
			}
		}
		else
		{
			freeList();
			StartCoroutine(setup());
		}
	}

	private void setFriendDefenseMonster(int userId, Action<bool, HashAccessor> callback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.setFriendDefenseMonster(userId, rentalCost_, delegate(object result)
			{
				// A null reply unlocks input and closes the scene without calling back.
				if (result == null)
				{
					UIManager.instance.UnlockInput();
					onDelete(null);
				}
				else
				{
					HashAccessor ha = new HashAccessor((Hashtable)result);
					// Input is unlocked only after any error window closes; the friend part of the
					// defense reply goes to resettingDefense.
					checkErrorMonster(ha, delegate(bool b)
					{
						UIManager.instance.UnlockInput();
						callback(b, ha["defense_monster"]["friend"]);
					});
				}
			});
		});
	}

	private void setGuildDefenseMonster(int userId, Action<bool, HashAccessor> callback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			webApiClient.setGuildDefenseMonster(userId, rentalCost_, delegate(object result)
			{
				if (result == null)
				{
					UIManager.instance.UnlockInput();
					onDelete(null);
				}
				else
				{
					HashAccessor ha = new HashAccessor((Hashtable)result);
					checkErrorMonster(ha, delegate(bool b)
					{
						UIManager.instance.UnlockInput();
						// Prefers the guild part of the reply and falls back to the friend part;
						// with neither, the callback isn't called.
						if (ha["defense_monster"].hasKey("guild"))
						{
							callback(b, ha["defense_monster"]["guild"]);
						}
						else if (ha["defense_monster"].hasKey("friend"))
						{
							callback(b, ha["defense_monster"]["friend"]);
						}
					});
				}
			});
		});
	}

	private void checkErrorMonster(HashAccessor ha, Action<bool> endAction)
	{
		// A reply without "result" counts as success; zero is success, and any other code shows an
		// error window and then reports failure.
		if (ha.hasKey("result"))
		{
			int resultCode = ha.getInt("result");
			if (resultCode == 0)
			{
				endAction(obj: true);
			}
			else
			{
				errorWindow(resultCode, endAction);
			}
		}
		else
		{
			endAction(obj: true);
		}
	}

	private void errorWindow(int error, Action<bool> endAction)
	{
		string title = msgTable.getMessage("WindowMsg_156_Title");
		string body = msgTable.getMessage("WindowMsg_156_Body");
		// -4 selects its own message pair; every other code uses the generic one.
		if (error == -4)
		{
			title = msgTable.getMessage("WindowMsg_272_Title");
			body = msgTable.getMessage("WindowMsg_272_Body");
		}
		commonWindow.pushOneButtonWindow(title, body, msgTable.getMessage("WindowMsg_OK"), null, delegate
		{
			endAction(obj: false);
		});
	}

	private void freeList()
	{
		// Null before the first createList, so there is nothing to free.
		if (listItems_ == null)
		{
			return;
		}
		for (int i = 0; i < listItems_.Count; i++)
		{
			// Each item is freed and destroyed, and then the rows are cleared.
			listItems_[i].FreeObject();
			UnityEngine.Object.Destroy(listItems_[i].gameObject);
		}
		rentalList_.ClearList(true);
		listItems_.Clear();
	}

	private void toBackAction()
	{
		// Acts only while this scene is in front and not already closing, so the mask tap and the
		// back key can't both close it.
		if (IsFowardScene && !isDeleting)
		{
			HudMain.MultiTouchEnable = true;
			onDelete(null);
		}
	}

	private void toBack()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		toBackAction();
	}

	protected override IEnumerator onClose()
	{
		// Frees the list, turns multi-touch back on and pops the back-key action pushed in
		// onStart.
		freeList();
		HudMain.MultiTouchEnable = true;
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		return base.onClose();
	}

	private void Update()
	{
		// Runs every frame; when the service stops while marked active, the button is enabled
		// again and the cost for the selected item is read from the rental table again.
		if (autoSetActive_ && ((type_ == ReinforcementType.Friend && !UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.FriendReinforce)) || (type_ == ReinforcementType.Guild && !UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.GuildReinforce))))
		{
			autoSettingButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			autoSettingButton_.Text = msgTable.getMessage("SystemMsg_auto_charge");
			if (null != selectItem_)
			{
				rentalCost_ = (int)Singleton<Rental_costTableAccessor>.Instance.getFriend(selectItem_.Info.RentalMonster.Rare.ToString());
				costText_.Text = StringUtil.ToSeparatorString(rentalCost_);
			}
			autoSetActive_ = false;
		}
	}

	/// <summary>
	/// Holds the delegates, reply keys and building defense monster for one reinforcement type, so
	/// the scene's code can call them without checking the type.
	/// </summary>
	private class ReinforceFuncs
	{
		public Func<IEnumerator> loadListFunc_;

		public Action<WebApiClient.Responder> loadDefenseFunc_;

		public Action<WebApiClient.Responder> loadOtherDefenseFunc_;

		public string loadDefenseKey_;

		public string loadOtherDefenseKey_;

		public Action<int, Action<bool, HashAccessor>> setDefenseFunc_;

		public PoliticBuildingDefenseMonster defenceMonster_;

		public ReinforceFuncs(Func<IEnumerator> listFunc, Action<WebApiClient.Responder> getDefFunc, Action<WebApiClient.Responder> getOtherDefFunc, string defenseKey, string otherDefenseKey, Action<int, Action<bool, HashAccessor>> setDefFunc, PoliticBuildingDefenseMonster defenceMonster)
		{
			loadListFunc_ = listFunc;
			loadDefenseFunc_ = getDefFunc;
			loadOtherDefenseFunc_ = getOtherDefFunc;
			loadDefenseKey_ = defenseKey;
			loadOtherDefenseKey_ = otherDefenseKey;
			setDefenseFunc_ = setDefFunc;
			defenceMonster_ = defenceMonster;
		}
	}
}
