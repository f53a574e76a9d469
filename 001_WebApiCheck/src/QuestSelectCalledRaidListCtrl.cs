/*
 * Builds and drives the scrollable list of called raids and global raids on the quest selection
 * screen. QuestSelectCalledRaidListCtrl.init loads the expand panel prefab. Then setup wires the
 * reload button, createList sorts the data and fills the list with pooled
 * QuestSelectCalledRaidItem rows, and free returns the rows to the pool. Each row shows either an
 * active view with an HP gauge and remaining time, or a result view; it moves to the result view
 * when a global raid's end time has passed. Clicks on result rows go to OnResultCallback, and
 * other rows go to the base choice handling, which sends global and local raids to separate
 * callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One list row. setup picks the active or the result layout from the data, and the overridden set
/// hooks fill each part; the cost, quest status, drop boost and panel-activity hooks leave the row
/// unchanged.
/// </summary>
public class QuestSelectCalledRaidItem : QuestSelectListItemBase
{
	[SerializeField]
	private GameObject activeObjRoot_;

	[SerializeField]
	private GameObject resultObjRoot_;

	[SerializeField]
	private TextMesh tmNameText_;

	[SerializeField]
	private BTButton endAtTitleText_;

	[SerializeField]
	private IntGaugeController hpGauge_;

	[SerializeField]
	private SpriteText hpRateText_;

	[SerializeField]
	private SpriteText resultText_;

	[SerializeField]
	private SpriteText finishTimeText_;
	
	[SerializeField]
	private SpriteText resultDescText_;

	/// <summary>
	/// These scales are applied to their text objects only when the configured language is not
	/// Japanese, at the end of setup.
	/// </summary>
	[SerializeField]
	public Vector3 resultScale;

	[SerializeField]
	public Vector3 nameScale;

	[SerializeField]
	public Vector3 resultDescScale;

	[SerializeField]
	public Vector3 finishTimeScale;


	public override void setup(QuestSelectDataHolder.ListItemData data, Action<QuestSelectListItemBase> callback)
	{
		// The layout is chosen before base.setup runs. A global raid that is past its end time is
		// switched to the result layout further below.
		activeObjRoot_.SetActive(!data.IsResult);
		resultObjRoot_.SetActive(data.IsResult);
		nameText_.Text = string.Empty;

		base.setup(data, callback);

		//通し設定
		basePanel_.Color = ColorTmp.White;
		MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
		endAtTitleText_.Text = messageAccessor.getMessage("SystemMsg_Residue");
		resultDescText_.Text = messageAccessor.getMessage("SystemMsg_RaidResult_Remove");

		// Global raids get a different panel colour and show their name in nameText_, with the
		// level text and the tmNameText_ name cleared.
		if (data.IsGlobal)
		{
			//グローバルレイド
			basePanel_.Color = ColorTmp.UnionSelectPanel;
			levelText_.Text = string.Empty;
			nameText_.Text = data.Name;
			setName(string.Empty);
		}
		

		if (data.IsResult)
		{
			//結果
			if (data.IsGlobal)
			{
				//ｸﾞﾛｰﾊﾞﾙﾚｲﾄﾞ
				resultText_.Text = messageAccessor.getMessage("SystemMsg_gRaid_Result_text1");
				resultText_.Color = ColorTmp.WashyOrange_;
				resultDescText_.Text = messageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text22");
			}
			else
			{
				// A current HP of zero or below counts as a win: CurrentHp 0 shows SystemMsg_Win
				// in red, and any positive HP left shows a loss in blue.
				if (0L >= data.CurrentHp)
				{
					resultText_.Text = messageAccessor.getMessage("SystemMsg_Win");
					resultText_.Color = ColorTmp.WinRed_;
				}
				else
				{
					resultText_.Text = messageAccessor.getMessage("SystemMsg_Lose");
					resultText_.Color = ColorTmp.LoseBlue_;
				}
			}
		}
		else
		{
			if (data.IsGlobal)
			{
				//期限切れコメント
				bool isOver = (data.EndAt - ServiceLocator<ClockTimer>.Instance.ServerSec) <= 0;
				// Expired means EndAt is at or before the server seconds; EndAt 1000 with
				// ServerSec 1000 gives 0, which already counts as over. The row then shows the
				// ended message in the result layout with no finish time.
				if (isOver)
				{
					activeObjRoot_.SetActive(false);
					resultObjRoot_.SetActive(true);
					resultText_.Text = messageAccessor.getMessage("SystemMsg_gRaid_Top_text17");
					resultText_.Color = ColorTmp.WashyOrange_;
					resultDescText_.Text = messageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text22");
					finishTimeText_.Text = string.Empty;
				}
			}
		}

		// The scales are applied last, so they override anything earlier steps set; in Japanese
		// the existing scales are left as they are.
		if (!ServiceLocator<Configs>.Instance.IsJapaneseLanguage())
		{
			//特例スケールの取得
			resultText_.transform.localScale = resultScale;
			resultDescText_.transform.localScale = resultDescScale;
			finishTimeText_.transform.localScale = finishTimeScale;

			nameText_.transform.localScale = nameScale;
		}
	}

	protected override void setName(string name)
	{
		tmNameText_.text = name;
	}

	protected override void setDesc(string desc)
	{
       // 説明テキストはやめたのでなにもしない
    }

	protected override void setEndAt(long endAt)
	{
		
		// Result rows show how long ago the raid ended. The end time is subtracted from the server
		// date, formatted with formatTimeSpan_DH_to_HM and inserted into the battle-ended message,
		// or into the total-result message for global raids.
		if(ListItemData.IsResult)
		{
			//レイド結果
			MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;

			string goalText = messageAccessor.getMessage("SystemMsg_BattleEnded");
			if(ListItemData.IsGlobal)
			{
				//ｸﾞﾛｰﾊﾞﾙﾚｲﾄﾞ
				goalText = messageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text21");
			}

			TimeFormatter timeFormatter = Singleton<TimeFormatter>.Instance;
			DateTime goalTime = ClockTimer.getDateTimeByUnixTime(endAt);
			DateTime now = ServiceLocator<ClockTimer>.Instance.ServerDate;


			string goalTimeText = timeFormatter.formatTimeSpan_DH_to_HM(now - goalTime);
			finishTimeText_.Text = StringUtil.format(goalText, goalTimeText);

		}
		else
		{
			//レイド選択


			base.setEndAt(endAt);
			// The same expiry test as in setup runs here, so the row switches to the ended layout
			// from either path. Unlike setup, this path leaves resultDescText_ unchanged.
			if (ListItemData.IsGlobal)
			{
				//グローバルレイド
				//期限切れコメント
				bool isOver = (endAt - ServiceLocator<ClockTimer>.Instance.ServerSec) <= 0;
				if (isOver)
				{
					MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
					resultText_.Text = messageAccessor.getMessage("SystemMsg_gRaid_Top_text17");// グローバルレイド終了
					resultText_.Color = ColorTmp.WashyOrange_;
					finishTimeText_.Text = string.Empty;
					activeObjRoot_.SetActive(false);
					resultObjRoot_.SetActive(true);
				}
			}
			else
			{
				// Local raids that are still open get a tinted remaining-time title.
				endAtTitleText_.Color = ColorTmp.LightOrangeGray_;
			}
		}
	}

	protected override void setCost(int cost)
	{
	}

	protected override void setLevel(int level)
	{
		MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
		string format = messageAccessor.getMessage("SystemMsg_LevelValue");
		levelText_.Text = StringUtil.format(format, level);
	}

	protected override void setQuestStatus(QuestSelectDataHolder.QuestStatus status)
	{
	}

	protected override void setHp(long max, long current)
	{
		// Only active rows get the gauge. Current is clamped to max, then the percentage is
		// rounded up: 333 of 1000 gives 0.333, then 33.3, and shows 34; 1200 of 1000 clamps to
		// 1000 and shows 100.
		if (!ListItemData.IsResult)
		{
			long clampCurrent = current <= max ? current : max;
			hpGauge_.MaxL = max;
			hpGauge_.ValueL = clampCurrent;

			float rate = (float)clampCurrent / (float)max;
			int percent = Mathf.CeilToInt(rate * 100);

			MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
			string format = messageAccessor.getMessage("SystemMsg_DestructionRatio");
			hpRateText_.Text = StringUtil.format(format, percent);
		}
	}

	protected override void setDropBoost(QuestSelectDataHolder.DropBoostData data)
	{
		//レイドでは使用しない
	}

	public override void setPanelActive(bool isChoice)
	{
		// レイドでは使用しない
	}

	public override void setPanelSize(float height)
	{
		// Keeps the current width, sets the given height, then recalculates the panel size with
		// CalcSize.
		basePanel_.SetSize(basePanel_.width, height);
		basePanel_.CalcSize();
	}
}

public class QuestSelectCalledRaidListCtrl : QuestSelectExpandListCtrlBase
{
	/// <summary>
	/// Receives the item Id and IsGlobal when a result row is clicked; see choiceCallback.
	/// </summary>
	public Action<string, bool> OnResultCallback { get; set; }
	public Action OnReloadCallback { get; set; }
	/// <summary>
	/// Receives the Id when a global raid row is chosen; local rows go to ItemChoiceCallback
	/// instead.
	/// </summary>
	public Action<string> GlobalItemChoiceCallback { get; set; }
	
    private QuestSelectRaidItemExpand getRaidItemExpand()
	{
		// Callers below require itemExpand_ to be a QuestSelectRaidItemExpand, which init sets.
		return itemExpand_ as QuestSelectRaidItemExpand;
	}

	public override void init(QuestSelectObjectHolder objectHolder)
	{
		base.init(objectHolder);

		scrollListPanel_ = objectHolder_.RaidScrollListPanel;

		// Loads the expand prefab from the globalAssets bundle, instantiates it and initialises
		// its component before calling setExpandItemToPool.
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "questSelectRaidItemExpand");
		GameObject instance = UnityEngine.Object.Instantiate(prefab) as GameObject;
		itemExpand_ = instance.GetComponent<QuestSelectRaidItemExpand>();
		getRaidItemExpand().init();

		setExpandItemToPool();
	}

	public override void setup()
	{
		MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
		scrollListPanel_.TopText.Text = messageAccessor.getMessage("SystemMsg_gRaid_Top_text1");
		scrollListPanel_.MiddleText.Text = string.Empty;
		scrollListPanel_.Slider.calcSize();
		// Auto update is turned off; the update method calls ScrollList.update once per call
		// instead.
		scrollListPanel_.ScrollList.isAutoUpdate = false;

		HudUtil.setButtonDelegate(scrollListPanel_.TopButton, "nt_sys_000", () =>
		{
			if (OnReloadCallback != null)
			{
				OnReloadCallback();
			}
		}, false);


		activeItemList_.Clear();
	}

	public override IEnumerator createList(List<QuestSelectDataHolder.ListItemData> dataList)
	{
		activeItemList_.Clear();
		
		//ソート設定
		dataList.Sort((a, b) =>
		{
			{
				// Sorts dataList in place. Results come first, and within each group global raids
				// come before local ones, giving the order global result, local result, global
				// open raid, local open raid. List.Sort is not stable, so rows with equal flags
				// can change order.
				int resultA = (a.IsResult ? 0 : 1);
				int resultB = (b.IsResult ? 0 : 1);

				if(resultA - resultB == 0)
				{
					//リザルトフラグが同じならグローバルフラグで比較
					int globalA = (a.IsGlobal ? 0 : 1);
					int globalB = (b.IsGlobal ? 0 : 1);

					return globalA - globalB;
				}	

				// resultA - resultB puts IsResult (value 0) ahead of value 1, e.g. 1 - 0 = 1 sorts
				// a non-result after a result.
				return resultA - resultB;
			}
		});


		// Builds one pooled row per entry and yields after each one, which spreads a long list
		// across frames. The slider size is recalculated only after all rows are added.
		for (int i = 0; i < dataList.Count; i++)
		{
			//floorデータ
			QuestSelectDataHolder.ListItemData data = dataList[i];
			//アイテム作成
			QuestSelectCalledRaidItem item = objectHolder_.CalledRaidItemPool.alloc();

			//データを設定
			item.setup(data,
				//クリック
				choiceCallback
			)
			;
			scrollListPanel_.ScrollList.AddItem(item.gameObject);

			activeItemList_.Add(item);

			yield return null;
		}

		scrollListPanel_.Slider.calcSize();

		scrollListPanel_.MiddleText.Text = string.Empty;
	}

	public void showEmptyText(QuestSelectDataHolder.RaidStateData.RaidType type)
	{
		MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
		// Local raids get one empty-list message; every other raid type gets the global one.
		if(type == QuestSelectDataHolder.RaidStateData.RaidType.LOCAL_RAID )
		{
			scrollListPanel_.MiddleText.Text = messageAccessor.getMessage("SystemMsg_NoneCalledRaid");
		}
		else
		{
			scrollListPanel_.MiddleText.Text = messageAccessor.getMessage("SystemMsg_gRaid_Top_text2");
		}
		
		scrollListPanel_.Slider.calcSize();
	}

	protected override void choiceCallback(QuestSelectListItemBase choiceItem)
	{
		// Result rows skip the base handling and report Id and IsGlobal through OnResultCallback;
		// nothing happens if that callback is unset.
		if (choiceItem.ListItemData.IsResult)
		{
			if (OnResultCallback != null)
			{
				OnResultCallback(choiceItem.ListItemData.Id, choiceItem.ListItemData.IsGlobal);
			}
		}
		else
		{
			base.choiceCallback(choiceItem);
		}
	}

	protected override void choicecallBack(QuestSelectListItemBase choiceItem)
	{
		// Routes the chosen Id by raid kind; each callback is optional.
		if(choiceItem.ListItemData.IsGlobal)
		{
			if (GlobalItemChoiceCallback != null)
			{
				GlobalItemChoiceCallback(choiceItem.ListItemData.Id);
			}
		}
		else
		{
			if (ItemChoiceCallback != null)
			{
				ItemChoiceCallback(choiceItem.ListItemData.Id);
			}
		}
	}

	public void setCalledRaidDataToItemExpand(QuestSelectDataHolder.CalledRaidbossData calledData, QuestSelectDataHolder.RaidbossData bossData, Action<QuestSelectDataHolder.CalledRaidbossData> startCallback)
	{
		QuestSelectRaidItemExpand itemExpand = getRaidItemExpand();
		itemExpand.setup(calledData, bossData, startCallback);
	}

	public void setGlobalRaidDataToItemExpand(QuestSelectDataHolder.GlobalRaidbossData calledData, QuestSelectDataHolder.RaidbossData bossData, Action<QuestSelectDataHolder.GlobalRaidbossData> startCallback)
	{
		QuestSelectRaidItemExpand itemExpand = getRaidItemExpand();
		// Works like the called-raid version, but passes false as the extra setup argument.
		itemExpand.setup(calledData, bossData, startCallback, false);
	}


	public override void free()
	{
		// Base cleanup runs first, then the expand panel and every row are released.
		base.free();

		//開いているアイテムを掃除する
		QuestSelectRaidItemExpand itemExpand = getRaidItemExpand();
		itemExpand.free();

		for (int i = 0; i < activeItemList_.Count; ++i)
		{
			// Entries that are not QuestSelectCalledRaidItem are skipped.
			QuestSelectCalledRaidItem item = activeItemList_[i] as QuestSelectCalledRaidItem;
			if (item == null)
				continue;

			// Each row is removed from the scroll list, freed and returned to CalledRaidItemPool,
			// the pool createList took it from.
			scrollListPanel_.ScrollList.RemoveItem(item.ItemContainer, false);

			//解放
			item.free();
			objectHolder_.CalledRaidItemPool.free(item);
		}

		activeItemList_.Clear();

		scrollListPanel_.Slider.calcSize();
		scrollListPanel_.MiddleText.Text = string.Empty;

	}

	public override void update(float dt)
	{
		// This call is needed because setup turned off the scroll list's auto update.
		scrollListPanel_.ScrollList.update();

		base.update(dt);
	}
}
