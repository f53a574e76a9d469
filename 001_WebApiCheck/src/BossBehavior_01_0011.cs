/*
 * Controls boss 011, which uses weak rounds and cannot be killed once the rounds run out. It names
 * the logic script and the parameter and level tables, sets a 2-second down-time offset, faces the
 * boss to a fixed angle, and turns off stun and wall. breakWeakPoint works like the other
 * single-list bosses: it empties the current point, decides between a break-down and a weak-point
 * notify from weakIndex, and then moves on. moveNextWeakPoint wraps back to round 0, index 0,
 * after the last point. In coop play, two vectors, the target and position_far, travel as six
 * truncated ints.
 */
using UnityEngine;

//猟犬ザゴネルのボスを制御する動作。
public class BossBehavior_01_0011 : BossBehaviorMecanimBase 
{
	public BossBehavior_01_0011(BossBase bossBase)
		: base(bossBase,true)
	{
	}

	protected override string LogicScriptName {
		get {return "boss_011_logic";}
	}

	protected override string ParamTableName {		
		get {return "boss_param_11";}
	}
	
	protected override string LevelTableName {
		get {return "boss_level_11";}
	}


	protected override float DownTimeOffset//死亡時間の調整用 
	{
		get {return 2.0f;}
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
			// Example: with WeakList.Count 5, weakIndex 3 gives 4 >= 4, so this break is reported
			// as the break-down.
			if(weakIndex+1>=WeakList.Count-1)
			{
				notifyBreakDown(nowWeak);
			}
			else
			{
				notifyBreakWeakPoint(nowWeak);
			}

			if(PoliticBrains.ClanGate.isStartBattle())
			{
				bossBase_.playWeakMotion("in");
			}

			// This class's own break path calls setNextWeakPoint directly, so the wrap-around in
			// moveNextWeakPoint applies only where that method is called.
			setNextWeakPoint();
		}
	}


	public override void moveNextWeakPoint ()
	{
		// MasterWeakIndexMax is indexed with MasterWeakRound equal to MasterWeakRoundMax, so it
		// needs MasterWeakRoundMax + 1 entries; for example, with max 2, round 2 at index 4 of 4
		// resets to (0, 0).
		if(MasterWeakRound>=MasterWeakRoundMax && MasterWeakIndex>=MasterWeakIndexMax[MasterWeakRound])
		{
			//一番最後だったら最初に戻して、絶対死ぬことがないようにする
			setMasterWeak(0,0);
		}
		else
		{
			base.setNextWeakPoint();
		}
	}


	/// <summary>
	/// Clears every trigger this animator uses so that a reset does not leave a pending transition
	/// behind.
	/// </summary>
	public override void resetState ()
	{
		MainAnimator.ResetTrigger("battle_start");	
		MainAnimator.ResetTrigger("chg_trigger");		
		MainAnimator.ResetTrigger("ATK_int");			
		MainAnimator.ResetTrigger("special_int");		
		MainAnimator.ResetTrigger("target_near");		
		MainAnimator.ResetTrigger("target_over");		
		MainAnimator.ResetTrigger("target_front");		
		MainAnimator.ResetTrigger("target_back");		
		MainAnimator.ResetTrigger("target_left");		
		MainAnimator.ResetTrigger("target_right");
		MainAnimator.ResetTrigger ("loop_end");	
		MainAnimator.ResetTrigger ("ATK_end");		
		MainAnimator.ResetTrigger ("step_end");	
		MainAnimator.ResetTrigger ("down_end");	
		MainAnimator.ResetTrigger ("special_frg");	
		MainAnimator.ResetTrigger ("down_loop_end");	
		MainAnimator.ResetTrigger ("ATK_roop_end");	
		MainAnimator.ResetTrigger ("target_other");	
		MainAnimator.ResetTrigger ("turn_left");	
		MainAnimator.ResetTrigger ("turn_right");	
		MainAnimator.ResetTrigger ("turn_end");		
		MainAnimator.ResetTrigger ("move_end");		
		MainAnimator.ResetTrigger ("unit_sellect");		
		MainAnimator.ResetTrigger ("search_on");		
		MainAnimator.ResetTrigger ("chg_end");	
		MainAnimator.ResetTrigger ("random_int");	
	}


	protected override void receiveCoopSyncData(CoopReceiveParam param)
	{
		var logic = LogicCode as boss_011_logic;
		logic.target = new Vector3((float)param[0], (float)param[1], (float)param[2]);
		// The six values arrive in the order target x, y, z and then position_far x, y, z, which
		// matches getCoopSyncData.
		logic.position_far = new Vector3((float)param[3], (float)param[4], (float)param[5]);
	}

	protected override int[] getCoopSyncData(int stateHash)
	{
		var logic = LogicCode as boss_011_logic;
		// Each coordinate is truncated to an int, so the receiver gets whole units only.
		return new int[]{(int)logic.target.x, (int)logic.target.y, (int)logic.target.z, (int)logic.position_far.x, (int)logic.position_far.y, (int)logic.position_far.z};
	}
}
