/*
 * Drives the guild battle detail screen, a HUD scene with up to four tabs bound to status, log,
 * own-member and enemy-member panels. onStart picks the tab layout and opens the first tab's
 * panel. It then fills each sub view from the shared GuildBattleDataHolder and pushes the header
 * and the Android back action. onBack and toHome both release the member lists through free before
 * leaving. onBack also pops what onStart pushed, deletes the scene and unloads resources behind a
 * connecting panel. toHome either goes home directly or reloads the player's own map in edit mode.
 */
using UnityEngine;
using System.Collections;

public class GuildBattleDetailView : HudScenePrefab {
	[SerializeField]
	private UIPanelTab			tab1_;
	[SerializeField]
	private UIPanelTab			tab2_;
	[SerializeField]
	private UIPanelTab			tab3_;
	[SerializeField]
	private UIPanelTab			tab4_;
	[SerializeField]
	private UIPanel				statusPanel_;
	[SerializeField]
	private UIPanel				logPanel_;
	[SerializeField]
	private UIPanel				ownGuildListPanel_;
	[SerializeField]
	private UIPanel				enemyGuildListPanel_;
	[SerializeField]
	private GuildBattleStatus	status_;
	[SerializeField]
	private GuildBattleIndividualLogList	log_;
	[SerializeField]
	private GuildBattleMemberList			ownGuildList_;
	[SerializeField]
	private GuildBattleMemberList			enemyGuildList_;
	[SerializeField]
	private GuildBgPanel		orangeBgPanel_;
	[SerializeField]
	private UIButton			bg_;
	[SerializeField]
	private	UIPanelManager		panelManager_; //パネルマネージャー


	private GuildBattleDataHolder dataHolder_;
	private SoundPlayer soundPlayer_;
	/// <summary>
	/// Tab last selected, so the shared value-changed delegate plays the select sound only when the
	/// tab really changes.
	/// </summary>
	private UIPanelTab	curTab_;

	protected override IEnumerator onStart( Hashtable initHash )
	{
		dataHolder_ = Singleton<GuildBattleDataHolder>.Instance;

		// State is read once. When it equals 100 and the holder is not a log, only two member-list
		// tabs are used and the status and log panels are deactivated; otherwise all four tabs map
		// to their panels.
		int state = Singleton<GuildBattleMain>.Instance.State;
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;

		//対抗戦、５対５終了時
		if( !dataHolder_.IsLog && ( 100 == state ) )
		{
			//バトルが終了した時なので武勇伝w
			tab1_.panel = ownGuildListPanel_;
			tab2_.panel = enemyGuildListPanel_;
			tab3_.gameObject.SetActive( false );
			tab4_.gameObject.SetActive( false );
			tab1_.Text = msgTa.getMessage( "GuildBattleMsg_Tab_MyGuild" );
			tab2_.Text = msgTa.getMessage( "GuildBattleMsg_Tab_EnemyGuild" );

			statusPanel_.gameObject.SetActive(false);
			logPanel_.gameObject.SetActive(false);

			//自分のギルド一覧を開く
			if( panelManager_.CurrentPanel == ownGuildListPanel_ )
			{
				// A panel that is already current is brought in directly; otherwise the manager
				// switches to it by name.
				ownGuildListPanel_.BringIn();
			}
			else
			{
				panelManager_.BringIn( ownGuildListPanel_.name );
			}
			enemyGuildListPanel_.Dismiss();
		}
		else
		{
			tab1_.panel = statusPanel_;
			tab2_.panel = logPanel_;
			tab3_.panel = ownGuildListPanel_;
			tab4_.panel = enemyGuildListPanel_;
			tab1_.Text = msgTa.getMessage( "GuildBattleMsg_Tab_BattleDetails" );
			tab2_.Text = msgTa.getMessage( "GuildBattleMsg_Tab_BattleLog" );
			tab3_.Text = msgTa.getMessage( "GuildBattleMsg_Tab_MyGuild" );
			tab4_.Text = msgTa.getMessage( "GuildBattleMsg_Tab_EnemyGuild" );

			statusPanel_.gameObject.SetActive(true);
			logPanel_.gameObject.SetActive(true);

			//戦績状況を開く
			if( panelManager_.CurrentPanel == statusPanel_ )
			{
				statusPanel_.BringIn();
			}
			else
			{
				panelManager_.BringIn( statusPanel_.name );
			}

			logPanel_.Dismiss();
			ownGuildListPanel_.Dismiss();
			enemyGuildListPanel_.Dismiss();
		}
		
		//どうあってもここは必ず開く。
		{
			// Tab 1 is marked active in both layouts, matching the panel brought in above. curTab_
			// starts there, so clicking it first plays no sound.
			tab1_.SetState( ( int )UIButtonColorState.State.Active );
			tab2_.SetState( ( int )UIButtonColorState.State.Normal );
			tab3_.SetState( ( int )UIButtonColorState.State.Normal );
			tab4_.SetState( ( int )UIButtonColorState.State.Normal );
			curTab_ = tab1_;
		}

		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		// One delegate serves all four tabs; the tab.Value check ignores the change event of the
		// tab being switched off.
		EZValueChangedDelegate tabDelegate = delegate( IUIObject obj )
		{
			UIPanelTab tab = ( UIPanelTab )obj;
			if( tab.Value && curTab_ != tab )
			{
				curTab_ = tab;
				soundPlayer_.sePlay( "nt_sys_000" );
			}
		};
		tab1_.SetValueChangedDelegate( tabDelegate );
		tab2_.SetValueChangedDelegate( tabDelegate );
		tab3_.SetValueChangedDelegate( tabDelegate );
		tab4_.SetValueChangedDelegate( tabDelegate );

		// All four sub views read the same holder instance; the member lists get only their own
		// guild.
		status_.setup( dataHolder_ );
		log_.setup( dataHolder_ );
		ownGuildList_.setup( dataHolder_.OwnGuild );
		enemyGuildList_.setup( dataHolder_.EnemyGuild );

		HudMain.Instance.pushLayout( "header", null );
		HudMain.Instance.Generic.setupHeader( getHeaderText(), onBack, toHome, setHelpText );
		// The id is kept so that onBack can pop exactly this back key entry.
		androidBackKeyActionId_	= HudMain.Instance.pushAndroidBackKeyAction( onBack );

		orangeBgPanel_.setMask();

		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		// The background button is sized to the full screen, twice each half-extent.
		bg_.SetSize( hudRoot.ScreenWidthHalf * 2,  hudRoot.ScreenHeightHalf * 2 );
		bg_.CalcSize();
		
		// ES対応
		localizeTextScale.LangScale	medalLangList = new localizeTextScale.LangScale( "es", 0.75f );
		tab4_.spriteText.transform.localScale = localizeTextScale.Instance.getScale( new localizeTextScale.LangScale[]{ medalLangList }, tab4_.spriteText.transform );

		yield break;
	}

