/*
 * Keeps the user's items in a dictionary keyed by item id, filled from a server hash. Lookups
 * either fall back to a shared empty item or create and register a new one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DataModel;


/// <summary>
/// アイテム袋。
/// <para>RPCをたたいて最新情報に更新できる。</para>
/// </summary>
public class UserItemBag
{
	private Dictionary<string, UserItem> dict_;

	/// <summary>
	/// Rpcで取得したHashをそのまま渡して、袋をロードする。
	/// </summary>
	/// <param name="ha">Ha.</param>
	public void loadByHash( HashAccessor ha ) {
		// Replaces the whole dictionary; every entry value must be a hashtable whose "num" gives
		// the amount.
		dict_ = new Dictionary<string, UserItem>( ha.Hashtable.Count );
		foreach ( DictionaryEntry entry in ha.Hashtable ) {
			var ent = new HashAccessor( ( Hashtable )entry.Value );
			var item = this.getForUpdate( ( string )entry.Key );
			item.Amount = ent.getInt( "num" );
		}
	}

	public Dictionary<string, UserItem> Dict {
		get { return dict_; }
	}

	public bool Contains( string itemId ) {
		return dict_.ContainsKey( itemId );
	}

	public int getAmount( string itemId ) {
		return getForRead( itemId ).Amount;
	}

	public UserItem getForRead( string itemId ) {
		UserItem item;
		if ( dict_.TryGetValue( itemId, out item ) ) {
			return item;
		}
		// Returns the shared placeholder, not a new item, so changing it would affect every lookup
		// that misses.
		return UserItem.empty_g;
	}

	public UserItem getForUpdate( string itemId ) {
		UserItem item;
		if ( dict_.TryGetValue( itemId, out item ) ) {
			return item;
		}

		item = new UserItem( this );
		item.ItemId = itemId;
		item.loadMaster();
		item.Amount = 0;
		dict_.Add( item.ItemId, item );
		return item;
	}

	public Hashtable toCheckerFormat( IList<string> itemIds ) {
		var h = new Hashtable( itemIds.Count );
		for ( int idx = 0, last = itemIds.Count; idx < last; ++idx ) {
			var id = itemIds[ idx ];
			var ui = this.getForRead( id );

			// Ids not in the bag are sent with amount 0.
			h[ id ] = new Hashtable {
				{ "amount", ui.Amount }//ulong→intがサーバー側に必要
			};
		}
		return h;
	}
}
