/*
 * Shows the player's monsters as a scrolling grid in which each row container holds up to line_
 * monsters, filled in order from monsterList_. monsterList_ comes from the filter object, or from
 * the caller in the third setup overload, and is sorted by the chosen sortData entry and
 * direction. Three setup overloads build the list for drag-and-drop formation, for tap-only
 * browsing, or for a supplied status list. With a UIScrollListEx only a window of rows is
 * instantiated, and rows are refilled by a switch callback as they recycle. Sort choice and
 * direction persist in PlayerPrefs, empty padding rows keep a minimum height, and lookup methods
 * map a list index to the row and slot that shows it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

/// <summary>
/// loadObject fetches UIScrollList with GetComponent and every build path adds rows to it, so the
/// attribute guarantees the component exists.
/// </summary>
[RequireComponent(typeof(UIScrollList))]
public class SummonMonsterScrollList : MonoBehaviour
{
	/// <summary>
	/// Slots per row container. Every index mapping here multiplies or divides by it, so it must be
	/// positive. With line_ 2, list index 5 is shown in row 2, slot 1.
	/// </summary>
	[SerializeField]
	private int line_ = 2;
	[SerializeField]
	private ScrollListSlider slider_ = null;

	[SerializeField]
	private UIButton sortButton_ = null;

	[SerializeField]
	private SpriteText listCount_ = null;

	[SerializeField]
	private UIButton sortOrderButton_ = null;

	/// <summary>
	/// Created only by setSortMenu, and only while null, so later setup calls (such as the rebuilds
	/// in removeMonster) reuse the existing menu and its callbacks.
	/// </summary>
	SummonMonsterSortMenu sortMenu_ = null;
	//ソート順(添え字でも使用)
	static readonly List<sortData> sortFuncs = new List<sortData>() {
		new sortData (LevelSort, MonsterCharaSort, monsterIcon.ParameterView.Level, "SystemMsg_Sort_LV"),
		new sortData (HpSort, MonsterCharaSort, monsterIcon.ParameterView.Hp, "SystemMsg_Sort_HP"),
		new sortData (AtkSort, MonsterCharaSort, monsterIcon.ParameterView.Atk, "SystemMsg_Sort_Att"),
		new sortData (UnitSort, MonsterCharaSort, monsterIcon.ParameterView.Unit, "SystemMsg_Unit"),
		new sortData (ProtectSort, MonsterCharaSort, monsterIcon.ParameterView.Protect, "SystemMsg_Sort_Favor"),
		new sortData (MonsterNoSort, MonsterCharaSort, monsterIcon.ParameterView.Number, "SystemMsg_Sort_No"),
		new sortData (MonsterCharaSort, idSort, monsterIcon.ParameterView.Number, "SystemMsg_Sort_Character"),
		new sortData (idSort, MonsterCharaSort, monsterIcon.ParameterView.Level, "SystemMsg_Sort_Get"),
		new sortData (RareSort, MonsterCharaSort, monsterIcon.ParameterView.Level, "SystemMsg_Sort_Rare"),
	};
	//コストソート関連
	static readonly List<sortData> costSortFuncs = new List<sortData> () {
		new sortData (GvgCostSort, MonsterCharaSort, monsterIcon.ParameterView.Cost, "SystemMsg_Cost"),
		new sortData (MiniRankCostSort, MonsterCharaSort, monsterIcon.ParameterView.LeagueCost, "SystemMsg_Cost"),
	};

	/// <summary>
	/// Comparer with the same sign convention as Comparison&lt;T&gt;. Each sortData pairs a primary
	/// function with a tie-breaker. Positions in sortFuncs are the values saved under sortKey_g,
	/// and any index past the end of sortFuncs selects costSortFuncs[CostSortIndex] through
	/// getNowSortData.
	/// </summary>
	private delegate int SortFunc(summonMonsterStatus x , summonMonsterStatus y );

	/// <summary>
	/// ソート方法を管理するデータクラス
	/// </summary>
	private class sortData
	{
		/// <summary>
		/// ソート関数
		/// </summary>
		public SortFunc Func
		{
			get;
			private set;
		}
		/// <summary>
		/// その他のソート用の関数
		/// </summary>
		public SortFunc SubFunc
		{
			get;
			private set;
		}
		/// <summary>
		/// 表示するコストの種類
		/// </summary>
		public monsterIcon.ParameterView ViewStateType
		{
			get;
			private set;
		}
		/// <summary>
		/// 名前に対応するメッセージID 
		/// </summary>
		public string NameId
		{
			get;
			private set;
		}
		public sortData () {}
		public sortData(SortFunc func, SortFunc subFunc, monsterIcon.ParameterView viewType, string name)
		{
			Func = func;
			SubFunc = subFunc;
			ViewStateType = viewType;
			NameId = name;
		}
	}
	
	//ソート方法の表示に用いるメッセージID
	static readonly string[] sortOrderMsgId = new string[]{
		"SystemMsg_AscSort",
		"SystemMsg_DesSort",
	};

	//モンスターリストアイテムが最小で詰まる最小数
	private const int minContainerCount_g = 9;
	/// <summary>
	/// Minimum row counts, both 9. minContainerCount_g pads formation builds and removeMonster;
	/// minLibContainerCount_g pads tap-only builds.
	/// </summary>
	private const int minLibContainerCount_g = 9;
	//ソート方法の保存用キー
	static readonly string sortKey_g = "monsterSort";
	/// <summary>
	/// sortKey_g holds sortIndex_ and is written only when the index lies inside sortFuncs.
	/// sortOrderKey_g holds 0 or 1.
	/// </summary>
	static readonly string sortOrderKey_g = "monsterSortOrder";

	//フィルター設定
	SummonMonsterScrollListFiltering filter_ = new SummonMonsterScrollListFiltering();
	
	//ソート方法とソート順のデータ
	int sortIndex_ = 0;
	/// <summary>
	/// 0 sorts ascending (multiplier +1) and 1 descending (multiplier -1). It also indexes
	/// sortOrderMsgId, so it must stay 0 or 1, which the toggle 1 - sortOrder_ preserves.
	/// </summary>
	int sortOrder_ = 0;

	//スクロールリストの参照
	UIScrollList scrollList_ = null;
	//登録してあるモンスターのリスト
	List<summonMonsterStatus> monsterList_;
	//格納先のコンテナのオブジェクトプール
	SummonMonsterScrollContainer containerObject_;
	//格納先のコンテナのリスト
	List<SummonMonsterScrollContainer> containerList_;
	//空のコンテナのリスト
	List<SummonMonsterScrollContainer> emptyContainerList_;
	//ソート後に呼び出すcallback
	Action sortCallback_ = null;

	//描画するコンテナのプレファブ
	GameObject container_;
	//描画するアイテムのプレファブ
	GameObject item_;
	//空のコンテナのプレファブ
	GameObject emptyBg_;

	//アイテムが入れ替わったときに呼び出すcallback
	public Action<IUIListObject, int> switchItemCallback_;

	/// <summary>
	/// 詳細ウィンドウを閉じた時に呼び出すcallback
	/// </summary>
	private Action<SummonMonsterScrollItem> fromDetailWindowCloseCallback_;

	/// <summary>
	/// Reads nowSortData_, which is null until one of the setup methods runs, so reading this
	/// earlier throws a NullReferenceException.
	/// </summary>
	public monsterIcon.ParameterView ParamviewType
	{
		get {
			return nowSortData_.ViewStateType;
		}
	}

	//現在のソートデータ
	sortData nowSortData_;

	/// <summary>
	/// Assigned only in the first two setup overloads. sort() reads it for the button texts, so
	/// sort() depends on one of those overloads having run.
	/// </summary>
	MessageTableAccessor msgTable_;

	/// <summary>
	/// ドラッグの方向
	/// </summary>
	SummonMonsterScrollItem.DraggableDirection draggableDirection_;
	/// <summary>
	/// タップ時に呼び出すcallback
	/// </summary>
	SummonMonsterScrollItem.summonItemInputDelegate tapCallback_;
	/// <summary>
	/// ドラッグ開始時に呼び出すcallback
	/// </summary>
	private SummonMonsterScrollItem.summonItemInputDelegate dragStartCallback_;
	/// <summary>
	/// ドラッグ終了時に呼び出すcallback
	/// </summary>
	private SummonMonsterScrollItem.summonItemInputDelegate dropCallback_;

	//新着フラグを立てたモンスターのリスト
	List<summonMonsterStatus> newStatuses_;


	public string PossessionText
	{
		get {
			// Counts monsterList_, the list currently shown, against capacity. The "over" message
			// is chosen once the count reaches capacity: 50 monsters with capacity 50 gives the
			// over message, and 49 gives the normal one.
			UserStatus status = UserDataHolder.Own.Status;
			string mes = monsterList_.Count < status.MonsterCapacity ? "SystemMsg_ShopPossessionNumber" : "SystemMsg_ShopPossessionNumberOver";
			return StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage(mes), monsterList_.Count, status.MonsterCapacity);
		}
	}

	//リストで使うオブジェクトを読み込む
	void loadObject()
	{
		// Replaces both container lists with new empty lists and does not destroy what they held.
		// Callers that rebuild, such as removeMonster and resetScrollList, destroy the old
		// containers first.
		containerList_ = new List<SummonMonsterScrollContainer>();
		emptyContainerList_ = new List<SummonMonsterScrollContainer>();
		scrollList_ = GetComponent<UIScrollList>();
		container_ = SceneResources.load<GameObject>("globalAssets.unity3d", "monsterListContainer");
		item_ = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterScrollItem");
		emptyBg_ = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterEmptyBg");
	}

	/// <summary>
	/// リストをセットアップする (編成用)
	/// </summary>
	public void setup(SummonMonsterScrollItem.DraggableDirection direction, Action sortCallback,  SummonMonsterScrollItem.summonItemInputDelegate tap, SummonMonsterScrollItem.summonItemInputDelegate dragStart, SummonMonsterScrollItem.summonItemInputDelegate drop)
	{
		// Formation build. The callbacks are kept in fields so that removeMonster and
		// resetScrollList can rebuild with them later.
		draggableDirection_ = direction;
		tapCallback_ = tap;
		dragStartCallback_ = dragStart;
		dropCallback_ = drop;
		UIScrollListEx scrollListEx = GetComponent<UIScrollListEx>();

		sortCallback_ = sortCallback;

		int count = 0;

		loadObject();

		// All later row and slot arithmetic in this class indexes this list, so it must be
		// replaced before any row is built.
		monsterList_ = filter_.getMonsterFilterLingList();

		//新着モンスターにフラグを立てる
		int newsCount = Singleton<HudNewMarkerManager>.Instance.getNewsCount(HudNewMarkerManager.NewsId.Monster);

		// Keeps GetRange in bounds: with 12 news and 8 monsters, only 8 are flagged.
		newsCount = Mathf.Clamp(newsCount, 0, monsterList_.Count);
		// CreatedSort puts the newest first, so the first newsCount entries are the newest
		// monsters. The newStatuses_ guard flags only on the first formation setup of this
		// component, and rebuilds through removeMonster do not flag again.
		if (newsCount > 0 && newStatuses_ == null)
		{
			monsterList_.Sort(CreatedSort);
			newStatuses_ = monsterList_.GetRange(0, newsCount);
			for (int i = 0; i < newStatuses_.Count; ++i)
			{
				newStatuses_[i].IsNew = true;
			}
		}

		// Queues a clearMonsterNews request after flagging. The result is ignored; the local IsNew
		// flags stay set.
		ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
		{
			var api = (WebApiClient)sender;
			api.clearMonsterNews(result =>
			{
				return;
			});
		});

		InsertEventParameter insertEvent = Singleton<InsertEventParameter>.Instance;

		// Tutorial mode ignores saved preferences and sorts by level descending, then by id.
		// Otherwise an unsaved order defaults to 1, which is descending.
		if (!insertEvent.isTutorialMode)
		{
			sortIndex_ = PlayerPrefs.GetInt(sortKey_g, 0);
			sortOrder_ = PlayerPrefs.GetInt(sortOrderKey_g, 1);
			nowSortData_ = getNowSortData(sortIndex_);
			sortMonster(nowSortData_, sortOrder_);
		}
		else
		{
			sortIndex_ = 0;
			sortOrder_ = 1;
			nowSortData_ = getNowSortData(sortIndex_);
			sortMonsterForTutorial();
		}
		// maxCount counts monsters, not rows: with maxItemNum 30 and line_ 2, at most 15 rows are
		// built when UIScrollListEx is present. Without it, every monster gets a row.
		int maxCount = scrollListEx != null ? Math.Min(maxItemNum, monsterList_.Count) : monsterList_.Count;
		GameObject containerObject;
		SummonMonsterScrollContainer container;
		int drawNum;
		// One row per pass, with the last row trimmed. For 7 monsters and line_ 2 the rows get 2,
		// 2, 2 and 1 monsters.
		while (count < maxCount)
		{
			containerObject = Instantiate(container_) as GameObject;
			container = containerObject.GetComponent<SummonMonsterScrollContainer>();
			drawNum = line_;
			if (count + drawNum > monsterList_.Count)
			{
				drawNum = monsterList_.Count - count;
			}
			container.setEmptyBg(emptyBg_, line_);
			// count is passed as the list index of the row's first monster.
			container.setMonster(item_, direction, nowSortData_.ViewStateType, count, monsterList_.GetRange(count, drawNum).ToArray());
			container.setDelegate(tap, dragStart, drop, null);
			scrollList_.AddItem(containerObject);
			containerList_.Add(container);
			count += drawNum;
		}
		// Pads with empty rows up to 9. For example, 3 filled rows add 6 empty ones, which go to
		// emptyContainerList_ and not to containerList_.
		if (containerList_.Count < minContainerCount_g)
		{
			for (int i = containerList_.Count; i < minContainerCount_g; i++)
			{
				containerObject = Instantiate(container_) as GameObject;
				container = containerObject.GetComponent<SummonMonsterScrollContainer>();
				container.setEmptyBg(emptyBg_, line_);
				scrollList_.AddItem(containerObject);
				emptyContainerList_.Add(container);
			}
		}
		if (scrollListEx != null)
		{
			// Total rows are rounded up: 7 monsters with line_ 2 gives 3 + 1 = 4.
			scrollListEx.setMaxItemNum(monsterList_.Count / line_ + (monsterList_.Count % line_ == 0 ? 0 : 1), true);
			Action<IUIListObject, int> switchItemAC = (obj, id) =>
			{
				// A recycled row with logical id shows monsters from id * line_. For example, id 5
				// with line_ 2 starts at index 10, and the last row is trimmed to the monsters
				// that remain.
				int index = id * line_;
				SummonMonsterScrollContainer slotContainer = obj.gameObject.GetComponent<SummonMonsterScrollContainer>();
				int drawSlotNum = line_;
				if (index + drawSlotNum > monsterList_.Count)
				{
					drawSlotNum = monsterList_.Count - index;
				}
				slotContainer.setMonster(nowSortData_.ViewStateType, monsterList_.GetRange(index, drawSlotNum).ToArray());
				if (switchItemCallback_ != null)
				{
					switchItemCallback_(obj, id);
				}
			};
			scrollListEx.switchItemCallback = switchItemAC;
		}

		// Called after all rows are added so the slider measures the finished list.
		slider_.calcSize();

		msgTable_ = Singleton<MessageTableAccessor>.Instance;

		List<string> sortNameList = new List<string>();
		for (int i = 0; i < sortFuncs.Count; i++)
		{
			sortNameList.Add(msgTable_.getMessage(sortFuncs[i].NameId));
		}
		// The cost entry is added only when CostSortIndex is 0 or more. It then sits at menu
		// position sortFuncs.Count, the index getNowSortData maps to costSortFuncs.
		if (CostSortIndex >= 0)
		{
			sortNameList.Add(msgTable_.getMessage(costSortFuncs[CostSortIndex].NameId));
		}

		if (sortMenu_ == null)
		{
			setSortMenu(sortNameList, true);
		}
		sortButton_.Text = msgTable_.getMessage(nowSortData_.NameId);

		// Opening the menu disables the button and shifts it 540 units along -z. The close
		// callback in setSortMenu reverses the same shift, so the two offsets must stay paired.
		HudUtil.setButtonDelegate(sortButton_, "nt_sys_000", () => 
		{
			sortButton_.transform.localScale = Vector3.one;
			sortButton_.controlIsEnabled = false;
			sortMenu_.open(sortIndex_);
			sortButton_.transform.localPosition += Vector3.back * 540;
		});
		sortOrderButton_.Text = msgTable_.getMessage(sortOrderMsgId[sortOrder_]);
		HudUtil.setButtonDelegate(sortOrderButton_, "nt_sys_000", () =>
		{
			// Toggles 0 and 1, re-sorts in place through sort(), which also refreshes both button
			// texts, then persists the new order.
			sortOrder_ = 1 - sortOrder_;
			sort(sortIndex_, sortOrder_);
			PlayerPrefs.SetInt(sortOrderKey_g, sortOrder_);
			PlayerPrefs.Save();
		});

		listCount_.Text = PossessionText;
	}

	/// <summary>
	/// リストをセットアップする (タップのみ)
	/// </summary>
	public void setup(SummonMonsterScrollItem.summonItemInputDelegate tap)
	{
		// Tap-only build. Unlike the formation build, it has no drag callbacks and no sort
		// callback, and it calls UIScrollListEx without a null check.
		tapCallback_ = tap;
		UIScrollListEx scrollListEx = this.GetComponent<UIScrollListEx>();
		
		sortCallback_ = null;
		
		int count = 0;
		
		loadObject();
		
		monsterList_ = filter_.getMonsterFilterLingList();
		
		//新着モンスターにフラグを立てる
		int newsCount = Singleton<HudNewMarkerManager>.Instance.getNewsCount(HudNewMarkerManager.NewsId.Monster);
		
		newsCount = Mathf.Clamp(newsCount, 0, monsterList_.Count);
		
		// No newStatuses_ guard here, so the newest monsters are flagged again on every call.
		if (newsCount > 0)
		{
			monsterList_.Sort(CreatedSort);
			var newStatuses = monsterList_.GetRange(0, newsCount);
			for (int i = 0; i < newStatuses.Count; ++i)
			{
				newStatuses[i].IsNew = true;
			}
		}

		sortIndex_ = PlayerPrefs.GetInt(sortKey_g, 0);
		// An unsaved order defaults to 0 (ascending) here, unlike the formation build.
		sortOrder_ = PlayerPrefs.GetInt(sortOrderKey_g, 0);
		nowSortData_ = getNowSortData(sortIndex_);
		sortMonster(nowSortData_, sortOrder_);
		
		GameObject containerObject;
		SummonMonsterScrollContainer container;
		int drawNum;
		// 45 is a monster count: with line_ 3 that is 15 rows.
		while (count < Math.Min(45, monsterList_.Count))
		{
			containerObject = Instantiate(container_) as GameObject;
			container = containerObject.GetComponent<SummonMonsterScrollContainer>();
			drawNum = line_;
			if (count + drawNum > monsterList_.Count)
			{
				drawNum = monsterList_.Count - count;
			}
			container.setEmptyBg(emptyBg_, line_);
			container.setMonster(item_, SummonMonsterScrollItem.DraggableDirection.None, nowSortData_.ViewStateType, count, monsterList_.GetRange(count, drawNum).ToArray());
			container.setDelegate(tap, null, null, null);
			scrollList_.AddItem(containerObject);
			containerList_.Add(container);
			count += drawNum;
		}
		if (containerList_.Count < minLibContainerCount_g)
		{
			for (int i = containerList_.Count; i < minLibContainerCount_g; i++)
			{
				containerObject = Instantiate(container_) as GameObject;
				container = containerObject.GetComponent<SummonMonsterScrollContainer>();
				container.setEmptyBg(emptyBg_, line_);
				scrollList_.AddItem(containerObject);
				emptyContainerList_.Add(container);
			}
		}

		// Row count rounded up, as in the formation build: 10 monsters with line_ 3 gives 3 + 1 =
		// 4.
		scrollListEx.setMaxItemNum((monsterList_.Count / line_) + (monsterList_.Count % line_ == 0 ? 0 : 1), true);
		Action<IUIListObject, int> switchItemAC = (obj, id) => 
		{
			int index = id  * line_;
			SummonMonsterScrollContainer slotContainer = obj.gameObject.GetComponent<SummonMonsterScrollContainer>();
			int drawSlotNum = line_;
			if (index + drawSlotNum > monsterList_.Count)
			{
				drawSlotNum = monsterList_.Count - index;
			}
			slotContainer.setMonster(nowSortData_.ViewStateType, monsterList_.GetRange(index, drawSlotNum).ToArray());
		};
		scrollListEx.switchItemCallback = switchItemAC;
		
		slider_.calcSize();

		msgTable_ = Singleton<MessageTableAccessor>.Instance;

		List<string> sortNameList = new List<string>();
		for (int i = 0; i < sortFuncs.Count; i++)
		{
			sortNameList.Add(msgTable_.getMessage(sortFuncs[i].NameId));
		}
		if (CostSortIndex >= 0)
		{
			sortNameList.Add(msgTable_.getMessage(costSortFuncs[CostSortIndex].NameId));
		}
		if (sortMenu_ == null)
		{
			setSortMenu(sortNameList, false);
		}
		sortButton_.Text = msgTable_.getMessage(nowSortData_.NameId);
		
		HudUtil.setButtonDelegate(sortButton_, "nt_sys_000", () => 
			{
				sortButton_.transform.localScale = Vector3.one;
				sortButton_.controlIsEnabled = false;
				sortMenu_.open(sortIndex_);
				sortButton_.transform.localPosition += Vector3.back * 540;
			});
		sortOrderButton_.Text = msgTable_.getMessage(sortOrderMsgId[sortOrder_]);
		HudUtil.setButtonDelegate(sortOrderButton_, "nt_sys_000", () =>
			{
				sortOrder_ = 1 - sortOrder_;
				sortOrderButton_.Text = sortOrderMsgId[sortOrder_];
				sort(sortIndex_, sortOrder_);
				PlayerPrefs.SetInt(sortOrderKey_g, sortOrder_);
				PlayerPrefs.Save();
			});

		listCount_.Text = PossessionText;
	}


	/// <summary>
	/// リストをセットアップする
	/// </summary>
	public void setup(List<summonMonsterStatus> statuses, SummonMonsterScrollItem.summonItemInputDelegate tap, summonToDetailButton.SummonToDetailDelegate longPress)
	{
		// Builds from a supplied list and hides the count and the sort controls. msgTable_ and the
		// sort menu are not set up on this path.
		tapCallback_ = tap;
		UIScrollListEx scrollListEx = GetComponent<UIScrollListEx>();

		sortCallback_ = null;
		
		listCount_.transform.parent.gameObject.SetActive(false);
		sortButton_.gameObject.SetActive(false);
		sortOrderButton_.gameObject.SetActive(false);

		int count = 0;
		
		loadObject();

		// Index 5 is the MonsterNoSort entry, whose view type is Number.
		nowSortData_ = getNowSortData(5);

		// monsterList_ refers to the caller's list, so the Sort below reorders that list in place.
		monsterList_ = statuses;
		monsterList_.Sort(MonsterNoSort);
		
		GameObject containerObject;
		SummonMonsterScrollContainer container;
		int drawNum;
		while (count < Math.Min(45, monsterList_.Count))
		{
			containerObject = Instantiate(container_) as GameObject;
			container = containerObject.GetComponent<SummonMonsterScrollContainer>();
			drawNum = line_;
			if (count + drawNum > monsterList_.Count)
			{
				drawNum = monsterList_.Count - count;
			}
			container.setEmptyBg(emptyBg_, line_);
			container.setMonster(item_, SummonMonsterScrollItem.DraggableDirection.None, monsterIcon.ParameterView.Number, count, monsterList_.GetRange(count, drawNum).ToArray());
			container.setDelegate(tap, null, null, longPress);
			// Turns off protect handling from the detail view on every slot of this row.
			foreach(var scrollItem in container.ScrollItems)
			{
				scrollItem.CanDetailProtect = false;
			}
			scrollList_.AddItem(containerObject);
			containerList_.Add(container);
			count += drawNum;
		}
		
		scrollListEx.setMaxItemNum((monsterList_.Count / line_) + (monsterList_.Count % line_ == 0 ? 0 : 1), true);
		Action<IUIListObject, int> switchItemAC = (obj, id) =>
		{
			int index = id  * line_;
			SummonMonsterScrollContainer slotContainer = obj.gameObject.GetComponent<SummonMonsterScrollContainer>();
			int drawSlotNum = line_;
			if (index + drawSlotNum > monsterList_.Count)
			{
				drawSlotNum = monsterList_.Count - index;
			}
			slotContainer.setMonster(nowSortData_.ViewStateType, monsterList_.GetRange(index, drawSlotNum).ToArray());
		};
		scrollListEx.switchItemCallback = switchItemAC;

		slider_.calcSize();
	}
	//ソートメニューを設定
	void setSortMenu(List<string> nameList, bool isTwoLine)
	{
		// The menu is loaded, parented beside this list and centred on the main camera, 470 units
		// deeper in z than this list.
		sortMenu_ = Instantiate(SceneResources.load<GameObject>("summonMonsterSortMenu")).GetComponent<SummonMonsterSortMenu>();
		sortMenu_.transform.parent = this.transform.parent;
		sortMenu_.transform.position = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, this.transform.position.z + 470); 
		// Selection callback. -1 re-reads the filtered list and rebuilds every container through
		// resetScrollList. A different non-negative index re-sorts in place, and the index already
		// active does nothing.
		sortMenu_.setup(nameList, sortButton_,isTwoLine,
		                (int res) => 
		                {
							if(res == -1)
							{
								monsterList_ = filter_.getMonsterFilterLingList();
								resetScrollList(isTwoLine);
								ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
								sortButton_.controlIsEnabled = false;
							}
		                    else if (res >=0 && res != sortIndex_)
		                    {
		                        sortIndex_ = res;
		                        sort(sortIndex_, sortOrder_);
		                        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		                        sortButton_.controlIsEnabled = false;
		                    }
		                },
		                (bool isChanged) => 
		                {
		                    // Close callback. It undoes the -540 shift, then saves only when the
		                    // choice changed and lies inside sortFuncs, so a cost sort is never
		                    // persisted.
		                    sortButton_.transform.localPosition  -= Vector3.back * 540;
		                    sortButton_.controlIsEnabled = true;
		                    if (isChanged)
		                    {
		                        bool isSave = true;
		                        if (sortIndex_ >= sortFuncs.Count)
		                        {
		                            isSave = false;
		                        }
		                        if (isSave)
		                        {
		                            PlayerPrefs.SetInt(sortKey_g, sortIndex_);
		                            PlayerPrefs.Save();
		                        }
		                        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		                    }
		                });
	}

	
	void sortMonster(sortData data,  int order)
	{
		var func = data.Func;
		var subFunc = data.SubFunc;
		// Only the primary comparer is flipped by the order. Ties fall to subFunc and then to
		// idSort, both always ascending. For example, a descending level sort still orders two
		// level-10 monsters by character number, then by id.
		int mul = (0 == order) ? 1 : -1;
		monsterList_.Sort((summonMonsterStatus x, summonMonsterStatus y) => 
		                  {
                            int value = func(x, y) * mul;
                            if (value == 0)
                            {
                                value = subFunc(x, y);
                                if (value == 0)
                                {
                                    value = idSort(x, y);
                                }
                            }
                            return value;
		                  });
	}

    void sortMonsterForTutorial()
    {
        // Level descending, with ties broken by ascending id.
        monsterList_.Sort((summonMonsterStatus x, summonMonsterStatus y) =>
                  {
                      int value = LevelSort(x, y) * -1;
                      if (value == 0)
                      {
                          value = idSort(x, y);
                      }
                      return value;
                  });
    }

	public void sort(int sortIndex, int sortOrder)
	{
		// Refreshes the existing containers in place without creating or destroying any.
		UIScrollListEx scrolllistEx = scrollList_.gameObject.GetComponent<UIScrollListEx>();
 		// Returns before doing anything if no list has been built yet.
 		if (monsterList_ == null)
        {
            return;
        }
        nowSortData_ = getNowSortData(sortIndex);
        sortMonster(nowSortData_, sortOrder);

		for (int i = 0; i < containerList_.Count;i++)
		{
			int drawSlotNum = line_;
			int index = line_ * i;
			
			int resetId = i;
			if (scrolllistEx != null)
			{
				// With recycling, the list index starts at the top row. The container shown at
				// position 0 marks where the ring of containers starts: with 15 containers and
				// that one at list position 12, pass i 5 writes container 17 - 15 = 2.
				index += (line_ * scrolllistEx.getTopItemIndex());
				int topIndex = containerList_.IndexOf(scrolllistEx.GetItem(0).gameObject.GetComponent<SummonMonsterScrollContainer>());
				resetId = topIndex + i;
				if (resetId >= containerList_.Count)
				{
					resetId -= containerList_.Count;
				}
			}
			// Trims the final row to the monsters that remain, as the build loops do.
			if (index + drawSlotNum > monsterList_.Count)
			{
				drawSlotNum = monsterList_.Count - index;
			}
			containerList_[resetId].setMonster(nowSortData_.ViewStateType, monsterList_.GetRange(index, drawSlotNum).ToArray());
		}
		// Notifies the owner after every container shows the new order.
		if (sortCallback_ != null)
		{
			sortCallback_();
		}

		//シーンのスクロールメニュー用
		if (scrolllistEx == null)
		{
			// Without UIScrollListEx the list is a plain scene menu, and its camera is refreshed
			// after the contents change.
			scrollList_.UpdateCamera();
		}
		// Both texts follow the applied sort. The order text comes from the sortOrder argument,
		// not from sortOrder_.
		sortButton_.Text = msgTable_.getMessage(nowSortData_.NameId);
		sortOrderButton_.Text = msgTable_.getMessage(sortOrderMsgId[sortOrder]);
	}

	public void removeMonster(bool isTwoLine ,params summonMonsterStatus[] status)
	{
		var scrolllistEx = GetComponent<UIScrollListEx>();
		// Removes the statuses from the filter object. The recycling path below re-reads the list
		// from the filter through setup.
		if (status != null)
		{
			for(int i = 0; i < status.Length; i++)
			{
				filter_.RemoveMonster(status[i]);
			}
		}
		//図鑑の解放モードの場合
		if (scrolllistEx != null)
		{
			// Keeps the scroll position across the full rebuild and restores it after the row
			// containers are recreated.
			float topPosition = scrollList_.ScrollPosition;
			scrollList_.ClearList(false);
			for (int i = 0; i < containerList_.Count; i++)
			{
				containerList_[i].free();
				Destroy(containerList_[i].gameObject);
			}
			containerList_.Clear();
			for(int i = 0; i < emptyContainerList_.Count; i++)
			{
				Destroy(emptyContainerList_[i].gameObject);
			}
			emptyContainerList_.Clear();
			// isTwoLine selects the overload: true uses the formation build with drag callbacks,
			// false the tap-only build.
			if(isTwoLine)
			{
				setup(draggableDirection_ , sortCallback_,tapCallback_,dragStartCallback_,dropCallback_);
			}
			else
			{
				setup(tapCallback_);
			}
			if (fromDetailWindowCloseCallback_ != null)
			{
				setFromDetailCallback(fromDetailWindowCloseCallback_);
			}
			if (sortCallback_ != null)
			{
				sortCallback_();
			}
			scrollList_.ScrollPosition = topPosition;
			return;
		}
		
		// Path without recycling: each row is refilled from monsterList_ as it stands. The first
		// row with no monsters left marks where trimming starts. For 5 monsters, line_ 2 and 4
		// rows, row 3 gets 5 - 6 = -1, so blankIndex is 3 and one row is removed.
		int blankIndex = -1;
		for (int i = 0; i < containerList_.Count; i++)
		{
			int drawSlotNum = line_;
			int index = line_ * i;
			if (index + drawSlotNum > monsterList_.Count)
			{
				drawSlotNum = monsterList_.Count - index;
			}
			if (drawSlotNum <= 0)
			{
				blankIndex = i;
				break;
			}
			containerList_[i].setMonster(ParamviewType, monsterList_.GetRange(index, drawSlotNum).ToArray());
			containerList_[i].setEmptyBg(emptyBg_, line_);
		}
		//余ったアイテムを削除
		if (blankIndex >= 0)
		{
			// Each trailing row is detached from the scroll list, freed and destroyed, then
			// dropped from containerList_ in one range.
			int deleteNum = containerList_.Count - blankIndex;
			for (int i = blankIndex; i < containerList_.Count; i++)
			{
				scrollList_.RemoveItem(containerList_[i].GetComponent<UIListItemContainer>(), false);
				containerList_[i].free();
				Destroy(containerList_[i].gameObject);
			}
			containerList_.RemoveRange(blankIndex, deleteNum);
		}
		// Pads filled and empty rows together back up to 9.
		if (containerList_.Count + emptyContainerList_.Count < minContainerCount_g)
		{
			for (int i = containerList_.Count + emptyContainerList_.Count; i < minContainerCount_g; i++)
			{
				var containerObject = Instantiate(container_) as GameObject;
				var container = containerObject.GetComponent<SummonMonsterScrollContainer>();
				container.setEmptyBg(emptyBg_, line_);
				scrollList_.AddItem(containerObject);
				emptyContainerList_.Add(container);
			}
		}
		if (sortCallback_ != null)
		{
			sortCallback_();
		}
		// Camera, slider and count text are refreshed after the row count may have changed.
		scrollList_.UpdateCamera();
		slider_.calcSize();
		listCount_.Text = PossessionText;
	}

	public void replaceMonsterStatus(summonMonsterStatus oldStatus, summonMonsterStatus newStatus)
	{
		// Only a status with the same Id may replace another one, so a mismatch changes nothing.
		if (oldStatus.Id != newStatus.Id)
		{
			return;
		}
		// A negative index from the filter means the old status was not found, and nothing is
		// redrawn.
		int index = filter_.SetNewMonsterStatus(oldStatus, newStatus);
		if (index < 0)
		{
			return;
		}

		//モンスター図鑑用
		if (GetComponent<UIScrollListEx>() != null)
		{
			// Only monsters in the currently built window have a container; index is then mapped
			// onto the recycled container ring. For example, with 15 containers and line_ 2, index
			// 34 maps to 4, which is container 2, slot 0.
			int topIndex = scrollList_.getTopItemIndex() * line_;
			if (index < topIndex || index >= topIndex + containerList_.Count * line_)
			{
				return;
			}
			index = index % (containerList_.Count * line_);
		}

		// Row and slot of the index. With line_ 2, index 5 is row 2, slot 1. A row outside
		// containerList_ is skipped.
		int setId = index / line_;
		int setTarget = index % line_;
		if (setId < containerList_.Count)
		{
			containerList_[setId].ScrollItems[setTarget].setMonster(newStatus, ParamviewType, true);
		}
	}

	public void freeList()
	{
		// Teardown. It clears local new flags, resets the news counter to 0, queues
		// clearMonsterNews, destroys all containers and drops the filter.
		HudNewMarkerManager markerManager = Singleton<HudNewMarkerManager>.Instance;

        int newsCount = markerManager.getNewsCount(HudNewMarkerManager.NewsId.Monster);

        // いくつかのモンスターフラグをリセットします。  
        if (newsCount > 0)
        {
            // The newest newsCount monsters are the ones that were flagged, so sorting
            // newest-first again reaches the same entries before their flags are cleared.
            monsterList_.Sort(CreatedSort);
            newsCount = Mathf.Clamp(newsCount, 0, monsterList_.Count);
            var newStatuses = monsterList_.GetRange(0, newsCount);
            for (int i = 0; i < newStatuses.Count; ++i)
            {
                newStatuses[i].IsNew = false;
            }
        }


		markerManager.setDataValue(HudNewMarkerManager.NewsId.Monster, 0);

		ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
        {
            var api = (WebApiClient)sender;
            api.clearMonsterNews(result =>
            {
                return;
            });
        });
		
		scrollList_.ClearList(false);
		for (int i = 0; i < containerList_.Count; i++)
		{
			containerList_[i].free();
			Destroy(containerList_[i].gameObject);
		}
		containerList_.Clear();
		for(int i = 0; i < emptyContainerList_.Count; i++)
		{
			Destroy(emptyContainerList_[i].gameObject);
		}
		emptyContainerList_.Clear();

		LoadMonsterImage.unloadMonsterDetailImage();
		// With filter_ null, any later build or sort-menu rebuild that reads the filter throws a
		// NullReferenceException.
		filter_ = null;
	}

	/// <summary>
	/// モンスターIDが一致するスクロールアイテムを取得
	/// </summary>
	public SummonMonsterScrollItem getScrollItem(int id)
	{
		// Uses the first status with this Id and maps it to a row and slot as replaceMonsterStatus
		// does. Returns null when no status has the Id or its row is not currently built.
		int index = monsterList_.FindIndex( st => st.Id == id);
        if (index < 0)
        {
            return null;
        }

        //モンスター図鑑用
        if (GetComponent<UIScrollListEx>() != null)
        {
            int topIndex = scrollList_.getTopItemIndex() * line_;
            if (index < topIndex || index >= topIndex + containerList_.Count * line_)
            {
                return null;
            }
            index = index % (containerList_.Count * line_);
        }

        int setId = index / line_;
        int setTarget = index % line_;
        if (setId >= containerList_.Count)
        {
            return null;
        }
		return containerList_[setId].ScrollItems[setTarget];
	}

	/// <summary>
	/// モンスターのステータスが一致するスクロールアイテムを取得
	/// </summary>
	public SummonMonsterScrollItem getScrollItem(summonMonsterStatus status)
	{
		// Same mapping as the Id overload, but the status is found by IndexOf using the list's
		// default equality.
		int index = monsterList_.IndexOf(status);
		if (index < 0)
		{
			return null;
		}
		
		//モンスター図鑑用
		if (GetComponent<UIScrollListEx>() != null)
		{
			int topIndex = scrollList_.getTopItemIndex() * line_;
			if (index < topIndex || index >= topIndex + containerList_.Count * line_)
			{
				return null;
			}
			index = index % (containerList_.Count * line_);
		}
		
		int setId = index / line_;
		int setTarget = index % line_;
		if (setId >= containerList_.Count)
		{
			return null;
		}
		return containerList_[setId].ScrollItems[setTarget];
	}

	/// <summary>
	/// 条件に合うスクロールアイテムを取得
	/// </summary>
	public List<SummonMonsterScrollItem> getScrollItem(Predicate<summonMonsterStatus> match, int maxCount = -1)
	{
		// Each match outside the built window is skipped. Matches before the top row are skipped
		// even without UIScrollListEx. A positive maxCount stops the search early, and the default
		// -1 means no limit.
		var retList = new List<SummonMonsterScrollItem>();

		var findData = monsterList_.FindAll(match);
		for (int findIndex = 0; findIndex < findData.Count; findIndex++)
		{
			int index = monsterList_.IndexOf(findData[findIndex]);
			if (index < scrollList_.getTopItemIndex() * line_)
			{
				continue;
			}

			//モンスター図鑑用
			if (GetComponent<UIScrollListEx>() != null)
			{
				int topIndex = scrollList_.getTopItemIndex() * line_;
				if (index < topIndex || index >= topIndex + containerList_.Count * line_)
				{
					continue;
				}
				index = index % (containerList_.Count * line_);
			}

			int setId = index / line_;
			int setTarget = index % line_;
			if (setId >= containerList_.Count)
			{
				continue;
			}
			retList.Add(containerList_[setId].ScrollItems[setTarget]);

			if (maxCount > 0 && retList.Count == maxCount)
			{
				break;
			}
		}

		return retList;
	}

	/// <summary>
	/// 条件に合うモンスターのステータスを取得
	/// </summary>
	public List<summonMonsterStatus> getMonsterStatuses(Predicate<summonMonsterStatus> match, int maxCount = -1)
	{
		// Returns statuses in list order whether or not a row shows them. A positive maxCount caps
		// the result.
		var retList = new List<summonMonsterStatus>();

		var findData = monsterList_.FindAll(match);
		for (int findIndex = 0; findIndex < findData.Count; findIndex++)
		{
			retList.Add(findData[findIndex]);
			if (maxCount > 0 && retList.Count == maxCount)
			{
				break;
			}
		}

		return retList;
	}

	public Dictionary<int, summonMonsterStatus> getAllMonsterStatuses(Predicate<summonMonsterStatus> match)
	{
		var retDic = new Dictionary<int, summonMonsterStatus>();
		var findData = monsterList_.FindAll(match);
		for (int findIndex = 0; findIndex < findData.Count; findIndex++)
		{
			// Dictionary.Add throws ArgumentException if two matching statuses share an Id.
			retDic.Add(findData[findIndex].Id, findData[findIndex]);
		}

		return retDic;
	}

	/// <summary>
	/// 図鑑で生成するアイテムの最大数
	/// </summary>
	private int maxItemNum = 30;


	//ソートに使う関数
	static int idSort(summonMonsterStatus x , summonMonsterStatus y)
	{
		// Subtraction comparers sort ascending: a negative result puts x first.
		return (x.Id - y.Id);
	}
	static int LevelSort(summonMonsterStatus x , summonMonsterStatus y )
	{
		return (x.Level - y.Level);
	}
	
	static int HpSort(summonMonsterStatus x , summonMonsterStatus y )
	{
		return (int)(x.HpL - y.HpL);
	}
	
	static int AtkSort(summonMonsterStatus x , summonMonsterStatus y )
	{
		return (x.Atk - y.Atk);
	}
	
	static int DefSort(summonMonsterStatus x , summonMonsterStatus y )
	{
		return (x.Def - y.Def);
	}
	
	static int UnitSort(summonMonsterStatus x , summonMonsterStatus y )
	{
		return (x.ForSortUnit - y.ForSortUnit);
	}

	static int ProtectSort(summonMonsterStatus x, summonMonsterStatus y)
	{
		// Protected monsters come first in ascending order, and order 1 in sortMonster moves them
		// last.
		if (x.IsProtect == y.IsProtect)
		{
			return 0;
		}
		return (x.IsProtect)? -1 : 1;
	}

	static int CreatedSort(summonMonsterStatus x, summonMonsterStatus y)
	{
		// y minus x puts the larger CreatedTime, the newest monster, first.
		return (y.CreatedTime - x.CreatedTime);
	}

    /// <summary>
    /// 図鑑Noソート
    /// </summary>
    static int MonsterNoSort(summonMonsterStatus x, summonMonsterStatus y)
    {
        // Orders by the sort number the monster table gives for MonsterId, not by the status Id.
        MonsterTableAccessor table = Singleton<MonsterTableAccessor>.Instance;
        int xSortNo = table.getSortNo(x.MonsterId);
        int ySortNo = table.getSortNo(y.MonsterId);
        return (xSortNo - ySortNo);
    }

    /// <summary>
    /// キャラ別で図鑑Noソート
    /// </summary>
    static int MonsterCharaSort(summonMonsterStatus x, summonMonsterStatus y)
    {
        // Character sort number first, then the plain sort number to break ties.
        MonsterTableAccessor table = Singleton<MonsterTableAccessor>.Instance;

        int sortNo;
        int xSortNo = table.getCharSortNo(x.MonsterId);
        int ySortNo = table.getCharSortNo(y.MonsterId);

        sortNo = xSortNo - ySortNo;

        if (sortNo == 0)
        {
            xSortNo = table.getSortNo(x.MonsterId);
            ySortNo = table.getSortNo(y.MonsterId);

            sortNo = xSortNo - ySortNo;
        }

        return sortNo;
    }

	static int GvgCostSort(summonMonsterStatus x , summonMonsterStatus y)
	{
		MonsterTableAccessor table = Singleton<MonsterTableAccessor>.Instance;

		// Compares the BP cost the table gives for each monster.
		int xCost = table.getBpCost(x.MonsterId);
		int yCost = table.getBpCost(y.MonsterId);

		return (xCost - yCost);
	}

	static int MiniRankCostSort(summonMonsterStatus x , summonMonsterStatus y)
	{
		MonsterTableAccessor table = Singleton<MonsterTableAccessor>.Instance;

		// Compares league cost, the value shown by the LeagueCost view.
		int xCost = table.getLeagueCost(x.MonsterId);
		int yCost = table.getLeagueCost(y.MonsterId);
		
		return (xCost - yCost);
	}

	static int RareSort(summonMonsterStatus x , summonMonsterStatus y)
	{
		MonsterTableAccessor table = Singleton<MonsterTableAccessor>.Instance;
		
		// Higher rarity sorts later when the order is ascending.
		int xRare = table.getRare(x.MonsterId);
		int yRare = table.getRare(y.MonsterId);
		
		return (xRare - yRare);
	}

	public int CostSortIndex 
	{
		// -1 means no cost entry. It must be set before setup for the menu to list the entry.
		// While sortIndex_ is at or past sortFuncs.Count, it must be 0 or 1.
		get { return costSortIndex_; } 
		set { costSortIndex_ = value;}
	}
	int costSortIndex_ = -1;

	public List<SummonMonsterScrollContainer> MonsterList
	{
		// Returns the filled row containers, not statuses, and leaves out empty padding rows.
		get { return containerList_; }
	}

	public void sortEnabled(bool enable)
	{
		// Enables or disables the sort menu button.
		this.sortButton_.controlIsEnabled = enable;
	}
  

	/// <summary>
	/// 詳細から戻った時のcallback登録
	/// </summary>
	public void setFromDetailCallback(Action<SummonMonsterScrollItem> callback)
	{
		// Only the first callback is stored for later rebuilds. Later calls still apply their own
		// callback to the items that exist now.
		if (fromDetailWindowCloseCallback_ == null)
		{
			fromDetailWindowCloseCallback_ = callback;
		}

		foreach (var container in containerList_)
		{
			foreach (var item in container.ScrollItems)
			{
				item.setFromDetailCallback(callback);
			}
		}
	}

	public void setRepositionOnEnable(bool enable)
	{
		// Passes the flag directly to the underlying scroll list.
		scrollList_.repositionOnEnable = enable;
	}

	private sortData getNowSortData(int sortIndex)
	{
		// Indexes 0 to 8 select sortFuncs, and 9 selects the cost entry. With CostSortIndex at -1,
		// index 9 makes costSortFuncs[-1] throw ArgumentOutOfRangeException.
		return (sortIndex < sortFuncs.Count) ? sortFuncs[sortIndex] : costSortFuncs[CostSortIndex];
	}

	private void resetScrollList(bool isTwoLine)
	{
		// Full rebuild for a sort-menu result of -1. Containers are destroyed, rebuilt from the
		// refreshed filtered list, then callbacks and scroll position are restored.
		float topPosition = scrollList_.ScrollPosition;
		scrollList_.ClearList(false);
		for (int i = 0; i < containerList_.Count; i++)
		{
			containerList_[i].free();
			Destroy(containerList_[i].gameObject);
		}
		containerList_.Clear();
		for(int i = 0; i < emptyContainerList_.Count; i++)
		{
			Destroy(emptyContainerList_[i].gameObject);
		}
		emptyContainerList_.Clear();
		if(isTwoLine)
		{
			// The formation rows (two-line) are rebuilt with drag callbacks, and the tap-only rows
			// (three-line) without them.
			resistContainerInScrollListForTwoLine();
		}
		else
		{
			resistContainerInScrollListForThreeLine();
		}
		slider_.calcSize();
		listCount_.Text = PossessionText;
		if (fromDetailWindowCloseCallback_ != null)
		{
			setFromDetailCallback(fromDetailWindowCloseCallback_);
		}
		if (sortCallback_ != null)
		{
			sortCallback_();
		}
		// Positions within 0.001 of either end snap to that end: 0.9995 becomes 1 and 0.0004
		// becomes 0.
		if (topPosition < 0.001f)
		{
			scrollList_.ScrollPosition = 0;
		}
		else if (topPosition > 0.999f)
		{
			scrollList_.ScrollPosition = 1;
		}
		else
		{
			scrollList_.ScrollPosition = topPosition;
		}
	}

	/// <summary>
	/// Repeats the formation build's row construction without news flags, preference loading or
	/// menu wiring, using the callbacks stored by setup.
	/// </summary>
	private void resistContainerInScrollListForTwoLine()
	{
		UIScrollListEx scrollListEx = GetComponent<UIScrollListEx>();
		int count = 0;
		//フィルタの作製
		monsterList_ = filter_.getMonsterFilterLingList();
		nowSortData_ = getNowSortData(sortIndex_);
		sortMonster(nowSortData_, sortOrder_);
		
		int maxCount = scrollListEx != null ? Math.Min(maxItemNum, monsterList_.Count) : monsterList_.Count;
		while (count < maxCount)
		{
			GameObject containerObject = Instantiate(container_) as GameObject;
			SummonMonsterScrollContainer container = containerObject.GetComponent<SummonMonsterScrollContainer>();
			int drawNum = line_;
			if (count + drawNum > monsterList_.Count)
			{
				drawNum = monsterList_.Count - count;
			}
			container.setEmptyBg(emptyBg_, line_);
			container.setMonster(item_, draggableDirection_, nowSortData_.ViewStateType, count, monsterList_.GetRange(count, drawNum).ToArray());
			container.setDelegate(tapCallback_, dragStartCallback_, dropCallback_, null);
			scrollList_.AddItem(containerObject);
			containerList_.Add(container);
			count += drawNum;
		}
		if (containerList_.Count < minContainerCount_g)
		{
			for (int i = containerList_.Count; i < minContainerCount_g; i++)
			{
				var c = Instantiate(container_) as GameObject;
				var emptyContainer = c.GetComponent<SummonMonsterScrollContainer>();
				emptyContainer.setEmptyBg(emptyBg_, line_);
				scrollList_.AddItem(c);
				emptyContainerList_.Add(emptyContainer);
			}
		}
		if (scrollListEx != null)
		{
			scrollListEx.setMaxItemNum(monsterList_.Count / line_ + (monsterList_.Count % line_ == 0 ? 0 : 1), true);
			Action<IUIListObject, int> switchItemAC = (obj, id) =>
			{
				int index = id * line_;
				SummonMonsterScrollContainer slotContainer = obj.gameObject.GetComponent<SummonMonsterScrollContainer>();
				int drawSlotNum = line_;
				if (index + drawSlotNum > monsterList_.Count)
				{
					drawSlotNum = monsterList_.Count - index;
				}
				slotContainer.setMonster(nowSortData_.ViewStateType, monsterList_.GetRange(index, drawSlotNum).ToArray());
				if (switchItemCallback_ != null)
				{
					switchItemCallback_(obj, id);
				}
			};
			scrollListEx.switchItemCallback = switchItemAC;
		}
	}

	/// <summary>
	/// Repeats the tap-only build's row construction: up to 45 monsters, padding to
	/// minLibContainerCount_g, and a recycling callback with no switchItemCallback_ forwarding.
	/// </summary>
	private void resistContainerInScrollListForThreeLine()
	{
		UIScrollListEx scrollListEx = GetComponent<UIScrollListEx>();
		//フィルタの作製
		monsterList_ = filter_.getMonsterFilterLingList(); 
		
		int count = 0;
		nowSortData_ = getNowSortData(sortIndex_);
		sortMonster(nowSortData_, sortOrder_);
		while (count < Math.Min(45, monsterList_.Count))
		{
			GameObject containerObject = Instantiate(container_) as GameObject;
			SummonMonsterScrollContainer container = containerObject.GetComponent<SummonMonsterScrollContainer>();
			int drawNum = line_;
			if (count + drawNum > monsterList_.Count)
			{
				drawNum = monsterList_.Count - count;
			}
			container.setEmptyBg(emptyBg_, line_);
			container.setMonster(item_, SummonMonsterScrollItem.DraggableDirection.None, nowSortData_.ViewStateType, count, monsterList_.GetRange(count, drawNum).ToArray());
			container.setDelegate(tapCallback_, null, null, null);
			scrollList_.AddItem(containerObject);
			containerList_.Add(container);
			count += drawNum;
		}
		if (containerList_.Count < minLibContainerCount_g)
		{
			for (int i = containerList_.Count; i < minLibContainerCount_g; i++)
			{
				var container = Instantiate(this.container_) as GameObject;
				var emptyContainer = container.GetComponent<SummonMonsterScrollContainer>();
				emptyContainer.setEmptyBg(emptyBg_, line_);
				scrollList_.AddItem(container);
				emptyContainerList_.Add(emptyContainer);
			}
		}
		
		scrollListEx.setMaxItemNum((monsterList_.Count / line_) + (monsterList_.Count % line_ == 0 ? 0 : 1), true);
		Action<IUIListObject, int> switchItemAC = (obj, id) =>
		{
			int index = id  * line_;
			SummonMonsterScrollContainer slotContainer = obj.gameObject.GetComponent<SummonMonsterScrollContainer>();
			int drawSlotNum = line_;
			if (index + drawSlotNum > monsterList_.Count)
			{
				drawSlotNum = monsterList_.Count - index;
			}
			slotContainer.setMonster(nowSortData_.ViewStateType, monsterList_.GetRange(index, drawSlotNum).ToArray());
		};
		scrollListEx.switchItemCallback = switchItemAC;
	}

}
