// The log tab of GuildBattleDetailView: the battle's individual attacks (battle detail reply, key "logs"), newest first, each row able to start its replay.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuildBattleIndividualLogList : MonoBehaviour
{
	[SerializeField]
	private UIScrollList scrollList_;
	[SerializeField]
	private ScrollListSlider slider_;
	[SerializeField]
	private SpriteText emptyText_;

	private readonly List<GuildBattleIndividualLogItem> items_ = new List<GuildBattleIndividualLogItem>();
	private GuildBattleDataHolder dataHolder_;

	public void setup(GuildBattleDataHolder dataHolder)
	{
		dataHolder_ = dataHolder;
		emptyText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Empty_BattleLogAtk");
		emptyText_.gameObject.SetActive(false);
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).guildBattleTopGetBattleDetail(dataHolder.GuildBattleId, delegate(object result)
			{
				if (result == null || this == null)
				{
					return;
				}
				createList(new HashAccessor((Hashtable)result).getHash("logs"));
			});
		});
	}

	private void createList(Hashtable logsHash)
	{
		List<GuildBattleIndividualLog> logs = new List<GuildBattleIndividualLog>();
		if (logsHash != null)
		{
			foreach (DictionaryEntry entry in logsHash)
			{
				GuildBattleIndividualLog log = new GuildBattleIndividualLog((Hashtable)entry.Value);
				// Only attacks between members of the two guilds shown can be drawn.
				if ((dataHolder_.OwnGuild.containMember(log.AtkUserId) && dataHolder_.EnemyGuild.containMember(log.DefUserId))
					|| (dataHolder_.EnemyGuild.containMember(log.AtkUserId) && dataHolder_.OwnGuild.containMember(log.DefUserId)))
				{
					logs.Add(log);
				}
			}
		}
		logs.Sort((a, b) => b.FinishTime.CompareTo(a.FinishTime));

		GameObject srcObj = SceneResources.load<GameObject>("guildBattleIndividualLogItem");
		for (int i = 0; i < logs.Count; i++)
		{
			GameObject go = (GameObject)Instantiate(srcObj);
			GuildBattleIndividualLogItem item = go.GetComponent<GuildBattleIndividualLogItem>();
			item.setup(logs[i], dataHolder_, onReplay);
			scrollList_.AddItem(go);
			items_.Add(item);
		}
		slider_.calcSize();
		emptyText_.gameObject.SetActive(items_.Count == 0);
	}

	private void onReplay(GuildBattleIndividualLog log)
	{
		PoliticPvpBattleReplayId replayId = PoliticPvpBattleReplayId.makeForGuildBattle(
			log.AtkUserId, PoliticPvpBattleReplayId.Categories.GuildBattleLog, dataHolder_.GuildBattleId, log.AtkDeckId);
		// As the ship window's replay: the scenes stacked over the town (this detail hid the top, which hid the town) are
		// cleared once the fade has covered them.
		ServiceLocator<PoliticMapLoader>.Instance.loadFromReplayMap(replayId, () =>
		{
			ServiceLocator<SceneManager>.Instance.removeAll();
			HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
			HudMain.Instance.BldgEventMenu.clearButtons();
			HudMain.Instance.clearAndroidBackKeyAction();
			HudMain.Instance.clearLayout();
		});
	}

	public void destroyListItems()
	{
		scrollList_.ClearList(false);
		for (int i = 0; i < items_.Count; i++)
		{
			Destroy(items_[i].gameObject);
		}
		items_.Clear();
	}
}
