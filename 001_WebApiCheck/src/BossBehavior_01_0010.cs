/*
 * Controls boss 010 with a single weak list in order. It names the logic script and the parameter
 * and level tables, faces the boss to a fixed angle, and turns off stun, wall and shadow. Each
 * break empties the current weak point, ends the fight or reports the break depending on how far
 * through the list it is, replays the weak-point motion during battle and moves to the next point.
 * In coop play, the logic target is sent and received as three truncated ints.
 */
using UnityEngine;

//防衛アビスのボスを制御する動作。
public class BossBehavior_01_0010 : BossBehaviorMecanimBase 
{
	public BossBehavior_01_0010(BossBase bossBase)
		: base(bossBase,true)
	{
	}

	protected override string LogicScriptName {
		get {return "boss_010_logic";}
	}

	protected override string ParamTableName {		
		get {return "boss_param_10";}
	}
	
	protected override string LevelTableName {
		get {return "boss_level_10";}
	}



	public override void setup ()
	{
		base.setup ();

		//向きの指定
		Vector3 angle = new Vector3(0,225,0);
		bossBase_.transform.eulerAngles = angle;
		bossBase_.isStunDamage_ = false;
		bossBase_.isStunState = false;
		bossBase_.isWallEnable_ = false;
		bossBase_.isShowWeakForefront_ = true;

		//モデルの影は消したい
		bossBase_.Model.ShadowId = -1;
	}


	protected override void startBattle ()
	{
		base.startBattle ();

		bossBase_.playWeakMotion("in_init");	//弱点前面への表示
	}

	public override void breakWeakPoint (PoliticMonsterTargetNode target)
	{
		if (isBroken_)
		{
			return;
		}
		if (nowWeak != null) {
			//エネミーが呼ばれていたら死亡とする。
			nowWeak.HpL = 1;
			nowWeak.IsWeak = false;
			nowWeak.breakClear();


			brokenMotion = nowWeak.brokenMotion_;
			// Example: with WeakList.Count 4, weakIndex 2 gives 3 >= 3, so breaking the third
			// entry already counts as the fatal break.
			if(weakIndex+1>=WeakList.Count-1)
			{
				notifyBreakDown(nowWeak);
			}
			else
			{
				notifyBreakWeakPoint(nowWeak);
			}

			// The weak-point intro motion plays again only once the battle has started.
			if(PoliticBrains.ClanGate.isStartBattle())
			{
				bossBase_.playWeakMotion("in");
			}

			// This moves on only after the notify, so the index check above used the point just
			// broken.
			setNextWeakPoint();
		}
	}


	/// <summary>
	/// Clears every trigger this animator uses so that no queued transition survives a reset.
	/// </summary>
	public override void resetState ()
	{
		MainAnimator.ResetTrigger ("battle_start");
		MainAnimator.ResetTrigger ("atk_wait_end");
		MainAnimator.ResetTrigger ("turn_end");
		MainAnimator.ResetTrigger ("turn_right");
		MainAnimator.ResetTrigger ("turn_left");
		MainAnimator.ResetTrigger ("atk2_end");
		MainAnimator.ResetTrigger ("atk2_addAtk");
		MainAnimator.ResetTrigger ("backMove_end");
		MainAnimator.ResetTrigger ("move_end");
		MainAnimator.ResetTrigger ("atk3_charge_loop_end");
		MainAnimator.ResetTrigger ("atk_loop_end");
		MainAnimator.ResetTrigger ("target_R");
		MainAnimator.ResetTrigger ("target_L");
		MainAnimator.ResetTrigger ("target_exist_side");
		MainAnimator.ResetTrigger ("step_end");
		MainAnimator.ResetTrigger ("down_end");
		MainAnimator.ResetTrigger ("wait_end");
	}


	protected override void receiveCoopSyncData(CoopReceiveParam param)
	{
		var logic = LogicCode as boss_010_logic;
		logic.target = new Vector3((float)param[0], (float)param[1], (float)param[2]);
	}

	protected override int[] getCoopSyncData(int stateHash)
	{
		var logic = LogicCode as boss_010_logic;
		// Casting to int drops the fraction of each coordinate before it is sent to coop peers.
		return new int[]{(int)logic.target.x, (int)logic.target.y, (int)logic.target.z};
	}
}
