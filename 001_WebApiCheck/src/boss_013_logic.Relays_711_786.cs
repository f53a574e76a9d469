/*
 * Drives one slice of a boss's behaviour as a set of relays. Each relay copies the current shared
 * locals (the BossBase, target positions, speeds, the animator state hash, a signal string) into a
 * logic object's input fields, invokes it, and then calls whichever next relay matches the output
 * flags that object set. A cascade of animator-state checks on local_statehash picks one action
 * per pass: send a signal, turn toward local_center or local_move_south_position, move to the
 * center, or hand off further on. Turn and move actions come as In/Cancel/Driven triples that
 * start or stop an action and later poll it, and created effects are kept in locals so the destroy
 * relays remove the same instance.
 */
using UnityEngine;

public partial class boss_013_logic : uScriptLogic
{
    /// <summary>
    /// Stores true in local_east_pos through the SetBool action's out parameter. It moves on to
    /// Relay_In_686 only when the action reports Out. The local is written before Out is checked,
    /// so the flag changes even on a pass that does not continue.
    /// </summary>
    private void Relay_True_711()
    {
        this.logic_uScriptAct_SetBool_uScriptAct_SetBool_711.True(out this.logic_uScriptAct_SetBool_Target_711);
        this.local_east_pos_System_Boolean = this.logic_uScriptAct_SetBool_Target_711;
        bool test = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_711.Out;
        if ( test == true )
        {
            this.Relay_In_686();
        }
    }
    
    /// <summary>
    /// Mirror of Relay_True_711 that stores false. Both relays lead into Relay_In_686, so the code
    /// there sees whichever value was written last.
    /// </summary>
    private void Relay_False_711()
    {
        this.logic_uScriptAct_SetBool_uScriptAct_SetBool_711.False(out this.logic_uScriptAct_SetBool_Target_711);
        this.local_east_pos_System_Boolean = this.logic_uScriptAct_SetBool_Target_711;
        bool test = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_711.Out;
        if ( test == true )
        {
            this.Relay_In_686();
        }
    }
    
    /// <summary>
    /// First link of an animator-state cascade. Yes sends signal 750 and No falls through to check
    /// 717. Both flags are read after In returns and tested separately, Yes before No, so the two
    /// branches are independent if statements, not an else.
    /// </summary>
    private void Relay_In_714()
    {
        // The hash is recopied from local_statehash on every call. No check in this chain writes
        // local_statehash, so every link in one pass tests the same hash value against its own
        // fixed state name.
        this.logic_uScript_MecanimStateIs_hash_714 = this.local_statehash_System_Int32;
        this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_714.In(this.logic_uScript_MecanimStateIs_hash_714, this.logic_uScript_MecanimStateIs_name_714, this.logic_uScript_MecanimStateIs_hostOnly_714);
        bool test = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_714.Yes;
        bool test0 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_714.No;
        if ( test == true )
        {
            this.Relay_SendSignal_750();
        }
        if ( test0 == true )
        {
            this.Relay_In_717();
        }
    }
    
    /// <summary>
    /// Second link. Yes sends signal 730 and then turns the boss toward local_center through 729
    /// and 726. No continues to check 732.
    /// </summary>
    private void Relay_In_717()
    {
        this.logic_uScript_MecanimStateIs_hash_717 = this.local_statehash_System_Int32;
        this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_717.In(this.logic_uScript_MecanimStateIs_hash_717, this.logic_uScript_MecanimStateIs_name_717, this.logic_uScript_MecanimStateIs_hostOnly_717);
        bool test = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_717.Yes;
        bool test0 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_717.No;
        if ( test == true )
        {
            this.Relay_SendSignal_730();
        }
        if ( test0 == true )
        {
            this.Relay_In_732();
        }
    }
    
