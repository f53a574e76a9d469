/*
 * Tracks a user's battle points: a regenerating main value, a separate yell value, a capacity, and
 * the server time of the last recovery. Assigning LastRecoveryTime starts a one-interval charge
 * timer whenever the main value is below capacity. When that interval ends, the handler adds one
 * recovery amount and moves LastRecoveryTime forward one interval, which starts the next interval.
 * Server data enters through setFromHash, which is used by loadInfo and by the two gem-purchase
 * coroutines; these confirm the cost in a window, buy any missing gems and then request a full
 * recovery.
 */
using System;
using System.Collections;
using DataModel;
using PoliticMapEditModules;




/// <summary>
/// UserStatusから分離予定。
/// </summary>
public class UserBattlePoint
{
	protected const int maxAddBp = 0;
	/// <summary>
	/// Length of one recovery interval in seconds, read once from the defines table in the
	/// constructor; it sets both the timing and the one-interval gem price.
	/// </summary>
	private readonly long recoverUnixTimeSeconds_;
	/// <summary>
	/// Points added per completed interval, also read once from the defines table; FullRecoveryTime
	/// divides by it.
	/// </summary>
	private readonly int onceRecoverPt_;
	/// <summary>
	/// Server Unix time in seconds from which the current interval is counted; the next point is
	/// due one interval after it.
	/// </summary>
	private long lastRecoveryTime_;

	public int Value { get; set; }
	public int YellValue { get; set; }
	public int Capacity { get; set; }
	public PoliticTimeCharge OncePointTimeCharge { get; private set; }
	/// <summary> 消費BP合計値(クライアント計算による集計値。サーバー値Ex.utl_dragon_battle_log と異なり全てのバトルを含む) </summary>
	public int Use { get; set; }
	/// <summary> BP獲得率(単位は%) </summary>
	public int UseRate { get; set; }

	/// <summary>
	/// 所持しているBPの合計値
	/// </summary>
	public int Total {
		// Includes YellValue, whereas isMaxValue, recovery and the recovery prices look only at
		// Value.
		get { return Value + YellValue; }
	}

	public long LastRecoveryTime {
		get { return lastRecoveryTime_; }
		set {
			// The check below reads Value and Capacity at the moment of assignment, so those must
			// already hold their new numbers; at or above capacity no timer is started and the
			// existing one is not touched.
			lastRecoveryTime_ = value;
			// speedupItemCasting用変数だったがセットで開始するように変更した。※こうしないと状態管理をそれぞれの箇所で行う必要がある。
			if ( !isMaxValue ) {
				startCharge();
			}
		}
	}

	/// <summary>
	/// BP回復完了時間(Unix)	
	/// </summary>
	public long FullRecoveryTime {
		// Completion time counts the intervals needed to cover the missing points at the per-interval
		// recovery amount; e.g. capacity 10, value 7, one point per 300 s interval gives LastRecoveryTime + 900.
		get { return LastRecoveryTime + ((Capacity - Value + onceRecoverPt_ - 1) / onceRecoverPt_) * recoverUnixTimeSeconds_; }
	}

	/// <summary>
	/// BP回復完了までの時間
	/// </summary>
	public long FullRecoveryTimeSec {
		get {
			long ret = 0;
			// Returns zero when value is at or above capacity.
			if ( Capacity > Value ) {
				// Measured against the server clock, so the result is negative once
				// FullRecoveryTime lies in the past.
				ret = FullRecoveryTime - ServiceLocator<ClockTimer>.Instance.ServerSec;
			}
			return ret;
		}
	}

	/// <summary>
	/// 現在のBP量の方が多い
	/// </summary>
	public bool isMaxValue {
		get { return Capacity <= Value; }
	}

	/// <summary>
	/// 上限以上にBPを持っている
	/// </summary>
	public bool isCapacityOver {
		// Unlike isMaxValue this counts yell points; e.g. capacity 10, value 8, yell 3 gives Total
		// 11, so this is true while isMaxValue is false and recovery keeps running.
		get { return Capacity <= Total; }
	}

