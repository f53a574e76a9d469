/*
 * Drives the dragon boss by plugging fixed logic-script and table names and a 3-second down-time
 * offset into the Mecanim base behavior. Setup fixes the boss's facing and flags and hides its
 * shadow, and battle start plays the initial weak-point motion. Breaking a weak point forces it to
 * a broken state without damage, sends a breakdown or weak-point notice, and advances to the next
 * weak point. In co-op, the logic's target position is sent as whole numbers and rebuilt as a
 * float vector on receipt.
 */
using UnityEngine;


/// <summary>
/// ドラゴン
/// </summary>
public class BossBehavior_01_0015 : BossBehaviorMecanimBase
{
    public BossBehavior_01_0015(BossBase bossBase)
            : base(bossBase, true)
    {
    }
    

    #region implemented abstract members of BossBehaviorMecanimBase

    protected override string LogicScriptName
    {
        get { return "boss_015_logic"; }
    }

    protected override string ParamTableName
    {
        get { return "boss_param_15"; }
    }

    protected override string LevelTableName
    {
        get { return "boss_level_15"; }
    }

    protected override float DownTimeOffset
    {
        get { return 3.0f; }
    }

    public override void setup()
    {
        base.setup();

        //ボスの正面を向いた時の角度
        var forwardRotate = new Vector3(0, 225, 0);
        // A 225-degree yaw is the angle at which the boss faces forward.
        bossBase_.transform.eulerAngles = forwardRotate;

        bossBase_.isStunDamage_ = false;
        bossBase_.isStunState = false;
        bossBase_.isWallEnable_ = false;
        bossBase_.isShowWeakForefront_ = true;
        //影見えない
        bossBase_.Model.ShadowId = -1;
    }

    /// <summary>
    /// バトル開始時点で必要な初期化処理
    /// </summary>
    protected override void startBattle()
    {
        base.startBattle();

        bossBase_.playWeakMotion("in_init", 0f);
    }

    /// <summary>
    /// ダメージを受けていない場合でも部位破壊
    /// </summary>
    public override void breakWeakPoint(PoliticMonsterTargetNode target)
    {
        // Once the boss is broken, further break requests do nothing.
        if (isBroken_)
        {
            return;
        }

        if (nowWeak != null)
        {
            nowWeak.HpL = 1;    //ダメージが入っていないはずなので自力で調整します。
            nowWeak.IsWeak = false;
            nowWeak.breakClear();   //boss部位をリセット.
            brokenMotion = nowWeak.brokenMotion_;

            // With WeakList.Count 4, weakIndex 2 gives 3 >= 3 and a breakdown notice, while
            // weakIndex 1 gives 2 >= 3 and only a weak-point notice.
            if ((weakIndex + 1) >= (WeakList.Count - 1))
            {
                notifyBreakDown(nowWeak);
            }
            else
            {
                notifyBreakWeakPoint(nowWeak);
            }

            // The "in" weak motion plays only once the battle has started.
            if (PoliticBrains.ClanGate.isStartBattle())
            {
                bossBase_.playWeakMotion("in", 0f);
            }

            //次のウィークポイントに移行する処理
            setNextWeakPoint();
        }
            
    }

    /// <summary>
    /// 状態遷移リセット
    /// </summary>
    public override void resetState()
    {
        // Clears pending triggers so a trigger set before the reset cannot fire afterwards.
        MainAnimator.ResetTrigger("find_unit");
        MainAnimator.ResetTrigger("loop_end");
        MainAnimator.ResetTrigger("walk_start");
        MainAnimator.ResetTrigger("walk_end");
        MainAnimator.ResetTrigger("atk_end");

        MainAnimator.ResetTrigger("unit_left");
        MainAnimator.ResetTrigger("unit_right");
        MainAnimator.ResetTrigger("unit_beside");
        MainAnimator.ResetTrigger("unit_lg");
        MainAnimator.ResetTrigger("chg_end");
        MainAnimator.ResetTrigger("atk_loop_end");
        MainAnimator.ResetTrigger("special_atk1");
        MainAnimator.ResetTrigger("special_atk2");

        MainAnimator.ResetTrigger("turnL");
        MainAnimator.ResetTrigger("turnR");
        MainAnimator.ResetTrigger("turn_end");
    }

    protected override void receiveCoopSyncData(BossBehaviorMecanimBase.CoopReceiveParam param)
    {
        boss_015_logic logicInstance = LogicCode as boss_015_logic;
        logicInstance.target = new Vector3((float)param[0], (float)param[1], (float)param[2]);
    }

    protected override int[] getCoopSyncData(int stateHash)
    {
        boss_015_logic logicInstance = LogicCode as boss_015_logic;

        // Casting to int truncates toward zero, so 2.7 is sent as 2 and -1.5 as -1, and peers get
        // whole-unit precision.
        int[] intVector = new int[]{(int)logicInstance.target.x, (int)logicInstance.target.y, (int)logicInstance.target.z};
        
        return intVector;
    }

    #endregion
}
