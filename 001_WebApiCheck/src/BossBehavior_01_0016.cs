/*
 * Drives boss 016 on top of BossBehaviorMecanimBase. It names the logic script and tables, uses a
 * 3.0 down-time offset, turns the boss and sets its flags after the base setup, and plays the
 * opening weak motion when battle starts. Breaking a weak point clears the current one, reports
 * either a break-down or a plain break, and advances to the next one. Cooperative play shares the
 * logic target as three integers.
 */
using UnityEngine;

public class BossBehavior_01_0016 : BossBehaviorMecanimBase
{


    public BossBehavior_01_0016(BossBase bossBase) :
        base(bossBase, true)
    {
    }

    protected override string LogicScriptName
    {
        get { return "boss_016_logic"; }
    }

    protected override string ParamTableName
    {
        get { return "boss_param_16"; }
    }

    protected override string LevelTableName
    {
        get { return "boss_level_16"; }
    }

    protected override float DownTimeOffset
    {
        get { return 3.0f; }
    }


    public override void setup()
    {
        // Base setup runs first, so the turn and flag assignments below come after it and are the
        // values left in place.
        base.setup();

        Vector3 angle = new Vector3(0.0f, 225f, 0.0f);
        bossBase_.transform.eulerAngles = angle;
        #region BOSS_SPECIFIC
        //BossBase specific settings.
        bossBase_.isStunDamage_ = false;
        bossBase_.isStunState = false;
        bossBase_.isWallEnable_ = false;
        bossBase_.isShowWeakForefront_ = true;

        bossBase_.Model.ShadowId = -1;
        #endregion
    }


    protected override void startBattle()
    {
        base.startBattle();

        bossBase_.playWeakMotion("in_init", 0.0f);
    }


    public override void breakWeakPoint(PoliticMonsterTargetNode target)
    {
        if (isBroken_)
            return;

        if (nowWeak != null)
        {
            nowWeak.HpL = 1L;
            nowWeak.IsWeak = false;
            nowWeak.breakClear();

            brokenMotion = nowWeak.brokenMotion_;

            // A break-down is reported once the next index reaches the last list position. With
            // four weak points, index 2 gives 3 >= 3 and a break-down, while index 1 gives 2 >= 3
            // and a plain break.
            if (weakIndex + 1 >= WeakList.Count - 1)
            {
                notifyBreakDown(nowWeak);
            }
            else
            {
                notifyBreakWeakPoint(nowWeak);
            }

            // The "in" weak motion is replayed only while the battle-start check holds.
            if (PoliticBrains.ClanGate.isStartBattle())
            {
                bossBase_.playWeakMotion("in", 0.0f);
            }

            setNextWeakPoint();
        }
    }

    public override void resetState ()
    {
        // Only the triggers named here are reset, so any other trigger in the controller keeps its
        // state.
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

    protected override void receiveCoopSyncData(CoopReceiveParam param)
    {
        boss_016_logic logic = LogicCode as boss_016_logic;

        logic.target = new Vector3((float)param[0], (float)param[1], (float)param[2]);
    }

    protected override int[] getCoopSyncData(int stateHash)
    {
        boss_016_logic logic = LogicCode as boss_016_logic;
        // Each coordinate is cast to int, which drops the fraction toward zero: 12.7 becomes 12
        // and -3.9 becomes -3.
        return new int[]{ (int)logic.target.x, (int)logic.target.y, (int)logic.target.z };
    }
}
