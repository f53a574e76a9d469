/*
 * Keeps the client-side item exchange state: a table of exchange entries keyed by source item id
 * joined with destination icon index, the pair the user selected, and the outcome of the last
 * exchange. setItemData loads amounts and entries from the item list response. setActiveItem picks
 * a pair, which the getActive methods resolve through the table. setFinishExchangedData applies
 * the exchange response to the item bag and to the result fields. Start must have run before any
 * lookup, since it creates the table.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

public class ExchangeItemData : MonoBehaviour {

	/// <summary>
	/// accesor wraps the same Hashtable as table, so lookups through it see every entry added
	/// later.
	/// </summary>
	private Hashtable table;
	private HashAccessor accesor;

	private string activeSrcItemId;
	private string activeDstObjectIconIndex;
	private string activeDstObjectId;
	private int srcItemAmountAfter;
	private int dstObjectAmountBefore;
	private int dstObjectAmountAfter;

	private static readonly int IS_SUCCESS_TO_EXCHANGE = 0;	// 成功コード

	private int result = 1;		// DBに指定したアイテムがない等による失敗
	private int sendInbox = -1;	// 交換でアイテムを持てる数を超えてアイテムを送信したかどうか

	/// <summary>
	/// Creates the exchange table and the accessor over it.
	/// </summary>
	void Start () {
		table = new Hashtable();
		accesor = new HashAccessor(table);
	}
	
	/// <summary>
	/// For each key under items, overwrites the bag amount with the response amount and merges that
	/// item's exchange entries into the table.
	/// </summary>
	public void setItemData(Hashtable itemsHash)
	{
		HashAccessor itemHashAccessor = new HashAccessor(itemsHash);
		HashAccessor items = itemHashAccessor.getHashAccessor("items");
		List<string> keylist = items.getKeyList();
		UserItemBag itemBag = UserDataHolder.Own.ItemBag;

		Hashtable exchangeHashtable = null;
		foreach(string itemKey in keylist)
		{
			itemBag.getForUpdate(itemKey).Amount = items[itemKey].getInt("amount");
			exchangeHashtable = items[itemKey].getHash("exchange");
			setExchangeData(itemKey, exchangeHashtable) ;
		}
	}

	/// <summary>
	/// Keys are the plain concatenation of item key and exchange key, so "12" and "3" give "123".
	/// Existing entries are replaced and new ones added; a null table adds nothing.
	/// </summary>
	void setExchangeData(string itemsKey, Hashtable exchangeHashtable)
	{
		if(exchangeHashtable != null)
		{
			HashAccessor exchangeHashAccessor = new HashAccessor(exchangeHashtable);
			List<string> exchangelist = exchangeHashAccessor.getKeyList();
			foreach(string exchangeKey in exchangelist)
			{
				if( ! table.Contains(itemsKey+exchangeKey))
				{
					table.Add( itemsKey+exchangeKey,exchangeHashAccessor.getHash(exchangeKey));
				} 
				else 
				{
					table[ itemsKey+exchangeKey] = exchangeHashAccessor.getHash(exchangeKey);
				}
			}
		}
	}

	/// <summary>
	/// Reads result and only on 0 records the send place and amounts. Each used item's bag amount
	/// is overwritten, and the received item's before and after amounts are kept for
	/// getIncreasedDstObjectAmount.
	/// </summary>
	public void setFinishExchangedData(Hashtable hashtable)
	{
		if(hashtable != null)
		{
			UserItemBag itemBag = UserDataHolder.Own.ItemBag;

			HashAccessor hashAccessor = new HashAccessor(hashtable);
			result = hashAccessor.getInt("result");
			if(result == 0)
			{
				sendInbox = hashAccessor.getInt("is_inbox");
				
				// 交換に使用したアイテム情報
				HashAccessor itemsHashtable = hashAccessor.getHashAccessor("use_items");
				List<string> itemslist = itemsHashtable.getKeyList();
				foreach(string itemsKey in itemslist)
				{
					srcItemAmountAfter = itemsHashtable[itemsKey].getInt("amount");
					itemBag.getForUpdate(itemsKey).Amount = srcItemAmountAfter;
				}

				// 交換で得たアイテム情報
				HashAccessor getItemsHashtable = hashAccessor.getHashAccessor("get_items");
				List<string> getItemslist = getItemsHashtable.getKeyList();
				foreach(string itemsKey in getItemslist) // itemsKeyは1つだけ
				{
					activeDstObjectId = itemsKey;
					dstObjectAmountBefore = getItemsHashtable[itemsKey].getInt("before_amount");
					dstObjectAmountAfter = getItemsHashtable[itemsKey].getInt("amount");
					
					// 送られた場所がアイテムボックスなら、ユーザーアカウント情報を更新する
					if(isItemBoxToSend())
					{
						itemBag.getForUpdate(itemsKey).Amount = dstObjectAmountAfter;

						// 所持していないが交換で得たアイテムが初めて交換リストに加わる場合、テーブルを更新する
						if(dstObjectAmountBefore == 0)
						{
							Hashtable exchangeHashtable = getItemsHashtable[itemsKey].getHash("exchange");
							setExchangeData(itemsKey, exchangeHashtable);
						}
					}
				}
			}
		}
	}

	public bool doesContain(string srcItemId, string dstObjectIconIndex)
	{
		string key = srcItemId + dstObjectIconIndex;
		return table.Contains(key);
	}

	/// <summary>
	/// This and the two getters below return 0 or null when the pair has no entry.
	/// </summary>
	public int getExchangeId(string srcItemId, string dstObjectIconIndex)
	{
		string key = srcItemId + dstObjectIconIndex;
		if(table.Contains(key))
		{
			HashAccessor exHashAccessor = accesor.getHashAccessor(key);
			return exHashAccessor.getInt("id");
		}
		return 0;
	}
	
	public int getBeforeItemAmount(string srcItemId, string dstObjectIconIndex)
	{
		string key = srcItemId + dstObjectIconIndex;
		if(table.Contains(key))
		{
			HashAccessor exHashAccessor = accesor.getHashAccessor(key);
			return exHashAccessor.getInt("beforeItemAmount");
		}
		return 0;
	}

	public string getDstObjectId(string srcItemId, string dstObjectIconIndex)
	{
		string key = srcItemId + dstObjectIconIndex;
		if(table.Contains(key))
		{
			HashAccessor exHashAccessor = accesor.getHashAccessor(key);
			return exHashAccessor.getString("afterItemId");
		}
		return null;
	}

	// srcItemIdは交換する側のアイテム、dstObjectIconIndexは交換先のアイテム
	public void setActiveItem(string srcItemId, string dstObjectIconIndex)
	{
		activeSrcItemId = srcItemId;
		activeDstObjectIconIndex = dstObjectIconIndex;
	}

	public string getDstObjectIconIndex(string itemId)
	{
		if(itemId == activeSrcItemId)
		{
			return activeDstObjectIconIndex;
		}
		return null;
	}

	// サーバーからの返答時用に
	public string getActiveDstObjectId()
	{
		// After an exchange response the received item id is returned; before one, the id comes
		// from the table entry for the selected pair.
		if(activeDstObjectId != null)
		{
			return activeDstObjectId;
		}

		if (activeSrcItemId != null && activeDstObjectIconIndex != null)
		{
			return getDstObjectId(activeSrcItemId, activeDstObjectIconIndex);
		}
		return null;
	}

	// 現在選択しているアイテムを交換するのに必要なアイテムの所持数を取得
	public int getActiveSrcItemAmount()
	{
		UserItemBag itemBag = UserDataHolder.Own.ItemBag;
		if(itemBag.Contains(activeSrcItemId))
		{
			return itemBag.getAmount(activeSrcItemId);
		}
		return 0;
	}

	public string getSrcItemId()
	{
		return activeSrcItemId;
	}

	// 交換時にpostで送るための交換必要数を取得

	public int getSrcItemAmountToExchangeOne()
	{
		if (activeSrcItemId != null && activeDstObjectIconIndex != null)
		{
			return  getBeforeItemAmount(activeSrcItemId, activeDstObjectIconIndex);
		}
		return 0;
	}
	
	public int getActiveExchangeTableId()
	{
		if (activeSrcItemId != null && activeDstObjectIconIndex != null)
		{
			return getExchangeId(activeSrcItemId, activeDstObjectIconIndex);
		}
		return 0;
	}

	public string getActiveSrcItemId()
	{
		return activeSrcItemId;
	}

	/// <summary>
	/// True when the held amount covers num exchanges: a cost of 5 with num 3 passes with 15 held
	/// and fails with 14. With no selected pair the cost is 0, so any non-negative amount passes.
	/// </summary>
	public bool canExchangeTimes(int num, int posseseSrcItemAmount)
	{
		int exchangetTime = getSrcItemAmountToExchangeOne();
		if(posseseSrcItemAmount >= exchangetTime*num)
		{
			return true;
		}
		return false;
	}

	//　ユーザーページのイベントボックスにアイテム送信
	public bool isItemBoxToSend()
	{
		// sendInbox starts at -1, which matches no place, so this stays false until a successful
		// exchange response sets it.
		if(sendInbox == (int)PlaceToSendItem.ItemBox)
		{
			return true;
		}
		return false;
	}

	// 交換で得たアイテムを送った場所を取得
	public string getPlaceToSendDstItem()
	{
		string place = null;
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;

		// -1 and any unlisted value fall to the default empty string.
		switch ((PlaceToSendItem)sendInbox)
		{
		case PlaceToSendItem.ItemBox:
			place = message.getMessage("SystemMsg_Btn_01_010");
			break;
			
		case PlaceToSendItem.MailBox:
			place =message.getMessage("SystemMsg_Btn_01_011");
			break;
			
		case PlaceToSendItem.Closet:
			place =message.getMessage("EquipmentMsg_ClosetList");
			break;
			
		default:
			place = string.Empty;
			break;
		}
		return place;
	}

	public bool isSuccessToExchange()
	{
		if (result == ExchangeItemData.IS_SUCCESS_TO_EXCHANGE)
		{
			return true;
		}
		return false;
	}
	
	// 増えたdestObjectの数を取得
	public int getIncreasedDstObjectAmount()
	{
		// A before amount of 2 and an after amount of 5 give 3.
		return (dstObjectAmountAfter- dstObjectAmountBefore);
	}

	// 選択中の交換アイテム持つItemAddress情報をリセットする
	public void resetActiveItem()
	{
		activeSrcItemId = null;
		activeDstObjectIconIndex = null;
	}
	
	// 交換後に得たアイテム等の情報をリセットする
	public void resetExchangeData()
	{
		// Restores the values held before any response: a failure result and no send place.
		activeDstObjectId = null;
		result = 1;		// DBに指定したアイテムがない等による失敗
		sendInbox = -1;	// 交換でアイテムを持てる数を超えてアイテムを送信したかどうか
		srcItemAmountAfter = 0;
		dstObjectAmountBefore = 0;
		dstObjectAmountAfter = 0;
	}

	// テーブルに格納された交換情報をリセットする
	// 主にリーグバトルにてユーザーページのアイテムボックスを出入りした際、
	// 交換情報が残っていると、戦利品情報で交換ボタンが出てしまうため、リセットを行う
	public void clearExchangeTable()
	{
		table.Clear();
	}

	/// <summary>
	/// Declaration order gives 0, 1 and 2, which are compared with the response's is_inbox value.
	/// </summary>
	private enum PlaceToSendItem
	{
		ItemBox,			// アイテムボックス
		MailBox,
		Closet,
	}
}