	/// <summary>
	/// 1回分の回復にかかるジェムの値段
	/// </summary>
	public int OnceRecoveryGem {
		// Price of one interval: the interval length in seconds converted to gems by the money
		// type's time-to-gem rule.
		get { return DataModel.MoneyType.secToGem( recoverUnixTimeSeconds_ ); }
	}

	public int FullRecoveryGem {
		get {
			// The price comes from a table keyed by the number of missing points as a string; e.g.
			// capacity 10 and value 7 look up key "3", and at or above capacity the key is "0" or
			// negative.
			Gem_for_bpTableAccessor DefaultTableAccessor = Singleton<Gem_for_bpTableAccessor>.Instance;
			return ( int )DefaultTableAccessor.getGem( (Capacity - Value).ToString() );
		}
	}

	/// <summary>
	/// 上限値までのBP
	/// </summary>
	public int ToBpMax {
		// Negative when Value exceeds Capacity.
		get { return Capacity - Value; }
	}

	/// <summary>
	/// 一定時間回復BP
	/// </summary>
	public int OnceRecoverPoint {
		get { return onceRecoverPt_; }
	}

	public bool LoadInfo{
		get;
		set;
	}

	public UserBattlePoint(){
		{
			// 強さは上がったら続けて回復するのでマスターからロード1回でOK
			DefinesTableAccessor DefaultTableAccessor = Singleton<DefinesTableAccessor>.Instance;
			// Both master reads happen before any property that depends on them can be read.
			recoverUnixTimeSeconds_ = ( long )DefaultTableAccessor.getValue( "battlePointRecoverUnitTimeSeconds" );
			onceRecoverPt_ = ( int )DefaultTableAccessor.getValue( "battlePointRecoverPt" );
		}
		Value = 0;
		YellValue = 0;
		Capacity = 0;
		// With Capacity and Value both zero, isMaxValue is true here, so the setter does not call
		// startCharge while OncePointTimeCharge is still unassigned; the timer is created just
		// below.
		LastRecoveryTime = 0;

		Use = default(int);
		UseRate = 1;

		OncePointTimeCharge = new PoliticTimeCharge();
		OncePointTimeCharge.setup();
		// At the end of an interval nothing happens at or above capacity; otherwise the recovery
		// amount is added and LastRecoveryTime moves one interval forward, and its setter starts
		// the next interval while Value is still below capacity. E.g. value 7 of 10 with one point
		// per interval becomes 8 and recovery continues, and at 10 the chain stops.
		OncePointTimeCharge.EndChargeHandler += delegate( PoliticTimeCharge.EndChargeEvent obj ) {
			if ( isMaxValue )
				return;

			Value += onceRecoverPt_;
			LastRecoveryTime += recoverUnixTimeSeconds_;
		};
		LoadInfo = false;
	}

	public void startCharge() {
		// The interval ends one recovery length after LastRecoveryTime; the range passed to the
		// timer ends there, and its length is the number of seconds from the current server date
		// to that end.
		System.DateTime nextEnd = ClockTimer.getDateTimeByUnixTime( LastRecoveryTime + recoverUnixTimeSeconds_ );
		System.DateTime now = ServiceLocator<ClockTimer>.Instance.ServerDate;
		OncePointTimeCharge.loadFromServer( DateTimeRange.makeByEndAt( nextEnd, ( nextEnd - now ).TotalSeconds ), now );
	}

	public void update() {
		// Delegates to the charge timer's end check; the end-of-interval handler depends on this
		// being called regularly.
		OncePointTimeCharge.checkEndCharge();
	}

