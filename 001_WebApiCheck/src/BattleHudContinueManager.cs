/*
 * Tracks gem spending for continues during one battle and the HUD commands affected by it. init
 * must run before clear or any cost lookup: it creates both command lists and counts the getCost_
 * methods on the continue cost table by reflection, which gives the highest cost column. useGem
 * moves gems from the wallet to the battle total and re-runs setupContinue on waiting commands,
 * while update ticks interval commands until they report done.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

public class BattleHudContinueManager {
	
	private int continueCostTableColumn_;
	private EntangledInt usedGem_;
	
	private List<BattleHudCommandBase> waitContinueCmdList_;
	private List<BattleHudCommandBase> intervalCmdList_;
	
	public BattleHudContinueManager() {
		usedGem_ = new EntangledInt();
	}
	
	public static BattleHudContinueManager Instance {
		get { return Singleton<BattleHudContinueManager>.Instance; }
	}
	
	public int UsedGem {
		get { return usedGem_.Value; }
	}
	
	public bool IsOpenWindow { get; set; }
	
	
	public void init() {
		intervalCmdList_     = new List<BattleHudCommandBase>();
		waitContinueCmdList_ = new List<BattleHudCommandBase>();
		
		continueCostTableColumn_ = 0;
		var cost_table_accessor = Singleton<Continue_costTableAccessor>.Instance;
		var method_info_list = cost_table_accessor.GetType().GetMethods();
		foreach( var method in method_info_list ) {
			if( 0 == method.Name.IndexOf( "getCost_" ) ) {
				continueCostTableColumn_++;
			}
		}
	}
	
	public void clear() {
		usedGem_.Value = 0;
		IsOpenWindow = false;
		intervalCmdList_.Clear();
		waitContinueCmdList_.Clear();
	}
	
	public bool isHaveLeewayGem( int useGem ) {
		return UserDataHolder.Own.Status.WalletGem.Value >= useGem;
	}
	
	/// <summary>
	/// Does not check the balance; isHaveLeewayGem is the separate check.
	/// </summary>
	public void useGem( int gem ) {
		usedGem_.Value += gem;
		UserDataHolder.Own.Status.WalletGem.Value -= gem;
		updateCmd();
	}
	
	private void updateCmd() {
		for( int i = 0; i < waitContinueCmdList_.Count; i++ ) {
			waitContinueCmdList_[ i ].setupContinue();
		}
	}
	
	public void update( float deltaTime ) {
		// Finished commands are collected first and removed afterwards, because removing from
		// intervalCmdList_ inside its own foreach would throw.
		List<BattleHudCommandBase> end_list = new List<BattleHudCommandBase>();
		foreach( var cmd in intervalCmdList_ ) {
			if( cmd.updateContinue( deltaTime ) ) {
				end_list.Add( cmd );
			}
		}
		foreach( var cmd in end_list ) {
			intervalCmdList_.Remove( cmd );
		}
	}
	
	public void addIntervalCmd( BattleHudCommandBase cmd ) {
		intervalCmdList_.Add( cmd );
	}
	
	
	public void addWaitContinueCmd( BattleHudCommandBase cmd ) {
		waitContinueCmdList_.Add( cmd );
	}
	
	
	public void removeWaitContinueCmd( BattleHudCommandBase cmd ) {
		if( waitContinueCmdList_.Contains( cmd ) ) {
			waitContinueCmdList_.Remove( cmd );
		}
	}
	
	
	// モンスターを登場させるのに必要なジェムを計算
	public int getMonsterContinueCost( int rare, int count ) {
		var cost_table_accessor = Singleton<Continue_costTableAccessor>.Instance;
		// The continue count is clamped into the cost columns and picked by reflected method name.
		// With 5 getCost_ methods, count 7 uses getCost_5 and count 0 uses getCost_1, and rare 3
		// reads column "rare3". The result is unboxed as float and truncated, so 2.9 becomes 2.
		int id = UnityEngine.Mathf.Clamp( count, 1, continueCostTableColumn_ );
		string name = StringUtil.format( "getCost_{0}", id );
		System.Type type = cost_table_accessor.GetType();
		MethodInfo info = type.GetMethod( name );
		string col_name = StringUtil.format( "rare{0}", rare );
		object ret = info.Invoke( cost_table_accessor, new object[]{ col_name } );
		return ( int )( float )ret;
	}
	
	// アニマを使用するのに必要なジェムを計算
	public int getDragonContinueCost( int count ) {
		var cost_table_accessor = Singleton<Continue_cost_for_dragonTableAccessor>.Instance;
		// Clamped against the column count taken from Continue_costTableAccessor in init, not from
		// this dragon table.
		int id = UnityEngine.Mathf.Clamp( count, 1, continueCostTableColumn_ );
		string name = StringUtil.format( "getCost_{0}", id );
		System.Type type = cost_table_accessor.GetType();
		MethodInfo info = type.GetMethod( name );
		object ret = info.Invoke( cost_table_accessor, new object[]{ "dragon" } );
		return ( int )( float )ret;
	}
	
	// 掘り返しAPI
	public void doContinueAPI( int slot_id, int continue_count, int deck_id, int kind ) {
		// Queued on the sequential RPC queue with ids [slot_id, continue_count]; the response is
		// ignored.
		ServiceLocator<RpcQueue>.Instance.sequential( ( sender ) => {
			var wc = ( WebApiClient )sender;
			ArrayList ids = new ArrayList( 2 );
			ids.Add( slot_id );
			ids.Add( continue_count );
			wc.continueQuestBattle(
				ids,
				kind,
				deck_id,
				( result ) => {
					return;
				} );
		} );
	}
}
