/*
 * Configures the left part of boss 008: it names the part's logic script and data tables, clears
 * its animator triggers on reset, and picks which weak points count when the battle starts.
 */
using UnityEngine;

public class BossBehavior_01_0008_left : BossBehavior_01_0008_parts
{
    public BossBehavior_01_0008_left( BossBase bossBase ) : base( bossBase ) { }

    protected override string LogicScriptName { get { return "boss_008_left_logic"; } }

    protected override string ParamTableName { get { return "boss_param_08"; } }

    protected override string LevelTableName { get { return "boss_level_08"; } }

    /// <summary>
    /// Clears every trigger this part's animator uses, because a set trigger stays set until a
    /// transition consumes it and would otherwise fire later.
    /// </summary>
    public override void resetState()
    {
        MainAnimator.ResetTrigger( "loop_end" );
        MainAnimator.ResetTrigger( "turn_right" );
        MainAnimator.ResetTrigger( "turn_left" );
        MainAnimator.ResetTrigger( "turn_end" );
        MainAnimator.ResetTrigger( "head_turn_end" );
        MainAnimator.ResetTrigger( "atk_start" );
        MainAnimator.ResetTrigger( "spatk_start" );
        MainAnimator.ResetTrigger( "return" );
        MainAnimator.ResetTrigger( "opning_in" );
        MainAnimator.ResetTrigger( "idle_accent" );
    }
    
    /// <summary>
    /// Returns false only for "R_wrist" and "L_wrist". Every other weak point name returns true.
    /// </summary>
    protected override bool getBrokenOneAtLeastWhenStart( string weakName )
    {
        if ( weakName != "R_wrist" && weakName != "L_wrist" )
        {
            return true;
        }

        return false;
    }
}