	public void setFromHash(Hashtable hash) {
        // Without a profile section nothing is read, not even the resources section.
        if (!hash.ContainsKey("profile"))
            return;
		HashAccessor ha = new HashAccessor( hash );
		HashAccessor profile = new HashAccessor( ( Hashtable )hash[ "profile" ] );

		// Wallet amounts go to the own user's status, whichever instance this is, and each key is
		// applied only if it is present.
		if ( ha.hasKey( "resources" ) ) {
			var resources = new HashAccessor( ( Hashtable )hash[ "resources" ] );

			if ( resources.hasKey( "gold" ) ) {
				UserDataHolder.Own.Status.WalletGold.Value = resources.getInt( "gold" );
			}
			if ( resources.hasKey( "gem" ) ) {
				UserDataHolder.Own.Status.WalletGem.Value = resources.getInt( "gem" );
			}
			if ( resources.hasKey( "mana" ) ) {
				UserDataHolder.Own.Status.WalletMana.Value = resources.getInt( "mana" );
			}
			if ( resources.hasKey( "gran" ) ) {
				UserDataHolder.Own.Status.WalletGran.Value = resources.getInt( "gran" );
			}
		}

		// Value and Capacity are applied before LastRecoveryTime so that the setter's
		// below-capacity check sees the new numbers.
		if ( profile.hasKey( "bp" ) ) {
			this.Value = profile.getInt( "bp" );
		}
		if ( profile.hasKey( "yell_bp" ) ) {
			this.YellValue = profile.getInt( "yell_bp" );
		}
		if ( profile.hasKey( "max_bp" ) ) {
			this.Capacity = profile.getInt( "max_bp" );
		}
		if ( profile.hasKey( "last_recovery_bp" ) ) {
			this.LastRecoveryTime = profile.getLong( "last_recovery_bp" );
		}
		// Set even when none of the profile keys were present.
		LoadInfo = true;
	}

	/// <summary>
	/// BPをジェムを使って回復するフローです。
	/// フローが失敗した場合はUserBattlePointから変更が起きません。
	/// フローが成功した場合はUserBattlePointから変更が起きます。
	/// </summary>
	/// <returns>The buy bp flow.</returns>
	/// <param name="callback">成否を返す。</param>
	public static IEnumerator waitBuyBpFlow( System.Action<bool> callback ) {
		// Coroutine. Every path that runs to the end invokes callback exactly once: false on
		// refusal, a non-positive cost, a failed gem purchase or a missing result, and true only
		// after the recovery response has been applied.
		bool isWndClose = false;

		UserStatus status = UserDataHolder.Own.Status;
		UserBattlePoint userBp = status.BattlePoint;

		Hashtable resultHash = null;
		SceneManager.PrefabEndCallback endCB = delegate( Hashtable result ) {
			isWndClose = true;
			resultHash = result;
		};

		MessageTableAccessor msgTableInst = Singleton<MessageTableAccessor>.Instance;

		// The body text and the window both show the full recovery price as computed before the
		// window opens.
		string body = StringUtil.format( msgTableInst.getMessage( "WindowMsg_136_Body" ), userBp.FullRecoveryGem );
		commonWindow.pushUseResourceOrItemWindow( msgTableInst.getMessage( "WindowMsg_136_Title_2" ),
			body,
			string.Empty,
			MoneyType.Gem,
			userBp.FullRecoveryGem,
			string.Empty, 0,
			null,
			endCB );

		// Yields once per step until the window's end callback sets the flag.
		while ( !isWndClose ) {
			yield return null;
		}

		// A null window result falls through to the final false.
		if ( resultHash != null ) {
			var resultHA = new HashAccessor( resultHash );
			string answer = resultHA.getString( "ans" );
			if ( "no" == answer ) {
				callback.Invoke( false );
				yield break;
			}

			//現在のジェムをチェック
			int req_gem = userBp.FullRecoveryGem;
			// A cost of zero or less ends the flow with false before any purchase or request.
			if ( req_gem <= 0 ) {
				callback.Invoke( false );
				yield break;
			}
			// The gem purchase runs only when the wallet is short; the nested coroutine is stepped
			// here and its yields are passed on, so it runs inside this one.
			if ( req_gem > status.WalletGem.Value ) {
				bool isCompleteBuyGem = false;
				// 足りないジェムを買う
				IEnumerator e = BuyResourceFlow.waitBuyGemFlow( () => req_gem, delegate( bool b ) {
					isCompleteBuyGem = b;
				} );
				while ( e.MoveNext() )
					yield return e.Current;

				if ( !isCompleteBuyGem ) {
					callback.Invoke( false );
					yield break;
				}
			}

			//一気回復
			bool isLoadComplete = false;
			// The recovery request is queued, and the coroutine waits on a flag set by the
			// response callback; resultHash is reused to hold that response.
			ServiceLocator<RpcQueue>.Instance.sequential( delegate( object sender ) {
				WebApiClient client = ( WebApiClient )sender;
				client.recoveryBattlePoint( 0, ServiceLocator<ClockTimer>.Instance.ServerDate, delegate( object result ) {
					resultHash = ( Hashtable )result;
					isLoadComplete = true;
				} );
			} );

			while ( !isLoadComplete ) {
				yield return null;
			}

			// A null response leaves this object unchanged and ends with false.
			if ( resultHash != null ) {
				userBp.setFromHash( resultHash );
				callback.Invoke( true );
				yield break;
			}
		}

		callback.Invoke( false );
	}

