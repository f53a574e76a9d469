/*
 * Fills the left scroll list with area items taken from a pool, adding one item per frame, and
 * tracks a single selected item. Selection comes either from a tap, through the choiceCallback
 * each item receives in setup, or from an id through choiceItem. Both paths turn off the previous
 * item's panel, turn on the new one and report the item's Id through ItemChoiceCallback. init must
 * run before setup, because the scroll panel is only assigned there; free gives the items back to
 * the pool and resizes the slider.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class QuestSelectEventAreaListCtrl : QuestSelectListCtrlBase
{
	private QuestSelectListItemBase currentChoiceItem_;
	
	public override void init( QuestSelectObjectHolder objectHolder )
	{
		base.init( objectHolder );
		
		currentChoiceItem_ = null;
		
		scrollListPanel_ = objectHolder_.LeftScrollListPanel;
	}
	
	public override void setup()
	{
		MessageTableAccessor table = Singleton< MessageTableAccessor >.Instance;
		
		// スクロールリスト表示
		scrollListPanel_.TopText.Text    = table.getMessage( "SystemMsg_PleaseSelectEventArea" );
		scrollListPanel_.MiddleText.Text = string.Empty;
		scrollListPanel_.Slider.calcSize();
		
		activeItemList_.Clear();
	}
	
	public override IEnumerator createList( List< QuestSelectDataHolder.ListItemData > dataList )
	{
		// リスト生成
		for( int i = 0; i < dataList.Count; ++i )
		{
			var item = objectHolder_.AreaItemPool.alloc();
			
			QuestSelectDataHolder.ListItemData data = dataList[ i ];
			
			item.setup( data, choiceCallback );
			
			activeItemList_.Add( item );
			
			scrollListPanel_.ScrollList.AddItem( item.gameObject );
			// Yielding after each item spreads list creation over frames, one item per frame, so
			// the slider is only recalculated once every item is in.
			yield return null;
		}
		
		// スクロールバーのサイズ再計算
		scrollListPanel_.Slider.calcSize();
	}
	
	public override void update( float dt )
	{
		allActiveItemUpdate( dt );
	}
	
	/// <summary>
	/// Choosing the already selected item again turns its panel off and back on and reports the
	/// same Id a second time.
	/// </summary>
	private void choiceCallback( QuestSelectListItemBase choiceItem )
	{
		// 選択中アイテムの選択状態カンスル
		if( null != currentChoiceItem_ )
		{
			currentChoiceItem_.setPanelActive( false );
		}
		
		// アイテムを出現させる
		choiceItem.setPanelActive( true );
		
		// 選択項目登録
		currentChoiceItem_ = choiceItem;
		
		// 選択したアイテムIDを通知
		if( null != ItemChoiceCallback )
		{
			ItemChoiceCallback( choiceItem.ListItemData.Id );
		}
	}
	
	public void choiceItem( string id )
	{
		// An id that matches no active item leaves the current selection and the callback
		// untouched.
		QuestSelectListItemBase item = getItem( id );
		if( null != item )
		{
			choiceCallback( item );
		}
	}
	
	public override void free()
	{
		for( int i = 0; i < activeItemList_.Count; ++i )
		{
			// Only QuestSelectAreaItem entries are detached and returned to AreaItemPool; other
			// entries are skipped, but the whole tracking list is still cleared afterwards.
			var item = activeItemList_[ i ] as QuestSelectAreaItem;
			if( null == item )
			{
				continue;
			}
			
			scrollListPanel_.ScrollList.RemoveItem( item.ItemContainer, false );
			
			item.free();
			
			objectHolder_.AreaItemPool.free( item );
		}
		activeItemList_.Clear();
		
		scrollListPanel_.Slider.calcSize();
	}
}