    /// <summary>
    /// A standalone state check that the 714 cascade does not reach. Yes computes a turn speed and
    /// turns toward local_center (720, then 724). No goes on to 656.
    /// </summary>
    private void Relay_In_719()
    {
        this.logic_uScript_MecanimStateIs_hash_719 = this.local_statehash_System_Int32;
        this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_719.In(this.logic_uScript_MecanimStateIs_hash_719, this.logic_uScript_MecanimStateIs_name_719, this.logic_uScript_MecanimStateIs_hostOnly_719);
        bool test = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_719.Yes;
        bool test0 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_719.No;
        if ( test == true )
        {
            this.Relay_In_720();
        }
        if ( test0 == true )
        {
            this.Relay_In_656();
        }
    }
    
    /// <summary>
    /// Asks the BossBase for a rotation speed toward local_center and parks it in local_723.
    /// Relay_In_724 reads that local, so this relay must run first. Calling 724 alone would use
    /// whatever speed a previous pass left behind.
    /// </summary>
    private void Relay_In_720()
    {
        this.logic_uScript_BossBaseGetRotateSpeed_bossBase_720 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseGetRotateSpeed_to0_720 = this.local_center_UnityEngine_Vector3;
        this.logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_720.In(this.logic_uScript_BossBaseGetRotateSpeed_bossBase_720, this.logic_uScript_BossBaseGetRotateSpeed_to0_720, out this.logic_uScript_BossBaseGetRotateSpeed_speed_720);
        this.local_723_System_Single = this.logic_uScript_BossBaseGetRotateSpeed_speed_720;
        bool test = this.logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_720.Out;
        if ( test == true )
        {
            this.Relay_In_724();
        }
    }
    
    /// <summary>
    /// Starts turning the boss toward local_center at the speed in local_723. The permissible,
    /// linear and stopSignals inputs are fixed fields that are never reassigned here. Setting the
    /// Driven flag lets later polling through Relay_Driven_724 track the turn. No output is
    /// followed, so nothing chains off the start.
    /// </summary>
    private void Relay_In_724()
    {
        this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_724 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseRotateByDirectionTo_to0_724 = this.local_center_UnityEngine_Vector3;
        this.logic_uScript_BossBaseRotateByDirectionTo_speed0_724 = this.local_723_System_Single;
        this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_724.In(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_724, this.logic_uScript_BossBaseRotateByDirectionTo_to0_724, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_724, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_724, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_724, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_724);
        this.logic_uScript_BossBaseRotateByDirectionTo_Driven_724 = true;
    }
    
    /// <summary>
    /// Cancels the turn, passing the same refreshed inputs as In. It still marks the action as
    /// driven, so the next poll reports its state after the cancel.
    /// </summary>
    private void Relay_Cancel_724()
    {
        this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_724 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseRotateByDirectionTo_to0_724 = this.local_center_UnityEngine_Vector3;
        this.logic_uScript_BossBaseRotateByDirectionTo_speed0_724 = this.local_723_System_Single;
        this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_724.Cancel(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_724, this.logic_uScript_BossBaseRotateByDirectionTo_to0_724, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_724, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_724, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_724, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_724);
        this.logic_uScript_BossBaseRotateByDirectionTo_Driven_724 = true;
    }
    
    /// <summary>
    /// Polls the turn and stores Driven()'s result back into the flag, so a false return clears it.
    /// The inputs are refreshed even though Driven() takes no arguments. The empty branch means the
    /// end of this turn triggers nothing.
    /// </summary>
    private void Relay_Driven_724()
    {
        this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_724 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseRotateByDirectionTo_to0_724 = this.local_center_UnityEngine_Vector3;
        this.logic_uScript_BossBaseRotateByDirectionTo_speed0_724 = this.local_723_System_Single;
        this.logic_uScript_BossBaseRotateByDirectionTo_Driven_724 = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_724.Driven();
        if ( this.logic_uScript_BossBaseRotateByDirectionTo_Driven_724 == true )
        {
        }
    }
    
    /// <summary>
    /// Same turn toward local_center as 724, but on its own logic instance. Its speed comes from
    /// local_725, which Relay_In_729 sets, so the two turn paths do not share speed or driven
    /// state.
    /// </summary>
    private void Relay_In_726()
    {
        this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_726 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseRotateByDirectionTo_to0_726 = this.local_center_UnityEngine_Vector3;
        this.logic_uScript_BossBaseRotateByDirectionTo_speed0_726 = this.local_725_System_Single;
        this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_726.In(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_726, this.logic_uScript_BossBaseRotateByDirectionTo_to0_726, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_726, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_726, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_726, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_726);
        this.logic_uScript_BossBaseRotateByDirectionTo_Driven_726 = true;
    }
    
