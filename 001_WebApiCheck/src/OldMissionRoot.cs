// The achievement view of MissionRoot (the older mission list): fetches the achievements into MissionRoot's shared scroll list and claims their rewards.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OldMissionRoot : MissionRootBase
{
	private Action<GameObject> addItem_;
	private Action calSize_;
	private Action<bool> clearList_;
	private GameObject achievementItem_;
	private Dictionary<string, AchievementItem> items_ = new Dictionary<string, AchievementItem>();
	private bool isLoading_;

	public void init(Action<GameObject> addItem, Action calSize, Action<bool> clearList)
	{
		addItem_ = addItem;
		calSize_ = calSize;
		clearList_ = clearList;
		achievementItem_ = SceneResources.load<GameObject>("globalAssets.unity3d", "achievementItem");
		items_ = new Dictionary<string, AchievementItem>();
	}

	// Fetches the achievements and fills the shared list with them.
	public void setup()
	{
		if (isLoading_)
		{
			return;
		}
		isLoading_ = true;
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).getAchievementList(delegate(object result)
			{
				isLoading_ = false;
				connectingPanel.onDisable();
				if (result == null)
				{
					return;
				}
				List<GameAchievement> achievements = readAchievements(result);
				achievements.Sort((x, y) => x.SortId - y.SortId);
				items_.Clear();
				foreach (GameAchievement achieve in achievements)
				{
					GameObject go = (GameObject)Instantiate(achievementItem_);
					AchievementItem item = go.GetComponent<AchievementItem>();
					item.setup(achieve, receiveItem);
					addItem_(go);
					items_[achieve.AchievementId] = item;
				}
				calSize_();
			});
		});
	}

	public override void clearList()
	{
		items_.Clear();
		if (clearList_ != null)
		{
			clearList_(true);
		}
	}

	private void receiveItem(string achievementId)
	{
		AchievementItem item;
		if (!items_.TryGetValue(achievementId, out item))
		{
			return;
		}
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		for (int i = 0; i < item.AchievementData.Rewards.Length; i++)
		{
			UserDataHolder.Own.Status.addParamByRewardItem(item.AchievementData.Rewards[i]);
		}
		var checker = new WebApiCheck.Checkers.InboxChecker();
		checker.load(item.AchievementData.Rewards);
		UIManager.instance.blockInput = true;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).getAchievementReward(item.AchievementData.AchievementId, item.AchievementData.Level, delegate(object result)
			{
				UIManager.instance.blockInput = false;
				if (result == null)
				{
					return;
				}
				WebApiCheck.Root.check(result, checker);
				foreach (GameAchievement achieve in readAchievements(result))
				{
					AchievementItem shown;
					if (items_.TryGetValue(achieve.AchievementId, out shown))
					{
						shown.setup(achieve, receiveItem);
					}
				}
			});
		});
	}

	private static List<GameAchievement> readAchievements(object result)
	{
		List<GameAchievement> achievements = new List<GameAchievement>();
		Hashtable list = new HashAccessor((Hashtable)result).getHash("user_achievements");
		if (list != null)
		{
			foreach (DictionaryEntry entry in list)
			{
				achievements.Add(new GameAchievement(new HashAccessor((Hashtable)entry.Value)));
			}
		}
		return achievements;
	}
}
