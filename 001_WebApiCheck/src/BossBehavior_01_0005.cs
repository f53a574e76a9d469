/*
 * Sets up one Mecanim-driven boss by naming its logic script and its parameter and level tables,
 * fixing its starting facing and flags, and stepping through its weak points as each one breaks.
 * In co-op, the host packs the logic's target position into three integers, and non-host clients
 * rebuild it from the same three slots.
 */
using UnityEngine;

public class BossBehavior_01_0005 : BossBehaviorMecanimBase
{

	/// <summary>
	/// コンストラクタ
	/// 派生クラスはオーバーライドして中身にbase(bossBase, true)を書く
	/// </summary>
	/// <param name="bossBase">作成側からボス本体を渡す</param>
	public BossBehavior_01_0005( BossBase bossBase ) : base( bossBase, true ) {}

	/// <summary>
	/// このボスが使用するロジッククラス名
	/// </summary>
	protected override string LogicScriptName { get { return "boss_005_logic"; } }

	/// <summary>
	/// このボスが使用するパラメーターテーブル
	/// </summary>
	protected override string ParamTableName { get { return "boss_param_05"; } }
	protected override string LevelTableName { get { return "boss_level_05"; } }

	// カスタマイズ用

	/// <summary>
	/// Awakeからコールされるので、独自にセットアップしたい場合はオーバーライド
	/// </summary>
	public override void setup()
	{
		base.setup();
		// Turns the boss 225 degrees about the vertical axis.
		bossBase_.transform.eulerAngles = new Vector3(0,225,0);
        bossBase_.isStunDamage_ = false;
        bossBase_.isStunState = false;
        bossBase_.isWallEnable_ = false;
		bossBase_.isShowWeakForefront_ = true;
	}

	/// <summary>
	/// 最終破壊
	/// </summary>
	public override void breakWeakPoint(PoliticMonsterTargetNode target)
	{
		// Once the boss is broken, later calls do nothing.
		if (isBroken_)
			return;
		if(nowWeak!=null){
			nowWeak.HpL = 1;
			nowWeak.IsWeak = false;
			
			nowWeak.breakClear();
			
			brokenMotion = nowWeak.brokenMotion_;
			//最後
			if (weakIndex+1>=WeakList.Count-1)
			{
				// Runs when weakIndex+1 >= WeakList.Count-1. With four weak points, breaking index
				// 2 gives 3 >= 3, so the breakdown is reported instead of a single weak-point
				// break.
				notifyBreakDown(nowWeak);
			}
			else
			{
				notifyBreakWeakPoint(nowWeak);
			}

			//次の弱点へ
			setNextWeakPoint();
		}
	}

	/// <summary>
	/// 戦闘開始イベント
	/// </summary>
	protected override void startBattle()
	{
		base.startBattle();
		bossBase_.playWeakMotion("in_init",0.0f);
	}


	public override void resetState()
	{
		// Animator triggers stay set until a transition consumes them, so each one is cleared here
		// to stop an earlier trigger from firing after a reset.
		MainAnimator.ResetTrigger("battle_start");
		MainAnimator.ResetTrigger("atk_wait_end");
		MainAnimator.ResetTrigger("turn_end");
		MainAnimator.ResetTrigger("turn_right");
		MainAnimator.ResetTrigger("turn_left");
		MainAnimator.ResetTrigger("atk2_end");
		MainAnimator.ResetTrigger("atk2_addAtk");
		MainAnimator.ResetTrigger("backMove_end");
		MainAnimator.ResetTrigger("move_end");
		MainAnimator.ResetTrigger("atk3_charge_loop_end");
		MainAnimator.ResetTrigger("atk_loop_end");
		MainAnimator.ResetTrigger("target_R");
		MainAnimator.ResetTrigger("target_L");
		MainAnimator.ResetTrigger("target_exist_side");
		MainAnimator.ResetTrigger("step_end");
		MainAnimator.ResetTrigger("down_end");
        MainAnimator.ResetTrigger("wait_end");
		
	}

	/// <summary>
	/// CO-OP用　非ホスト側でホスト側と同期するためにコールされる
	/// </summary>
	protected override void receiveCoopSyncData(CoopReceiveParam param)
	{
		boss_005_logic logic = LogicCode as boss_005_logic;

		//ターゲットの位置
		logic.target = new Vector3(param[0], param[1], param[2]);

	}
	
	/// <summary>
	/// CO-OP用　ホスト側で非ホスト側に送るために送信データを収集するためにコールされる
	/// </summary>
	protected override int[] getCoopSyncData(int stateHash)
	{
		boss_005_logic logic = LogicCode as boss_005_logic;
		//ターゲットの位置
		return new int[]{(int)logic.target.x, (int)logic.target.y, (int)logic.target.z};
	}
}