	/// <summary>
	/// Tears down in reverse of onStart: frees the member lists, destroys list items, pops the
	/// header layout and back key action, then deletes the scene. Input stays locked behind a
	/// connecting panel until the resource unload callback runs.
	/// </summary>
	private void onBack()
	{
		//リエントラント防止
		if( !IsFowardScene || isDeleting )
		{ return; }

		//自身でこっそりリソースを消す
		free();
		destroyListItems();

		HudMain.Instance.popLayout( null );
		HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );		

		//----onBack開始-----
		onDelete( null );

		
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable( ConnectingPanel.PanelType.Connecting );
		UIManager.instance.LockInput(); //入力禁止
		
		RegularGarbageCollector rgc = ServiceLocator<RegularGarbageCollector>.Instance;
		rgc.unloadResources( delegate()
		{
			connectingPanel.onDisable();
			UIManager.instance.UnlockInput(); //入力解除
		}, true );
	}



	/// <summary>
	/// In normal map mode it frees the lists and calls the HUD's home action directly. In any other
	/// mode it loads the player's own map in edit mode. It passes that load a delegate that frees
	/// the lists, removes all scenes, and clears the HUD's scene-end callback, event buttons, back
	/// key actions and layouts.
	/// </summary>
	private void toHome()
	{
		PoliticMap	politic = ServiceLocator<PoliticMap>.Instance;
		
		if( PoliticMap.MapMode.Normal == politic.Mode )
		{
			
			//自身のリソースを削除、外からの直接のデリートはメモリリークの元
			free();
			
			//HUDのハウスボタンのPushメソッドを直接呼ぶ。
			HudMain.Instance.Generic.goHome();
		}
		else
		{
			System.Action deleteDelegate = delegate()
			{
				//自身のリソースを削除、外からの直接のデリートはメモリリークの元
				free();
				
				//ブルズアイやあらゆるローカルなSceneManagerのシーンをデリートしてから召喚
				ServiceLocator<SceneManager>.Instance.removeAll();
				
				//通常報酬ギルド戦ホーム解除＋後片付け
				HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				HudMain.Instance.BldgEventMenu.clearButtons();
				HudMain.Instance.clearAndroidBackKeyAction();
				HudMain.Instance.clearLayout();
			};
			
			//自分のマップに移動
			ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer( UserDataHolder.Own.UserId, deleteDelegate, null, PoliticMap.MapMode.Edit, false, -1 );
		}
	}

	/// <summary>
	/// Only the two member lists release resources here; the log is handled by destroyListItems
	/// alone.
	/// </summary>
	private void free()
	{
		ownGuildList_.free();
		enemyGuildList_.free();
	}
	
	private void destroyListItems()
	{
		log_.destroyListItems();
		ownGuildList_.destroyListItems();
		enemyGuildList_.destroyListItems();
	}
	
	/// <summary>
	/// Tournament battles get their own header; Normal and any other kind use the normal header.
	/// </summary>
	private string getHeaderText()
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		switch( Singleton<GuildBattleMain>.Instance.kind_ )
		{
		case GuildBattleMain.Kind.Normal:
			return msgTa.getMessage( "HeaderMsg_085" );
		
		case GuildBattleMain.Kind.Tournament:
			return msgTa.getMessage( "HeaderMsg_102" );
		}
		return msgTa.getMessage( "HeaderMsg_085" );	//ギルド戦
	}
	
	/// <summary>
	/// Same split as the header: Tournament opens its own guide, and every other kind opens the
	/// normal one.
	/// </summary>
	private void setHelpText()
	{
		switch( Singleton<GuildBattleMain>.Instance.kind_ )
		{
		case GuildBattleMain.Kind.Normal:
			HudMain.Instance.Generic.openHelpWindow( "Html_Guide47" );
			break;

		case GuildBattleMain.Kind.Tournament:
			HudMain.Instance.Generic.openHelpWindow( "Html_Guide64" );
			break;

		default:
			HudMain.Instance.Generic.openHelpWindow( "Html_Guide47" );
			break;
		}
	}
}
