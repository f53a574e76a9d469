/*
 * Shows the player's achievements in a list owned by the mission screen, claims their rewards
 * through the server and reports progress to the platform's social service. init must run first:
 * it stores the list's add, size and clear callbacks, loads the row prefab and wires the social
 * button. setup then runs createAchievementList, which waits for the server's list, sorts it and
 * creates or reuses one AchievementItem per id in achievementItems_. A row's claim calls
 * receiveItem, which may ask for confirmation, then grants the rewards locally, asks the server
 * and refreshes the rows and counter from its reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// The achievement view of the mission screen (MissionRoot's achievement tab). Loads the player's
/// achievements from the server into the mission screen's list, lets rewards be claimed, and
/// mirrors progress to the platform's social service.
/// </summary>
public class AchievementRoot : MissionRootBase
{
	[SerializeField]
	private BTButton bg_;
	[SerializeField]
	private SpriteText infoText_;
	[SerializeField]
	private SpriteText actualAchievement_;
	[SerializeField]
	private SpriteText actualAchievementCount_;

	[SerializeField]
	private UIButton	   socialBtn_;
	[SerializeField]
	private utilityObject socialServiceIcon_;
	[SerializeField]
	private utilityObject googlePlayAchievementIcon_;
	[SerializeField]
	private SpriteText socialServiceText_;

	/// <summary>
	/// Rows by achievement id, so a later list or reward reply updates an existing row instead of
	/// adding a second one.
	/// </summary>
	private Dictionary<string, AchievementItem> achievementItems_ = null;
	private GameObject achievementItem_ = null;
	private SoundPlayer soundPlayer_ = null;
	// The mission screen's list: add a row, size the list, clear it.
	private Action<GameObject> addItem_;
	private Action calSize_;
	private Action<bool> clearList_;

	/// <summary>
	/// Achieved and total counts shown in the counter text; set from the list reply and raised by
	/// one on each successful claim.
	/// </summary>
	private int achievementCount = 0;
	private int achievementTotalCount = 0;

	private readonly string googlePlayIconName_ = "mission03_001";
	private readonly string gameCenterIconName_ = "mission03_004";
	
	/// <summary>
	/// Takes the mission screen's list (its header and back key are the screen's) and sets up the
	/// texts and the social service's button, once.
	/// </summary>
	public void init(Action<GameObject> addItem, Action calSize, Action<bool> clearList)
	{
		addItem_ = addItem;
		calSize_ = calSize;
		clearList_ = clearList;
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		
		// メッセージセット.
		this.infoText_.Text = MessageTableAccessor.Instance.getMessage("AchievementMsg_Info");
		
		// アチーブメントアイテムのオブジェクトを用意しておく.
		this.achievementItem_ = SceneResources.load<GameObject>("globalAssets.unity3d", "achievementItem");
		
		// The counter labels stay hidden until createAchievementList gets a non-null reply.
		this.actualAchievement_.gameObject.SetActive(false);
		this.actualAchievementCount_.gameObject.SetActive(false);

		var socialService = SocialServiceUtilityInterface.Instance;
		if(socialService.IsLogin && socialService.HasRecodedUserIdCache)
		{
			if (socialService.IsLogin && socialService.HasRecodedUserIdCache)
			{
				var hudRoot = ServiceLocator<HudRoot>.Instance;
				// A Chain result from the register flow restarts the game through GameRestarter;
				// other results change nothing here.
				socialService.startRegisterFlow(
					SocialServiceUtilityInterface.RegisterType.Register,
					hudRoot.transform, 0.0f, (type, isSuccess) =>
					{
						if (isSuccess && type == SocialServiceUtilityInterface.RegisterResultType.Chain)
						{
							ServiceLocator<GameRestarter>.Instance.transitionRestart(true);
						}
					});
			}
		}
		
		this.achievementItems_ = new Dictionary<string, AchievementItem>();

		var msgTa = MessageTableAccessor.Instance;
		this.socialBtn_.Text = msgTa.getMessage("SystemMsg_Achievement");
		// When logged in, the platform's achievement view opens at once. Otherwise the register
		// flow runs first, and the view opens only on a success that is not Chain, which restarts
		// the game instead.
		HudUtil.setButtonDelegate(this.socialBtn_, "nt_sys_001", delegate {

			var iSocialService = SocialServiceUtilityInterface.Instance;
			if (iSocialService.IsLogin)
			{
				iSocialService.showAchievements();
				return;
			}

			var hudRoot = ServiceLocator<HudRoot>.Instance;
			accountRegister.registerFlow(hudRoot.transform, 10.0f, (type, isSuccess) =>
			{
				if (isSuccess)
				{
					if (type == SocialServiceUtilityInterface.RegisterResultType.Chain)
					{
						ServiceLocator<GameRestarter>.Instance.transitionRestart(true);
						return;
					}
					iSocialService.showAchievements();
				}
			});
		});

		var conf = ServiceLocator<Configs>.Instance;
		this.socialServiceIcon_.AnimName = this.googlePlayIconName_;
		this.socialServiceIcon_.SpriteObject.GetComponent<PackedSprite>().Color = ColorTmp.Black_;
		this.googlePlayAchievementIcon_.SpriteObject.GetComponent<PackedSprite>().Color = ColorTmp.Black_;

		// On devices without Google Play support the social button, both icons and the text are
		// hidden.
		if (conf.IsGpsSupportDevice)
		{
			this.socialServiceText_.Text = msgTa.getMessage("SystemMsg_ConfirmGooglePlay");
		}
		else
		{
			this.socialServiceText_.Text = string.Empty;
			this.socialServiceIcon_.gameObject.SetActive(false);
			this.googlePlayAchievementIcon_.gameObject.SetActive(false);
			this.socialBtn_.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Fills the mission screen's list, emptied when the tab was chosen, with the achievements.
	/// </summary>
	public void setup()
	{
		// Clearing first drops rows from an earlier fill, so the coroutine adds fresh ones to the
		// emptied list.
		this.achievementItems_.Clear();
		StartCoroutine(createAchievementList());
	}

	public override void clearList()
	{
		this.achievementItems_.Clear();
		if (clearList_ != null)
		{
			clearList_(true);
		}
	}
	
	/// <summary>
	/// Shows the loading panel, requests the list through RpcQueue and polls each frame until the
	/// reply callback runs.
	/// </summary>
	IEnumerator createAchievementList()
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		
		bool loadAchievement = true;
		
		this.achievementCount = 0;
		this.achievementTotalCount = 0;
		
		var achievements = new List<GameAchievement>();
		
		ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
			var api = sender as WebApiClient;
			api.getAchievementList((r) =>
			{
				// Cleared before the null check, so a failed request still ends the wait; the list
				// then stays empty and only calSize_ and hiding the panel follow.
				loadAchievement = false;
				if (r == null)
				{
					return;
				}
				
				var ha = new HashAccessor((Hashtable)r);
				this.achievementTotalCount = ha.getInt("total_count");
				this.achievementCount = ha.getInt("achieved_count");
				
				var list = ha.getHash("user_achievements");
				foreach (DictionaryEntry entry in list)
				{
					var hash = (Hashtable)entry.Value;
					achievements.Add(new GameAchievement(new HashAccessor(hash)));
				}
				
				this.actualAchievement_.gameObject.SetActive(true);
				this.actualAchievement_.Text = MessageTableAccessor.Instance.getMessage("AchievementMsg_ActualAchievement");
				this.actualAchievementCount_.gameObject.SetActive(true);
				this.actualAchievementCount_.Text = string.Format(MessageTableAccessor.Instance.getMessage("AchievementMsg_ActualAchievementCount"), this.achievementCount, this.achievementTotalCount);
			});
		});
		
		while (loadAchievement)
		{
			yield return null;
		}

		// アチーブメント挿入順の並び替え.
		achievements.Sort((GameAchievement x, GameAchievement y) => { return x.SortId - y.SortId; });
		
		// Rows are added in ascending SortId order, e.g. SortIds 3, 1, 2 become 1, 2, 3.
		foreach (var achieve in achievements)
		{
			// allLevel true also marks every lower level of this achievement complete on the
			// social service.
			updateSocialAchievement(achieve, true);

			if (this.achievementItems_.ContainsKey(achieve.AchievementId))
			{
				this.achievementItems_[achieve.AchievementId].setup(achieve, receiveItem);
			}
			else
			{
				var go = Instantiate(this.achievementItem_) as GameObject;
				var item = go.GetComponent<AchievementItem>();
				item.setup(achieve, receiveItem);
					
				addItem_(go);
				this.achievementItems_.Add(achieve.AchievementId, item);
			}
		}
		
		calSize_();
		connectingPanel.onDisable();
	}
	
	/// <summary>
	/// Runs when a row's reward is claimed. If any gold or mana reward would push its wallet past
	/// capacity, e.g. 900 + 200 &gt; 1000, a yes/no window asks first and the claim goes ahead only
	/// on yes; a null result cancels. Rewards of other types, or with no money type, are not
	/// checked.
	/// </summary>
	void receiveItem(string achievementId)
	{
		this.soundPlayer_.sePlay("nt_sys_000");

		var item = this.achievementItems_[achievementId];

		{
			// ゴールドかマナの報酬を持っているか.
			var hasGain = false;
			for (var i = 0; i < item.AchievementData.Rewards.Length; i++)
			{
				var reward = item.AchievementData.Rewards[i];
				var moneyType = ItemSubCategory.getMoneyType(reward.SubCategory);
				if (moneyType == null)
				{
					continue;
				}
				if (moneyType.IsGold || moneyType.IsMana)
				{
					var wallet = UserDataHolder.Own.Status.getWallet(moneyType);
					if (wallet.Value + reward.Amount > wallet.Capacity)
					{
						// 溢れたら
						hasGain = true;
						break;
					}
				}
			}

			if (hasGain)
			{
				var mta = MessageTableAccessor.Instance;
				commonWindow.pushYesNoWindow(
					mta.getMessage("WindowMsg_070_Title"),
					mta.getMessage("WindowMsg_070_Body"),
					null,
					(hash) => {
						if (hash == null)
						{
							return;
						}
						if (commonWindow_ContentYesNo.isResultYes(hash))
						{
							receiveItem(item);
						}
					},
					0.0f);

				return;
			}
		}

		receiveItem(item);
	}

	/// <summary>
	/// Adds every reward to the local status before the server call, then requests the reward for
	/// this achievement id and level.
	/// </summary>
	void receiveItem(AchievementItem item)
	{
		for (int i = 0; i < item.AchievementData.Rewards.Length; i++)
		{
			UserDataHolder.Own.Status.addParamByRewardItem(item.AchievementData.Rewards[i]);
		}
		
		// The checker is loaded with the same rewards and handed to WebApiCheck.Root.check
		// together with the reply.
		var checker = new WebApiCheck.Checkers.InboxChecker();
		checker.load(item.AchievementData.Rewards);
		
		// サーバー処理中はその後の入力を受け付けないように
		UIManager.instance.blockInput = true;
		ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
			var api = sender as WebApiClient;
			api.getAchievementReward(item.AchievementData.AchievementId, item.AchievementData.Level, (r) =>{
				
				// サーバー処理が終わったので入力状態をもとに戻す
				UIManager.instance.blockInput = false;
				// Input is unblocked before this check, so a null reply leaves the screen usable
				// but changes no counter or row.
				if (r == null)
				{
					return;
				}
				WebApiCheck.Root.check(r, checker);
				
				this.achievementCount++;
				this.actualAchievementCount_.Text = string.Format(MessageTableAccessor.Instance.getMessage("AchievementMsg_ActualAchievementCount"), this.achievementCount, this.achievementTotalCount);
				
				var data = new HashAccessor((Hashtable)r);
				var list = data.getHash("user_achievements");
				foreach (DictionaryEntry entry in list)
				{
					// The reply's user_achievements may hold several entries; each is pushed to
					// the social service and matched to a row by its key.
					var id = entry.Key.ToString();
					var reward = new GameAchievement(new HashAccessor((Hashtable)entry.Value));

					updateSocialAchievement(reward);
					
					if (this.achievementItems_.ContainsKey(id))
					{
						// 報酬の受取を反映するには、まずアイテムをリストの表に遷移させないといけないので、
						// 報酬データをセットせずにSetupEnableをしてから元の表示をさせてSetupし直す...。
						var enabled = this.achievementItems_[id].gameObject.activeSelf;
						this.achievementItems_[id].gameObject.SetActive(true);
						this.achievementItems_[id].setup(reward, receiveItem);
						this.achievementItems_[id].gameObject.SetActive(enabled);
					}
					else
					{
						var go = Instantiate(this.achievementItem_) as GameObject;
						var rewardItem = go.GetComponent<AchievementItem>();
						rewardItem.setup(reward, receiveItem);
							
						addItem_(go);
						this.achievementItems_.Add(reward.AchievementId, rewardItem);
						
						// The list size is recalculated after each new row added from the reply.
						calSize_();
					}
				}
			});
		});
	}

	/// <summary>
	/// Sends progress as a percentage: Velue 30 against a table target of 60 gives 50. Nothing is
	/// sent while HasRecodedUserIdCache is true.
	/// </summary>
	void updateSocialAchievement(GameAchievement achieve, bool allLevel = false)
	{
		var socialService = SocialServiceUtilityInterface.Instance;
		var table = AchievementTableAccessor.Instance;
		if (socialService.HasRecodedUserIdCache)
		{
			return;
		}

		if (allLevel)
		{
			// 達成前のアチーブメントをすべて達成扱いに.
			for (var i = 0; i < achieve.Level - 1; i++)
			{
				// With allLevel and Level 3, levels 1 and 2 are sent as 100 before level 3's own
				// progress.
				socialService.updateAchievement(achieve.getSocialAchievementId(i + 1), 100);
			}
		}
		socialService.updateAchievement(achieve.SocialAchievementId, 100.0 * achieve.Velue / table.getTargetValue
		                                (achieve.AchievementTableId));
	}

}
