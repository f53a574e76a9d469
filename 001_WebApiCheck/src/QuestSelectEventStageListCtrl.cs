/*
 * Controls the right scroll list of stage items together with one expandable stage detail item.
 * That item is instantiated from a prefab in init and parked in the pool until a stage is chosen.
 * Stage items are added one per frame while an empty-list message shows, and that message is
 * cleared once creation ends. The scroll list's auto update is switched off in setup and activate,
 * and update drives ScrollList.update itself each frame. A reward tap in the detail item toggles
 * the reward balloon. While the balloon is open, the scroll position is recorded and any later
 * change hides it; choosing a stage also hides it before the base class expands, swaps or
 * contracts the detail item.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QuestSelectEventStageListCtrl : QuestSelectExpandListCtrlBase
{
	/// <summary>
	/// Scroll position recorded when the balloon opened; update compares against it.
	/// </summary>
	private float balloonActiveScrollPos;
    private QuestSelectStageItemExpand getStageItemExpand()
    {
		// Returns null if itemExpand_ is not a QuestSelectStageItemExpand.
		return itemExpand_ as QuestSelectStageItemExpand;
	}

	public override void init( QuestSelectObjectHolder objectHolder )
	{
		base.init( objectHolder );
		
		scrollListPanel_ = objectHolder_.RightScrollListPanel;
		
		// A new detail item is instantiated on every init call.
		GameObject prefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "questSelectStageItemExpand" );
		GameObject go     = GameObject.Instantiate( prefab ) as GameObject;
		
		// コンポーネントを取得
		QuestSelectStageItemExpand component = go.GetComponent<QuestSelectStageItemExpand>();
		component.init();
		component.setRewardChoiceAction( switchRewardBalloonActive );

		itemExpand_ = component;
		
		// Parks the detail item under the pool parent until the first stage is chosen.
		setExpandItemToPool();
	}
	
	private void switchRewardBalloonActive( QuestSelectRewardObject obj )
	{
		objectHolder_.RewardBalloonController.switchActive( obj );
		if( objectHolder_.RewardBalloonController.isActive() )
		{
			//プルトグル中はIdleで更新処理を止める
			scrollListPanel_.ScrollList.ScrollPosition = scrollListPanel_.ScrollList.ScrollPosition;
			balloonActiveScrollPos = scrollListPanel_.ScrollList.ScrollPosition;
		}
	}

	public override void setup()
	{
		MessageTableAccessor table = Singleton< MessageTableAccessor >.Instance;
		
		// スクロールリスト表示
		scrollListPanel_.TopText.Text    = string.Empty;
		scrollListPanel_.MiddleText.Text = table.getMessage( "SystemMsg_EmptyStageList" );
		scrollListPanel_.Slider.calcSize();
		scrollListPanel_.ScrollList.isAutoUpdate = false;
		
		activeItemList_.Clear();
	}
	
	public override IEnumerator createList( List< QuestSelectDataHolder.ListItemData > dataList )
	{
		// Entries are only dropped from the tracking list here; detaching them and returning them
		// to StageItemPool happens in free.
		activeItemList_.Clear();
		
		for( int i = 0; i < dataList.Count; ++i )
		{
			QuestSelectDataHolder.ListItemData data = dataList[ i ];
			
			var item = objectHolder_.StageItemPool.alloc();
			
			item.setup( data, choiceCallback );
			
			scrollListPanel_.ScrollList.AddItem( item.gameObject );
			
			activeItemList_.Add( item );
			yield return null;
		}
		
		// スクロールバーのサイズ再計算
		scrollListPanel_.Slider.calcSize();
		
		// The empty-list message is cleared even when dataList is empty.
		scrollListPanel_.MiddleText.Text = string.Empty;
	}
	
	protected override void choiceCallback( QuestSelectListItemBase choiceItem )
	{
		objectHolder_.RewardBalloonController.hide();
		base.choiceCallback( choiceItem );
	}
	
	public void setStageDataToItemExpand( QuestSelectDataHolder.StageData data )
	{
		// Fills the shared detail item with stage data; it expects init to have set itemExpand_ to
		// a stage detail item.
		QuestSelectStageItemExpand item = getStageItemExpand();
		item.setup( data );
	}
	
	public override void free()
	{
		base.free();
		// 展開アイテムの解放
		QuestSelectStageItemExpand expandItem =  getStageItemExpand();
		expandItem.free();

		// base.free() runs first so the expanded expandItem is detached from the current choice before
		// the stage items go back to the pool.
		for( int i = 0; i < activeItemList_.Count; ++i )
		{
			var stageItem = activeItemList_[ i ] as QuestSelectStageItem;
			if( null == stageItem )
			{
				continue;
			}
			
			scrollListPanel_.ScrollList.RemoveItem( stageItem.ItemContainer, false );
			
			stageItem.free();
			
			objectHolder_.StageItemPool.free( stageItem );
		}
		activeItemList_.Clear();
		
		scrollListPanel_.Slider.calcSize();
	}

	public override void update( float dt )
	{
		// With isAutoUpdate off, this manual call is what keeps the scroll list moving.
		scrollListPanel_.ScrollList.update();
		
		base.update( dt );
		
		//プルトグル中はIdleで更新処理を止めるのでスクロールに合わせて強制的に非表示にする
		if( objectHolder_.RewardBalloonController.isActive() )
		{
			// The comparison is exact, so any scroll movement, however small, hides the balloon.
			if( balloonActiveScrollPos != scrollListPanel_.ScrollList.ScrollPosition )
			{
				objectHolder_.RewardBalloonController.hide();
			}
		}
	}
	
	public void activate()
	{
		scrollListPanel_.ScrollList.isAutoUpdate = false;
	}
}