    /// <summary>
    /// Cancels the 726 turn with the current local_725 speed and keeps it marked as driven for the
    /// next poll.
    /// </summary>
    private void Relay_Cancel_726()
    {
        this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_726 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseRotateByDirectionTo_to0_726 = this.local_center_UnityEngine_Vector3;
        this.logic_uScript_BossBaseRotateByDirectionTo_speed0_726 = this.local_725_System_Single;
        this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_726.Cancel(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_726, this.logic_uScript_BossBaseRotateByDirectionTo_to0_726, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_726, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_726, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_726, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_726);
        this.logic_uScript_BossBaseRotateByDirectionTo_Driven_726 = true;
    }
    
    /// <summary>
    /// Polls the 726 turn. As with 724, completion has no follow-up, and a false return clears the
    /// Driven flag.
    /// </summary>
    private void Relay_Driven_726()
    {
        this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_726 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseRotateByDirectionTo_to0_726 = this.local_center_UnityEngine_Vector3;
        this.logic_uScript_BossBaseRotateByDirectionTo_speed0_726 = this.local_725_System_Single;
        this.logic_uScript_BossBaseRotateByDirectionTo_Driven_726 = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_726.Driven();
        if ( this.logic_uScript_BossBaseRotateByDirectionTo_Driven_726 == true )
        {
        }
    }
    
    /// <summary>
    /// Computes the rotation speed toward local_center into local_725 and only then starts the 726
    /// turn. This ordering guarantees the turn never starts with a stale speed.
    /// </summary>
    private void Relay_In_729()
    {
        this.logic_uScript_BossBaseGetRotateSpeed_bossBase_729 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseGetRotateSpeed_to0_729 = this.local_center_UnityEngine_Vector3;
        this.logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_729.In(this.logic_uScript_BossBaseGetRotateSpeed_bossBase_729, this.logic_uScript_BossBaseGetRotateSpeed_to0_729, out this.logic_uScript_BossBaseGetRotateSpeed_speed_729);
        this.local_725_System_Single = this.logic_uScript_BossBaseGetRotateSpeed_speed_729;
        bool test = this.logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_729.Out;
        if ( test == true )
        {
            this.Relay_In_726();
        }
    }
    
