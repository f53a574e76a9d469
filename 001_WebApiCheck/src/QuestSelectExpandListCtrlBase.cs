/*
 * Base for lists where tapping an item opens one shared ExpandListItem under it. choiceCallback
 * works as a small state machine. With no selection it expands; on a different item it releases
 * the current one and expands the new one. On the same item it contracts, and the selection is
 * cleared only when the contract animation finishes. While an animation runs, the chosen item's
 * panel control is off, and the finish callbacks turn it back on and remove themselves. Subclasses
 * must set itemExpand_ before any choice, and free releases an open item without animation.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class QuestSelectExpandListCtrlBase : QuestSelectListCtrlBase
{
	private QuestSelectListItemBase currentChoiceItem_;
	protected ExpandListItem itemExpand_;
	
	public override void init( QuestSelectObjectHolder objectHolder)
	{
		base.init( objectHolder );
	}
	
	public override IEnumerator createList( List< QuestSelectDataHolder.ListItemData > dataList )
	{
		return base.createList( dataList );
	}

	public override void update( float dt )
	{
		allActiveItemUpdate( dt );
	}
	
	protected virtual void choiceCallback( QuestSelectListItemBase choiceItem )
	{
		if( null == currentChoiceItem_ )
		{
			// 展開
			expandChoiceItem( choiceItem );
		}
		else if( choiceItem != currentChoiceItem_ )
		{
			// 入れ替え
			exchangeChoiceItem( choiceItem );
		}
		else
		{
			// 縮小
			contractItem();
		}
	}
	
	private void expandChoiceItem( QuestSelectListItemBase choiceItem )
	{
		currentChoiceItem_ = choiceItem;
		
		choiceItem.setExpandListItem( itemExpand_, getClipingRect() );
		choiceItem.setPanelControlEnable( false );
		
		// The callback clears itself, so it fires once per expansion.
		itemExpand_.FinishExpandCallback = delegate(){
			
			currentChoiceItem_.setPanelControlEnable( true );
			itemExpand_.FinishExpandCallback = null;
		};
		itemExpand_.expand();
		
		// 選択したアイテムIDを通知
		choicecallBack( choiceItem );
	}
	
	protected virtual void choicecallBack( QuestSelectListItemBase choiceItem )
	{
		if( null != ItemChoiceCallback )
		{
			ItemChoiceCallback( choiceItem.ListItemData.Id );
		}
	}
	
	private void exchangeChoiceItem( QuestSelectListItemBase choiceItem )
	{
		releaseExpandItem();
		
		// The previous item was released without the contract animation, so its panel control is
		// turned back on here.
		currentChoiceItem_.setPanelControlEnable( true );
		
		scrollListPanel_.ScrollList.UpdateCamera();
		
		expandChoiceItem( choiceItem );
	}
	
	private void contractItem()
	{
		currentChoiceItem_.setPanelControlEnable( false );
		
		// currentChoiceItem_ stays set until the contract animation finishes; the callback then
		// releases the detail item and clears the selection.
		itemExpand_.FinishContractCallback = delegate(){
			
			currentChoiceItem_.setPanelControlEnable( true );
			
			releaseExpandItem();
			
			currentChoiceItem_ = null;
			scrollListPanel_.ScrollList.IsScrolling = true;
			
			itemExpand_.FinishContractCallback = null;
		};
		itemExpand_.contract();
	}
	
	private void releaseExpandItem()
	{
		// 表示用コンテナを解除
		currentChoiceItem_.releaseExpandListItem();
		// プールに移動
		setExpandItemToPool();
	}
	
	/// <summary>
	/// Clears the detail item, moves it under the pool parent and resets its position; used by
	/// subclasses at init and after every release.
	/// </summary>
	protected void setExpandItemToPool()
	{
		itemExpand_.clear();
		
		itemExpand_.Parent = objectHolder_.PoolObjectParent;
		itemExpand_.transform.localPosition = Vector3.zero;
	}
	
	public override void free()
	{
		if( null != currentChoiceItem_ )
		{
			currentChoiceItem_.setPanelControlEnable( true );
			
			releaseExpandItem();
			
			currentChoiceItem_ = null;
		}
	}
}
