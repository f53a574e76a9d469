/*
 * Runs nodes of a boss behaviour graph as a chain of relay methods: each one runs a single node
 * and then calls the relay of the next node directly, so a whole branch runs as one nested call
 * stack. Each relay first raises the shared relayCallCount and refuses to run once its old value
 * reaches MaxRelayCallCount. The Driven relays then poll their node, and every other relay first
 * asks CheckDebugBreak whether to pause. Nodes read shared locals such as
 * local_statehash_System_Int32, local_bossbase_BossBase and target, and some write them: the Set
 * Float relays fill the move speed and attack range that Move To 337 consumes, and Choice Int
 * fills the attack number that Manual Switch 348 routes on.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;
using Nullable = System.Nullable;

public partial class boss_011_logic : uScriptLogic
{
    /// <summary>
    /// Tests the stored Mecanim state hash against the state set on node 330. A match goes to 327,
    /// and a mismatch goes to 331, which tests a second state before also going to 327.
    /// </summary>
    private void Relay_In_330()
    {
        bool loc_Yes;
        bool loc_No;
        int IntCompSG;
        // Post-increment, so the old count is the one compared: with MaxRelayCallCount at 3, the
        // calls that see 0, 1 and 2 run and the fourth, seeing 3, only logs. The count rises even
        // when the call is refused or paused, and nothing in these relays lowers it.
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            // When CheckDebugBreak returns true the node does not run now. This same relay is
            // handed over as the ContinueExecution delegate, and the increment above has already
            // been counted.
            if (this.CheckDebugBreak("cd075888-3d60-4bf1-a06b-fda6af59d145", "Mecanim_State_Is", new boss_011_logic.ContinueExecution(this.Relay_In_330))) 
            {
                return;
            }
            // The hash is copied from the shared local on every call, so the test always uses the
            // most recently stored state hash, not a value captured earlier.
            this.logic_uScript_MecanimStateIs_hash_330 = local_statehash_System_Int32;
            this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_330.In(this.logic_uScript_MecanimStateIs_hash_330, this.logic_uScript_MecanimStateIs_name_330, this.logic_uScript_MecanimStateIs_hostOnly_330);
            loc_Yes = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_330.Yes;
            loc_No = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_330.No;
            // Yes and No are tested as two separate ifs, not if/else; if the node reported both,
            // 327 would run first and then 331, each as a nested call.
            if (loc_Yes)
            {
                this.Relay_In_327();
            }
            if (loc_No)
            {
                this.Relay_In_331();
            }
        }
        else
        {
            // Reached only once the recursion limit is hit; the node is skipped and none of its
            // follow-ups run.
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Second state test on the mismatch path of 330. Only a match continues to 327; No is never
    /// read, so a second mismatch ends the chain silently.
    /// </summary>
    private void Relay_In_331()
    {
        bool loc_Yes;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("44389040-0b89-4e21-aac6-75e9ea55fc35", "Mecanim_State_Is", new boss_011_logic.ContinueExecution(this.Relay_In_331))) 
            {
                return;
            }
            this.logic_uScript_MecanimStateIs_hash_331 = local_statehash_System_Int32;
            this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_331.In(this.logic_uScript_MecanimStateIs_hash_331, this.logic_uScript_MecanimStateIs_name_331, this.logic_uScript_MecanimStateIs_hostOnly_331);
            loc_Yes = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_331.Yes;
            if (loc_Yes)
            {
                this.Relay_In_327();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Gate in front of movement: when the stored hash matches node 332's state, the boss starts
    /// Move To 337; otherwise nothing further happens.
    /// </summary>
    private void Relay_In_332()
    {
        bool loc_Yes;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("83b3bc77-0203-4575-a7a6-c409ae022fb2", "Mecanim_State_Is", new boss_011_logic.ContinueExecution(this.Relay_In_332))) 
            {
                return;
            }
            this.logic_uScript_MecanimStateIs_hash_332 = local_statehash_System_Int32;
            this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_332.In(this.logic_uScript_MecanimStateIs_hash_332, this.logic_uScript_MecanimStateIs_name_332, this.logic_uScript_MecanimStateIs_hostOnly_332);
            loc_Yes = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_332.Yes;
            if (loc_Yes)
            {
                this.Relay_In_337();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Starts Move To node 337, moving local_bossbase_BossBase toward target with
    /// local_ATK_range_System_Single as the range and local_move_speed_System_Single as the speed.
    /// Relays 344 and 342 set those two values.
    /// </summary>
    private void Relay_In_337()
    {
        bool loc_Finished;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("25544420-658d-48b8-b855-db350e8c9a80", "Move_To__Deprecated_", new boss_011_logic.ContinueExecution(this.Relay_In_337))) 
            {
                return;
            }
            // All four inputs are refreshed from the shared locals on each entry, so a target,
            // range or speed changed since the last call takes effect here.
            this.logic_uScript_BossBaseMoveTo_bossBase0_337 = local_bossbase_BossBase;
            this.logic_uScript_BossBaseMoveTo_to0_337 = target;
            this.logic_uScript_BossBaseMoveTo_range0_337 = local_ATK_range_System_Single;
            this.logic_uScript_BossBaseMoveTo_speed0_337 = local_move_speed_System_Single;
            this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_337.In(this.logic_uScript_BossBaseMoveTo_bossBase0_337, this.logic_uScript_BossBaseMoveTo_to0_337, this.logic_uScript_BossBaseMoveTo_range0_337, this.logic_uScript_BossBaseMoveTo_speed0_337, this.logic_uScript_BossBaseMoveTo_stopSignals_337);
            // Marks the node as driven. Relay_Driven_337 later overwrites this flag with the
            // result of Driven(), and the flag is set here even when the move already reports
            // Finished.
            this.logic_uScript_BossBaseMoveTo_Driven_337 = true;
            loc_Finished = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_337.Finished;
            // If the node already reports Finished within this same call, trigger 338 fires at
            // once without waiting for a Driven poll.
            if (loc_Finished)
            {
                this.Relay_In_338();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Cancel entry of node 337. It passes the same freshly read inputs to Cancel instead of In and
    /// then makes the same Finished check, so a cancel that reports Finished still fires trigger
    /// 338.
    /// </summary>
    private void Relay_Cancel_337()
    {
        bool loc_Finished;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            // Passes the same identifier string as Relay_In_337, so the start entry and the cancel
            // entry are reported to CheckDebugBreak as one node.
            if (this.CheckDebugBreak("25544420-658d-48b8-b855-db350e8c9a80", "Move_To__Deprecated_", new boss_011_logic.ContinueExecution(this.Relay_Cancel_337))) 
            {
                return;
            }
            this.logic_uScript_BossBaseMoveTo_bossBase0_337 = local_bossbase_BossBase;
            this.logic_uScript_BossBaseMoveTo_to0_337 = target;
            this.logic_uScript_BossBaseMoveTo_range0_337 = local_ATK_range_System_Single;
            this.logic_uScript_BossBaseMoveTo_speed0_337 = local_move_speed_System_Single;
            this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_337.Cancel(this.logic_uScript_BossBaseMoveTo_bossBase0_337, this.logic_uScript_BossBaseMoveTo_to0_337, this.logic_uScript_BossBaseMoveTo_range0_337, this.logic_uScript_BossBaseMoveTo_speed0_337, this.logic_uScript_BossBaseMoveTo_stopSignals_337);
            this.logic_uScript_BossBaseMoveTo_Driven_337 = true;
            loc_Finished = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_337.Finished;
            if (loc_Finished)
            {
                this.Relay_In_338();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Poll entry of node 337, with no debug-break check. It refreshes the inputs, stores the
    /// result of Driven() in the flag, and fires 338 only when the node is both still driven and
    /// reports Finished.
    /// </summary>
    private void Relay_Driven_337()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            this.logic_uScript_BossBaseMoveTo_bossBase0_337 = local_bossbase_BossBase;
            this.logic_uScript_BossBaseMoveTo_to0_337 = target;
            this.logic_uScript_BossBaseMoveTo_range0_337 = local_ATK_range_System_Single;
            this.logic_uScript_BossBaseMoveTo_speed0_337 = local_move_speed_System_Single;
            // Once Driven() returns false, the flag stays false until Relay_In_337 or
            // Relay_Cancel_337 sets it true again.
            this.logic_uScript_BossBaseMoveTo_Driven_337 = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_337.Driven();
            // Finished alone is not enough: when Driven() returns false on this poll, 338 is not
            // fired even if Finished is true.
            if (this.logic_uScript_BossBaseMoveTo_Driven_337 && this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_337.Finished)
            {
                this.Relay_In_338();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Move To (Deprecated).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Sets the trigger held in logic_uScript_BossBaseStateSetTrigger_name_338 on the boss. Nothing
    /// is read back from the node, so the chain that starts at Move To ends here.
    /// </summary>
    private void Relay_In_338()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("7f47d8b2-e4ae-447a-856d-36c6b3950e31", "State_Set_Trigger", new boss_011_logic.ContinueExecution(this.Relay_In_338))) 
            {
                return;
            }
            // The boss reference is re-read from the shared local on each call, so whichever boss
            // is stored at call time receives the trigger.
            this.logic_uScript_BossBaseStateSetTrigger_bossBase_338 = local_bossbase_BossBase;
            this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_338.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_338, this.logic_uScript_BossBaseStateSetTrigger_name_338, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_338);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Stores node 342's configured value into local_move_speed_System_Single and continues to 344,
    /// which sets the range. Together they prepare the two floats that Move To 337 reads.
    /// </summary>
    private void Relay_In_342()
    {
        bool loc_Out;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("83dbf26e-1e56-44ee-8030-f28bd7a32365", "Set_Float", new boss_011_logic.ContinueExecution(this.Relay_In_342))) 
            {
                return;
            }
            // SetFloat writes through the out field first, and that field is then copied into the
            // shared local, so afterwards both hold the same value.
            this.logic_uScriptAct_SetFloat_uScriptAct_SetFloat_342.In(this.logic_uScriptAct_SetFloat_Value_342, out this.logic_uScriptAct_SetFloat_Target_342);
            local_move_speed_System_Single = this.logic_uScriptAct_SetFloat_Target_342;
            loc_Out = this.logic_uScriptAct_SetFloat_uScriptAct_SetFloat_342.Out;
            // Continuing only on Out means the range step is skipped if the node does not report
            // completion.
            if (loc_Out)
            {
                this.Relay_In_344();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Set Float.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Stores node 344's configured value into local_ATK_range_System_Single, the range passed to
    /// Move To 337, and then continues to 418.
    /// </summary>
    private void Relay_In_344()
    {
        bool loc_Out;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("95ac7cef-3be6-4a37-9563-27c66e3dc88c", "Set_Float", new boss_011_logic.ContinueExecution(this.Relay_In_344))) 
            {
                return;
            }
            // As in 342, the value passes through the out field before it is copied into the
            // shared local.
            this.logic_uScriptAct_SetFloat_uScriptAct_SetFloat_344.In(this.logic_uScriptAct_SetFloat_Value_344, out this.logic_uScriptAct_SetFloat_Target_344);
            local_ATK_range_System_Single = this.logic_uScriptAct_SetFloat_Target_344;
            loc_Out = this.logic_uScriptAct_SetFloat_uScriptAct_SetFloat_344.Out;
            if (loc_Out)
            {
                this.Relay_In_418();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Set Float.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Picks an attack number through Choice Int, using node 347's list, weights and default, and
    /// writes it to local_ATK_int_System_Int32. It then goes to Log 349, which passes the number on
    /// to switch 348.
    /// </summary>
    private void Relay_In_347()
    {
        bool loc_Out;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("251fcef1-23ec-46bf-aa16-d6549d3f43d8", "Choice_Int", new boss_011_logic.ContinueExecution(this.Relay_In_347))) 
            {
                return;
            }
            // The result comes back through the out field, so the value copied into
            // local_ATK_int_System_Int32 on the next line is the choice made by this call.
            this.logic_uScript_ChoiceInt_uScript_ChoiceInt_347.In(this.logic_uScript_ChoiceInt_list_347, this.logic_uScript_ChoiceInt_weight_347, this.logic_uScript_ChoiceInt_defaultValue_347, out this.logic_uScript_ChoiceInt_result_347);
            local_ATK_int_System_Int32 = this.logic_uScript_ChoiceInt_result_347;
            loc_Out = this.logic_uScript_ChoiceInt_uScript_ChoiceInt_347.Out;
            if (loc_Out)
            {
                this.Relay_In_349();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Choice Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Output 1 of Manual Switch 348 forwards to 811. Each Output relay only counts, honours a
    /// debug break and calls its target; it holds no node state of its own.
    /// </summary>
    private void Relay_Output1_348()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("b11e25b7-988b-40b6-85a2-2a49a22acb3e", "Manual_Switch", new boss_011_logic.ContinueExecution(this.Relay_Output1_348))) 
            {
                return;
            }
            this.Relay_In_811();
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Output 2 of switch 348 forwards to 814.
    /// </summary>
    private void Relay_Output2_348()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("b11e25b7-988b-40b6-85a2-2a49a22acb3e", "Manual_Switch", new boss_011_logic.ContinueExecution(this.Relay_Output2_348))) 
            {
                return;
            }
            this.Relay_In_814();
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Output 3 of switch 348 forwards to 816.
    /// </summary>
    private void Relay_Output3_348()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("b11e25b7-988b-40b6-85a2-2a49a22acb3e", "Manual_Switch", new boss_011_logic.ContinueExecution(this.Relay_Output3_348))) 
            {
                return;
            }
            this.Relay_In_816();
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Output 4 of switch 348 makes no follow-up call, so a choice routed to it ends the chain
    /// after the break check.
    /// </summary>
    private void Relay_Output4_348()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("b11e25b7-988b-40b6-85a2-2a49a22acb3e", "Manual_Switch", new boss_011_logic.ContinueExecution(this.Relay_Output4_348))) 
            {
                return;
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Output 5 behaves like Output 4: it counts, checks for a break and then stops.
    /// </summary>
    private void Relay_Output5_348()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("b11e25b7-988b-40b6-85a2-2a49a22acb3e", "Manual_Switch", new boss_011_logic.ContinueExecution(this.Relay_Output5_348))) 
            {
                return;
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Output 6 also stops after the count and the break check, with no follow-up.
    /// </summary>
    private void Relay_Output6_348()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("b11e25b7-988b-40b6-85a2-2a49a22acb3e", "Manual_Switch", new boss_011_logic.ContinueExecution(this.Relay_Output6_348))) 
            {
                return;
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Entry of Manual Switch 348, which feeds it the chosen attack number. This relay reads
    /// nothing back from the switch; the follow-up for each output is in the Output1_348 to
    /// Output6_348 relays.
    /// </summary>
    private void Relay_In_348()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("b11e25b7-988b-40b6-85a2-2a49a22acb3e", "Manual_Switch", new boss_011_logic.ContinueExecution(this.Relay_In_348))) 
            {
                return;
            }
            // On the path shown, 347 sets the attack number before this runs, with Log 349 in
            // between, so the order is choose, log, then switch.
            this.logic_uScriptCon_ManualSwitch_CurrentOutput_348 = local_ATK_int_System_Int32;
            this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.In(this.logic_uScriptCon_ManualSwitch_CurrentOutput_348);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Logs the chosen attack number through Log node 349 and continues to switch 348 when the node
    /// reports Out.
    /// </summary>
    private void Relay_In_349()
    {
        int loc_next;
        bool loc_Out;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            // This debug line is written before the break check, so it appears even on a call that
            // then pauses.
            uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] select_atk_id", uScriptDebug.Type.Debug);
            if (this.CheckDebugBreak("e7419bbd-62c1-4e5e-8cfd-1fc5081ba6f4", "Log", new boss_011_logic.ContinueExecution(this.Relay_In_349))) 
            {
                return;
            }
            // Puts the attack number in slot 0 of the log target array and grows the array only
            // when it is empty. A length-0 array becomes length 1, while a length-3 array keeps
            // its size and only slot 0 changes.
            loc_next = 0;
            if (this.logic_uScriptAct_Log_Target_349.Length <= loc_next)
            {
                System.Array.Resize(ref this.logic_uScriptAct_Log_Target_349, loc_next + 1);
            }
            // loc_next is advanced after the write, but nothing more is written, so any later
            // slots keep whatever they already held.
            this.logic_uScriptAct_Log_Target_349[loc_next++] = local_ATK_int_System_Int32;
            this.logic_uScriptAct_Log_uScriptAct_Log_349.In(this.logic_uScriptAct_Log_Prefix_349, this.logic_uScriptAct_Log_Target_349, this.logic_uScriptAct_Log_Postfix_349);
            loc_Out = this.logic_uScriptAct_Log_uScriptAct_Log_349.Out;
            if (loc_Out)
            {
                // On this path the switch is reached only when the log node reports Out, so the
                // choice is logged before it is routed.
                this.Relay_In_348();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// State test on node 352: a match goes to 895 and a mismatch to 942, checked in that order.
    /// </summary>
    private void Relay_In_352()
    {
        bool loc_Yes;
        bool loc_No;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("5613b5e0-98a4-44a6-b992-b0d9e7481751", "Mecanim_State_Is", new boss_011_logic.ContinueExecution(this.Relay_In_352))) 
            {
                return;
            }
            this.logic_uScript_MecanimStateIs_hash_352 = local_statehash_System_Int32;
            this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_352.In(this.logic_uScript_MecanimStateIs_hash_352, this.logic_uScript_MecanimStateIs_name_352, this.logic_uScript_MecanimStateIs_hostOnly_352);
            loc_Yes = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_352.Yes;
            loc_No = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_352.No;
            if (loc_Yes)
            {
                this.Relay_In_895();
            }
            if (loc_No)
            {
                this.Relay_In_942();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Sets node 353's trigger on the boss; like the other State Set Trigger relays, it calls no
    /// follow-up.
    /// </summary>
    private void Relay_In_353()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("432e35a8-b65c-4e1a-9414-64fa160ca352", "State_Set_Trigger", new boss_011_logic.ContinueExecution(this.Relay_In_353))) 
            {
                return;
            }
            this.logic_uScript_BossBaseStateSetTrigger_bossBase_353 = local_bossbase_BossBase;
            this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_353.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_353, this.logic_uScript_BossBaseStateSetTrigger_name_353, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_353);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// State test on node 358: a match goes to 893, and a mismatch falls through to the test at
    /// 367, whose own mismatch goes on to 375, forming a cascade of state checks.
    /// </summary>
    private void Relay_In_358()
    {
        bool loc_Yes;
        bool loc_No;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("96a5ea5d-f1c5-4323-b230-b923676aa9ae", "Mecanim_State_Is", new boss_011_logic.ContinueExecution(this.Relay_In_358))) 
            {
                return;
            }
            this.logic_uScript_MecanimStateIs_hash_358 = local_statehash_System_Int32;
            this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_358.In(this.logic_uScript_MecanimStateIs_hash_358, this.logic_uScript_MecanimStateIs_name_358, this.logic_uScript_MecanimStateIs_hostOnly_358);
            loc_Yes = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_358.Yes;
            loc_No = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_358.No;
            if (loc_Yes)
            {
                this.Relay_In_893();
            }
            if (loc_No)
            {
                this.Relay_In_367();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Sets node 359's trigger on the boss and ends the branch.
    /// </summary>
    private void Relay_In_359()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("797480ee-fd18-436b-b0d7-17799758ef63", "State_Set_Trigger", new boss_011_logic.ContinueExecution(this.Relay_In_359))) 
            {
                return;
            }
            this.logic_uScript_BossBaseStateSetTrigger_bossBase_359 = local_bossbase_BossBase;
            this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_359.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_359, this.logic_uScript_BossBaseStateSetTrigger_name_359, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_359);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Sets node 361's trigger on the boss and ends the branch.
    /// </summary>
    private void Relay_In_361()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("63f02f2b-1e47-48e1-b47d-a4310c44c07c", "State_Set_Trigger", new boss_011_logic.ContinueExecution(this.Relay_In_361))) 
            {
                return;
            }
            this.logic_uScript_BossBaseStateSetTrigger_bossBase_361 = local_bossbase_BossBase;
            this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_361.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_361, this.logic_uScript_BossBaseStateSetTrigger_name_361, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_361);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Trigger node 363; each of the three Delay Fixed 364 relays calls it once AfterDelay is
    /// reported.
    /// </summary>
    private void Relay_In_363()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("bf55c4e4-947b-429f-b30d-8ef34a557a91", "State_Set_Trigger", new boss_011_logic.ContinueExecution(this.Relay_In_363))) 
            {
                return;
            }
            this.logic_uScript_BossBaseStateSetTrigger_bossBase_363 = local_bossbase_BossBase;
            this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_363.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_363, this.logic_uScript_BossBaseStateSetTrigger_name_363, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_363);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Starts Delay Fixed 364 with a duration taken from local_ATK_Rarm_chg_System_Single and, once
    /// AfterDelay is reported, sets trigger 363.
    /// </summary>
    private void Relay_In_364()
    {
        bool loc_AfterDelay;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("aa1a1d6b-d14d-458e-a7ac-a0fc0ad6c4a9", "Delay_Fixed", new boss_011_logic.ContinueExecution(this.Relay_In_364))) 
            {
                return;
            }
            // The duration is re-read on each entry, so changing the local before a call changes
            // the wait that call starts.
            this.logic_uScript_DelayFixed_Duration_364 = local_ATK_Rarm_chg_System_Single;
            this.logic_uScript_DelayFixed_uScript_DelayFixed_364.In(this.logic_uScript_DelayFixed_Duration_364, this.logic_uScript_DelayFixed_SingleFrame_364, this.logic_uScript_DelayFixed_StopSignal_364);
            // Flags the delay as driven; Relay_DrivenDelay_364 replaces the flag with
            // DrivenDelay()'s result on later polls.
            this.logic_uScript_DelayFixed_DrivenDelay_364 = true;
            loc_AfterDelay = this.logic_uScript_DelayFixed_uScript_DelayFixed_364.AfterDelay;
            // If AfterDelay is already reported on this call, 363 runs now rather than on a later
            // poll.
            if (loc_AfterDelay)
            {
                this.Relay_In_363();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Stop entry of node 364. It calls Stop with the same inputs, flags the node as driven like
    /// the In path does, and still fires 363 if the node reports AfterDelay.
    /// </summary>
    private void Relay_Stop_364()
    {
        bool loc_AfterDelay;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("aa1a1d6b-d14d-458e-a7ac-a0fc0ad6c4a9", "Delay_Fixed", new boss_011_logic.ContinueExecution(this.Relay_Stop_364))) 
            {
                return;
            }
            this.logic_uScript_DelayFixed_Duration_364 = local_ATK_Rarm_chg_System_Single;
            this.logic_uScript_DelayFixed_uScript_DelayFixed_364.Stop(this.logic_uScript_DelayFixed_Duration_364, this.logic_uScript_DelayFixed_SingleFrame_364, this.logic_uScript_DelayFixed_StopSignal_364);
            this.logic_uScript_DelayFixed_DrivenDelay_364 = true;
            loc_AfterDelay = this.logic_uScript_DelayFixed_uScript_DelayFixed_364.AfterDelay;
            if (loc_AfterDelay)
            {
                this.Relay_In_363();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Poll entry of node 364, with no break check. It stores DrivenDelay()'s result and fires 363
    /// only when that result and AfterDelay are both true.
    /// </summary>
    private void Relay_DrivenDelay_364()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            this.logic_uScript_DelayFixed_Duration_364 = local_ATK_Rarm_chg_System_Single;
            this.logic_uScript_DelayFixed_DrivenDelay_364 = this.logic_uScript_DelayFixed_uScript_DelayFixed_364.DrivenDelay();
            if (this.logic_uScript_DelayFixed_DrivenDelay_364 && this.logic_uScript_DelayFixed_uScript_DelayFixed_364.AfterDelay)
            {
                this.Relay_In_363();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Second test in the 358 cascade: a match goes to 1412 and a mismatch to 375.
    /// </summary>
    private void Relay_In_367()
    {
        bool loc_Yes;
        bool loc_No;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("5624b50b-a6ff-44c5-ae60-43c27ab6ba19", "Mecanim_State_Is", new boss_011_logic.ContinueExecution(this.Relay_In_367))) 
            {
                return;
            }
            this.logic_uScript_MecanimStateIs_hash_367 = local_statehash_System_Int32;
            this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_367.In(this.logic_uScript_MecanimStateIs_hash_367, this.logic_uScript_MecanimStateIs_name_367, this.logic_uScript_MecanimStateIs_hostOnly_367);
            loc_Yes = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_367.Yes;
            loc_No = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_367.No;
            if (loc_Yes)
            {
                this.Relay_In_1412();
            }
            if (loc_No)
            {
                this.Relay_In_375();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// State test on node 369: a match goes to 896 and a mismatch to 1027, tested as two separate
    /// ifs like the other state checks.
    /// </summary>
    private void Relay_In_369()
    {
        bool loc_Yes;
        bool loc_No;
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("a1050975-fe2e-48d6-82fe-cfc31903b14b", "Mecanim_State_Is", new boss_011_logic.ContinueExecution(this.Relay_In_369))) 
            {
                return;
            }
            this.logic_uScript_MecanimStateIs_hash_369 = local_statehash_System_Int32;
            this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_369.In(this.logic_uScript_MecanimStateIs_hash_369, this.logic_uScript_MecanimStateIs_name_369, this.logic_uScript_MecanimStateIs_hostOnly_369);
            loc_Yes = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_369.Yes;
            loc_No = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_369.No;
            if (loc_Yes)
            {
                this.Relay_In_896();
            }
            if (loc_No)
            {
                this.Relay_In_1027();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }

    /// <summary>
    /// Sets node 370's trigger on the boss; no follow-up is called.
    /// </summary>
    private void Relay_In_370()
    {
        int IntCompSG;
        this.relayCallCount = (IntCompSG = this.relayCallCount) + 1;
        if (IntCompSG < this.MaxRelayCallCount) 
        {
            if (this.CheckDebugBreak("73855027-6caf-4e1a-a41c-156121d42acd", "State_Set_Trigger", new boss_011_logic.ContinueExecution(this.Relay_In_370))) 
            {
                return;
            }
            this.logic_uScript_BossBaseStateSetTrigger_bossBase_370 = local_bossbase_BossBase;
            this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_370.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_370, this.logic_uScript_BossBaseStateSetTrigger_name_370, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_370);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
}
