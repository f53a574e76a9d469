/*
 * Drives the window where the player picks a rental monster before a battle, then pays its mana
 * cost and starts the battle. Setup (normal or guild PvP) or setupWhenGuildBattle wires the
 * buttons and the rental list. The list reports each pick to selectPlayer, which stores the rental
 * id, info and cost in shared fields and enables the start button. Pressing start goes through
 * checkMana, which may open a capacity warning, run a mana purchase flow, or call costMana to send
 * the selection to the server through the RPC queue. The start action, or the guild battle
 * callback, runs once that check reports completion; free rentals skip the check.
 */
using System.Collections.Generic;
using System.Collections;
using System;

using UnityEngine;

public class HudRentalSelectView : MonoBehaviour
{
	[SerializeField]
	private UIButton startButton_;
	[SerializeField]
	private Transform pvpStartRoot_;
	[SerializeField]
	private PvpBpRate[] pvpStartButton_;
	[SerializeField]
	private float					dobleTripleManaBaseSize_;
	[SerializeField]
	private HudRentalList rentalList_;
	[SerializeField]
	private SpriteText descText_;
	[SerializeField]
	private UIButton closeBtn_;
	[SerializeField]
	private UIButton bg_;
	[SerializeField]
	private SpriteText rentalCostText_;
	[SerializeField]
	private GameObject timerRoot_;
	[SerializeField]
	private SpriteText timerText_;
	[SerializeField]
	private SpriteText manaDesc_;
	[SerializeField]
	private SpriteText desc_;

	/// <summary>
	/// Shared red used for the rental limit message shown in desc_.
	/// </summary>
	public static Color rental_red = new Color(1.0f, 0.2f, 0f);

	/// <summary>
	/// Setting the text also reveals the timer root, which each setup path hides.
	/// </summary>
	public string timerText
	{
		get {
			return timerText_.Text; 
		}
		set
		{
			timerRoot_.SetActive(true);
			timerText_.Text = value;
		}
	}

	/// <summary>
	/// When set, selectPlayer forces the cost to 0 and the start button runs the start action
	/// without checkMana.
	/// </summary>
	bool isFreeRental_ = false;

	HudBattle.BattleType battleType_;

	System.Action startAction_;

	/// <summary>
	/// Id returned by pushAndroidBackKeyAction; startAction_ and callTimeup pop it so the back-key
	/// handler does not outlive the window.
	/// </summary>
	int androidBackKeyActionId_;

	RentalUserInfo rentalInfo_ = null;
	public RentalUserInfo RentalInfo 
	{
		set
		{
			rentalInfo_ = value;
		}
		get
		{
			return rentalInfo_;
		}
	}
	
	/// <summary>
	/// Mana cost of the current pick, 0 for no rental or a free rental; it is passed to checkMana
	/// by the start buttons and shown in rentalCostText_.
	/// </summary>
	int mana_;

	/// <summary>
	/// User id of the selected rental player, or -1 when none is chosen.
	/// </summary>
	int rentalId = -1;

	/// <summary>
	/// Capacity warning window opened by checkMana; it is non-null while that window is open, and
	/// freeObject closes it.
	/// </summary>
	GameObject manaCapOverWin_;

	/// <summary>
	/// True from the start of costMana until a response path releases the input lock.
	/// </summary>
	public bool beginCostMana = false;

