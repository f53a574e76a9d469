/*
 * Drives boss 017 on top of BossBehaviorMecanimBase, using a 2.5 down-time offset and the same
 * weak-point break and cooperative target sync flow as boss 016. Setup also creates a
 * FeatherAttack object and adds its component, which is initialized with the boss, set up and
 * registered. startFeatherAttack and stopFeatherAttack only forward to that component, so they
 * need setup to have run first.
 */
using UnityEngine;

public class BossBehavior_01_0017 : BossBehaviorMecanimBase
{
    private BossObject_01_0017_FeatherAttack featherAttack_;

    public BossBehavior_01_0017(BossBase bossBase) :
        base(bossBase, false)
    {
    }

    protected override string LogicScriptName
    {
        get { return "boss_017_logic"; }
    }

    protected override string ParamTableName
    {
        get { return "boss_param_17"; }
    }

    protected override string LevelTableName
    {
        get { return "boss_level_17"; }
    }

    protected override float DownTimeOffset
    {
        get { return 2.5f; }
    }


    public override void setup()
    {
        base.setup();

        Vector3 angle = new Vector3(0.0f, 225f, 0.0f);
        bossBase_.transform.eulerAngles = angle;
        #region BOSS_SPECIFIC
        //BossBase specific settings.
        bossBase_.isStunDamage_ = false;
        bossBase_.isStunState = false;
        bossBase_.isWallEnable_ = false;
        bossBase_.isShowWeakForefront_ = true;

        // The object is built in code rather than loaded, and initialize, which receives the boss,
        // is called on its component before setup.
        GameObject obj = new GameObject("FeatherAttack");
        featherAttack_ = obj.AddComponent<BossObject_01_0017_FeatherAttack>();
        featherAttack_.initialize(bossBase_);
        featherAttack_.setup();
        registerGameObject(obj);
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

            // With three weak points, index 1 gives 2 >= 2 and a break-down, while index 0 gives 1
            // >= 2, so a plain break is reported and setNextWeakPoint moves on.
            if (weakIndex + 1 >= WeakList.Count - 1)
            {
                notifyBreakDown(nowWeak);
            }
            else
            {
                notifyBreakWeakPoint(nowWeak);
            }
            setNextWeakPoint();
        }

    }

    public override void resetState ()
    {
        // Every trigger parameter of the animator controller is reset, so triggers added to the
        // controller are covered without listing their names.
        foreach (AnimatorControllerParameter param in this.MainAnimator.parameters)
        {
            if (param.type == AnimatorControllerParameterType.Trigger)
            {
                this.MainAnimator.ResetTrigger(param.name);
            }
        }
    }

    protected override void receiveCoopSyncData(CoopReceiveParam param)
    {
        boss_017_logic logic = LogicCode as boss_017_logic;

        logic.target = new Vector3((float)param[0], (float)param[1], (float)param[2]);
    }

    protected override int[] getCoopSyncData(int stateHash)
    {
        boss_017_logic logic = LogicCode as boss_017_logic;
        // Casting to int drops each fraction toward zero, so 12.7 is sent as 12 and -3.9 as -3,
        // and the peer rebuilds whole-unit positions.
        return new int[]{ (int)logic.target.x, (int)logic.target.y, (int)logic.target.z };
    }

    public void startFeatherAttack(float angle, float length, float speed, float exploadDelay)
    {
        featherAttack_.start(angle, length, speed, exploadDelay);
    }

    public void stopFeatherAttack()
    {
        featherAttack_.stop();
    }
}
