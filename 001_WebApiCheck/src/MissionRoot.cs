/*
 * Runs the mission screen: four tabs share one scroll list and slider. onStart sets up the header
 * and back key, then initView blanks and dismisses everything. Each view then gets this class's
 * list callbacks, and setupPanels wires the tab handlers and selects the starting tab. When a tab
 * is selected, its handler resizes the list, clears the previous view's items through
 * currentRoot_, and makes the new view current before it builds. onClose undoes the layout and
 * back-key pushes and saves hint data.
 */
using UnityEngine;
using System.Collections;

public class MissionRoot : HudScenePrefab
{
	public enum TabType
	{
		DailyMission,
		Achievement,
	}

	public const string PreOpenTabTypeKey_g = "preOpenTabType";
	/// <summary>
	/// This is the full list height; setScrollListSize centres smaller heights inside it.
	/// </summary>
	private const float maxScrollList_g = 438f;
	private const float scrollListPosYOffset_g = 4f;

    // スクロールリスト.
    [SerializeField]
    private UIScrollList scrollList_ = null;
	
    // スクロールリストのスライダー
    [SerializeField]
    private ScrollListSlider sliderObject_ = null;
    
    // panel tab.
    [SerializeField]
    private GameObject[] tabs_ = null;

	// アチーブメントタブ.
	[SerializeField]
	private UIPanelTab achievementTab_ = null;

	// ミッションタブ.
	[SerializeField]
	private UIPanelTab dailyMissionTab_ = null;

	// 攻略ミッションタブ.
	[SerializeField]
	private UIPanelTab leadMissionTab_ = null;

	// ミッションヒントタブ.
	[SerializeField]
	private UIPanelTab missionHintTab_ = null;

	// アチーブメントパネル.
	[SerializeField]
	private UIPanel dailyMissionPanel_ = null;

	// ミッションパネル.
	[SerializeField]
	private UIPanel achievementPanel_ = null;

	// 攻略ミッションパネル.
	[SerializeField]
	private UIPanel leadMissionPanel_ = null;
	
	// ミッションヒントパネル.
	[SerializeField]
	private UIPanel missionHintPanel_ = null;

	// アチーブメントビュー.
	[SerializeField]
	private AchievementRoot achievementView_ = null;

	// ミッションビュー.
	[SerializeField]
	private DailyMissionRoot dailyMissionView_ = null;

	// 攻略ミッションビュー.
	[SerializeField]
	private LeadMissionRoot leadMissionView_ = null;

	// ミッションヒントビュー.
	[SerializeField]
	private MissionHintRoot missionHintView_ = null;

	[SerializeField]
	private UIPanelManager panelManager_ = null;

	/// <summary>
	/// Starts as achievementTab_, so selecting that tab first plays no sound.
	/// </summary>
	private UIPanelTab curTab_ = null;

	private MessageTableAccessor msgTA_ = null;

	private SoundPlayer soundPlayer_ = null;

	/// <summary>
	/// This is the view whose items are in the shared list now, so a tab switch can clear it first.
	/// </summary>
	private MissionRootBase currentRoot_ = null;

	protected override System.Collections.IEnumerator onStart( Hashtable initHash )
	{
		// テーブル情報.
		this.msgTA_ = Singleton<MessageTableAccessor>.Instance;

		// サウンドプレイヤー.
		this.soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		
		// レイアウト変更.
		HudMain.Instance.pushLayout("header", null);
		
		string headerMsgIdName = "HeaderMsg_070";
		HudMain.Instance.Generic.setupHeader(Singleton<MessageTableAccessor>.Instance.getMessage(headerMsgIdName), this.toBack, null, () => HudMain.Instance.Generic.openHelpWindow("Html_Guide28"));

		this.androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(this.toBack);

		this.initView();

		// ビューの初期化.
		this.achievementView_.init(this.addItemIntoList, this.calSizeList, this.clearList);
		// Every view fills the one shared scrollList_ through these callbacks.
		this.dailyMissionView_.init(this.addItemIntoList, this.calSizeList, this.clearList);
		this.leadMissionView_.init(this.addItemIntoList, this.calSizeList, this.clearList, missionHintView_.addedHintEvent);
		this.missionHintView_.init(this.addItemIntoList, this.calSizeList, this.clearList);

		this.StartCoroutine( this.missionHintView_.initRoutine() );

		// タブの初期化.
		this.StartCoroutine( TabUtil.InitTabs(this.tabs_) );

		// This default is used when initHash is null or has no preOpenTabTypeKey entry.
		TabType preOpenTabType = TabType.DailyMission;

		if (initHash != null)
		{
			HashAccessor initHa = new HashAccessor(initHash);

			if (initHa.hasKey(PreOpenTabTypeKey_g))
			{
				preOpenTabType = initHa.get<TabType>(PreOpenTabTypeKey_g);
			}
		}

		setupPanels(preOpenTabType);

		yield break;
	}

