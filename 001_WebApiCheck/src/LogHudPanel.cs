// One tab page of LogHudScene (defence, offence and the two practice logs): its tab label, empty/info texts and the list of log items, newest first.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one page of logs. setupText fills the tab, empty and info texts from message ids.
/// setupList turns each Hashtable value of the logs into LogData, sorts the entries newest first,
/// builds one item per entry from the prefab and hands them to the list. The empty text shows only
/// when no item was built.
/// </summary>
public class LogHudPanel : MonoBehaviour
{
	[SerializeField] private UIPanelTab tab_;
	[SerializeField] private SpriteText emptyText_;
	[SerializeField] private SpriteText infoText_;
	[SerializeField] private LogScrollList list_;

	private List<LogHudListItemBase> items_ = new List<LogHudListItemBase>();

	public void init()
	{
		items_ = new List<LogHudListItemBase>();
		emptyText_.gameObject.SetActive(false);
	}

	public void setupText(string tabMsgId, string emptyMsgId, string infoMsgId)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		tab_.Text = msgTable.getMessage(tabMsgId);
		emptyText_.Text = msgTable.getMessage(emptyMsgId);
		infoText_.Text = msgTable.getMessage(infoMsgId);
	}

	public void setTabActive(bool active)
	{
		tab_.gameObject.SetActive(active);
	}

	// revengeCount: revenges left (0 turns every revenge button off); -1 where revenge does not apply.
	public void setupList(Hashtable logs, LogData.eLogType logType, LogData.eDataType dataType, GameObject listItemPrefab,
		Action<LogHudScene.eListItemPushType, LogHudListItemBase> buttonCallback, Func<bool> isShareReplayFunc, int revengeCount)
	{
		List<LogData> dataList = new List<LogData>();
		if (logs != null)
		{
			foreach (DictionaryEntry entry in logs)
			{
				Hashtable logHash = entry.Value as Hashtable;
				// Values that are not Hashtables are skipped, so they count neither as items nor
				// toward the empty text.
				if (logHash == null)
				{
					continue;
				}
				LogData data = new LogData(new HashAccessor(logHash), logType, dataType);
				// With no revenges left, each entry's revenge flag is cleared before its item is
				// built; -1 or a positive count keeps the flag LogData set.
				if (revengeCount == 0)
				{
					data.bRevenge_ = false;
				}
				dataList.Add(data);
			}
		}
		// Comparing b to a sorts by descending finish time: 100, 300, 200 become 300, 200, 100.
		dataList.Sort((a, b) => b.finishUnixTime_.CompareTo(a.finishUnixTime_));

		items_ = new List<LogHudListItemBase>();
		for (int i = 0; i < dataList.Count; i++)
		{
			GameObject go = (GameObject)Instantiate(listItemPrefab);
			LogHudListItemBase item = go.GetComponent<LogHudListItemBase>();
			item.setup(dataList[i], buttonCallback, isShareReplayFunc);
			items_.Add(item);
		}
		list_.setup(items_);
		emptyText_.gameObject.SetActive(items_.Count == 0);
	}

	public void free()
	{
		// An empty page skips freeList; the item list is replaced either way.
		if (items_.Count > 0)
		{
			list_.freeList();
		}
		items_ = new List<LogHudListItemBase>();
	}
}
