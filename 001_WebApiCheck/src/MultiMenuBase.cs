/*
 * Builds a horizontally paged menu from a list of objects. Pages are created from a prefab and
 * filled until one stops accepting items, then each is added to the scroll list, whose spacing is
 * sized from the screen and button width. With more than one page, an index gauge is wired both
 * ways to the list: tapping the gauge scrolls the list, and snapping the list updates the gauge.
 * Closing restores the multi-touch setting and pops the back-key action.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public abstract class MultiMenuBase : HudScenePrefab
{

	[SerializeField] protected UIScrollList pageList_;
	public	UIScrollList		PageList{ get { return pageList_; } }

	[SerializeField] protected float itemRootOffset_Y;// default = 0f;

	private indexGauge indexGauge_;

	protected int column_ = 1;
	protected int row_ = 1;
	protected string defaultTitle_ = "Default";
	protected string pageTitle_ = "default";
	protected bool onCloseMultiTouch_ = true;

	protected override IEnumerator onClose()
	{
		HudMain.MultiTouchEnable = onCloseMultiTouch_;
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		yield break;
	}

	/// <summary>
	/// ページリストの生成。
	/// </summary>
	protected void create( List<GameObject> goList )
	{
		// Starting with a page before the loop means the list always receives at least one page,
		// even for an empty list.
		MultiMenuPage page = createPage();
		for( int i=0; i < goList.Count; i++ )
		{
			// A full page is added to the list and replaced by a fresh page before the current
			// object is placed.
			if( page.isAdding  == false )
			{
				pageList_.AddItem( page.gameObject );
				page = createPage();
			}
			page.SelectText = pageTitle_;
			page.add( goList[i] );
		}
		
		pageList_.AddItem( page.gameObject );
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		float buttonWidth = (float)page.GetComponentInChildren<BTButton>().width;
		pageList_.viewableArea = new Vector2( (float)( hudRoot.ScreenWidthHalf * 2 ), pageList_.viewableArea.y );
		// Spacing is half the screen width left over after one button, e.g. a screen of 960 and a
		// button of 200 gives (960 - 200) / 2 = 380.
		pageList_.itemSpacing = ( (float)( hudRoot.ScreenWidthHalf * 2 ) - buttonWidth ) / 2.0f;
	
		// With a single page, it is pinned at the origin and scrolling is disabled, and no gauge
		// is set up.
		if( 1 >= pageList_.Count )
		{
			pageList_.GetItem( 0 ).transform.localPosition = Vector3.zero;
			pageList_.enabled = false;
			return;
		}
		
		pageList_.ScrollToItem( 0, 0.0f );
		if( null == indexGauge_ )
		{
			// The gauge is created once and reused if create runs again.
			indexGauge_ = utilityObject.createIndexObject();
		}
		indexGauge_.maxPage_ = PageList.Count;
		indexGauge_.setup( ( (int index ) => 
		{
			PageList.ScrollToItem( index , 0.1f );
			ServiceLocator<SoundPlayer>.Instance.sePlay( "nt_sys_000" );
		}));
		indexGauge_.transform.parent = transform;
		indexGauge_.transform.localPosition = new Vector3( 0.0f, -290.0f, -10.0f );

		// Keeps the gauge in step with swipes by copying the snapped page's index into it.
		PageList.AddItemSnappedDelegate( ( IUIListObject item ) => 
		{
			indexGauge_.Index = item.Index;
		}
		);
		pageList_.repositionOnEnable = false;
	}

	/// <summary>
	/// ページの生成。
	/// </summary>
	private MultiMenuPage createPage()
	{
		// Each page is a new instance of the shared prefab, set up with this menu's column and row
		// counts and vertical offset.
		GameObject go = Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d", "multiMenuPage" ) );
		MultiMenuPage page = go.GetComponent<MultiMenuPage>();
		page.init( column_, row_, itemRootOffset_Y );
		
		return page;
	}

	protected	virtual	void	onBack()
	{
		// Back presses are ignored unless this scene is in front and not already being deleted, so
		// a second press cannot pop the layout twice.
		if ( !IsFowardScene || isDeleting ) return;
		HudMain.Instance.popLayout( ( (i) => 
		{
			onDelete();
			HudMain.MultiTouchEnable = true;
			
			ServiceLocator<buildingImageUvCache>.clear();
			HudMain.Instance.Politic.setPoliticHudLayout();
			InsertEventUIManager insertEventUIManager = Singleton<InsertEventUIManager>.Instance;
			insertEventUIManager.call( "charaTopEnd" );
		} ));
		
	}

}