	/// <summary>
	/// Resets the input lock count, locks input, then reports the selection to the server. In
	/// battle mode it uses the assistant API, or the guild PvP API with the rental cost. Otherwise
	/// it uses the guild battle friend API behind a loading panel. The callback runs from the
	/// response handler.
	/// </summary>
	void costMana( Action callback )
	{
		UIManager.instance.InputLockCount = 0;
		UIManager.instance.LockInput();
		beginCostMana = true;
		PoliticMap instance = PoliticMap.Instance;
		if( instance.IsModeBattle )
		{
			// Without a server-fetched assistant list no request is sent: the lock is released and
			// the callback runs at once.
			if( !AssistantListManager.isGetListFromServer( instance.Mode ) )
			{
				unlockUILockFlags();
				if( null != callback )
					callback.Invoke();
				return;
			}

			if( battleType_ != HudBattle.BattleType.GuildPvp )
			{
				// The limited-quest flag is sent to the server as 1 or 0.
				bool isLimitedRental = AssistantListManager.isLimitedAssistantQuest( instance.Mode, Singleton<PoliticQuestSettings>.Instance );

				ServiceLocator<RpcQueue>.Instance.sequential( delegate( object sender )
				{
					WebApiClient webApi = (WebApiClient) sender;
					webApi.setAssistantSelectRentalMonster( rentalId,
							                                    ( isLimitedRental ? 1 : 0 ),
							(result) =>
							{
								onFinishedSendRentalSelectMonsterApi( result, callback );
							} );
				} );
			}
			else
			{
				ServiceLocator<RpcQueue>.Instance.sequential( delegate( object sender )
				{
					WebApiClient webApi = (WebApiClient)sender;
					webApi.setGuildPvPAssistantMonster( rentalId,
					                                    rentalInfo_.Cost,
					                                    (result) =>
					                                    {
						onFinishedSendRentalSelectMonsterApi( result, callback );
					});
				});
			}
		}
		else
		{
			ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
			connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );

			ServiceLocator<RpcQueue>.Instance.sequential( delegate( object sender )
			                                             {
				WebApiClient webApi = (WebApiClient) sender;
				webApi.setGuildBattleFriendAssistantMonster( rentalId,
				                                             rentalInfo_.Cost,
				                                             (result) =>
				                                             {
					// Input is unlocked and the loading panel hidden before the result is checked,
					// so neither stays up after a failure.
					unlockUILockFlags();
					
					// Connecting 表示を消す
					connectingPanel.onDisable();
					
					if(null == result)
					{
						// A null response destroys this view without invoking the callback.
						Destroy(this.gameObject);
						return;
					}
					
					HashAccessor responseHash = new HashAccessor((Hashtable)result);
					// A missing result key leaves -1, which takes the same error path as any
					// non-zero code.
					int resultValue = -1;
					if(responseHash.hasKey("result"))
					{
						resultValue = responseHash.getInt("result");
					}
					
					if(0 == resultValue)
					{
						HashAccessor resourcesHash = responseHash.getHashAccessor("resources");
						UserDataHolder.Own.Status.WalletMana.Value = resourcesHash.getInt("mana");
						if( null != callback )
							callback.Invoke();
					}
					else
					{
						// On an error code only the error window is shown; the callback is not
						// invoked, so the start or rental flow stops here.
						SummonMonsterGuildReinforce.showErrorWindow(resultValue);
						return;
					}
				} );
			} );
		}
	}

	/// <summary>
	/// Shared completion for the battle-mode requests. It releases the lock and invokes the
	/// callback before looking at the result. Then a null result destroys the view; any other
	/// result sets the wallet mana from resources.mana.
	/// </summary>
	void onFinishedSendRentalSelectMonsterApi( object result, Action callback )
	{
		UIManager.instance.UnlockInput();
		beginCostMana = false;

		if( null != callback )
			callback.Invoke();

		if ( result == null )
		{
			Destroy( this.gameObject );
			return;
		}
		
		HashAccessor responseHash = new HashAccessor( (Hashtable)result );
		HashAccessor resourcesHash = responseHash.getHashAccessor( "resources" );
		UserDataHolder.Own.Status.WalletMana.Value = resourcesHash.getInt( "mana" );
	}

	void unlockUILockFlags()
	{
		UIManager.instance.UnlockInput();
		beginCostMana = false;
	}

	/// <summary>
	/// complete is true when the caller may go on to start.
	/// </summary>
	public delegate void ResourceCheckCallback( bool complete );
	/// <summary>
	/// Reports through the callback whether amount mana can be paid, choosing one of three cases
	/// from the wallet. For example, a capacity of 5000 with an amount of 6000 opens the capacity
	/// warning and reports false. A capacity of 10000, a value of 1200 and an amount of 1500 starts
	/// a purchase of the 300 shortfall. A value of 2000 reports true, after costMana when a rental
	/// is selected.
	/// </summary>
	public void checkMana( int amount, ResourceCheckCallback callback )
	{
		UserStatus userStatus = UserDataHolder.Own.Status;
		bool isComplete = true;
		if( userStatus.WalletMana.Capacity < amount )
		{
			isComplete = false;
			MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
			
			// The view is hidden while the warning is up. The close callback shows it again, but
			// only while manaCapOverWin_ still holds the window.
			transform.gameObject.SetActive( false );
			commonWindow.pushOneButtonWindow( StringUtil.format( messageTable.getMessage( "WindowMsg_059_Title" ), DataModel.MoneyType.Mana.LocalName),
			                                 messageTable.getMessage( "WindowMsg_059_Body2" ),
			                                 "OK",
			                                 delegate( GameObject prefabObj)
			                                 {
				manaCapOverWin_ = prefabObj;
			}, delegate( Hashtable hashtable )
			{
				if( null != manaCapOverWin_ )
				{
					transform.gameObject.SetActive( true );
					manaCapOverWin_ = null;
				}
			} );
			
			// False is reported right away, without waiting for the warning to close.
			if( null != callback ) callback(isComplete);
		}
		else if( userStatus.WalletMana.Value < amount )
		{
			// Mathf.Max keeps the shortfall from going negative.
			int shortfall = Mathf.Max( amount - userStatus.WalletMana.Value, 0 );
			StartCoroutine( PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow( DataModel.MoneyType.Mana, shortfall, false,
			                                                  delegate( bool complete )
			{
				isComplete = complete;

				if(complete)
				{
					// After a successful purchase the selection is sent through costMana, and the
					// caller hears true only when costMana invokes its callback.
					costMana( () => { if( null != callback ) callback(isComplete); } );
				}
				else
				{
					if( null != callback ) callback(isComplete);
				}
			}, false ) );
		}
		else
		{
			// A selected rental is charged through costMana before the callback runs; with no
			// rental, nothing is sent and the check passes at once.
			if( rentalId != -1 )
			{
				costMana( () => { if( null != callback ) callback(isComplete); } );
				return;
			}

			if( null != callback )
			   callback(isComplete);
		}
	}


	/// <summary>
	/// One start button for a battle point rate. UseBp and Rate are properties, which Unity does
	/// not serialize, so they hold 0 until code assigns them. The two positions are looked up at
	/// index rateType - 1.
	/// </summary>
	[System.Serializable]
	public class PvpBpRate
	{
		public UIButton button_;
		public int UseBp { get; set; }
		public int Rate { get; set; }
		public SpriteText desc_;
		public Vector3 manaRootPos_;
		public Vector3 buttonRootPos_;
		/// <summary>
		/// selectPlayer enables only the buttons whose flag is still true.
		/// </summary>
		public bool isEnabled = true;
	}

	/// <param name='battleType'>
	/// Battle type.
	/// </param>
	/// <param name='startAction'>
	/// Start Battle Action(このactionの前までに, selectPlayerが呼ばれている)
	/// </param>
	public void Setup( HudBattle.BattleType battleType, System.Action startAction, bool isFreeRental, System.Collections.Generic.List<int> selectedDeckMonsterIds )
	{
		battleType_ = battleType;
		// Guild PvP gets its own layout. Every other type uses the standard setup, which is the
		// only path that keeps the isFreeRental argument.
		switch(battleType)
		{
		case HudBattle.BattleType.GuildPvp:
			setupGuildPvpBattle( startAction, selectedDeckMonsterIds );
			break;
			
		default:
			setup( startAction, isFreeRental, selectedDeckMonsterIds );
			break;
		}
	}

	/// <summary>
	/// Standard setup: the start button stays disabled until the rental list reports a pick through
	/// selectPlayer.
	/// </summary>
	void setup( System.Action startAction, bool isFreeRental , System.Collections.Generic.List<int> selectedDeckMonsterIds )
	{
		pvpStartRoot_.gameObject.SetActive( false );
		isFreeRental_ = isFreeRental;

		startAction_ = startAction;
		// Appending the back-key pop means every path that runs startAction_, closing included,
		// also removes the back-key handler.
		startAction_ += () => HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );

		rentalList_.setup( selectPlayer, selectedDeckMonsterIds );

		// Closing does not cancel the battle: it drops the rental and still runs the start action.
		Action closeAction = () =>
		{
			rentalInfo_ = null;
			startAction_();
		};
		HudUtil.setButtonDelegate( startButton_, "nt_sys_000", () =>
		{
			if(isFreeRental_)
			{
				startAction_();
			}
			else
			{
				// A paid rental starts only after checkMana reports complete.
				checkMana( mana_ , delegate(bool complete) { if( ! complete ) return; startAction_(); });
			}
		});
		
		HudUtil.setButtonDelegate( closeBtn_, "nt_sys_001", closeAction );
		
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( closeAction );

		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		descText_.Text = messageTable.getMessage( "SystemMsg_RentalDesc" );
		startButton_.Text = messageTable.getMessage( "SystemMsg_BattleStart" );

		HudRoot root = ServiceLocator<HudRoot>.Instance;
		// The background is sized to the full HUD screen, twice its half extents.
		bg_.SetSize( root.ScreenWidthHalf * 2, root.ScreenHeightHalf * 2 );
		bg_.CalcSize();

		startButton_.controlIsEnabled = false;

		rentalCostText_.Text = "0";
		manaDesc_.Text = messageTable.getMessage( "SystemMsg_BattleRentalWinDesc" );

		timerRoot_.SetActive( false );

		PoliticMap politicMap = PoliticMap.Instance;

		// Limited-assistant quests show their own description. Otherwise desc_ shows the
		// nest-grade limit message in red at 0.64 scale.
		if(AssistantListManager.isLimitedAssistantQuest(politicMap.Mode, Singleton<PoliticQuestSettings>.Instance))
		{
			StringUtil.setTextToSpriteText(desc_, messageTable.getMessage("SystemMsg_LimitedRentalDesc"));
		}
		else
		{
			desc_.gameObject.SetActive(true);
			desc_.gameObject.transform.localScale = new Vector3(0.64f,0.64f,1f);
			desc_.Color = rental_red;
			desc_.Text = AssistantListManager.getLimitMessage(UserDataHolder.Own.HomeMap.NestGrade);
		}
	}

	/// <summary>
	/// Guild PvP setup: free rental is turned off, and the value from setStartButtons decides
	/// between the single start button and the per-rate buttons.
	/// </summary>
	void setupGuildPvpBattle( System.Action startAction, System.Collections.Generic.List<int> selectedDeckMonsterIds )
	{
		isFreeRental_ = false;

		startAction_ = startAction;
		startAction_ += () => HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );
		
		rentalList_.setup( selectPlayer, selectedDeckMonsterIds );

		Action closeAction = () =>
		{
			rentalInfo_ = null;
			startAction_();
		};

		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		// A rate type of 1 keeps the single start button. Larger values switch to the rate buttons
		// and take layout positions from pvpStartButton_ at rateType - 1.
		int rateType = setStartButtons();
		if( 1 == rateType )
		{
			pvpStartRoot_.gameObject.SetActive( false );
			startButton_.Text = messageTable.getMessage( "SystemMsg_BattleStart" );
			startButton_.controlIsEnabled = false;
		}
		else
		{
			startButton_.gameObject.SetActive( false );

			// Mana コストの UI ボタン背景を等倍サイズに合わせるためにリサイズ
			BTButton manaBtn = manaDesc_.transform.parent.GetComponent<BTButton>();
			manaBtn.SetSize( dobleTripleManaBaseSize_, manaBtn.height );

			// postion を ２倍 or ３倍用に設定しなおし
			manaBtn.transform.localPosition = pvpStartButton_[rateType -1].manaRootPos_;
			pvpStartRoot_.transform.localPosition = pvpStartButton_[rateType -1].buttonRootPos_;

			for( int i = 0; i < pvpStartButton_.Length; i ++ )
			{
				pvpStartButton_[i].button_.Text = StringUtil.format( messageTable.getMessage( "SystemMsg_BpRatioBattle" ), pvpStartButton_[i].UseBp );

				if( i > 0 ) // 通常価値の場合は既定値が入ったままでよいから
				{
					pvpStartButton_[i].desc_.Text = StringUtil.format( messageTable.getMessage( "SystemMsg_BpRatioBounus" ), pvpStartButton_[i].Rate );
				}
			}
		}

		HudUtil.setButtonDelegate( closeBtn_, "nt_sys_001", closeAction );
		
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( closeAction );

		descText_.Text = messageTable.getMessage( "SystemMsg_RentalDesc" );

		HudRoot root = ServiceLocator<HudRoot>.Instance;
		bg_.SetSize( root.ScreenWidthHalf * 2, root.ScreenHeightHalf * 2 );
		bg_.CalcSize();
		
		rentalCostText_.Text = "0";
		manaDesc_.Text = messageTable.getMessage( "SystemMsg_BattleRentalWinDesc" );
		timerRoot_.SetActive( false );

		desc_.gameObject.SetActive(true);
		desc_.gameObject.transform.localScale = new Vector3(0.64f,0.64f,1f);
		desc_.Color = rental_red;
		desc_.Text = AssistantListManager.getLimitMessage(UserDataHolder.Own.HomeMap.NestGrade);
	}

	/// <summary>
	/// Resets the battle point use rate to 1, binds the start button to checkMana followed by the
	/// start action, and returns rate type 1.
	/// </summary>
	int setStartButtons()
	{
		UserStatus userStatus = UserDataHolder.Own.Status;
		userStatus.BattlePoint.UseRate = 1;
		HudUtil.setButtonDelegate( startButton_, "nt_sys_000",
		                          () => checkMana( mana_ , delegate(bool complete) { if( ! complete ) return; startAction_(); }), true );
		return 1;
	}

	void setButton( int buttonIndex, int rate, int useBp, int nowBp )
	{
		pvpStartButton_[buttonIndex].button_.controlIsEnabled = false;
		pvpStartButton_[buttonIndex].UseBp = useBp* rate;
		pvpStartButton_[buttonIndex].Rate = rate;
		if( nowBp < pvpStartButton_[buttonIndex].UseBp )
		{
			pvpStartButton_[buttonIndex].isEnabled = false;
		}
		else
		{
			HudUtil.setButtonDelegate( pvpStartButton_[buttonIndex].button_, "nt_sys_000", () =>
			                          {
				checkMana( mana_ , delegate(bool complete)
				          {
					if( ! complete )
						return;

					UserDataHolder.Own.Status.BattlePoint.UseRate = rate;
					startAction_();
				}); 
			});
		}
	}

	/// <summary>
	/// Action stored by setupWhenGuildBattle and invoked by determine once the mana has been paid.
	/// </summary>
	Action rentalCallBack_;
	/// <summary>
	/// Guild battle variant: close and background taps exit, and start runs determine. No start
	/// action is involved and no back-key handler is registered.
	/// </summary>
	public void setupWhenGuildBattle( Action callback )
	{
		pvpStartRoot_.gameObject.SetActive( false );
		rentalCallBack_ = callback;
		
		HudUtil.setButtonDelegate( closeBtn_, "nt_sys_001", exit );
		HudUtil.setButtonDelegate( startButton_, "nt_sys_000", determine );
		HudUtil.setButtonDelegate( bg_, "nt_sys_001", exit );
		
		rentalList_.setupWhenGuildBattle( selectPlayer );
		
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		descText_.Text = messageTable.getMessage( "GuildBattleMsg_FriendRentalWin01" );
		startButton_.Text = messageTable.getMessage( "GuildBattleMsg_FriendRentalWin03" );
		
		{
			HudRoot root = ServiceLocator<HudRoot>.Instance;
			bg_.SetSize( root.ScreenWidthHalf * 2, root.ScreenHeightHalf * 2 );
			bg_.CalcSize();
		}
		
		startButton_.controlIsEnabled = false;
		
		rentalCostText_.Text = "0";
		manaDesc_.Text = messageTable.getMessage( "GuildBattleMsg_FriendRentalWin02" );
		
		timerRoot_.SetActive( false );

		desc_.Text = messageTable.getMessage( "SystemMsg_RentalLv" );
	}

	/// <summary>
	/// Releases the list and any open warning, detaches from the parent, then destroys the view.
	/// </summary>
	void exit()
	{
		freeObject();
		this.transform.parent = null;
		Destroy( this.gameObject );
	}

	void determine()
	{
		// With nothing to pay, the window closes without invoking rentalCallBack_.
		if( mana_ <= 0 )
		{
			exit();
			return;
		}
		
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		string title = messageTable.getMessage( "WindowMsg_434_Title" );
		string body = StringUtil.format( messageTable.getMessage( "WindowMsg_434_Body" ), StringUtil.ToSeparatorString( mana_ ) );
		
		// The window object is kept in GuildBattleTopMain.cmnWnd, and only a Yes result goes on to
		// checkMana.
		commonWindow.pushUseResourceOrItemWindow( title, body, string.Empty,
		                                         DataModel.MoneyType.Mana, mana_, string.Empty, 0,
		                                         delegate( GameObject obj )
		{
			GuildBattleTopMain.cmnWnd = obj;
		},
		                                         ( hashTable ) =>
		{
			if ( hashTable != null && commonWindow_ContentYesNo.isResultYes( hashTable ) )
			{
				checkMana( mana_, delegate(bool complete) {
					if( ! complete )
						return;

					if( null != rentalCallBack_ )
						rentalCallBack_();
					
					exit();
				} );
			}
		} );
	}

	/// <summary>
	/// Closes an open capacity warning, then stops list creation and cleans the list; exit calls
	/// this before destroying the view. Clearing the reference stops the warning's close callback,
	/// if it runs afterwards, from showing this view again.
	/// </summary>
	public void freeObject()
	{
		if( manaCapOverWin_ != null )
		{
			manaCapOverWin_.GetComponent< commonWindow >().onBackButton();
			manaCapOverWin_ = null;
		}

		rentalList_.stopCreateSliderList();
		rentalList_.cleaning();
	}

	/// <summary>
	/// Callback from the rental list. A null pick clears the rental, with the cost at 0 and
	/// rentalId at -1. Otherwise the rental id is parsed from the player's user id, and the cost (0
	/// for a free rental) turns red when it exceeds the wallet mana. Any pick enables the start
	/// button, and also each rate button that is shown and still flagged enabled.
	/// </summary>
	void selectPlayer( RentalUserInfo rentalInfo )
	{
		bool isSelectHero = null == rentalInfo;
		rentalCostText_.Color = ColorTmp.White;
		if( ! isSelectHero )
		{
			if(isFreeRental_)
			{
				mana_ = 0;
				rentalCostText_.Text = StringUtil.ToSeparatorString( mana_ );
				
				this.rentalInfo_ = rentalInfo;
				this.rentalId = int.Parse(rentalInfo.Info.UserId);
			}
			else
			{
				this.rentalInfo_ = rentalInfo;
				this.rentalId = int.Parse(rentalInfo.Info.UserId);
				mana_ = rentalInfo.Cost;
				rentalCostText_.Text = StringUtil.ToSeparatorString( mana_ );
				if( mana_ > UserDataHolder.Own.Status.WalletMana.Value )
				{
					rentalCostText_.Color = ColorTmp.Red_;
				}
			}
		}
		else
		{
			mana_ = 0;
			rentalCostText_.Text = "0";
			this.rentalId = -1;
			this.rentalInfo_ = null;
		}
	
		startButton_.controlIsEnabled = true;
		if( pvpStartRoot_.gameObject.activeSelf )
		{
			for( int i = 0; i < pvpStartButton_.Length ; i ++ )
			{
				if( pvpStartButton_[i].isEnabled )
				{
					pvpStartButton_[i].button_.controlIsEnabled = true;
				}
			}
		}
	}
	
	/// <summary>
	/// On timeout the rental is dropped and the back-key handler popped.
	/// </summary>
	public void callTimeup()
	{
		RentalInfo = null;
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
	}
}