	/// <summary>
	/// BPをジェムを使って回復するフローです。
	/// フローが失敗した場合はUserBattlePointから変更が起きません。
	/// フローが成功した場合はUserBattlePointから変更が起きます。
	/// </summary>
	/// <returns>The buy bp flow.</returns>
	/// <param name="callback">成否を返す。</param>
	public static IEnumerator waitBuyFullBpFlow( string title, string body, System.Action<bool> callback ) {
		// Same flow as waitBuyBpFlow, except that the caller supplies the window title and body
		// and the request runs with UI input locked.
		bool isWndClose = false;

		UserStatus status = UserDataHolder.Own.Status;
		UserBattlePoint userBp = status.BattlePoint;

		Hashtable resultHash = null;
		SceneManager.PrefabEndCallback endCB = delegate( Hashtable result ) {
			isWndClose = true;
			resultHash = result;
		};

		commonWindow.pushUseResourceOrItemWindow( title,
			body,
			null,
			MoneyType.Gem,
			userBp.FullRecoveryGem,
			string.Empty, -1,
			null,
			endCB );

		while ( !isWndClose ) {
			yield return null;
		}

		if ( resultHash != null ) {
			var resultHA = new HashAccessor( resultHash );
			string answer = resultHA.getString( "ans" );
			if ( "no" == answer ) {
				callback.Invoke( false );
				yield break;
			}

			//現在のジェムをチェック
			int req_gem = userBp.FullRecoveryGem;
			if ( req_gem > status.WalletGem.Value ) {
				bool isCompleteBuyGem = false;
				// 足りないジェムを買う
				IEnumerator e = BuyResourceFlow.waitBuyGemFlow( () => req_gem, delegate( bool b ) {
					isCompleteBuyGem = b;
				} );
				while ( e.MoveNext() )
					yield return e.Current;

				if ( !isCompleteBuyGem ) {
					callback.Invoke( false );
					yield break;
				}
			}

			//一気回復
			bool isLoadComplete = false;
			// Input is locked before the request is queued and unlocked inside the response
			// callback, so it stays locked for the whole round trip.
			UIManager.instance.LockInput();
			ServiceLocator<RpcQueue>.Instance.sequential( delegate( object sender ) {
				WebApiClient client = ( WebApiClient )sender;
				client.recoveryBattlePoint( 0, ServiceLocator<ClockTimer>.Instance.ServerDate, delegate( object result ) {
					UIManager.instance.UnlockInput();
					resultHash = ( Hashtable )result;
					isLoadComplete = true;
				} );
			} );

			while ( !isLoadComplete ) {
				yield return null;
			}

			if ( resultHash != null ) {
				userBp.setFromHash( resultHash );
				callback.Invoke( true );
				yield break;
			}
		}

		callback.Invoke( false );
	}

    public void loadInfo() {
		// A null response is ignored, so the values and LoadInfo stay as they were.
		ServiceLocator<RpcQueue>.Instance.sequential( delegate( object sender ) {
			var client = ( WebApiClient )sender;
			client.getBattlePointInfo( delegate( object result ) {
				if ( result == null ) {
					return;
				}

				setFromHash( ( Hashtable )result );
			} );
		} );
	}
}
