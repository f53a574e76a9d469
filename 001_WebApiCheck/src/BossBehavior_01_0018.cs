/*
 * Drives boss 018 on top of BossBehaviorMecanimBase with a 3.5 down-time offset, sharing the
 * weak-point break, trigger reset and cooperative target sync flow of boss 017. Setup also loads
 * the bos1_018_children prefab, instantiates it, and keeps its Children component, which is
 * initialized with the boss, set up and registered. summonChildren and returnChildren forward to
 * that component and depend on setup having filled children_.
 */
using UnityEngine;

public class BossBehavior_01_0018 : BossBehaviorMecanimBase
{
    private BossObject_01_0018_Children children_;

    public BossBehavior_01_0018(BossBase bossBase) :
        base(bossBase, true)
    {
    }

    protected override string LogicScriptName
    {
        get { return "boss_018_logic"; }
    }

    protected override string ParamTableName
    {
        get { return "boss_param_18"; }
    }

    protected override string LevelTableName
    {
        get { return "boss_level_18"; }
    }

    protected override float DownTimeOffset
    {
        get { return 3.5f; }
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

        GameObject prefab = SceneResources.load<GameObject>("bos1_018_children");
        GameObject obj = GameObject.Instantiate(prefab) as GameObject;
        // The instance must carry a BossObject_01_0018_Children component, since the calls that
        // follow use children_ directly.
        children_ = obj.GetComponent<BossObject_01_0018_Children>();
        children_.initialize(bossBase_);
        children_.setup();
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

            // With five weak points, index 3 gives 4 >= 4 and a break-down, while index 2 gives 3
            // >= 4, so a plain break is reported and setNextWeakPoint advances.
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
        boss_018_logic logic = LogicCode as boss_018_logic;

        // The three received values become the logic target's x, y and z. LogicCode must be a
        // boss_018_logic, because the as cast otherwise leaves logic null.
        logic.target = new Vector3((float)param[0], (float)param[1], (float)param[2]);
    }

    protected override int[] getCoopSyncData(int stateHash)
    {
        boss_018_logic logic = LogicCode as boss_018_logic;
        return new int[]{ (int)logic.target.x, (int)logic.target.y, (int)logic.target.z };
    }

    public void summonChildren(int pattern)
    {
        // Casting the int to Pattern does not check it against the enum's members, so any value is
        // passed through to start.
        children_.start((BossObject_01_0018_Children.Pattern)pattern);
    }

    public void returnChildren()
    {
        children_.stop();
    }
}
