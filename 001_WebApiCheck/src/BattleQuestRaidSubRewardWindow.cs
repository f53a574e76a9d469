/*
 * Builds the raid sub-reward window. It shows the boss's most valuable gold and silver drops and,
 * for a called or own boss, the first-find reward state for the shown level. createInst
 * instantiates the prefab, and setup does the rest. setup reads the boss and message tables,
 * derives a numeric boss id and picks the level band that contains lv. It writes the reward data
 * and band bounds into the shared PoliticQuestSettings singleton, then fills texts and icons.
 * setIcon places pooled monster icons or new item icons under the anchors, and iconFree returns or
 * destroys them; setIcon calls iconFree first, and OnDestroy calls it again.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class BattleQuestRaidSubRewardWindow : MonoBehaviour
{
	[SerializeField] private GameObject		rewardIconGold_;
	[SerializeField] private GameObject		rewardIconSilver_;
	[SerializeField] private GameObject		rewardIcon_;
	[SerializeField] public UIButton		button_;
	[SerializeField] private SpriteText		buttonText_;
	[SerializeField] private SpriteText		title_;
	[SerializeField] public UIButton		exit_;
	[SerializeField] private SpriteText		rewardText_;
	[SerializeField] private UIButton		rewardPanel_;
	[SerializeField] private UIButton		rewardList_;
	[SerializeField] private SpriteText		rewardFindText_;
	[SerializeField] private Transform		reward_;
	private GameObject icon_;
	private monsterIcon 					monsterIcon_gold;
	private monsterIcon 					monsterIcon_silver;
	private monsterIcon 					monsterIcon_reward;
	[SerializeField] private SpriteText	rewardInfoText1_;
	[SerializeField] private SpriteText	rewardInfoText2_;
	[SerializeField] private SpriteText	rewardInfoText3_;

	public string Title { set{title_.Text = value;} }
	/// <summary>
	/// Loads the window prefab from the global asset bundle, instantiates it and returns its
	/// component; setup must be called afterwards to fill it.
	/// </summary>
	public static BattleQuestRaidSubRewardWindow createInst ()
	{
		GameObject prefab = SceneResources.load< GameObject >( "globalAssets.unity3d", "battleQuestRaidSubRewardWindow" );
		GameObject go = Instantiate( prefab ) as GameObject;
		BattleQuestRaidSubRewardWindow window = go.GetComponent< BattleQuestRaidSubRewardWindow >();
		return window;
	}

	/// <summary>
	/// bossMasterId needs at least six characters, because index 4 and 5 hold the boss number.
	/// rewardData is read as a hash with consecutive string keys "0", "1", … each holding a cleared
	/// level.
	/// </summary>
	public void setup(string bossMasterId, bool IsCallBoss, HashAccessor rewardData, int lv, string bossName, bool myboss = false)
	{
		BossTableAccessor boss_table = Singleton<BossTableAccessor>.Instance;
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		Boss_drop_rate_TableAccessor data = boss_table.getDropTable(bossMasterId);
		Reward01_raidboss_winTableAccessor reward01_raidboss_win_table = Singleton<Reward01_raidboss_winTableAccessor>.Instance;
		string goldReward = reward01_raidboss_win_table.getMostValueableItem(data.getGolddrop(bossMasterId));
		string silverReward = reward01_raidboss_win_table.getMostValueableItem(data.getSilverdrop(bossMasterId));
		// Takes the two-digit boss number and drops a leading zero, so "07" gives 7 and "12" gives
		// 12; int.Parse throws if a character is not a digit.
		string bossMasterIdString = bossMasterId.Substring(4, 2);
		float bossId;
		if(bossMasterIdString.Substring(0,1) == "0")
		{
			bossId = int.Parse(bossMasterIdString.Substring(1, 1));
		}
		else
		{
			bossId = int.Parse(bossMasterIdString);
		}
		PoliticQuestSettings questSetting = Singleton<PoliticQuestSettings>.Instance;
		// Shared state: the reward data stays on the singleton for other code to read after this
		// window is set up.
		questSetting.RaidFindReward = rewardData;
		List<int> rangeRewardClearLevel = new List<int>();
		List<int> allRewardClearLevel = new List<int>();
		string titleText = string.Empty;
		if(IsCallBoss){titleText = message.getMessage("WindowMsg_170_Title");}
		else{titleText = message.getMessage("WindowMsg_170_Title2");}
		buttonText_.Text = titleText;
		rewardInfoText1_.Text = message.getMessage("SystemMsg_RaidReward_1");
		rewardInfoText2_.Text = message.getMessage("SystemMsg_RaidReward_2");
		int startLevel = 0;
		int endLevel = 0;
		HashAccessor rewardLevelData = new HashAccessor(Singleton<PoliticQuestSettings>.Instance.RaidLevelList);
		// bossId is a float, so 7 becomes the key "7"; this must match the key format of
		// RaidLevelList.
		var data01 = rewardLevelData[bossId.ToString()];
		// With neither a called nor an own boss, or with no level bands for this boss, only the
		// general description and the two drop icons are shown, and the band bounds in settings
		// are left as they were.
		if((IsCallBoss == false && myboss == false) || data01 == null)
		{
			rewardInfoText3_.Text = message.getMessage("SystemMsg_RaidReward_Desc");
			reward_.gameObject.SetActive(false);
			rewardInfoText3_.gameObject.SetActive(true);
			setIcon(goldReward, silverReward);
		}
		else
		{
			List<string> fromGroup = data01.getKeyList();
			// Sorts the group keys numerically in descending order, so "10" comes before "2";
			// every key must parse as an integer.
			fromGroup.Sort((string obj0,string obj1)=>{
				int leftKey = int.Parse(obj0);
				int rightKey = int.Parse(obj1);
				return rightKey - leftKey;
			});
			// The first band that contains lv wins; if none does, startLevel and endLevel stay 0.
			foreach (string keyGroup in fromGroup)
			{
				HashAccessor rewardLevel = data01.getHashAccessor(keyGroup);
				if(rewardLevel.getInt("start_level") <= lv
				&& rewardLevel.getInt("end_level") >= lv)
				{
					startLevel = rewardLevel.getInt("start_level");
					endLevel = rewardLevel.getInt("end_level");
					break;
				}
			}
			
			Singleton<PoliticQuestSettings>.Instance.RaidStartLevel = startLevel;
			Singleton<PoliticQuestSettings>.Instance.RaidEndLevel = endLevel;
			// Collects every cleared level for the list window, and separately those inside the
			// chosen band; with band 1–10 and cleared levels 3, 12 and 7, the range list gets 3
			// and 7.
			if(rewardData != null){for(int i = 0; i < rewardData.Count; ++i){allRewardClearLevel.Add(rewardData.getInt(i.ToString()));if(rewardData.getInt(i.ToString()) >= startLevel && rewardData.getInt(i.ToString()) <= endLevel){rangeRewardClearLevel.Add(rewardData.getInt(i.ToString()));}}}

			rewardText_.Text = message.getMessage("SystemMsg_RaidRewardDetailed");
			MessageTableAccessor tableaccessor = Singleton<MessageTableAccessor>.Instance;
			string rewardListTitle = tableaccessor.getMessage("SystemMsg_RewardFirstFindList");
			string rewardListDescription = tableaccessor.getMessage("SystemMsg_RewardFirstFindBody");
			// The tap handler captures bossId and the full cleared list, so the list window opens
			// with the values from this setup call.
			rewardList_.SetInputDelegate(delegate(ref POINTER_INFO ptr){if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP){commonWindow.pushRaidRewardList(rewardListTitle, rewardListDescription, null, null, bossId, allRewardClearLevel);}});

			Reward01_first_findTableAccessor reward01_first_find_table = Singleton<Reward01_first_findTableAccessor>.Instance;
			// A nextLevel of 0 means there is no further level to suggest, so only the title line
			// is shown below.
			int nextLevel = reward01_first_find_table.getNextLevelSub(rangeRewardClearLevel, startLevel, endLevel, (int)bossId);
			// When this level is already cleared, no extra reward icon is added, and the panel
			// keeps the muted color.
			if(rangeRewardClearLevel.Contains(lv))
			{
				setIcon(goldReward, silverReward);
				if(nextLevel == 0)
				{
					rewardFindText_.Text = message.getMessage("SystemMsg_RewardFirstFindTitle");
				}
				else
				{
					rewardFindText_.Text = message.getMessage("SystemMsg_RewardFirstFindTitle") + System.Environment.NewLine + string.Format(message.getMessage("SystemMsg_RewardFirstFindCommentSub"), nextLevel);
				}
			}
			else
			{
				// The outer branch already ensures a called or own boss, so isNextLevel alone
				// decides whether the first-find reward is offered.
				if((IsCallBoss == true || myboss == true) && reward01_first_find_table.isNextLevel(lv, (int)bossId))
				{
					// The third argument is the item id of the first-find reward. A non-empty
					// value switches the panel to the highlighted color and adds the third icon.
					setIcon(goldReward, silverReward, reward01_raidboss_win_table.getItemId1(reward01_first_find_table.getRewardId(bossMasterId)));
					// The leading RGBA string is a color prefix for the text. bossName is looked
					// up as a message key, not used as display text.
					rewardFindText_.Text = "RGBA(0.31,0.24,0.24,1)" + message.getMessage(bossName) + "Lv" + lv.ToString() + System.Environment.NewLine + message.getMessage("SystemMsg_RewardFirstFindComment");
				}
				else
				{
					setIcon(goldReward, silverReward);
					if(nextLevel == 0)
					{
						rewardFindText_.Text = message.getMessage("SystemMsg_RewardFirstFindTitle");
					}
					else
					{
						rewardFindText_.Text = message.getMessage("SystemMsg_RewardFirstFindTitle") + System.Environment.NewLine + string.Format(message.getMessage("SystemMsg_RewardFirstFindCommentSub"), nextLevel);
					}
				}
			}
		}
	}

	private void setReward(Hashtable bossRewardData)
	{

	}

	/// <summary>
	/// Items in the "monster" category get a pooled monster icon, set up from the item's parameter
	/// id; others get a new item icon prefab that shows the item sprite. All icons sit at local
	/// (40, 0, -1) with scale 0.7. The gold icon keeps the prefab size, while the silver and reward
	/// icons are set to 30 by 30.
	/// </summary>
	private void setIcon(string gold, string silver, string reward = "")
	{
		iconFree();
		icon_ = null;
		monsterIcon_gold = null;
		Vector3 iconScale = new Vector3(0.7f, 0.7f, 1f);
		Vector3 monsterIconPos = new Vector3(40f,0f,-1f);
		ItemTableAccessor cacheItemTable = Singleton<ItemTableAccessor>.Instance;
		string category = cacheItemTable.getCategory(gold);
		
		if(category == "monster")
		{			
			monsterIcon_gold = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon_gold.transform.parent = rewardIconGold_.gameObject.transform;
			monsterIcon_gold.transform.localPosition = monsterIconPos;
			monsterIcon_gold.transform.localScale = iconScale;
			monsterIcon_gold.gameObject.SetActive(true);
			monsterIcon_gold.setup(cacheItemTable.getParameterId(gold));
		}
		else
		{
			this.icon_ = (Instantiate(SceneResources.load< GameObject >( "globalAssets.unity3d", "itemIcon" )) as GameObject);
			this.icon_.transform.parent = rewardIconGold_.gameObject.transform;
			this.icon_.transform.localPosition = monsterIconPos;
			this.icon_.transform.localScale = iconScale;
			this.icon_.SetActive(true);
			SimpleSprite	goldIconSprite		= this.icon_.GetComponent< SimpleSprite >();
			this.icon_.GetComponent<itemObject>().setSprite(gold);
		}
		category = cacheItemTable.getCategory(silver);
		if(category == "monster")
		{			
			monsterIcon_silver = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon_silver.transform.parent = rewardIconSilver_.gameObject.transform;
			monsterIcon_silver.transform.localPosition = new Vector3(40f,0f,-1f);
			monsterIcon_silver.transform.localScale = iconScale;
			monsterIcon_silver.SetSize(30f, 30f);
			monsterIcon_silver.gameObject.SetActive(true);
			monsterIcon_silver.setup(cacheItemTable.getParameterId(silver));
		}
		else
		{
			this.icon_ = (Instantiate(SceneResources.load< GameObject >( "globalAssets.unity3d", "itemIcon" )) as GameObject);
			this.icon_.transform.parent = rewardIconSilver_.gameObject.transform;
			this.icon_.transform.localPosition = new Vector3(40f,0f,-1f);
			this.icon_.transform.localScale = iconScale;
			this.icon_.SetActive(true);
			SimpleSprite	silverIconSprite		= this.icon_.GetComponent< SimpleSprite >();
			silverIconSprite.SetSize(30f, 30f);			
			this.icon_.GetComponent<itemObject>().setSprite(silver);
		}

		// An empty reward means there is no first-find reward: the panel gets the muted color and
		// no third icon.
		if(reward == string.Empty)
		{
			rewardPanel_.Color = new Color(0.9f, 0.88f, 0.85f, 1.0f);
		}
		else
		{
			rewardPanel_.Color = new Color(1f, 0.95f, 0.77f, 1.0f);
			category = cacheItemTable.getCategory(reward);
			if(category == "monster")
			{			
				monsterIcon_reward = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
				monsterIcon_reward.transform.parent = rewardIcon_.gameObject.transform;
				monsterIcon_reward.transform.localPosition = new Vector3(40f, 0f, -1f);
				monsterIcon_reward.transform.localScale = iconScale;
				monsterIcon_reward.SetSize(30f, 30f);
				monsterIcon_reward.gameObject.SetActive(true);
				monsterIcon_reward.setup(cacheItemTable.getParameterId(reward));
			}
			else
			{
				this.icon_ = (Instantiate(SceneResources.load< GameObject >( "globalAssets.unity3d", "itemIcon" )) as GameObject);
				this.icon_.transform.parent = rewardIcon_.gameObject.transform;
				this.icon_.transform.localPosition = new Vector3(40f,0f,-1f);
				this.icon_.transform.localScale = iconScale;
				this.icon_.SetActive(true);
				SimpleSprite	rewardIconSprite		= this.icon_.GetComponent< SimpleSprite >();
				rewardIconSprite.SetSize(30f, 30f);
				this.icon_.GetComponent<itemObject>().setSprite(reward);
			}
		}
	}
	/// <summary>
	/// Monster icons are detached before being freed so that destroying this window does not
	/// destroy them with it. If the monster cache no longer exists, only the item icon is
	/// destroyed. Every reference is then cleared, so the next setIcon starts from empty fields.
	/// </summary>
	public void iconFree()
	{
		var monsterCache = ServiceLocator<summonMonsterCache>.InstanceOrNull;
		if(monsterCache != null)
		{
			if(this.monsterIcon_gold != null)
			{				
				this.monsterIcon_gold.transform.parent = null;
				this.monsterIcon_gold.free();
			}
			if(this.monsterIcon_silver != null)
			{				
				this.monsterIcon_silver.transform.parent = null;
				this.monsterIcon_silver.free();
			}
			if(monsterIcon_reward != null)
			{				
				this.monsterIcon_reward.transform.parent = null;
				this.monsterIcon_reward.free();
			}			
			monsterCache.MonsterIconPool.free(this.monsterIcon_gold);
			monsterCache.MonsterIconPool.free(this.monsterIcon_silver);
			monsterCache.MonsterIconPool.free(this.monsterIcon_reward);
		}		
		if(this.icon_ != null)
		{			
			UnityEngine.Object.Destroy(this.icon_);
		}		
		this.monsterIcon_gold		= null;
		this.monsterIcon_silver		= null;
		this.monsterIcon_reward		= null;
		this.icon_					= null;
	}
	/// <summary>
	/// Releases the icons when the window is destroyed, so pooled monster icons are freed rather
	/// than left under a dead hierarchy.
	/// </summary>
	void OnDestroy()
	{
		iconFree();
	}
}
