/*
 * Has a monster call shadow monsters once it is in a suitable state, and links those shadows back
 * to it. prepare registers the condition as the latest in a shared Data, plays an optional
 * one-shot effect and an optional following effect, and turns off the monster's mark range;
 * dispose turns the mark range back on. update counts down the lifetime and, until the spawn has
 * run, checks each call whether the monster is idle, attacking, guiding or in revenge with a fixed
 * height. It then finds a spawn point clear of walls and buildings. Data.associate hands each new
 * shadow to the latest available condition, which makes the shadow's AI watch this monster and
 * sets its attack boost.
 */
using UnityEngine;

public class DoppelgangerCondition : ConditionBase
{
    public class Data
    {
        public DoppelgangerCondition LatestCondition { get; set; }

        public Data()
        {
            LatestCondition = null;
        }

        public bool isAvailable()
        {
            if (LatestCondition == null)
            {
                return false;
            }
            return LatestCondition.isAvailable();
        }

        /// <summary>
        /// Does nothing unless a latest condition exists and is still available, so shadows created
        /// after expiry are left unlinked.
        /// </summary>
        public void associate(CommonMonster shadowMonster)
        {
            if (isAvailable())
            {
                LatestCondition.associate(shadowMonster);
            }
        }
    }

    public struct Description
    {
        public string shadowMonsterId_;
        public int shadowMonsterLevel_;
        public int shadowMonsterAttackRate_;
        public string invokeEffectId_;
        public string followEffectId_;
    }

    private CommonMonster monster_;
    private Data data_;
    private Description description_;
    private int remainCount_;
    private bool called_;
    private ParticlePlayer.Handle effectHandle_;

    public DoppelgangerCondition(CommonMonster monster, Data data, Description description, int remainCount)
    {
        monster_ = monster;
        data_ = data;
        description_ = description;
        remainCount_ = remainCount;
        called_ = false;
        effectHandle_ = null;
    }

    /// <summary>
    /// Sets the shadow's origin target to this monster and applies the shadow attack rate from the
    /// description.
    /// </summary>
    protected void associate(CommonMonster shadowMonster)
    {
        ShadowAILogic sail = shadowMonster.AILogic as ShadowAILogic;
        sail.OriginTarget.watch(monster_, 0);
        shadowMonster.DamageParameter.attack_.specialBoostAtkRate_ = description_.shadowMonsterAttackRate_;
    }

    protected override bool isAvailable()
    {
        return remainCount_ > 0;
    }

    protected override void update()
    {
        if (remainCount_ > 0)
        {
            --remainCount_;
        }
        if (effectHandle_ != null && effectHandle_.IsActive)
        {
            effectHandle_.Position = monster_.Position;
        }
        // called_ becomes true only after the spawn calls, so a failed attempt is retried on later
        // updates.
        if (!called_)
        {
            if (monster_.IdleState.IsWorking || monster_.AttackState.IsWorking || monster_.GuideState.IsWorking || monster_.RevengeState.IsWorking)
            {
                // Monsters whose height is not fixed never spawn shadows here.
                if (monster_.HeightControlType == CommonMonster.HeightControl.TypeFixed)
                {
                    // The spawn point starts from the monster's position moved away from walls and
                    // is looked up on the main building grid.
                    Vector3 wallaway = CommonAILogic.keepAwayFromWall(monster_.Position);
                    Vector2 pasGpos = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(wallaway);
                    PoliticBuilding overlapBuilding = BattleShare.Map.Field.MainGrid.get(pasGpos);
                    bool buildOverlap = overlapBuilding != null && !overlapBuilding.IsDead;
                    // When the point lands on a living wall, the spawn is put off to a later
                    // update.
                    if (buildOverlap && overlapBuilding.IsCategoryWall)
                    {
                        return;
                    }
                    if (buildOverlap)
                    {
                        // A result of 0 from detectOuterRange is the case where the point is
                        // pushed out to the building's edge.
                        int i = CommonAttackState.detectOuterRange(wallaway, overlapBuilding.WorldNoPassRectXZ);
                        if (i == 0)
                        {
                            Vector3 outer = wallaway - overlapBuilding.Position;
                            outer.y = 0.00F;
                            float diffabsx = Mathf.Abs(outer.x);
                            float diffabsz = Mathf.Abs(outer.z);
                            // The offset is scaled along its larger axis to 1.01 × half the
                            // no-pass size. For example, a building at the origin that is 4 wide,
                            // with the point at (1, 0, 0.5), gives |x| 1 > |z| 0.5, so the point
                            // becomes (1, 0, 0.5) × 2.02 / 1 = (2.02, 0, 1.01).
                            if (diffabsx > diffabsz)
                            {
                                wallaway = overlapBuilding.Position + (outer * (1.01F * overlapBuilding.WorldNoPassRectXZ.width * (0.5F))) / diffabsx;
                            }
                            else
                            {
                                wallaway = overlapBuilding.Position + (outer * (1.01F * overlapBuilding.WorldNoPassRectXZ.height * (0.5F))) / diffabsz;
                            }
                        }
                    }
                    // The final point is turned into a passing-grid cell, which both spawn calls
                    // use.
                    Vector2 gridPosdwnd = BattleShare.Map.Field.PassingGrid.getWorldToGridPosition(wallaway);
                    BattleShare.Map.Battle.MonsterOperator.addChildMonsterLog(monster_, description_.shadowMonsterId_, description_.shadowMonsterLevel_, null, ref gridPosdwnd);
                    BattleShare.Map.Battle.MonsterOperator.addChildMonsterLog(monster_, description_.shadowMonsterId_, description_.shadowMonsterLevel_, null, ref gridPosdwnd);
                    called_ = true;
                }
            }
        }
    }

    protected override void prepare()
    {
        if (data_.LatestCondition != null)
        {
            data_.LatestCondition.invalidate();
        }
        data_.LatestCondition = this;
        // Each effect is played only when its id is neither null nor empty.
        if (description_.invokeEffectId_ != null && description_.invokeEffectId_ != string.Empty)
        {
            BattleShare.Map.EffectPlayer.play(description_.invokeEffectId_, monster_.Position, Quaternion.identity, Side.Type.None, null);
        }
        if (description_.followEffectId_ != null && description_.followEffectId_ != string.Empty)
        {
            effectHandle_ = BattleShare.Map.ParticlePlayer.play(description_.followEffectId_, monster_.Position, Vector3.one, Color.white);
        }
        // Paired with validateMarkRange in dispose.
        monster_.invalidateMarkRange();
    }

    protected override void dispose()
    {
        if (effectHandle_ != null && effectHandle_.IsActive)
        {
            effectHandle_.forceStop();
            effectHandle_ = null;
        }
        monster_.validateMarkRange();
    }
}
