/*
 * Loads the player's inbox from the web API and hides entries older than storageLimit. It sorts
 * the rest newest first and lets the UI receive one entry, receive many at once, or sell one.
 * Every request goes through RpcQueue.sequential, and each response writes absolute values back
 * into UserDataHolder: monster count, battle points, wallets and item bag. init has to run first,
 * because it sets ud_, which checkRestSpace, receiveItem and allReceive read. Coroutines wait by
 * yielding each frame on IsLoading or on local flags that the response or window callbacks set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class inboxMain : MonoBehaviour
{
    /// <summary>
    /// Set once by init from UserDataHolder.Own, and null before that.
    /// </summary>
    UserDataHolder ud_ = null;	
    /// <summary>
    /// Null until the first successful getInboxList, then replaced with a new list on every load.
    /// </summary>
    List<inboxItem> boxItems_ = null;
	
	/// <summary>
	/// Makes init run only once; later calls return at once without reloading the list.
	/// </summary>
	bool isValid_ = false;
	
	/// <summary>
	/// 3600 * 24 * 30 * 3 = 7,776,000 seconds, which is three 30-day months. It is used at load
	/// time to hide old entries, and in receiveItem to choose which notice to show when the server
	/// receives nothing.
	/// </summary>
	private static readonly long storageLimit = 3600L * 24L * 30L * 3L; 

    /// <summary>
    /// Set true by getInboxList, receiveItem and allReceiveItem. Only getInboxList's response
    /// handler sets it back to false.
    /// </summary>
    public bool IsLoading { get; set; }

    /// <summary>
    /// Returns the live list, not a copy. It is null until the inbox has loaded.
    /// </summary>
    public List<inboxItem> BoxItems
    {
        get
        {
            return boxItems_;
        }
    }
	
	public IEnumerator init(Action callback)
	{
		// A repeat call ends here, so the list is not fetched again.
		if (isValid_) {
			yield break;
		}
		
		isValid_ = true;
		ud_		 = UserDataHolder.Own;
		// Finishes only after getInboxList's wait loop ends, which needs a non-null response.
		yield return StartCoroutine(getInboxList(callback));
	}

    /// <summary>
    /// Shows the mini connecting panel and queues a checkInbox call. The response is parsed into
    /// inboxItem objects, then the coroutine yields until IsLoading is cleared.
    /// </summary>
    public IEnumerator getInboxList(Action callback)
    {
        IsLoading = true;
		
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance; 
		panel.onEnable(ConnectingPanel.PanelType.Mini);
		
		// The queued lambda gets the client as sender and casts it to WebApiClient.
		ServiceLocator<RpcQueue>.Instance.sequential((sender)=>
		{
			WebApiClient client = (WebApiClient)sender; 
			client.checkInbox((result)=>
			{
				// The panel is hidden before the null check, so it also closes when the response
				// is null.
				panel.onDisable();
				// On a null result the callback is not invoked and IsLoading stays true, so the
				// loop below keeps yielding.
				if (null== result) {
					return;
				}
				
				List<inboxItem> items = new List<inboxItem>();
				
				// Expects result["inbox"] to be a table keyed by entry id. Each value holds
				// created_at, item_id, amount, message and note, plus an optional message_option.
				Hashtable dataHash = (Hashtable)((Hashtable)result)["inbox"];
				// Expiry is judged against server seconds, not the device clock.
				long serverTime = ServiceLocator<ClockTimer>.Instance.ServerSec;
				foreach (DictionaryEntry entry in dataHash) {
					string key      = entry.Key.ToString();
					HashAccessor hash = new HashAccessor((Hashtable)entry.Value);
					Hashtable rawHash = (Hashtable)entry.Value;
                    #region notice Param
                    // Stays null when the entry has no message_option.
                    HashAccessor noticeHash = null;
                    if (hash.hasKey("message_option")) {
                        noticeHash = hash["message_option"];
                    }
                    #endregion
                    
					// Example: created_at = 1,000,000 gives an expiry point of 8,776,000. At
					// serverTime 8,000,000 the entry is kept; at exactly 8,776,000 the test fails
					// and the entry is dropped.
					if ((hash.getLong("created_at") + storageLimit) > serverTime) {
						// 寿命があるのでそのまま追加
                        //						 Id, item_id, amount, message 
                        inboxItem item = new inboxItem(key,
                                                       hash.getString("item_id"),
                                                       hash.getInt("amount"),
                                                       rawHash["message"].ToString(),
                                                       hash.getLong("created_at"),
                                                       noticeHash,
                                                       rawHash["note"].ToString());
						items.Add(item);
					} else {
						// 寿命切れなので表示無し
					}
				}
				
				// Replaces the previous list as a whole instead of merging into it.
				boxItems_ = new List<inboxItem>(items);
				boxItems_.Sort((x,y)=>{
					// Descending by Time. The long difference is cast to int for the comparer's
					// sign.
					return (int)(y.Time - x.Time);
				});
				
				
				// Cleared before the callback runs, so the wait loop can finish on its next frame.
				IsLoading = false;
				if (null != callback) {
					callback();
				}
			});
		});
		
		// 終了待ち
		while (IsLoading)
        {
            yield return null;
        }
	}

    /// <summary>
    /// Totals the reward amounts per category, then compares them with free monster slots and
    /// wallet space. It calls the callback synchronously with (resourceLimitCome, monsterDiff,
    /// canAddGran). A negative monsterDiff means the monsters would overflow.
    /// </summary>
    private void checkRestSpace(Action<bool, int, bool> callback, params RewardItem[] rewards)
    {
		Dictionary<string, int> checkCategorys = new Dictionary<string, int>();
		
        // パラメーターの空き容量を、まずチェックする
				
		for (int i = 0; i < rewards.Length; i++) {
			string category = string.Empty;
			// param rewards are grouped by SubCategory and monsters under "monster"; every other
			// category is skipped and never checked.
			switch (rewards[i].Category) {
			case "param":
				category = rewards[i].SubCategory;
				break;
			case "monster":
				category = "monster";
				break;
			default:
				continue;
			}
			
			// Duplicates are summed. Example: gold 100 and gold 50 give "gold" = 150.
			if (checkCategorys.ContainsKey(category)) {
				checkCategorys[category] += rewards[i].Amount;
			} else {
				checkCategorys.Add(category, rewards[i].Amount);
			}
		}
		
		int monsterDiff = 0; // モンスターのcapが足りない
		bool resourceLimitCome = false; // 所持数限界
		bool canAddGran = true; // グランが変換の権限なし
	    foreach (var check in checkCategorys) {
			if ( check.Key == "monster" ) {
				// Free slots minus incoming. Example: capacity 100, count 98 and 3 incoming give
				// -1. With no monster rewards it stays 0.
				monsterDiff = (ud_.Status.MonsterCapacity - ud_.Status.MonsterCount) - check.Value;
				continue;
			}
			string subKey = check.Key; 
			// Any subcategory containing "gem" is checked against the Gem money type.
			if (subKey.Contains("gem")) {
				subKey = DataModel.MoneyType.Gem.Name;
			}
			// Names not in nameDict_g are skipped.
			if ( DataModel.MoneyType.nameDict_g.ContainsKey(subKey) ) {
				DataModel.MoneyType moneyType = DataModel.MoneyType.getByName(subKey);
				if (null == moneyType) {
                    continue;
                }
				// Gran is refused when isSaveGran() is false, and its space is then not checked.
				// Once resourceLimitCome is true, a later category never clears it.
				if (moneyType.IsGran && !ud_.Status.isSaveGran()) {
					canAddGran = false;
				} else if (ud_.Status.getWallet(moneyType).RestSpace < check.Value) {
					resourceLimitCome = true;
				}
			} else {
                continue;
            }
        } 
		
		if (null != callback) {
			callback(resourceLimitCome, monsterDiff, canAddGran);
		}
    }
    
    /// <summary>
    /// bp rewards only get a confirm dialog and then receiveItem, with no space check. Other
    /// rewards pass through checkRestSpace. fullyCallback is used only when the monster-full window
    /// closes.
    /// </summary>
    public void receiveInbox(inboxItem item, Action<List<int>> callback, Action<Hashtable> fullyCallback = null)
    {
		RewardItem reward = new RewardItem(item.ItemId, item.Amount);
        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
        if(reward.SubCategory == "bp")
        {
            commonWindow.pushYesNoWindow(
                                        StringUtil.format(msgTable.getMessage("WindowMsg_292_Title"), item.Amount),
                                        msgTable.getMessage("WindowMsg_292_Body"),
                                        null,
                                        (Hashtable hash) =>
                                        {
                                            // Choosing No receives nothing, and callback is not
                                            // called.
                                            if (commonWindow_ContentYesNo.isResultYes(hash))
                                            {
                                                // bp用の受け取り
							                    receiveItem(item.Id, item.Time, reward, callback);
                                            }
                                            else
                                            {
                                                return;
                                            }

                                        },
                                        0,
                                        null,
                                        msgTable.getMessage("SystemMsg_Yes"),
                                        msgTable.getMessage("SystemMsg_No"));

            return;
        }
		// The branches are checked in order: monster overflow first, then resource limit, then
		// gran refusal. Only the first matching one runs.
		checkRestSpace((arg1, arg2, arg3)=>
		{
			if (0 > arg2) {
				// Each flag negates isMaintenannce, so it is true when that area is not under
				// maintenance. It is passed as the last CommonWndBtnData argument.
				bool monsterSellMainte = !Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Monster);
				bool shopMainte        = !Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Shop);
				MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;

				var buttons = new ArrayList() {
					new CommonWndBtnData("blue", msg.getMessage("SystemMsg_Sell"), "sell", monsterSellMainte),
					new CommonWndBtnData("red", msg.getMessage("SystemMsg_AddSpace"), "addSpace", shopMainte),
					new CommonWndBtnData("blue", msg.getMessage("SystemMsg_PowerUp"), "powerUp", monsterSellMainte),
				};

				var titleBase = msgTable.getMessage("SystemMsg_Possession");
				// The body is formatted with the current monster count and capacity.
				var body      = StringUtil.format(msgTable.getMessage("WindowMsg_025_Body2"),
					UserDataHolder.Own.Status.MonsterCount,
					UserDataHolder.Own.Status.MonsterCapacity);

				// Nothing is received in this branch. fullyCallback gets the hash the window
				// passes when it closes.
				commonWindow.pushUmptyButton(
					msgTable.getMessage("WindowMsg_071_Title"),  // タイトルテキスト
					msgTable.getMessage("WindowMsg_071_Body"),  // メインテキスト
					titleBase,   // 預かり所所持数表示ベーステキスト
					true, // 預かり所所持数表示テキスト有無
					body,       // 所持数表示テキスト
					buttons,    // ボタン種類配列
					null,   // コールバック(hashTable["action"]にアクション名入る)
					(hash) =>   // 終了時コールバック
					{
						if(fullyCallback != null)
						{
							fullyCallback(hash);
						}
					});

				return;
			}
			
			if (arg1) {
				commonWindow.pushYesNoWindow(msgTable.getMessage("WindowMsg_589_Title"),
				                             msgTable.getMessage("WindowMsg_589_Body"),
				                             null,
												(hashTable)=>
				                             {
													// A null hash from the window is treated like No.
													if(null == hashTable) {
                                                        return ;
													}
				                                     if (commonWindow_ContentYesNo.isResultYes(hashTable)) {
				                                         receiveItem(item.Id, item.Time, reward, callback);
				                                     }
				                             },
											0,
											null,
                                            string.Empty,
                                            string.Empty);
			} else if (false == arg3){
				// Gran cannot be added, so the player only gets a notice. Nothing is received and
				// callback is not called.
				commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_446_Title"),
				                                 msgTable.getMessage("WindowMsg_446_Body"),
				                                 msgTable.getMessage("WindowMsg_OK"),
				                                 null,
				                                 null,
				                                 0,
				                                 null,
				                                 true,
				                                 false);
			} else {
				receiveItem(item.Id, item.Time, reward, callback);
			}
		}, reward); // buttons
    }
    
	/// <summary>
	/// Sends a single entry id and applies the returned state. It then passes the received ids to
	/// callback. givenTime is used only when the server's received list is empty.
	/// </summary>
	private void receiveItem(string id, long givenTime, RewardItem reward, System.Action<List<int>> callback)
	{
		// The loading panel is hidden as soon as the response arrives, whether or not it is null.
		ServiceLocator<ConnectingPanel>.Instance.onEnable(ConnectingPanel.PanelType.Loading);
		IsLoading = true;
		ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
		{
			WebApiClient client = (WebApiClient)sender;
			client.inboxReceive(id, (result) =>
			{
				ServiceLocator<ConnectingPanel>.Instance.onDisable();

				// A null result skips all updates and the callback.
				if (null == result) {return;}
			
				Hashtable dataHash = (Hashtable)result;
				HashAccessor hash  = new HashAccessor(dataHash);
			
				// モンスターの受け取り
				if (dataHash.Contains("monsters")) {
					Hashtable monsters = (Hashtable)dataHash["monsters"];
					foreach (DictionaryEntry monster in monsters) {
						// Each returned monster is added to the cache, then MonsterCount is copied
						// back from the cache.
						ServiceLocator<summonMonsterCache>.Instance.addMonster(new summonMonsterStatus((Hashtable)monster.Value));
					}
					// ユーザー情報を手動で更新
					ud_.Status.MonsterCount = ServiceLocator<summonMonsterCache>.Instance.MonsterCount;
				}
				
				if (hash.hasKey("profile")) {// プロパティ更新
					if (hash["profile"].hasKey("bp")) {
						// Passes the whole response table, not only the profile section.
						ud_.Status.BattlePoint.setFromHash(hash.Hashtable);
					}
				}

				if (hash.hasKey("resources")) {// リソース更新
					HashAccessor resources = hash["resources"];
					foreach (string key in resources.Keys) {
						// Server resource values are absolute and overwrite each wallet, keyed by
						// money type name.
						UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(DataModel.MoneyType.getByName(key));
						wallet.Value = resources.getInt(key);
					}
				}
				
				if (hash.hasKey("items")) {
					HashAccessor items = hash["items"];
					foreach (string key in items.Keys) {
						HashAccessor itemAccessor = items.getHashAccessor(key);
						if (itemAccessor.hasKey("amount")) {
							int amount = itemAccessor.getInt("amount");
							// Item amounts are absolute totals, not increments.
							ud_.ItemBag.getForUpdate(key).Amount = amount;
						}
					}
				}

				List<int> receivedIdList = new List<int>();
				if (hash.hasKey("received")) {
					HashAccessor receivedIds = hash["received"];
					// If the entry is past storageLimit, notice 643 is shown and its id is still
					// reported so the caller can drop it. Otherwise notice 644 is shown and the
					// list stays empty.
					if (receivedIds.IsEmpty) {
						// 本来、エラーが起こらないように事前処理するので、ここには来ない想定
						MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
                        ClockTimer clock         = ServiceLocator<ClockTimer>.Instance;
                        if(clock.ServerSec > givenTime + storageLimit)
                        {
                            commonWindow.pushOneButtonWindow(msg.getMessage("WindowMsg_643_Title"),
				                                         		 msg.getMessage("WindowMsg_643_Body"),
				                                         		 msg.getMessage("WindowMsg_OK"),
																 null,
																 null,
																 0,
									                             null,
									                             true,
							                                     false);
                            // The id must parse as an int, or int.Parse throws FormatException.
                            receivedIdList.Add(int.Parse(id));
                        }
                        else
                        {
                            commonWindow.pushOneButtonWindow(msg.getMessage("WindowMsg_644_Title"),
                                                                 msg.getMessage("WindowMsg_644_Body"),
                                                                 msg.getMessage("WindowMsg_OK"),
                                                                 null,
                                                                 null,
                                                                 0,
                                                                 null,
                                                                 true,
                                                                 false);
                        }
					} else {
						foreach (string key in receivedIds.Keys) {
							// The received table's values are the ids; its keys are ignored.
							receivedIdList.Add(receivedIds.getInt(key));
						}
					}
				}

				// Called with an empty list when the response has no received table.
				if (null != callback) {
					callback(receivedIdList);
				}
			});
		});
    }
    
	/// <summary>
	/// Bulk receive. Entries with a note or a bp subcategory are excluded. param rewards with the
	/// same ItemId are merged, space is checked, and refused gran entries are removed after a
	/// notice. Over-limit resources must be confirmed, and a subset that fits is chosen when
	/// needed. Received items go to callback, and a full monster box also opens the storage window.
	/// </summary>
	public IEnumerator allReceive(List<inboxItem> receiveItems, Action<List<inboxItem>> callback, Action<Hashtable> fullyCallback = null)
	{
		List<RewardItem> rewards = new List<RewardItem>();
		ArrayList		 ids	 = new ArrayList();
		List<inboxItem>  items	 = new List<inboxItem>(receiveItems);
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		// Works on a copy, so the caller's list is left unchanged.
		items.RemoveAll((item)=>{
            return (item.NoteMessage.Length > 0 || itemTable.getSubCategory(item.ItemId) == "bp");
		});

		// リストから、高速受取の単位を作る。モンスターはそのまま貯める。コイン類、魔法使用権は同カテゴリの物を足す
		for (int i = 0; i < items.Count; i++) {
			inboxItem item = items[i];
			// ids gets every entry, while rewards may be merged. Example: gold 100 and gold 200
			// give two ids but one gold reward of 300.
			ids.Add(item.Id);
			RewardItem reward = new RewardItem(item.ItemId, item.Amount);
			bool add = true;
			// Only param rewards are merged; each monster reward stays separate.
			if (reward.Category == "param") {
			    RewardItem find = rewards.Find((r)=>{return r.ItemId == reward.ItemId;});
			    if (find != null) {
			        find.Amount += reward.Amount;
			        add          = false;
			    }
			}
			
			if (add) {
				rewards.Add(reward);
			}
		}
		
		// ★この時点のitemsとrewardsと、idsは整列されている。rewardsが条件成立前の物が含まれている場合がある
		bool isFinish = false;
		
		 // 在庫情報
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		int	monsterDiff		  = 0;
		bool resourceLimitCome = false; 
		bool canAddGran 		  = true; 
		// checkRestSpace calls back synchronously, so the wait loop below normally exits at once.
		checkRestSpace((arg1, arg2, arg3) => {
			resourceLimitCome = arg1;
			monsterDiff		  = arg2;
			canAddGran		  = arg3;
			isFinish		  = true;
		}, rewards.ToArray());
		while(false == isFinish) {yield return null;}

		if (false == canAddGran) {
			// Removes only the first reward whose SubCategory is gran.
			rewards.RemoveAt(rewards.FindIndex((gran) => {return gran.SubCategory == "gran";}));
			
			// Removes every gran entry from items and ids as well, so those entries are neither
			// requested nor reported.
			List<inboxItem> removes = items.FindAll((item) => {
				return itemTable.getSubCategory(item.ItemId) == "gran";
			});
			for (int i = 0; i < removes.Count; i++) {
				ids.Remove(removes[i].Id);
				items.Remove(removes[i]);
			}
			// Reset so the loop below waits until the notice is closed. The loading panel is shown
			// again afterwards.
			isFinish = false;

			ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
			// The panel is hidden only if it is active, so the window is not covered.
			if(panel.gameObject.activeSelf)
			{
				panel.onDisable();
			}
			commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_446_Title"),  // タイトルテキスト
			                                 msgTable.getMessage("WindowMsg_446_Body"),  // メインテキスト
			                                 msgTable.getMessage("WindowMsg_OK"),        // ボタンテキスト
									     	null,        // ボタンアクション名
			                                 (hashTable) => // 終了時コールバック
			                                 {
			                                	 isFinish = true;
			                                 }, 
											0,           // 終了時ディレイ（ミリ秒）
											null,
											true,        // ブロック入力フラグ
            								 false);   // エフェクト音フラグ
			while(false == isFinish) {yield return null;}
			panel.onEnable(ConnectingPanel.PanelType.Loading);
		}
		
		if (resourceLimitCome) {
			ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
			if(panel.gameObject.activeSelf)
			{
				panel.onDisable();
			}
			
			isFinish = false;
			bool isCancel = false;
			string titleKey = "WindowMsg_070_Title";
			string bodyKey = "WindowMsg_070_Body";
			// With one entry the single-receive wording (589) is used; otherwise 070.
			if (items.Count == 1) {
				titleKey = "WindowMsg_589_Title";
				bodyKey = "WindowMsg_589_Body";
			}
			commonWindow.pushYesNoWindow(msgTable.getMessage(titleKey),
			                             msgTable.getMessage(bodyKey),
			                             null,
			                             (hashTable) => 
			                             {
				                             // A null hash or No cancels; allReceive then ends
				                             // without calling callback.
				                             if (null != hashTable && commonWindow_ContentYesNo.isResultYes(hashTable)) {
					                             isFinish = true;
				                             } else {
					                             isCancel = true;
				                             }
			                             },
												0,
											    null,
	                                            string.Empty,
	                                            string.Empty);
			while(false == isFinish && false == isCancel) {yield return null;}
			if (isCancel) {
				yield break;
			}
			panel.onEnable(ConnectingPanel.PanelType.Loading);
		}
		
		// 受け取る内容
		List<inboxItem>     removeItems = null;
		// && binds tighter than ||, so this is monster overflow, or a resource limit with more
		// than one entry. A single over-limit entry is received as it is.
		if (0 > monsterDiff || resourceLimitCome && items.Count > 1) {
			// モンスターがいっぱい、またはリソースが一杯で単発以上の受取中
			removeItems = new List<inboxItem>();
			rewards     = new List<RewardItem>();
			ids         = new ArrayList();
			
			int monsterCount         		= 0;
			// Free monster slots at this point.
			int monsterRecieveCount         = ud_.Status.MonsterCapacity - ud_.Status.MonsterCount;
			Dictionary<string, int> resourceValues = new Dictionary<string, int>();
			
			// Walks from the last entry to the first, so entries near the end claim free space
			// first. Example: 3 free slots and amounts 2 then 2: the first is kept (total 2), and
			// the second would make 4, so it is skipped; a later 1 still fits.
			for (int i = items.Count - 1; i >= 0; i--) {
				inboxItem item = items[i];
				RewardItem reward = new RewardItem(item.ItemId, item.Amount);
				if (reward.Category == "monster") {
					if (monsterRecieveCount < monsterCount + item.Amount) { // 受取可能数を超えるので追加しない
						continue;
					} else {
						monsterCount += item.Amount;
					}
				} else if (reward.Category == "param") {
					// Only gold, mana and gran are limited here; any other param subcategory is
					// always kept.
					DataModel.MoneyType moneyType = null;
					switch (reward.SubCategory) {
					case "gold": moneyType = DataModel.MoneyType.Gold; break;
					case "mana": moneyType = DataModel.MoneyType.Mana; break;
					case "gran": moneyType = DataModel.MoneyType.Gran; break;
					}
					if (null != moneyType) {
						if (false == resourceValues.ContainsKey(reward.SubCategory)) {
							resourceValues.Add(reward.SubCategory, 0);
						}
						
						// Compares the running total for that subcategory with the wallet's
						// RestSpace.
						if (ud_.Status.getWallet(moneyType).RestSpace < (resourceValues[reward.SubCategory] + reward.Amount)) {
							continue;
						} else {
							resourceValues[reward.SubCategory] += reward.Amount;
						}
					}
				}
				// Only kept entries reach this point. ids and rewards are rebuilt from them, so
				// skipped entries are not requested.
				removeItems.Add(items[i]);
				ids.Add(item.Id);
				rewards.Add(reward);
			}
		} else {
			// 何の問題もない
			removeItems = items;
		}
		
		// The monster-full branch still receives the kept subset, reports it, and then opens the
		// storage window.
		if (0 > monsterDiff) {
			// モンスターがいっぱい
			allReceiveItem(ids,
			               rewards,
			               new Action<List<int>>((receivedIdList)=> {
						        List<inboxItem> removedItems = new List<inboxItem>();
						        if (null != receivedIdList) {
							        for (int i = 0; i < removeItems.Count; i++) {
								        inboxItem removeItem = removeItems[i];
								        // Matches entries by parsing each Id as an int against the
								        // ids the server returned.
								        if (receivedIdList.Contains(int.Parse(removeItem.Id)) ) {
									        removedItems.Add(removeItems[i]);
								        }
							        }
						        }
						        callback(removedItems);
						        // Input is unblocked before the storage window opens.
						        UIManager.instance.blockInput = false;
						        bool monsterSellMainte = !Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Monster);
						        bool shopMainte        = !Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Shop);

						        var buttons = new ArrayList() {
							        new CommonWndBtnData("blue", msgTable.getMessage("SystemMsg_Sell"), "sell", monsterSellMainte),
							        new CommonWndBtnData("red", msgTable.getMessage("SystemMsg_AddSpace"), "addSpace", shopMainte),
							        new CommonWndBtnData("blue", msgTable.getMessage("SystemMsg_PowerUp"), "powerUp", monsterSellMainte),
						        };
						        
						        var titleBase = msgTable.getMessage("SystemMsg_Possession");
            					var body      = StringUtil.format(msgTable.getMessage("WindowMsg_025_Body2"),
							                                        UserDataHolder.Own.Status.MonsterCount,
								                                    UserDataHolder.Own.Status.MonsterCapacity);
                                
						        commonWindow.pushUmptyButton(msgTable.getMessage("WindowMsg_071_Title"),  // タイトルテキスト
						                                     msgTable.getMessage("WindowMsg_071_Body"),  // メインテキスト
						                                     titleBase,   // 預かり所所持数表示ベーステキスト
						                                      true, // 預かり所所持数表示テキスト有無
							                                   body,       // 所持数表示テキスト
						                                     buttons,    // ボタン種類配列
						                                     null,   // コールバック(hashTable["action"]にアクション名入る)
						                                     (hash) =>   // 終了時コールバック
						                                     {
								                                 if(fullyCallback != null)
								                                 {
						                                             fullyCallback(hash);
								                                 }
						                                     });
			               })
			);
		} else {
			// In the normal branch the received entries are only reported.
			allReceiveItem(ids,
			               rewards,
			               (receivedIdList)=> {

						        List<inboxItem> removedItems = new List<inboxItem>();
						        if (null != receivedIdList) {
							        for (int i = 0; i < removeItems.Count; i++) {
										inboxItem removeItem = removeItems[i];
								        if (receivedIdList.Contains(int.Parse(removeItem.Id)) ) {
									       	removedItems.Add(removeItems[i]);
								        }
							        }
						        }
						        callback(removedItems);				          
			        });
		}
				
	}
	
	/// <summary>
	/// Sends all ids in one request and applies the same state updates as receiveItem. It also
	/// warns when any requested id is missing from the received list.
	/// </summary>
	private void allReceiveItem(ArrayList ids, List<RewardItem> rewards, Action<List<int>> callback) 
	{
		// With nothing to send, callback(null) runs at once with no request, and callers then
		// report an empty list.
		if (ids.Count == 0 && rewards.Count == 0) {
			callback(null);
			return;
		}
		IsLoading = true;
		ServiceLocator<RpcQueue>.Instance.sequential((sender)=>
		{
			WebApiClient client = (WebApiClient)sender;
			client.inboxReceive(ids, (result)=>
			{
				// A null result skips the callback, and IsLoading stays true.
				if (null == result) {return;}
				
				Hashtable dataHash = (Hashtable)result;
				HashAccessor hash  = new HashAccessor(dataHash);
				
				// モンスターの受け取り
				if (dataHash.Contains("monsters")) {
					Hashtable monsters = (Hashtable)dataHash["monsters"];
					foreach (DictionaryEntry monster in monsters) {
						ServiceLocator<summonMonsterCache>.Instance.addMonster(new summonMonsterStatus((Hashtable)monster.Value));
					}
					// ユーザー情報を手動で更新
					ud_.Status.MonsterCount = ServiceLocator<summonMonsterCache>.Instance.MonsterCount;
				}
				
				if (dataHash.Contains("profile")) {// プロパティ更新
					if (((Hashtable)dataHash["profile"]).Contains("bp")) {
						// Passes the whole response table, as receiveItem does.
						ud_.Status.BattlePoint.setFromHash(dataHash);
					}
				}

				if (hash.hasKey("resources")) {// リソース更新
					HashAccessor resources = hash["resources"];
					foreach (string key in resources.Keys) {
						UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(DataModel.MoneyType.getByName(key));
						wallet.Value = resources.getInt(key);
					}
				}

				if (hash.hasKey("items")) {
					HashAccessor items = hash["items"];
					foreach (string key in items.Keys) {
						HashAccessor itemAccessor = items.getHashAccessor(key);
						if (itemAccessor.hasKey("amount")) {
							int amount = itemAccessor.getInt("amount");
							ud_.ItemBag.getForUpdate(key).Amount = amount;
						}
					}
				}
				
				List<int> receivedIdList = new List<int>();
				if (dataHash.Contains("received")) {
					HashAccessor receivedIds = hash.getHashAccessor("received");
					// Empty received table: notice 646 is shown and an empty list is reported.
					if (receivedIds.IsEmpty) {
						// 本来、エラーが起こらないように事前処理するので、ここには来ない想定
						MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
						commonWindow.pushOneButtonWindow(msg.getMessage("WindowMsg_646_Title"),
				                                         	msg.getMessage("WindowMsg_646_Body"),
				                                         	msg.getMessage("WindowMsg_OK"),
				                                         	null,
				                                         	null,
				                                         	0,
				                                         	null,
				                                         	true,
				                                         	false);
					} else {
						List<int> requestedIdList = new List<int>();
						for (int i = 0; i < ids.Count; i++) {
							// The (string) cast means ids must hold strings.
							requestedIdList.Add(int.Parse((string)ids[i]));
						}
						foreach (string key in receivedIds.Keys) {
							int receivedId = receivedIds.getInt(key);
							receivedIdList.Add(receivedId);
							if (requestedIdList.Contains(receivedId)) {
								requestedIdList.Remove(receivedId);
							}
						}
						
						// Any requested id the server did not return triggers notice 645; the ids
						// that were received are still reported.
						if (requestedIdList.Count != 0) {
							MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
							commonWindow.pushOneButtonWindow(msg.getMessage("WindowMsg_645_Title"),
					                                         	msg.getMessage("WindowMsg_645_Body"),
					                                         	msg.getMessage("WindowMsg_OK"),
					                                         	null,
					                                         	null,
					                                         	0,
					                                         	null,
					                                         	true,
					                                         	false);
						}
					}

				}
				
				callback(receivedIdList);
			});
		});
	}

    /// <summary>
    /// Sells one entry and sets the gold, mana, gran and gem wallets from the returned resources.
    /// The response must contain a resources table.
    /// </summary>
    public void sellInbox(string id, Action callback)
    {
        ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
        {
            WebApiClient client = (WebApiClient)sender;
            client.inboxSell(id, (result) =>
            {
                // Hides the connecting panel when the response arrives, including a null one.
                ServiceLocator<ConnectingPanel>.Instance.onDisable();
                if (null == result)
                {
                    return;
                }

                // リソースの数を加える
                Hashtable dataHash = (Hashtable)result;
                HashAccessor hash = new HashAccessor(dataHash);

                HashAccessor resources = hash["resources"];
                UserStatus wallet = UserDataHolder.Own.Status;

                wallet.WalletGold.Value = resources.getInt("gold");
                wallet.WalletMana.Value = resources.getInt("mana");
                wallet.WalletGran.Value = resources.getInt("gran");
                wallet.WalletGem.Value = resources.getInt("gem");

                // Called with no null check, so callback must be non-null.
                callback();
            });
        });
    }
}