    /// <summary>
    /// Sends a fixed signal name to a fixed target object. Only after Out does it compute and start
    /// the turn, so listeners get the signal before the boss begins rotating.
    /// </summary>
    private void Relay_SendSignal_730()
    {
        this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_730.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_730, this.logic_uScriptAct_SendSignal_signalName_730);
        bool test = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_730.Out;
        if ( test == true )
        {
            this.Relay_In_729();
        }
    }
    
    /// <summary>
    /// Third link. Yes moves the boss to local_center and No continues to check 742.
    /// </summary>
    private void Relay_In_732()
    {
        this.logic_uScript_MecanimStateIs_hash_732 = this.local_statehash_System_Int32;
        this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_732.In(this.logic_uScript_MecanimStateIs_hash_732, this.logic_uScript_MecanimStateIs_name_732, this.logic_uScript_MecanimStateIs_hostOnly_732);
        bool test = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_732.Yes;
        bool test0 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_732.No;
        if ( test == true )
        {
            this.Relay_In_734();
        }
        if ( test0 == true )
        {
            this.Relay_In_742();
        }
    }
    
    /// <summary>
    /// Starts a move toward local_center with fixed range, speed and stopSignals. Immediate and
    /// Finished are both read right after In, Immediate first. A move that reports both at once
    /// runs Relay_False_1146 and then sets the trigger in 737.
    /// </summary>
    private void Relay_In_734()
    {
        this.logic_uScript_BossBaseMoveTo_bossBase0_734 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseMoveTo_to0_734 = this.local_center_UnityEngine_Vector3;
        this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_734.In(this.logic_uScript_BossBaseMoveTo_bossBase0_734, this.logic_uScript_BossBaseMoveTo_to0_734, this.logic_uScript_BossBaseMoveTo_range0_734, this.logic_uScript_BossBaseMoveTo_speed0_734, this.logic_uScript_BossBaseMoveTo_stopSignals_734);
        this.logic_uScript_BossBaseMoveTo_Driven_734 = true;
        bool test = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_734.Immediate;
        bool test0 = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_734.Finished;
        if ( test == true )
        {
            this.Relay_False_1146();
        }
        if ( test0 == true )
        {
            this.Relay_In_737();
        }
    }
    
    /// <summary>
    /// Cancels the move and then follows the same Immediate and Finished outputs as In. Whatever
    /// flags the cancel leaves set still run 1146 and 737.
    /// </summary>
    private void Relay_Cancel_734()
    {
        this.logic_uScript_BossBaseMoveTo_bossBase0_734 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseMoveTo_to0_734 = this.local_center_UnityEngine_Vector3;
        this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_734.Cancel(this.logic_uScript_BossBaseMoveTo_bossBase0_734, this.logic_uScript_BossBaseMoveTo_to0_734, this.logic_uScript_BossBaseMoveTo_range0_734, this.logic_uScript_BossBaseMoveTo_speed0_734, this.logic_uScript_BossBaseMoveTo_stopSignals_734);
        this.logic_uScript_BossBaseMoveTo_Driven_734 = true;
        bool test = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_734.Immediate;
        bool test0 = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_734.Finished;
        if ( test == true )
        {
            this.Relay_False_1146();
        }
        if ( test0 == true )
        {
            this.Relay_In_737();
        }
    }
    
    /// <summary>
    /// Polls the move. Its outputs are acted on only when Driven() returns true, so a move spanning
    /// several frames reaches 737 through here rather than through In.
    /// </summary>
    private void Relay_Driven_734()
    {
        this.logic_uScript_BossBaseMoveTo_bossBase0_734 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseMoveTo_to0_734 = this.local_center_UnityEngine_Vector3;
        this.logic_uScript_BossBaseMoveTo_Driven_734 = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_734.Driven();
        if ( this.logic_uScript_BossBaseMoveTo_Driven_734 == true )
        {
            // Immediate is handled before Finished, so Relay_False_1146 runs ahead of the trigger
            // when both flags are set on the same poll.
            if ( this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_734.Immediate == true )
            {
                this.Relay_False_1146();
            }
            if ( this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_734.Finished == true )
            {
                this.Relay_In_737();
            }
        }
    }
    
    /// <summary>
    /// Sets a fixed named trigger on the boss, honouring hostOnly. This is the end of the
    /// move-to-center chain.
    /// </summary>
    private void Relay_In_737()
    {
        this.logic_uScript_BossBaseStateSetTrigger_bossBase_737 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_737.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_737, this.logic_uScript_BossBaseStateSetTrigger_name_737, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_737);
    }
    
    /// <summary>
    /// Sends a fixed signal and stops there. Out is not checked and nothing follows.
    /// </summary>
    private void Relay_SendSignal_740()
    {
        this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_740.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_740, this.logic_uScriptAct_SendSignal_signalName_740);
    }
    
    /// <summary>
    /// Fourth link. Yes turns the boss toward local_move_south_position (749, then 746) and No
    /// continues to check 744.
    /// </summary>
    private void Relay_In_742()
    {
        this.logic_uScript_MecanimStateIs_hash_742 = this.local_statehash_System_Int32;
        this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_742.In(this.logic_uScript_MecanimStateIs_hash_742, this.logic_uScript_MecanimStateIs_name_742, this.logic_uScript_MecanimStateIs_hostOnly_742);
        bool test = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_742.Yes;
        bool test0 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_742.No;
        if ( test == true )
        {
            this.Relay_In_749();
        }
        if ( test0 == true )
        {
            this.Relay_In_744();
        }
    }
    
    /// <summary>
    /// Fifth link. Yes sends signal 740 and ends, and No continues to check 762.
    /// </summary>
    private void Relay_In_744()
    {
        this.logic_uScript_MecanimStateIs_hash_744 = this.local_statehash_System_Int32;
        this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_744.In(this.logic_uScript_MecanimStateIs_hash_744, this.logic_uScript_MecanimStateIs_name_744, this.logic_uScript_MecanimStateIs_hostOnly_744);
        bool test = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_744.Yes;
        bool test0 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_744.No;
        if ( test == true )
        {
            this.Relay_SendSignal_740();
        }
        if ( test0 == true )
        {
            this.Relay_In_762();
        }
    }
    
    /// <summary>
    /// Starts a turn toward local_move_south_position at the speed in local_745, which Relay_In_749
    /// writes just before calling here. The remaining inputs are fixed fields.
    /// </summary>
    private void Relay_In_746()
    {
        this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_746 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseRotateByDirectionTo_to0_746 = this.local_move_south_position_UnityEngine_Vector3;
        this.logic_uScript_BossBaseRotateByDirectionTo_speed0_746 = this.local_745_System_Single;
        this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_746.In(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_746, this.logic_uScript_BossBaseRotateByDirectionTo_to0_746, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_746, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_746, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_746, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_746);
        this.logic_uScript_BossBaseRotateByDirectionTo_Driven_746 = true;
    }
    
    /// <summary>
    /// Cancels the south turn with refreshed inputs and keeps the action marked as driven.
    /// </summary>
    private void Relay_Cancel_746()
    {
        this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_746 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseRotateByDirectionTo_to0_746 = this.local_move_south_position_UnityEngine_Vector3;
        this.logic_uScript_BossBaseRotateByDirectionTo_speed0_746 = this.local_745_System_Single;
        this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_746.Cancel(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_746, this.logic_uScript_BossBaseRotateByDirectionTo_to0_746, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_746, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_746, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_746, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_746);
        this.logic_uScript_BossBaseRotateByDirectionTo_Driven_746 = true;
    }
    
    /// <summary>
    /// Polls the south turn and stores the result in its Driven flag. Completion leads nowhere.
    /// </summary>
    private void Relay_Driven_746()
    {
        this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_746 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseRotateByDirectionTo_to0_746 = this.local_move_south_position_UnityEngine_Vector3;
        this.logic_uScript_BossBaseRotateByDirectionTo_speed0_746 = this.local_745_System_Single;
        this.logic_uScript_BossBaseRotateByDirectionTo_Driven_746 = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_746.Driven();
        if ( this.logic_uScript_BossBaseRotateByDirectionTo_Driven_746 == true )
        {
        }
    }
    
    /// <summary>
    /// Gets the rotation speed toward local_move_south_position into local_745 and then starts turn
    /// 746 with it.
    /// </summary>
    private void Relay_In_749()
    {
        this.logic_uScript_BossBaseGetRotateSpeed_bossBase_749 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseGetRotateSpeed_to0_749 = this.local_move_south_position_UnityEngine_Vector3;
        this.logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_749.In(this.logic_uScript_BossBaseGetRotateSpeed_bossBase_749, this.logic_uScript_BossBaseGetRotateSpeed_to0_749, out this.logic_uScript_BossBaseGetRotateSpeed_speed_749);
        this.local_745_System_Single = this.logic_uScript_BossBaseGetRotateSpeed_speed_749;
        bool test = this.logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_749.Out;
        if ( test == true )
        {
            this.Relay_In_746();
        }
    }
    
    /// <summary>
    /// Sends a fixed signal and, on Out, hands control to Relay_In_1268. This is where the first
    /// cascade link ends up when its state matches.
    /// </summary>
    private void Relay_SendSignal_750()
    {
        this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_750.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_750, this.logic_uScriptAct_SendSignal_signalName_750);
        bool test = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_750.Out;
        if ( test == true )
        {
            this.Relay_In_1268();
        }
    }
    
    /// <summary>
    /// Compares the current local_signal against a fixed string B. Same goes to 1255 and Different
    /// to 954. Both flags are tested independently after the comparison runs.
    /// </summary>
    private void Relay_In_752()
    {
        this.logic_uScriptCon_CompareString_A_752 = this.local_signal_System_String;
        this.logic_uScriptCon_CompareString_uScriptCon_CompareString_752.In(this.logic_uScriptCon_CompareString_A_752, this.logic_uScriptCon_CompareString_B_752);
        bool test = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_752.Same;
        bool test0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_752.Different;
        if ( test == true )
        {
            this.Relay_In_1255();
        }
        if ( test0 == true )
        {
            this.Relay_In_954();
        }
    }
    
    /// <summary>
    /// The first-contact sub-logic's Finished output. Nothing is chained off it.
    /// </summary>
    private void Relay_Finished_753()
    {
    }
    
    /// <summary>
    /// Passes the current BossBase into the boss_013_first_contact sub-logic and starts it.
    /// local_BossBase_BossBase must already hold the boss when this runs, because only that value
    /// is handed over.
    /// </summary>
    private void Relay__Start_753()
    {
        this.logic_boss_013_first_contact_bossBase_753 = this.local_BossBase_BossBase;
        this.logic_boss_013_first_contact_boss_013_first_contact_753._Start(this.logic_boss_013_first_contact_bossBase_753);
    }
    
    /// <summary>
    /// Asks the BossBase for a move speed toward local_757 and stores it in local_759 before
    /// continuing to Relay_In_1713.
    /// </summary>
    private void Relay_In_755()
    {
        this.logic_uScript_BossBaseGetMoveSpeed_bossBase_755 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseGetMoveSpeed_to0_755 = this.local_757_UnityEngine_Vector3;
        this.logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_755.In(this.logic_uScript_BossBaseGetMoveSpeed_bossBase_755, this.logic_uScript_BossBaseGetMoveSpeed_to0_755, out this.logic_uScript_BossBaseGetMoveSpeed_speed_755);
        this.local_759_System_Single = this.logic_uScript_BossBaseGetMoveSpeed_speed_755;
        bool test = this.logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_755.Out;
        if ( test == true )
        {
            this.Relay_In_1713();
        }
    }
    
    /// <summary>
    /// Moves the boss toward local_757 with the curb variant, at the speed in local_1714 rather
    /// than the local_759 value that 755 writes. Only the Immediate output is followed, into
    /// Relay_In_1125, so a move that finishes later triggers nothing from this relay.
    /// </summary>
    private void Relay_In_760()
    {
        this.logic_uScript_BossBaseMoveToCurb_bossBase0_760 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseMoveToCurb_to0_760 = this.local_757_UnityEngine_Vector3;
        this.logic_uScript_BossBaseMoveToCurb_speed0_760 = this.local_1714_System_Single;
        this.logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_760.In(this.logic_uScript_BossBaseMoveToCurb_bossBase0_760, this.logic_uScript_BossBaseMoveToCurb_to0_760, this.logic_uScript_BossBaseMoveToCurb_range0_760, this.logic_uScript_BossBaseMoveToCurb_speed0_760, this.logic_uScript_BossBaseMoveToCurb_stopSignals_760);
        this.logic_uScript_BossBaseMoveToCurb_Driven_760 = true;
        bool test = this.logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_760.Immediate;
        if ( test == true )
        {
            this.Relay_In_1125();
        }
    }
    
    /// <summary>
    /// Cancels the curb move and still runs Relay_In_1125 if Immediate is set afterwards.
    /// </summary>
    private void Relay_Cancel_760()
    {
        this.logic_uScript_BossBaseMoveToCurb_bossBase0_760 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseMoveToCurb_to0_760 = this.local_757_UnityEngine_Vector3;
        this.logic_uScript_BossBaseMoveToCurb_speed0_760 = this.local_1714_System_Single;
        this.logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_760.Cancel(this.logic_uScript_BossBaseMoveToCurb_bossBase0_760, this.logic_uScript_BossBaseMoveToCurb_to0_760, this.logic_uScript_BossBaseMoveToCurb_range0_760, this.logic_uScript_BossBaseMoveToCurb_speed0_760, this.logic_uScript_BossBaseMoveToCurb_stopSignals_760);
        this.logic_uScript_BossBaseMoveToCurb_Driven_760 = true;
        bool test = this.logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_760.Immediate;
        if ( test == true )
        {
            this.Relay_In_1125();
        }
    }
    
    /// <summary>
    /// Polls the curb move. Relay_In_1125 runs only when Driven() returns true and Immediate is
    /// set. A Finished-style completion is never acted on here.
    /// </summary>
    private void Relay_Driven_760()
    {
        this.logic_uScript_BossBaseMoveToCurb_bossBase0_760 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseMoveToCurb_to0_760 = this.local_757_UnityEngine_Vector3;
        this.logic_uScript_BossBaseMoveToCurb_speed0_760 = this.local_1714_System_Single;
        this.logic_uScript_BossBaseMoveToCurb_Driven_760 = this.logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_760.Driven();
        if ( this.logic_uScript_BossBaseMoveToCurb_Driven_760 == true && this.logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_760.Immediate == true )
        {
            this.Relay_In_1125();
        }
    }
    
    /// <summary>
    /// Sixth link. Yes runs Relay_True_1994 and No continues to check 765.
    /// </summary>
    private void Relay_In_762()
    {
        this.logic_uScript_MecanimStateIs_hash_762 = this.local_statehash_System_Int32;
        this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_762.In(this.logic_uScript_MecanimStateIs_hash_762, this.logic_uScript_MecanimStateIs_name_762, this.logic_uScript_MecanimStateIs_hostOnly_762);
        bool test = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_762.Yes;
        bool test0 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_762.No;
        if ( test == true )
        {
            this.Relay_True_1994();
        }
        if ( test0 == true )
        {
            this.Relay_In_765();
        }
    }
    
    /// <summary>
    /// Last link shown. Yes goes to 1387 and No to 799. Earlier links shadow later ones: if the
    /// hash matches 742's name but not 714, 717 or 732, the pass goes No, No, No, then Yes at 742
    /// and turns south, and 744 onward is never tested.
    /// </summary>
    private void Relay_In_765()
    {
        this.logic_uScript_MecanimStateIs_hash_765 = this.local_statehash_System_Int32;
        this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_765.In(this.logic_uScript_MecanimStateIs_hash_765, this.logic_uScript_MecanimStateIs_name_765, this.logic_uScript_MecanimStateIs_hostOnly_765);
        bool test = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_765.Yes;
        bool test0 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_765.No;
        if ( test == true )
        {
            this.Relay_In_1387();
        }
        if ( test0 == true )
        {
            this.Relay_In_799();
        }
    }
    
    /// <summary>
    /// Sends a fixed signal and then, on Out, computes the move speed toward local_757 in 755. The
    /// signal therefore goes out before the speed lookup and the move.
    /// </summary>
    private void Relay_SendSignal_766()
    {
        this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_766.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_766, this.logic_uScriptAct_SendSignal_signalName_766);
        bool test = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_766.Out;
        if ( test == true )
        {
            this.Relay_In_755();
        }
    }
    
    /// <summary>
    /// Creates a named boss effect and keeps it in local_p_flare_chg1, which both Relay_In_775 and
    /// Relay_In_777 destroy. Running this twice without a destroy in between overwrites the local,
    /// so only the newer effect can be destroyed by those relays.
    /// </summary>
    private void Relay_In_768()
    {
        this.logic_uScript_BossBaseCreateBossEffect_bossBase_768 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_768.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_768, this.logic_uScript_BossBaseCreateBossEffect_name_768, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_768);
        this.local_p_flare_chg1_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_768;
        bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_768.Out;
        if ( test == true )
        {
            this.Relay_In_1857();
        }
    }
    
    /// <summary>
    /// Creates a named effect into local_p_discharge_atk and, on Out, continues to Relay_In_1708.
    /// </summary>
    private void Relay_In_771()
    {
        this.logic_uScript_BossBaseCreateBossEffect_bossBase_771 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_771.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_771, this.logic_uScript_BossBaseCreateBossEffect_name_771, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_771);
        this.local_p_discharge_atk_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_771;
        bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_771.Out;
        if ( test == true )
        {
            this.Relay_In_1708();
        }
    }
    
    /// <summary>
    /// Destroys whatever local_p_flare_chg1 holds at call time, then goes to 793. The local is not
    /// cleared afterwards, so it keeps pointing at the destroyed body until 768 runs again.
    /// </summary>
    private void Relay_In_775()
    {
        this.logic_uScript_BossBaseDestroyBossEffect_effectBody_775 = this.local_p_flare_chg1_BossEffectBody;
        this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_775.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_775);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_775.Out;
        if ( test == true )
        {
            this.Relay_In_793();
        }
    }
    
    /// <summary>
    /// Destroys the same local_p_flare_chg1 effect as 775 but continues to 1861. The two relays
    /// differ only in what follows the destroy.
    /// </summary>
    private void Relay_In_777()
    {
        this.logic_uScript_BossBaseDestroyBossEffect_effectBody_777 = this.local_p_flare_chg1_BossEffectBody;
        this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_777.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_777);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_777.Out;
        if ( test == true )
        {
            this.Relay_In_1861();
        }
    }
    
    /// <summary>
    /// Rolls a random integer between the fixed Min and Max fields into local_mega_int.
    /// Relay_In_781 then branches on that value.
    /// </summary>
    private void Relay_In_779()
    {
        this.logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_779.In(this.logic_uScriptAct_SetRandomInt_Min_779, this.logic_uScriptAct_SetRandomInt_Max_779, out this.logic_uScriptAct_SetRandomInt_TargetInt_779);
        this.local_mega_int_System_Int32 = this.logic_uScriptAct_SetRandomInt_TargetInt_779;
        bool test = this.logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_779.Out;
        if ( test == true )
        {
            this.Relay_In_781();
        }
    }
    
    /// <summary>
    /// Compares the roll with the fixed B. GreaterThanOrEqualTo goes to 1709 and LessThan to 1710.
    /// For example, with B at 3, a roll of 3 takes 1709 and a roll of 2 takes 1710, so a tie counts
    /// toward 1709.
    /// </summary>
    private void Relay_In_781()
    {
        this.logic_uScriptCon_CompareInt_A_781 = this.local_mega_int_System_Int32;
        this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_781.In(this.logic_uScriptCon_CompareInt_A_781, this.logic_uScriptCon_CompareInt_B_781);
        bool test = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_781.GreaterThanOrEqualTo;
        bool test0 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_781.LessThan;
        if ( test == true )
        {
            this.Relay_In_1709();
        }
        if ( test0 == true )
        {
            this.Relay_In_1710();
        }
    }
    
    /// <summary>
    /// Destroys the effect currently in local_p_flare_chg2, the one Relay_In_786 created, and then
    /// continues to 1868.
    /// </summary>
    private void Relay_In_782()
    {
        this.logic_uScript_BossBaseDestroyBossEffect_effectBody_782 = this.local_p_flare_chg2_BossEffectBody;
        this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_782.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_782);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_782.Out;
        if ( test == true )
        {
            this.Relay_In_1868();
        }
    }
    
    /// <summary>
    /// Destroys the same local_p_flare_chg2 effect as 782 but continues to 1866. The local is not
    /// cleared by either relay.
    /// </summary>
    private void Relay_In_784()
    {
        this.logic_uScript_BossBaseDestroyBossEffect_effectBody_784 = this.local_p_flare_chg2_BossEffectBody;
        this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_784.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_784);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_784.Out;
        if ( test == true )
        {
            this.Relay_In_1866();
        }
    }
    
    /// <summary>
    /// Creates a second named flare effect and keeps it in local_p_flare_chg2 for the 782 and 784
    /// destroys, then continues to 1863. It is separate from local_p_flare_chg1, so both flares can
    /// exist at once.
    /// </summary>
    private void Relay_In_786()
    {
        this.logic_uScript_BossBaseCreateBossEffect_bossBase_786 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_786.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_786, this.logic_uScript_BossBaseCreateBossEffect_name_786, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_786);
        this.local_p_flare_chg2_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_786;
        bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_786.Out;
        if ( test == true )
        {
            this.Relay_In_1863();
        }
    }
}
