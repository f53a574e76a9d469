/*
 * Configures the right part of boss 008. It shares the left part's param and level tables, resets
 * a slightly different set of animator triggers, and excludes only one wrist from the start check.
 */
using UnityEngine;

public class BossBehavior_01_0008_right : BossBehavior_01_0008_parts
{
    public BossBehavior_01_0008_right( BossBase bossBase ) : base( bossBase ) { }

    protected override string LogicScriptName { get { return "boss_008_right_logic"; } }

    protected override string ParamTableName { get { return "boss_param_08"; } }

    protected override string LevelTableName { get { return "boss_level_08"; } }

    /// <summary>
    /// Unlike the left part, this also clears "Lhand_turn_end" and "opning_in2", and it does not
    /// clear "head_turn_end".
    /// </summary>
    public override void resetState()
    {
        MainAnimator.ResetTrigger( "loop_end" );
        MainAnimator.ResetTrigger( "Lhand_turn_end" );
        MainAnimator.ResetTrigger( "turn_right" );
        MainAnimator.ResetTrigger( "turn_left" );
        MainAnimator.ResetTrigger( "turn_end" );
        MainAnimator.ResetTrigger( "atk_start" );
        MainAnimator.ResetTrigger( "spatk_start" );
        MainAnimator.ResetTrigger( "return" );
        MainAnimator.ResetTrigger( "opning_in" );
        MainAnimator.ResetTrigger( "idle_accent" );
        MainAnimator.ResetTrigger( "opning_in2" );
    }
    
    /// <summary>
    /// Only "R_wrist" returns false, so "L_wrist" counts here, unlike on the left part.
    /// </summary>
    protected override bool getBrokenOneAtLeastWhenStart( string weakName )
    {
        if ( weakName != "R_wrist" )
        {
            return true;
        }

        return false;
    }
}
