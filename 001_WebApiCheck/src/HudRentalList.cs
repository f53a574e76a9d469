/*
 * Builds a scrolling list of rental players and reports which one the user picks. setup or
 * setupWhenGuildBattle must be called first to store the callback, take the UIScrollList on this
 * object and create the tracking lists. Assistant data then comes from the held result, a load
 * through AssistantListManager, or a friend-list web call. getAssistantList turns the response
 * Hashtable into RentalUserInfo entries, and creatSliderList packs them two per row prefab.
 * selectCallBack keeps one item selected and forwards its info. cleaning destroys everything that
 * was built, and stopCreateSliderList blocks any build still pending.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HudRentalList : MonoBehaviour {
	
	[SerializeField]
	private WordAnimItem midDesc_ = null;

	/// <summary>
	/// Every HudRentalListItem placed in rows, including the no-assistant item; cleaning frees and
	/// destroys each one.
	/// </summary>
	private List<HudRentalListItem> rentalItemList_ = null;
	
	private UIScrollList scrollList_ = null;
	
	private System.Action<RentalUserInfo> selectAction_ = null;
	
	private HudRentalListItem curSelectItem_ = null;
	
	/// <summary>
	/// Row prefab instances, each holding up to two entries; the first row also holds the
	/// no-assistant item.
	/// </summary>
	private List<GameObject> rentalTwoList_ = null;

	/// <summary>
	/// Only stopCreateSliderList sets this and nothing here clears it, so every later build on this
	/// component is skipped.
	/// </summary>
	private bool isStartBattle;	// 戦闘開始の場合は生成しない
	
	/**
	 * モンスター選択リストの初期化
	 */
	private void setupRoutine(List<int> selectedDeckMonsterIds)
	{
		
		// 助っ人リストを取る必要があるかのチェック
		PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
		
		// 保持しているリストを使うかどうか
		bool isUseHeldList = (AssistantListManager.isGetListFromServer(politicMap.Mode)==false || AssistantListManager.isLimitedAssistantQuest(politicMap.Mode, Singleton<PoliticQuestSettings>.Instance));
		// The held result is reused only when the mode needs no server fetch or is a
		// limited-assistant quest, and a result is already stored; otherwise a loading animation
		// runs while the list loads.
		if ( isUseHeldList && (UserDataHolder.Own.AssitantListApiResult != null) )
		{
			List<RentalUserInfo> avilableList = getAssistantList();
			creatSliderList(avilableList, selectedDeckMonsterIds);
		}
		else
		{
			midDesc_.gameObject.SetActive(true);
			midDesc_.init(MessageTableAccessor.Instance.getMessage("SystemMsg_RentalList_Loading"), WordAnimItem.wordType.ApiLoad, 0.5f);
			midDesc_.StartCoroutine(midDesc_.startAnim(null));
				
			// When loading completes, the loading text is hidden and stopped. The list is then
			// built from UserDataHolder's held result, which getAssistantList reads.
			ServiceLocator<AssistantListManager>.Instance.loadAssistantList( politicMap.Mode, () => {
				if (midDesc_ != null)
				{
					midDesc_.gameObject.SetActive(false);
					midDesc_.stop();
				}
				List<RentalUserInfo> avilableList = getAssistantList();
				creatSliderList(avilableList, selectedDeckMonsterIds);
			}, AssistantListManager.LockType.DontShow);
		}
	}

	/// <param name="selectedDeckMonsterIds">The selected deck monster identificators.</param>
	private void creatSliderList(List<RentalUserInfo> assistantList, List<int> selectedDeckMonsterIds = null)
	{
		if(isStartBattle)	return;	// 助っ人リストの生成を終わらせる

		// Entries are packed two per row. The first row holds the no-assistant item plus entry 0
		// in Right, entry 1 opens a new row in Left, and entry 2 fills that row's Right. The
		// pattern repeats from there.
		int i = 0;
		GameObject hudListItemObject = null;
		GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "battleRentalPlayerItem");
		HudRentalListItem item = null;
		// The first row is always created, with Right and Left hidden so that only the
		// no-assistant item shows.
		hudListItemObject = Instantiate(original) as GameObject;
		HudRentalWindowItem windowItem = hudListItemObject.GetComponent<HudRentalWindowItem>();
		
		windowItem.Right.gameObject.SetActive(false);
		windowItem.Left.gameObject.SetActive(false);

		// 助っ人なしのborderを入れる
		item = windowItem.NoItem;
		item.setup(selectCallBack);
		rentalItemList_.Add(item);

		UIListItemContainer listItem = null;
		rentalTwoList_.Add(hudListItemObject);
		int count = assistantList.Count;
		// With no entries the loop never adds a row, so the first row holding only the
		// no-assistant item is added here.
		if(count == 0)
		{
			listItem = hudListItemObject.GetComponent<UIListItemContainer>();
			if(listItem != null)
			{
				scrollList_.AddItem(listItem);
			}
		}

		foreach(RentalUserInfo info in assistantList)
		{
			// Entries without a rental monster are skipped and do not advance i.
			if(info.Info.RentalMonster == null)	continue;
			
			item = null;
			// An even i fills Right of the current row and adds that row to the scroll list.
			if(i % 2 == 0)
			{
				windowItem.Right.gameObject.SetActive(true);
				item = windowItem.Right;
				item.setup(
					info, 
					selectCallBack,
					selectedDeckMonsterIds);
				rentalItemList_.Add(item);
				
				listItem = hudListItemObject.GetComponent<UIListItemContainer>();
				if(listItem != null)
				{
					scrollList_.AddItem(listItem);
				}
			}
			else
			{
				// An odd i opens a new row with only Left shown; its Right stays hidden until the
				// next even entry fills it.
				hudListItemObject = Instantiate(original) as GameObject;
				windowItem = hudListItemObject.GetComponent<HudRentalWindowItem>();
				item = windowItem.Left;
				windowItem.Right.gameObject.SetActive(false);
				windowItem.NoItem.gameObject.SetActive(false);
				item.setup(
					info, 
					selectCallBack, 
					selectedDeckMonsterIds);
				rentalItemList_.Add(item);
				rentalTwoList_.Add(hudListItemObject);

				// A Left-only row is added here only for the last entry; otherwise it is added
				// when its Right is filled. For example, with 2 entries, entry 1 has i+1 == 2 ==
				// count, so its row is added at once.
				if(count == i+1)
				{
					listItem = hudListItemObject.GetComponent<UIListItemContainer>();
					if(listItem != null)
					{
						scrollList_.AddItem(listItem);
					}
				}
			}
			i++;
		}

		// The slider size is recalculated after all rows are added, so it matches the list length.
		ScrollListSlider slieder = scrollList_.slider.GetComponent<ScrollListSlider>();
		if(slieder != null)
		{
			slieder.calcSize();
		}
	}
	
	/**
	 * モンスター選択リストの初期化
	 */
	public void setup(System.Action<RentalUserInfo> action, List<int> selectedDeckMonsterIds)
	{
		selectAction_ = action;
		scrollList_ = GetComponent<UIScrollList>();
		// The tracking lists are created only once, so repeated setup calls append to the existing
		// lists.
		if(rentalItemList_ == null)
		{
			rentalItemList_ = new List<HudRentalListItem>();
		}
		if(rentalTwoList_ == null)
		{
			rentalTwoList_ = new List<GameObject>();
		}		

		setupRoutine(selectedDeckMonsterIds);
	}
	
	/**
	 * ギルド戦でのリスト初期集
	 */
	public void setupWhenGuildBattle(System.Action<RentalUserInfo> action)
	{
		selectAction_ = action;
		scrollList_ = GetComponent<UIScrollList>();
		if(rentalItemList_ == null)
		{
			rentalItemList_ = new List<HudRentalListItem>();
		}

		if(rentalTwoList_ == null)
		{
			rentalTwoList_ = new List<GameObject>();
		}

		setupRoutineWhenGuildBattle();
	}
	
	/**
	 * ギルド戦でのリスト初期集 ルーチン
	 */
	private void setupRoutineWhenGuildBattle()
	{
		List<RentalUserInfo> assistantList_ = null;
		
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);
		
		// The friend list is requested through RpcQueue. The loading panel stays up until the
		// response arrives, and the raw response is parsed instead of the held result.
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
			WebApiClient client = (WebApiClient)sender;
					
			client.getFriendList((result)=>{
				panel.onDisable();
				
				assistantList_ = getAssistantList(result);
				creatSliderList(assistantList_);
			});
			
		});
	}

	/**
	 * モンスター選択リスト初期化処理
	 */
	public void cleaning()
	{
		// Items are removed from the last index down, so each index still points at an item when
		// it is removed.
		for (int i = scrollList_.Count - 1; i >= 0; --i)
		{
			scrollList_.RemoveItem(i, false);
		}
		
		foreach(GameObject ob in rentalTwoList_)
		{
			Destroy(ob);
		}
		rentalTwoList_.Clear();

		foreach(HudRentalListItem item in rentalItemList_)
		{
			// Returns the pooled monster icon before the item is destroyed.
			item.freeObject();
			Destroy(item.gameObject);
		}
		rentalItemList_.Clear();
	}
	
	/// <summary>
	/// Selects the call back.
	/// </summary>
	/// <param name="item">Item.</param>
	private void selectCallBack(HudRentalListItem item)
	{
		// Tapping the already selected item does nothing. Otherwise the previous item is
		// deselected and the new item's RentalInfo is forwarded. On a freshly built list the
		// no-assistant item has no RentalInfo, so the callback receives null.
		if(curSelectItem_ == item)	return;
		if(null != curSelectItem_)
		{
			curSelectItem_.select(false);
		}
		curSelectItem_ = item;
		selectAction_(item.RentalInfo);
	}
	
	/// <summary>
	/// GuildRequestPanelのgetAssistantListから流用
	/// </summary>
	/// <returns>The assistant list.</returns>
	private List<RentalUserInfo> getAssistantList(object res = null) {
		
		// Parses res when given, otherwise the held API result. An "all" table is read and
		// returned at once. Otherwise the category tables are appended in this order: friends,
		// friend_list, guild_members, random_users, then limited_assistant.
		Hashtable ht = res != null ? res as Hashtable : UserDataHolder.Own.AssitantListApiResult;

		List<RentalUserInfo> assistantList = new List<RentalUserInfo>();
		
		HashAccessor outer = new HashAccessor(ht);
		
		//画面表示不具合対応
		//全データが格納されているキーが、常駐とボーナスで違うので存在チェック
		
		//常駐の場合
		if( outer.hasKey("all") ) {
			HashAccessor allListAccesser = outer.getHashAccessor( "all" );
			// Keys are looked up as "0", "1" and so on up to Count-1, so the table must use
			// consecutive index strings; "type" is cast directly to Relationship.
			for( int i = 0; i < allListAccesser.Count; i ++ ) {
				string key = i.ToString();
				HashAccessor aaccessor = allListAccesser.getHashAccessor( key );
				PlayerInfo info = new PlayerInfo( aaccessor );
				RentalUserInfo rinfo = new RentalUserInfo( 
					(RentalUserInfo.Relationship)aaccessor.getInt( "type"), 
					aaccessor.getInt( "cost" ),
					info );
				
				assistantList.Add( rinfo );
			}

			return assistantList;
		}
		
		//**************************************
		//ボーナスの場合
		// フレンド英雄
		if ( outer.hasKey("friends") )
		{
			Hashtable friendList = outer.getHash("friends");
			foreach(object item in friendList.Values)
			{
				HashAccessor accessor = new HashAccessor((Hashtable)item);
				PlayerInfo info = new PlayerInfo(accessor);
				RentalUserInfo rental = new RentalUserInfo(RentalUserInfo.Relationship.Friend, accessor.getInt("cost"), info);
				assistantList.Add(rental);
			}
		}

		if(outer.hasKey("friend_list"))	//イベントかバトルの入場時のチェック
		{
			Hashtable friendList = outer.getHash("friend_list");
			foreach(object item in friendList.Values)
			{
				HashAccessor accessor = new HashAccessor((Hashtable)item);
				
				int id = accessor.getInt("friend_id");
				
				PlayerInfo info = new PlayerInfo(id.ToString(), accessor);
				
				int friendCost = 0;
				
				RentalUserInfo rental = new RentalUserInfo(RentalUserInfo.Relationship.Friend, accessor.getInt("cost"), info);
				
				// Friend entries without a rental monster are dropped. When "cost" is absent, the
				// cost is derived from the monster's rarity through the friend cost table. Level
				// is set to 1 for every kept entry.
				if(rental.Info.RentalMonster != null)
				{
					if(accessor.hasKey("cost") == false)
					{
						MonsterTableAccessor monsterMng = MonsterTableAccessor.Instance;
						
						rental.Info.RentalMonster.Rare = monsterMng.getRare(rental.Info.RentalMonster.MonsterId);
						friendCost = (int)Rental_costTableAccessor.Instance.getFriend(rental.Info.RentalMonster.Rare.ToString());
						
						rental.Cost = friendCost;
					}
					
					rental.Info.RentalMonster.Level = 1;
	
					assistantList.Add(rental);
				}
			}
		}
		
		// ギルドメンバー
		if ( outer.hasKey("guild_members") )
		{
			Hashtable guildMembers = outer.getHash("guild_members");
			foreach(object item in guildMembers.Values)
			{
				HashAccessor accessor = new HashAccessor((Hashtable)item);
				PlayerInfo info = new PlayerInfo(accessor);
				RentalUserInfo rental = new RentalUserInfo(RentalUserInfo.Relationship.Guild, accessor.getInt("cost"), info);
				assistantList.Add(rental);
			}
		}

		// ランダム
		if ( outer.hasKey("random_users") )
		{
			Hashtable randomUsers = outer.getHash("random_users");
			foreach(object item in randomUsers.Values)
			{
				HashAccessor accessor = new HashAccessor((Hashtable)item);
				PlayerInfo info = new PlayerInfo(accessor);
				
				// 自分を除く
				if (info.UserId != PoliticMap.Instance.OwnerUser.UserId) {
				
					RentalUserInfo rental = new RentalUserInfo(RentalUserInfo.Relationship.Ramdam, accessor.getInt("cost"), info);
					assistantList.Add(rental);
				}
			}
		}
		
		// 期間限定
		if ( outer.hasKey("limited_assistant") )
		{
			Hashtable limitedAssistant = outer.getHash("limited_assistant");

			Dictionary<string, int> sortIdDict = new Dictionary<string, int>();
			List<RentalUserInfo> limitedList = new List<RentalUserInfo>();

			foreach(object item in limitedAssistant.Values)
			{
				HashAccessor accessor = new HashAccessor((Hashtable)item);
				PlayerInfo info = new PlayerInfo(accessor);
				RentalUserInfo rental = new RentalUserInfo(RentalUserInfo.Relationship.Limited, accessor.getInt("cost"), info);
				limitedList.Add(rental);

				// Add throws on a duplicate UserId. Only limited entries are sorted, so each
				// looked-up entry has a sortId here.
				sortIdDict.Add(rental.Info.UserId, accessor.getInt("sortId"));
			}
			limitedList.Sort(delegate(RentalUserInfo x, RentalUserInfo y)
			{
				int xId = sortIdDict[x.Info.UserId];
				int yId = sortIdDict[y.Info.UserId];
				// The difference is negative when x's sortId is smaller, so smaller sortIds come
				// first; for example, sortIds 3, 1, 2 end up as 1, 2, 3. List.Sort is not stable,
				// so equal sortIds can come out in any order.
				return xId - yId;
			});
			assistantList.AddRange(limitedList);
		}

		return assistantList;
	}

	public void stopCreateSliderList()
	{
		// Sets the flag checked at the top of creatSliderList, so a build waiting on a server
		// response does nothing when the response arrives.
		isStartBattle = true;
	}
}
