/*
 * Fills a UIScrollList with either player log items or event code items, and later removes and
 * destroys them. Each item becomes a list entry by gaining a UIListItemContainer component, and
 * the slider is resized after filling. The stored item lists are what freeList and freeEventList
 * walk to undo this.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UIScrollList))]
public class LogScrollList : MonoBehaviour
{
	[SerializeField] ScrollListSlider sliderObject_ = null;
	UIScrollList list_ = null;
	GameObject listObject_ = null;
	private List < LogHudListItemBase > playerObjects_ = new List < LogHudListItemBase >();
	private List < EventCodeListObject > eventObjects_ = new List < EventCodeListObject >();

	public int Count { get{ return playerObjects_.Count; } }
	public int EventCount { get{ return eventObjects_.Count; } }
	
	/// <summary>
	/// Returns the scroll list so the caller can fill it itself. setupListEnd must then supply the
	/// items so that freeList can release them.
	/// </summary>
	public UIScrollList setupListBegin()
	{
		list_ = GetComponent< UIScrollList >();
		playerObjects_ = null;
		return list_;
	}
	
	public void setupListEnd( List < LogHudListItemBase > in_list )
	{
		playerObjects_ = in_list;
	}

	public void setupEventCodeListEnd( List < EventCodeListObject > in_list )
	{
		eventObjects_ = in_list;
	}

	public void setup( List < LogHudListItemBase > in_list )
	{
		list_ = GetComponent< UIScrollList >();
		playerObjects_ = in_list;
		for( int i = 0; i < in_list.Count; ++i )
		{
			LogHudListItemBase item = in_list[ i ];
			list_.AddItem( item.gameObject.AddComponent< UIListItemContainer >() );
		}
		sliderObject_.calcSize();
	}

	public void setupEventList( List < EventCodeListObject > in_list )
	{
		list_ = GetComponent< UIScrollList >();
		eventObjects_ = in_list;
		for( int i = 0; i < in_list.Count; ++i )
		{
			EventCodeListObject item = in_list[ i ];
			list_.AddItem( item.gameObject.AddComponent< UIListItemContainer >() );
		}
		sliderObject_.calcSize();
	}

	public void freeList()
	{
		for( int i = 0; i < playerObjects_.Count; ++i )
		{
			// The container added during setup is looked up again so the scroll list drops the
			// entry before its game object is destroyed.
			list_.RemoveItem( playerObjects_[ i ].GetComponent< UIListItemContainer >(), false );
			Destroy( playerObjects_[ i ].gameObject );
		}
	}

	public void freeEventList()
	{
		for( int i = 0; i < eventObjects_.Count; ++i )
		{
			list_.RemoveItem( eventObjects_[ i ].GetComponent< UIListItemContainer >(), false );
			Destroy( eventObjects_[ i ].gameObject );
		}
	}
}
