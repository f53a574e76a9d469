/*
 * Shows the player's battle points and anima HP as gauges with text, and offers a recovery window
 * for anima, BP or legend monsters. setup must run before update, which is driven from outside
 * each frame. update refreshes both gauges when their source values change, then runs any recovery
 * choice the window left behind. The window's result callback only records the choice in eventId_;
 * callEvent starts the matching flow on the next update and clears it. Each flow checks its cost
 * first and shows an information window when there is nothing to pay for. The anima and legend
 * flows run as coroutines that may chain into a gem purchase before calling the server.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class QuestSelectCurePanel : MonoBehaviour
{
	/// <summary>
	/// Pending recovery choice, set by requestEvent and consumed by callEvent; None means there is
	/// nothing to do.
	/// </summary>
	private enum EventId
	{
		None = 0,
		CureAnima,
		CureBp,
		CureLegend,
	}
	
	/// <summary>
	/// Invoked only after the server confirms an anima cut-time.
	/// </summary>
	public Action AnimaCureCallback{ get; set; }

	public void setup()
	{
		// msgTa_ is assigned first because setupBp and setupAnima read it.
		msgTa_ = Singleton<MessageTableAccessor>.Instance;
		eventId_ = EventId.None;

		HudUtil.setButtonDelegate(
			openCureWindowButton_, "nt_sys_000", openCureWindow, false );
		openCureWindowButton_.Text = msgTa_.getMessage( "SystemMsg_Recovery" );

		bpGauge_.UpdateSec = 1f;

		setupBp();
		setupAnima();
		setupLegend();

		localizeTextScale.Instance.scalingTextToButton( openCureWindowButton_, 16f );
		localizeTextScale.Instance.scalingTextToButton( bpTitleText_.transform.parent.GetComponent<UIButton>(), bpTitleText_, 8f );
		localizeTextScale.Instance.scalingTextToButton( animaTitleText_.transform.parent.GetComponent<UIButton>(), animaTitleText_, 8f );
	}

	public void update()
	{
		updateBp();
		updateAnima();
		updateLegend();

		callEvent();
	}

	void openCureWindow()
	{
		int cutTimeGem = 0;
		// With no charge in progress, the anima price is passed as 0.
		PoliticTimeCharge cureTimeCharge = animaDataContainer_.getCureTimeCharge();
		if( cureTimeCharge != null )
		{
			cutTimeGem = cureTimeCharge.GemForCutTime;
		}

		int fullRecoveryGem = userBp_.FullRecoveryGem;

		// requestEvent receives the chosen option when the window closes.
		commonWindow.pushCureSelect(
			cutTimeGem,
			fullRecoveryGem,
			null,
			requestEvent
			);
	}

	void requestEvent( Hashtable hash )
	{
		// A null result clears any pending event. A choice outside the three handled cases leaves
		// eventId_ unchanged.
		if( hash == null )
		{
			eventId_ = EventId.None;
			return;
		}

		HashAccessor ha = new HashAccessor( hash );
		var selectType = ha.get<commonWindow_ContentCureSelect.ChoiceId>( "ans" );

		switch( selectType )
		{
		case commonWindow_ContentCureSelect.ChoiceId.Anima:
			eventId_ = EventId.CureAnima;
			break;
		case commonWindow_ContentCureSelect.ChoiceId.Bp:
			eventId_ = EventId.CureBp;
			break;
		case commonWindow_ContentCureSelect.ChoiceId.Legend:
			eventId_ = EventId.CureLegend;
			break;
		}
	}

	void callEvent()
	{
		switch( eventId_ )
		{
		case EventId.CureAnima:
			startAnimaCureFlow();
			break;
		case EventId.CureBp:
			startBPCureFlow();
			break;
		case EventId.CureLegend:
			startLegendCureFlow();
			break;
		}
		// Cleared on every call, so each recorded choice starts its flow once.
		eventId_ = EventId.None;
	}

	#region BP

	void setupBp()
	{
		bpTitleText_.Text = msgTa_.getMessage( "SystemMsg_Bp" );

		userBp_ = UserDataHolder.Own.Status.BattlePoint;
		int totalBp		= userBp_.Total;
		int maxValue	= userBp_.Capacity;

		// The gauge is clamped to capacity, while the text shows the real total.
		bpGauge_.init( Math.Min( totalBp, maxValue ), maxValue, 0 );

		string valueText = getFormattingBpValueText( totalBp, maxValue );
		StringUtil.setTextToSpriteText( bpValueText_, valueText );
	}

	void updateBp()
	{
		int totalBp = userBp_.Total;
		int capacity = userBp_.Capacity;
		// While the total exceeds capacity, the gauge holds the clamped value, so this test stays
		// true and the text is rebuilt each frame. For example, total 120 with capacity 100 gives
		// a gauge of 100 and the over-capacity message.
		if( bpGauge_.ValueL != totalBp )
		{
			bpGauge_.ValueL = (totalBp > capacity) ? capacity : totalBp;
			string valueText = getFormattingBpValueText( totalBp, capacity );
			StringUtil.setTextToSpriteText( bpValueText_, valueText );
		}
	}

	string getFormattingBpValueText( int curValue, int maxValue )
	{
		string message = string.Empty;

		// Values above the maximum switch to the over-capacity message; either message is filled
		// with the current and maximum values.
		if( curValue > maxValue )
		{
			message = msgTa_.getMessage( "SystemMsg_BpOver_B" );
		}
		else
		{
			message = msgTa_.getMessage( "SystemMsg_BattleHudAnimaHp" );
		}

		return StringUtil.format( message, curValue, maxValue ) as string;
	}

	void startBPCureFlow()
	{
		// A price of zero or less shows message 544 instead of buying.
		if( (userBp_.FullRecoveryGem) <= 0 )
		{
			string title = msgTa_.getMessage( "WindowMsg_544_Title" );
			string body  = msgTa_.getMessage( "WindowMsg_544_Body" );
			string okMsg = msgTa_.getMessage( "WindowMsg_OK" );
			commonWindow.pushOneButtonWindow( title, body, okMsg, aux: true );
			return;
		}

		// The gauge and text are redrawn only if the purchase completes.
		StartCoroutine( UserBattlePoint.waitBuyBpFlow( ( bool isComplete ) =>
		{
			if( isComplete )
			{
				updateBp();
			}
		} ));
	}
	#endregion


	#region アニマHP
	public void setupAnima()
	{
		animaTitleText_.Text =	msgTa_.getMessage( "SystemMsg_AnimaHpTitle" );

		animaDataContainer_ = Singleton<DragonDataContainer>.Instance;

		int hpVal	= 0;
		int maxVal	= 0;

		// Without current data, the gauge and text start at 0 of 0.
		DragonDataContainer.Data container_d = animaDataContainer_.getCurrentData();
		if(container_d != null)
		{
			hpVal	= container_d.getNowHp();
			maxVal	= container_d.hp_;
		}

		animaGauge_.init( hpVal, maxVal, 0 );

		string valueText = getFormattingAnimaValueMsg( hpVal, maxVal );
		StringUtil.setTextToSpriteText( animaValueText_, valueText );
	}

	void updateAnima()
	{
		DragonDataContainer.Data container_d = animaDataContainer_.getCurrentData();
		// With no current data, the gauge and text keep their last values.
		if(container_d == null){ return; }

		int hpVal	= container_d.getNowHp();
		int maxVal	= container_d.hp_;

		if( animaGauge_.ValueL != hpVal )
		{
			animaGauge_.ValueL = hpVal;
			string valueText = getFormattingAnimaValueMsg( hpVal, maxVal );
			StringUtil.setTextToSpriteText( animaValueText_, valueText );
		}
	}

	string getFormattingAnimaValueMsg( int curValue, int maxValue )
	{
		string message = string.Empty;
		// HP at or below 80% of max counts as low: 800 of 1000 gives 0.8 and the alert message.
		bool isLowHP = ( (float)curValue / (float)maxValue ) <= 0.8f;

		// Defeat takes priority over the low-HP alert.
		if( animaDataContainer_.isDefeated )
		{
			message = msgTa_.getMessage( "SystemMsg_AnimaIsDeadHP" );
		}
		else if( isLowHP )
		{
			message = msgTa_.getMessage( "SystemMsg_AnimaHPAlert" );
		}
		else
		{
			message = msgTa_.getMessage( "SystemMsg_BattleHudAnimaHp" );
		}

		// Both numbers are given digit separators before going into the message.
		string formatCurValue = StringUtil.ToSeparatorString( curValue );
		string formatMaxValue = StringUtil.ToSeparatorString( maxValue );

		return StringUtil.format( message, formatCurValue, formatMaxValue ) as string;
	}

	IEnumerator animaCureFlow()
	{
		bool bCureSuccess = false;
		UserStatus	us = UserDataHolder.Own.Status;

		PoliticTimeCharge cureTimeCharge = animaDataContainer_.getCureTimeCharge();

		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;

		// startAnimaCureFlow starts this coroutine only when a charge exists and costs more than
		// 0, so its price is read directly here.
		int	amount     = cureTimeCharge.GemForCutTime;
		string itemId = string.Empty;
		string title = Singleton<MessageTableAccessor>.Instance.getMessage( "WindowMsg_060_Title" );
		string body  = StringUtil.format( msgTa.getMessage("WindowMsg_060_Body"), msgTa.getLocalMessageFormat( "SystemMsg_Rubies", amount ) );

		Hashtable wndResult = null;
		yield return StartCoroutine( PoliticMapEdit.waitUseGemOrItemWindow( title, StringUtil.format( body, amount ), amount, itemId, -1,  null, ( Hashtable result ) =>
		{
			wndResult = result;
		}, ( commonWindow_ContentUseGemOrItem content ) =>
		{
			int cureGem = 0;
			// The refresh callback rereads the price, so the open window shows the current cost
			// and carries it as the gem amount.
			if( cureTimeCharge != null )
			{
				cureGem = cureTimeCharge.GemForCutTime;
			}
			amount = cureGem;

			content.textText_.Text = StringUtil.format( body, amount );
			content.GemAmount = amount;
		} ) );

		if( commonWindow_ContentUseGemOrItem.isResultYes( wndResult ) )
		{
			// If the charge ended while the window was open, the flow stops here.
			if( cureTimeCharge == null ){ yield break; }
			// Enough gems skip the purchase. Otherwise the buy-gem flow runs with a getter that
			// rereads the price, and its result decides whether the cure goes ahead.
			bCureSuccess = ( cureTimeCharge.GemForCutTime <= us.WalletGem.Value );
			if( !bCureSuccess )
			{
				yield return StartCoroutine(
					PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow( () => { return cureTimeCharge.GemForCutTime; }, ( bool b ) =>
					{
						bCureSuccess = b;
					} )
				);
			}
		}

		if( bCureSuccess )
		{
			// cutTimeWait_ is set before the request and cleared in its callback; the loop below
			// keeps the coroutine alive until the server replies.
			cutTimeWait_ = true;
			ServiceLocator<ConnectingPanel>.Instance.onEnable( ConnectingPanel.PanelType.Connecting );
			
			int	needGem = cureTimeCharge.GemForCutTime;
			animaDataContainer_.cutTime( needGem, ( bool res ) =>
			{
				ServiceLocator<ConnectingPanel>.Instance.onDisable();

				if( res == true )
				{
					// On success, the local charge is cut with 0 and checked for its end before
					// AnimaCureCallback runs; on failure, only an error is logged.
					cureTimeCharge.cutTime( UserDataHolder.Own, 0 );
					cureTimeCharge.checkEndCharge();
					if( AnimaCureCallback != null )
					{
						AnimaCureCallback();
					}
				}
				else
				{
					Debug.LogError( "cut timer error" );
				}
				cutTimeWait_ = false;
			});

			while( cutTimeWait_ )
			{
				yield return null;
			}
		}
	}

	void startAnimaCureFlow()
	{
		PoliticTimeCharge cureTimeCharge = animaDataContainer_.getCureTimeCharge();
		int waitCutGem = ( cureTimeCharge != null ) ? cureTimeCharge.GemForCutTime : 0;
		
		// No charge, or a price of zero or less, shows message 545 instead.
		if( waitCutGem <= 0 )
		{
			string title = msgTa_.getMessage( "WindowMsg_545_Title" );
			string body  = msgTa_.getMessage( "WindowMsg_545_Body" );
			string okMsg = msgTa_.getMessage( "WindowMsg_OK" );
			commonWindow.pushOneButtonWindow( title, body, okMsg, aux: true );
			return;
		}

		StartCoroutine( animaCureFlow() );
	}
	#endregion

	#region レジェンドモンスター
	private void setupLegend()
	{

	}

	private void updateLegend()
	{

	}
	string getFormattingLegendValueText( int curValue, int maxValue )
	{
		string message = string.Empty;

		return StringUtil.format( message, curValue, maxValue ) as string;
	}

	void startLegendCureFlow()
	{
		summonMonsterCache cache		= ServiceLocator<summonMonsterCache>.Instance;
		int	recoveryGran	= cache.legendRecoverAllGran;
		// A legendRecoverAllGran of zero or less means there is nothing to recover, so message 544
		// is shown.
		if( recoveryGran <= 0 )
		{
			// 回復の必要がない
			string title = msgTa_.getMessage( "WindowMsg_544_Title" );
			string body  = msgTa_.getMessage( "WindowMsg_544_Body" );
			string okMsg = msgTa_.getMessage( "WindowMsg_OK" );
			commonWindow.pushOneButtonWindow( title, body, okMsg, aux: true );
			return;
		}

		openCureCheckWindow();
	}

	void openCureCheckWindow()
	{
		summonMonsterCache cache		= ServiceLocator<summonMonsterCache>.Instance;
		int	recoveryGran	= cache.legendRecoverAllGran;
		
		commonWindow.pushUseResourceOrItemWindow( msgTa_.getMessage("WindowMsg_416_Title"),msgTa_.getMessage("WindowMsg_416_Body"),
		null, DataModel.MoneyType.Gran, recoveryGran, string.Empty, -1,
		null, ( Hashtable hash ) =>
		{
			// Only a yes answer starts the purchase coroutine.
			if( commonWindow_ContentYesNo.isResultYes( hash ) )
			{
				StartCoroutine( waitBuyGran() );
			}
		});
	}	
	
	System.Collections.IEnumerator waitBuyGran()
	{
		UserStatus.Wallet	walletGran		= UserDataHolder.Own.Status.WalletGran;
		summonMonsterCache	cache			= ServiceLocator<summonMonsterCache>.Instance;
		int	recoveryGran	= cache.legendRecoverAllGran;

		// empty is the Gran shortfall: needing 500 with 200 held gives 300, which is converted to
		// a gem price below. With no shortfall, the recovery time is updated at once from the
		// server clock and nothing is bought.
		int empty = recoveryGran - walletGran.Value;
		if( 0 >= empty )
		{
			cache.recoveryAllCutTime( ServiceLocator<ClockTimer>.Instance.ServerSec );
			yield break;
		}
		
		MessageTableAccessor	msgTable	= Singleton<MessageTableAccessor>.Instance;
		
		int	amount		= DataModel.MoneyType.Gran.toGem( empty );
		
		string title = StringUtil.format( msgTable.getMessage("WindowMsg_008_Title3"),
				DataModel.MoneyType.Gran.LocalName );
		
		string rubyFormat = msgTable.getLocalMessageFormat( "SystemMsg_Rubies", amount );
		string format = msgTable.getLocalMessageFormat( "SystemMsg_MoreSuperbubbles", recoveryGran );
		string body = StringUtil.format( msgTable.getMessage("WindowMsg_008_Body"),
				StringUtil.format( format, recoveryGran ), StringUtil.format( rubyFormat, amount ) );
		
		bool bCureSuccess = false;
		
		Hashtable	winResult	= null;
		yield return StartCoroutine( PoliticMapEdit.waitUseGemOrItemWindow( title,
				StringUtil.format( body, DataModel.MoneyType.Gran.LocalName, empty, amount ), amount, string.Empty, -1,
				null,
				( Hashtable result ) =>
				{
					winResult = result;
				},
				( commonWindow_ContentUseGemOrItem content ) =>
				{
					// The refresh recomputes the shortfall and price from the current wallet.
					// empty and amount are captured variables, so the later steps use these
					// updated values.
					empty = recoveryGran - walletGran.Value;
					amount = DataModel.MoneyType.Gran.toGem( empty );
					
					content.textText_.Text = StringUtil.format( body, DataModel.MoneyType.Gran.LocalName, empty, amount );
					content.GemAmount = amount;
				}
				) );
		if( commonWindow_ContentUseGemOrItem.isResultYes( winResult ) )
		{
			// Since empty is the shortfall, nextResource equals recoveryGran as of the last
			// refresh. If that exceeds wallet capacity, message 059 is shown and the flow ends
			// after OK without buying.
			int	nextResource	= walletGran.Value + empty;
			if( walletGran.Capacity < nextResource )
			{
				bool	isGoNext	= false;
				
				string title2 = StringUtil.format( Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_059_Title"),
						DataModel.MoneyType.Gran.LocalName );
				string body2 = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_059_Body3");
				string okMsg = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK");
				
				commonWindow.pushOneButtonWindow( title2, body2, okMsg, callback: ( Hashtable r ) =>
				{
					isGoNext	= true;
				}, aux: true );
				
				while( false == isGoNext )
				{
					yield return null;
				}
				
				yield break;
			}
			
			// A gem balance that covers the price skips the buy-gem flow, whose getter recomputes
			// the shortfall and price from the wallet at that moment.
			bCureSuccess = ( amount <= UserDataHolder.Own.Status.WalletGem.Value );
			if( false == bCureSuccess )
			{
				yield return StartCoroutine(
					PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow( () =>
					{
						empty = recoveryGran - UserDataHolder.Own.Status.WalletGran.Value;
						amount = DataModel.MoneyType.Gran.toGem( empty );
						return amount;
					}, ( bool b ) =>
					{
						bCureSuccess = b;
					} )
				);
			}
		}
		
		if( bCureSuccess )
		{
			ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
			connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );
			
			WebApiCheck.Checkers.GemToResourceChecker checker = new WebApiCheck.Checkers.GemToResourceChecker();
			// The local wallets are adjusted before the request: Gran gains the shortfall and gems
			// lose the price.
			walletGran.Value += empty;
			UserDataHolder.Own.Status.WalletGem.Value -= amount;
			// The checker is loaded before the call so the RPC result can be checked against it.
			checker.load( DataModel.MoneyType.Gran );
			// The purchase is queued sequentially; its callback checks the result, hides the
			// loading panel and updates the full-recovery time.
			ServiceLocator<RpcQueue>.Instance.sequential( ( object sender ) =>
			{
				WebApiClient	client	= ( WebApiClient )sender;
				client.shopBuyResources( DataModel.MoneyType.Gran, empty,
						( object result ) =>
				{
					WebApiCheck.Root.check( result, checker );
					connectingPanel.onDisable();
					// 全回復の要求時間を更新する
					cache.recoveryAllCutTime( ServiceLocator<ClockTimer>.Instance.ServerSec );
				}
				);
			});
		}
	}
	#endregion

	[SerializeField]
	UIButton openCureWindowButton_	= null;

	#region BP
	[SerializeField]
	SpriteText bpTitleText_			= null;
	[SerializeField]
	SpriteText bpValueText_			= null;
	[SerializeField]
	IntGaugeController bpGauge_		= null;
	#endregion

	#region アニマHPゲージ
	[SerializeField]
	SpriteText animaTitleText_		= null;
	[SerializeField]
	SpriteText animaValueText_		= null;
	[SerializeField]
	IntGaugeController animaGauge_	= null;
	#endregion

	UserBattlePoint userBp_;

	/// <summary>
	/// Set in setupAnima and read by update and the anima flows, so setup must come first.
	/// </summary>
	DragonDataContainer	animaDataContainer_;

	MessageTableAccessor msgTa_;

	EventId eventId_;
	/// <summary>
	/// Shared between the cut-time callback and the coroutine's polling loop.
	/// </summary>
	bool cutTimeWait_		= false;
}