	private void setupPanels(TabType openTabType)
	{
		this.achievementTab_.Text = msgTA_.getMessage("SystemMsg_DailyMission");
		this.dailyMissionTab_.Text = msgTA_.getMessage("SystemMsg_Btn_01_008_2");
		this.leadMissionTab_.Text = msgTA_.getMessage("MissionMsg_Tab_1");
		this.missionHintTab_.Text = msgTA_.getMessage("MissionMsg_Tab_2");

		curTab_ = achievementTab_;

		// アチーブメントタブ.
		this.achievementTab_.SetValueChangedDelegate(
			delegate(IUIObject obj) 
			{
				// The field names are crossed with their labels: achievementTab_ shows the
				// daily-mission text and drives dailyMissionView_, so the enum cases
				// below map that way too.
				UIPanelTab tab = (UIPanelTab)obj;

				if (tab.Value)
				{
					// Height 380 gives posY = (438 - 380) / 2 + 4 = 33.
					this.setScrollListSize(380f);

					this.clearCurrentList();
					this.currentRoot_ = this.dailyMissionView_;

					this.calSizeList();

					this.dailyMissionView_.builtScrollList();

					// This is the only handler that checks for a real change before playing the
					// select sound.
					if (this.curTab_ != tab)
					{
						this.curTab_ = tab;
						this.soundPlayer_.sePlay("nt_sys_000");
					}
				}
			}
		);

		// ミッションタブ.
		this.dailyMissionTab_.SetValueChangedDelegate(
			delegate (IUIObject obj) 
			{
				UIPanelTab tab = (UIPanelTab)obj;

				if (tab.Value)
				{
					this.setScrollListSize(380f);

					this.clearCurrentList();
					this.currentRoot_ = this.achievementView_;

					this.achievementView_.setup();
					this.calSizeList();

					this.curTab_ = tab;
					this.soundPlayer_.sePlay("nt_sys_000");
				}
			}
		);

		// 攻略ミッションタブ.
		this.leadMissionTab_.SetValueChangedDelegate(
			delegate (IUIObject obj)
			{
				UIPanelTab tab = (UIPanelTab)obj;

				if (tab.Value)
				{
					this.setScrollListSize(380f);
					
					this.clearCurrentList();
					this.currentRoot_ = this.leadMissionView_;

					this.leadMissionView_.setup();
					this.calSizeList();

					this.curTab_ = tab;
					this.soundPlayer_.sePlay("nt_sys_000");
				}
			}
		);

		this.missionHintTab_.SetValueChangedDelegate(
			delegate (IUIObject obj)
			{
				UIPanelTab tab = (UIPanelTab)obj;
				
				if (tab.Value)
				{
					// At full height, posY is (438 - 438) / 2 + 4 = 4, and unlike the other tabs
					// no calSizeList follows.
					this.setScrollListSize(maxScrollList_g);
					
					this.clearCurrentList();
					this.currentRoot_ = this.missionHintView_;
					
					this.missionHintView_.setup();
					
					this.curTab_ = tab;
					this.soundPlayer_.sePlay("nt_sys_000");
				}
			}
		);

		// Only the first two tabs can be preselected, and each case selects the tab whose handler
		// shows that view. Setting Value runs the handler registered above.
		switch (openTabType)
		{
		case TabType.DailyMission:
			this.achievementTab_.SetState(0); 
			this.achievementTab_.Value = true;
			break;
		case TabType.Achievement:
			this.dailyMissionTab_.SetState(0); 
			this.dailyMissionTab_.Value = true;
			break;
		}
	}

	// Viewの初期化.
	private void initView()
	{
		this.achievementTab_.Text = string.Empty;
		this.dailyMissionTab_.Text = string.Empty;
		this.leadMissionTab_.Text = string.Empty;
		this.missionHintTab_.Text = string.Empty;

		this.dailyMissionPanel_.Dismiss();
		this.achievementPanel_.Dismiss();
		this.leadMissionPanel_.Dismiss();
		this.missionHintPanel_.Dismiss();

		// These run before setupPanels registers any handlers, so they fire nothing.
		this.achievementTab_.Value = false;
		this.dailyMissionTab_.Value = false;
		this.leadMissionTab_.Value = false;
		this.missionHintTab_.Value = false;
	}

	private void toBack()
	{
        // This stops the header button and the back key from running onDelete twice, or while
        // another scene is in front.
        if (!IsFowardScene || this.isDeleting)
			return;
		
		this.onDelete(null);
	}
	
	private void SetupTabs()
	{
		this.StartCoroutine( TabUtil.InitTabs(this.tabs_) );
	}
	
	protected override System.Collections.IEnumerator onClose()
	{
		// レイアウト解除.
		HudMain.Instance.popLayout( null );

		// バックキーハンドラの解除.
		HudMain.Instance.popAndroidBackKeyAction(this.androidBackKeyActionId_);

		// Hint data is saved before base.onClose so it is written while the screen is still
		// closing.
		Singleton<LeadMissionManager>.Instance.HintDataHolder.save();

		return base.onClose();
	}

	private void addItemIntoList( GameObject item )
	{
		this.scrollList_.AddItem(item);
	}
	
	private void calSizeList()
	{
		this.sliderObject_.calcSize();

		this.scrollList_.UpdateCamera();
	}

	private void clearList( bool destroy )
	{
		this.scrollList_.ClearList( destroy );
		// This resets the scroll flag so an emptied list is not left in a scrolling state.
		this.scrollList_.IsScrolling = false;
	}

	private void clearCurrentList()
	{
		// On the first tab selection no view is current yet, so there is nothing to clear.
		if (this.currentRoot_ != null)
			this.currentRoot_.clearList();
	}

	private void setScrollListSize(float height)
	{
		// The list and slider share this Y, so a shorter list sits centred in the 438-high area
		// with a 4-unit offset.
		float posY = (maxScrollList_g - height) / 2 + scrollListPosYOffset_g;

		this.scrollList_.viewableArea.y = height;
		this.scrollList_.UpdateCamera();
		this.scrollList_.transform.SetLocalPosY(posY);

		this.sliderObject_.setBgSize(height);
		this.sliderObject_.transform.SetLocalPosY(posY);
	}
}
