/*
 * Runs a Mecanim boss that can expose several weak nodes at once and tracks the armed ones in
 * currentWeakArray. setWeakPoint() arms each WeakList entry whose key modulo 100 equals WeakIndex.
 * breakWeakPoint() removes each node as it breaks, and the fight breaks down or moves on only when
 * that list is empty. Outside Photon quests, moveNextWeakPoint() first refills node HP. standby()
 * can make broken nodes usable again, and requestSE() limits how often each sound effect plays.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossBehavior_01_0014 : BossBehaviorMecanimBase
{
	public BossBehavior_01_0014(BossBase bossBase)
		: base(bossBase, true)
	{
		currentWeakArray     = new List<PoliticMonsterTargetNode>();
		soundRequestMap      = new Dictionary<string, float>();
	}
	
	/// <summary>
	/// 使用するロジックスクリプト名
	/// </summary>
	protected override string LogicScriptName { get { return "boss_014_logic"; } }
	
	/// <summary>
	/// 使用するパラメーターテーブル名
	/// </summary>
	protected override string ParamTableName { get { return "boss_param_14"; } }
	
	/// <summary>
	/// 使用する強化テーブル名
	/// </summary>
	protected override string LevelTableName { get { return "boss_level_14"; } }
	
	/// <summary>
	/// ダウン時間のオフセット
	/// </summary>
	protected override float DownTimeOffset { get { return 3.76f; } }
	
	/// <summary>
	/// setup
	/// </summary>
	public override void setup()
	{
		base.setup();

		BattleShare.Map.MonsterManager.isAirMonterAvoidFacility_ = true;

		Vector3 angle = new Vector3(0,225,0);
		bossBase_.transform.eulerAngles = angle;
		bossBase_.isStunDamage_   = false;
		bossBase_.isStunState     = false;
		bossBase_.isWallEnable_ =  false;
		bossBase_.isShowWeakForefront_ = true;
		bossBase_.MultiWeakSupport = true;
		
		// The boss body and its first target point are given Range None.
		bossBase_.Range = PoliticRange.None;
		bossBase_.TargetManager.TargetPoints[0].Range = PoliticRange.None; 
		
		bossBase_.Model.ShadowId = -1;
	}

	/// <summary>
	/// 待機
	/// </summary>
	public override void standby()
	{
		// _forceSetWeak is true only while base.standby() runs, and only when MasterWeakIndex is
		// 2. Any setWeakPoint(node) reached in that call accepts nodes that are already broken.
		_forceSetWeak = (MasterWeakIndex == 2);
		base.standby();
		_forceSetWeak = false;
	}

	/// <summary>
	/// ボスバトル開始
	/// </summary>
	protected override void startBattle()
	{
		// Each armed node plays in_init before the base start runs.
		foreach (var items in currentWeakArray)
		{
			bossBase_.playWeakMotion(items,"in_init",0);
		}
		
		base.startBattle();
	}
	
	/// <summary>
	/// 弱点を設置
	/// 実際に脆くなる
	/// </summary>
	public override void setWeakPoint()
	{
		// Clears the previous set first. Example: with WeakIndex 1, entries keyed 101 and 201 are
		// both armed and 102 is not.
		removeWeakPoint();
		foreach(var w in WeakList)
		{
			var val = w.Key % 100;
			if(val == WeakIndex) setWeakPoint(findTargetNode(w.Value));	
		}
	}
	
	protected override void setWeakPoint(PoliticMonsterTargetNode pmtn){
		// Skipped if the boss is dead or the node is null. A broken node is also skipped unless
		// _forceSetWeak is set. An armed node calls breakWeakPoint when it breaks.
		if (bossBase_.IsDead) return;
		if (pmtn != null)
		{
			if( ! pmtn.IsBroken || _forceSetWeak )
			{
				pmtn.setBreakAction(breakWeakPoint);
				pmtn.IsWeak = true;
				pmtn.CurrentWeak = true;
				pmtn.setNodeChainParam();
				currentWeakArray.Add( pmtn );
				if (PoliticBrains.ClanGate.isStartBattle()) {
					bossBase_.playWeakMotion(pmtn,"in",0);
				}
			}	
		}
	}

	/// <summary>
	/// 弱点部位を非アクティブにします
	/// 弱点の破壊が行われた後も、復活して使われることがあるので注意
	/// </summary>
	public override void removeWeakPoint()
	{
		// Each node loses its weak flags and plays out, and the list is emptied only after the
		// loop.
		foreach(var items in currentWeakArray)
		{
			items.IsWeak = false;
			items.CurrentWeak = false;
			items.setNodeChainParam();
			bossBase_.playWeakMotion(items,"out",0);
		}
		currentWeakArray.Clear (); 
	}
	
	/// <summary>
	/// ネットワーク用。弱点破壊し、nodeIdsを断つ
	/// </summary>
	/// <param name='nodeIds'>
	/// Node identifiers.
	/// </param>
	public override void setWeakPoint(byte[] nodeIds, bool isDefeatNow)
	{
		// Returns on a null or empty array. FindAll builds a separate list, so a break action that
		// removes a node from currentWeakArray does not disturb the loop.
		if ( nodeIds == null || nodeIds.Length <= 0 ) return;
		
		if(isDefeatNow)
		{
			var instance = currentWeakArray.FindAll(weak => weak.IsWeak && weak.HpL <= 0);
			foreach(var weak in instance)
			{
				weak.playBreakAction();
			}
		
		}
	}

	
	/// <summary>
	/// 弱点が破壊された際に呼ばれるデリゲート用関数
	/// otherwrite async
	/// </summary>
	public override void breakWeakPoint(PoliticMonsterTargetNode target){
		if ( isBroken_ ) return;
		
		
		// Nodes that are not in currentWeakArray are ignored, so a node that breaks twice is
		// handled only once.
		if ( target != null && currentWeakArray.Contains(target))
		{
			// With isLifeSetZeroWhenBroken set (true by default), the node is left at HpL 0;
			// otherwise it is left at 1.
			if( isLifeSetZeroWhenBroken )
			{
				target.HpL = 0;
			}
			else
			{
				target.HpL = 1;
			}
			target.IsWeak = false;
			target.breakClear();
			bossBase_.playWeakMotion(target,"out",0);
			

			bool isBreakDown = false;
			bool isNext      = false;
			
			currentWeakArray.Remove( target );
			// Only the last armed node's break moves the fight on. Example: with a round maximum
			// of 3, MasterWeakIndex 2 triggers break-down and index 1 only reports a weak-point
			// break.
			if (currentWeakArray.Count == 0)
			{

				// 全身弱点を壊したら次へ進む
				if(MasterWeakIndex + 1 >= MasterWeakIndexMax[MasterWeakRound])
				{
					isBreakDown = true;
				}
				isNext = true;
			}
			brokenMotion = target.brokenMotion_;
			if(isBreakDown)
			{
				//瀕死処理
				notifyBreakDown(target); 
			}else{
				notifyBreakWeakPoint(target);
			}
			
			
			if( isNext )
			{
				setNextWeakPoint();
			}
		}
	}

	/// <summary>
	/// アニメ常リセット
	/// </summary>
	public override void resetState()
	{
		// Resets every Trigger-type parameter of MainAnimator, with no table needed.
		var map = MainAnimator.parameters;
		foreach(AnimatorControllerParameter item in map)
		{
			if (item.type == AnimatorControllerParameterType.Trigger)
			{
				MainAnimator.ResetTrigger( item.name );
			}	
		}
	}
	
	protected override void receiveCoopSyncData(CoopReceiveParam param)
	{
	}
	
	/// <summary>
	/// No coop data is exchanged: the array is empty and received data is ignored.
	/// </summary>
	protected override int[] getCoopSyncData(int stateHash)
	{
		return new int[]{
		};
	}
	public bool getWeakActivity(string name)
	{
		PoliticMonsterTargetNode node = findTargetNode(name);
		// True only for a node that exists and is not broken.
		if(node == null || node.IsBroken) return false;
		
		return true;
	}
	
	/// <summary>
	/// 一定時間間隔を空けてSEを流す
	/// </summary>
	/// <param name='name'>
	/// SE Name
	/// </param>
	/// <param name='interval'>
	/// Interval. 前回再生から何秒以上後に再度再生を行うか
	/// </param>
	public void requestSE(string name , float interval)
	{
		// The first request for a name plays at once. Later requests play only if more than
		// interval seconds have passed since the last play, and skipped requests leave the stored
		// time unchanged. Example: last play at 10.0, interval 0.5; a request at 10.4 is skipped
		// and one at 10.6 plays and stores 10.6.
		float nextTime = 0;
		if(soundRequestMap.TryGetValue(name,out nextTime)){
			if(nextTime + interval < Time.time){
				soundRequestMap[name] = Time.time;
				ServiceLocator<SoundPlayer>.Instance.sePlay(name);
			}
		}else{
			soundRequestMap.Add(name,Time.time);
			ServiceLocator<SoundPlayer>.Instance.sePlay(name);
		}
	}
	
	public override void moveNextWeakPoint()
	{
		
		//全ての弱点のHPを上限まで回復させておく
		if (Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonQuest)
		{}
		else
		{
			PoliticTargetPoint[] pointArray = bossBase_.getTargetPoints();
			foreach(PoliticTargetPoint point in pointArray)
			{
				PoliticMonsterTargetNode node = point as PoliticMonsterTargetNode;
				
				if(node != null)
				{
					node.HpL = node.MaxHpL;
				}
			}
		}
		
		base.moveNextWeakPoint();
	}
	/// <summary>
	/// Lets setWeakPoint(node) arm broken nodes again; it is set only inside standby().
	/// </summary>
	private bool _forceSetWeak = false;
	private List<PoliticMonsterTargetNode> currentWeakArray;
	/// <summary>
	/// Time of the last play for each sound effect name, used by requestSE().
	/// </summary>
	private Dictionary<string, float> soundRequestMap;
	/// <summary>
	/// The HP a broken node is left with in breakWeakPoint(): 0 if true, 1 if false.
	/// </summary>
	protected bool isLifeSetZeroWhenBroken = true;
	public override void onDebugMenu()
	{
		base.onDebugMenu();
		
		// Both buttons act only on the first armed node. The second button deals that node's
		// current HpL, cast to int.
		GUILayout.Space(8.0f);
		Vector3 pos = Vector3.zero;
		// 弱点10000ダメージ
		if (GUILayout.Button("現在の弱点に10000ダメージ"))
		{
			long damage = 10000;
			if (0 < currentWeakArray.Count)
			{
				currentWeakArray[0].addPartDamageL((int)damage, ref pos, true);
			}
			
		}
		// 弱点破壊
		if (GUILayout.Button("現在の弱点を破壊"))
		{
			if (0 < currentWeakArray.Count)
			{
				long damage = currentWeakArray[0].HpL;
				currentWeakArray[0].addPartDamageL((int)damage, ref pos, true);
			}
		}
	}
}
