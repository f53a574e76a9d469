/*
 * Runs one stretch of a boss's attack logic as a web of relay methods, where each relay stands for
 * one node. A relay passes the shared relayCallCount guard and a CheckDebugBreak pause point,
 * copies locals such as the attack counters, target point, signal string and none_target flag into
 * the node's fields, and calls the node's action object. It then copies the results back and calls
 * the next relay for each output flag that is set. The atk1, atk2 and atk3 counters are lowered in
 * fixed chains. A string comparison decides whether a nearest-target search runs, and that search
 * sets the none_target flag. A later Compare Bool reads the flag and chooses between the
 * ATK_sellect signal and Relay_In_347. A separate search-and-delay pair keeps retrying Find Target
 * Nearest until a target turns up.
 */
using System;
using UnityEngine;

public partial class boss_011_logic : uScriptLogic
{
    /// <summary>
    /// Continuation for output 2 of Manual Switch node 845. Once the guard and the breakpoint check
    /// pass, control goes on to Relay_In_998.
    /// </summary>
    private void Relay_Output2_845()
    {
        int i;
        // The old count goes into i and the field becomes count + 1, so the test below uses the
        // value from before the increment. With MaxRelayCallCount at 100 and a count of 99, this
        // call runs and leaves 100, and the next guarded relay is refused. The counter rises even
        // on the refused path.
        relayCallCount = (i = relayCallCount) + 1;
        // The limit is shared by every relay in the class, so a long chain can run out of room
        // even when no single node repeats.
        if (i < MaxRelayCallCount)
        {
            // When CheckDebugBreak returns true the relay stops here. The delegate passed to it
            // points back at this same method, so if that delegate is invoked later the relay
            // restarts from the top and counts against the guard once more.
            if (CheckDebugBreak("14a68f46-2f46-4ca3-a569-a09ba032dd06", "Manual_Switch",
                                new ContinueExecution(Relay_Output2_845)))
            {
                return;
            }

            // Reached only when the guard allowed the call and no break was requested.
            Relay_In_998();
        }
        else
        {
            // Taken once the shared counter has reached the limit. The node's action is skipped
            // and nothing downstream runs, so the chain ends with this warning.
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Continuation for output 3 of node 845. It follows the same guard and break steps and then
    /// hands control to Relay_In_999.
    /// </summary>
    private void Relay_Output3_845()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("14a68f46-2f46-4ca3-a569-a09ba032dd06", "Manual_Switch",
                                new ContinueExecution(Relay_Output3_845)))
            {
                return;
            }

            Relay_In_999();
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Output 4 of node 845 only passes the guard and the breakpoint check, and no further relay is
    /// called from it.
    /// </summary>
    private void Relay_Output4_845()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("14a68f46-2f46-4ca3-a569-a09ba032dd06", "Manual_Switch",
                                new ContinueExecution(Relay_Output4_845)))
            {
                return;
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Output 5 of node 845 behaves like output 4: it counts against the guard and can pause, but
    /// it calls nothing afterwards.
    /// </summary>
    private void Relay_Output5_845()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("14a68f46-2f46-4ca3-a569-a09ba032dd06", "Manual_Switch",
                                new ContinueExecution(Relay_Output5_845)))
            {
                return;
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Output 6 of node 845 also ends after the guard and the breakpoint check.
    /// </summary>
    private void Relay_Output6_845()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("14a68f46-2f46-4ca3-a569-a09ba032dd06", "Manual_Switch",
                                new ContinueExecution(Relay_Output6_845)))
            {
                return;
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Entry to Manual Switch node 845. The switch receives local_ATK_int as the output to select,
    /// and the Relay_OutputN_845 methods above are the continuations for its outputs.
    /// </summary>
    private void Relay_In_845()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("14a68f46-2f46-4ca3-a569-a09ba032dd06", "Manual_Switch",
                                new ContinueExecution(Relay_In_845)))
            {
                return;
            }

            // local_ATK_int is read at the moment this relay runs, so whatever value it holds then
            // decides the branch. Later changes do not affect a switch that has already fired.
            logic_uScriptCon_ManualSwitch_CurrentOutput_845 = local_ATK_int_System_Int32;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.In(logic_uScriptCon_ManualSwitch_CurrentOutput_845);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Log node 846 reports atk3_cnt. It writes a debug line naming the node, then passes the
    /// counter to the log action as element 0 of its Target array, together with the node's prefix
    /// and postfix.
    /// </summary>
    private void Relay_In_846()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            // This line is written before the breakpoint check, so a call that is paused and later
            // resumed through the delegate writes it twice.
            uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] atk3_cnt",
                             uScriptDebug.Type.Debug);
            if (CheckDebugBreak("c3a97019-8f42-4b20-95a0-84be4091d093",
                                "Log", new ContinueExecution(Relay_In_846)))
            {
                return;
            }

            // i is reused as the array index. The guard value it held is no longer needed once the
            // limit check has passed.
            i = 0;
            // The array grows only when it is empty. A longer array keeps its later elements, and
            // only slot 0 is overwritten with the current count.
            if (logic_uScriptAct_Log_Target_846.Length <= i)
            {
                System.Array.Resize(ref logic_uScriptAct_Log_Target_846, i + 1);
            }

            // Slot 0 takes the counter's value at this moment, so later changes to atk3_cnt are
            // not seen by the log action until the node runs again.
            logic_uScriptAct_Log_Target_846[i++] = local_atk3_cnt_System_Int32;
            logic_uScriptAct_Log_uScriptAct_Log_846.In(logic_uScriptAct_Log_Prefix_846,
                logic_uScriptAct_Log_Target_846, logic_uScriptAct_Log_Postfix_846);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Subtract Int node 847 updates atk3_cnt in place. The counter is fed in as A, B comes from
    /// the node's own field, and IntResult is written back over the counter before Out is tested.
    /// </summary>
    private void Relay_In_847()
    {
        bool _Out_5;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("d95072d1-f74c-453c-9b4a-6d78fc13b66a", "Subtract_Int",
                                new ContinueExecution(Relay_In_847)))
            {
                return;
            }

            // A is reloaded from the counter on every call, so repeated passes keep working from
            // the latest value rather than from a stale node field.
            logic_uScriptAct_SubtractInt_A_847 = local_atk3_cnt_System_Int32;
            logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_847.In(logic_uScriptAct_SubtractInt_A_847,
                logic_uScriptAct_SubtractInt_B_847, out logic_uScriptAct_SubtractInt_IntResult_847,
                out logic_uScriptAct_SubtractInt_FloatResult_847);
            // This write-back is what makes the change last. Without it the counter would never
            // move. For example, if the action yields A minus B with atk3_cnt at 3 and B at 1, the
            // counter becomes 2.
            local_atk3_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_847;
            _Out_5 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_847.Out;
            // The chain goes on to Relay_In_840 only when Out is set. The float result stays in
            // its node field and is not copied to any local.
            if (_Out_5 == true)
            {
                Relay_In_840();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Subtract Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Log node 848 reports atk1_cnt in the same way as node 846: a debug line first, then the
    /// counter placed in slot 0 of its target array.
    /// </summary>
    private void Relay_In_848()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] atk1_cnt",
                             uScriptDebug.Type.Debug);
            if (CheckDebugBreak("b7080eb4-179a-4d32-b9f2-952dbda9d645",
                                "Log", new ContinueExecution(Relay_In_848)))
            {
                return;
            }

            // The array is resized only if it has no elements, so slot 0 always exists before the
            // write below.
            i = 0;
            if (logic_uScriptAct_Log_Target_848.Length <= i)
            {
                System.Array.Resize(ref logic_uScriptAct_Log_Target_848, i + 1);
            }

            logic_uScriptAct_Log_Target_848[i++] = local_atk1_cnt_System_Int32;
            logic_uScriptAct_Log_uScriptAct_Log_848.In(logic_uScriptAct_Log_Prefix_848,
                logic_uScriptAct_Log_Target_848, logic_uScriptAct_Log_Postfix_848);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// First link of a chain that lowers atk1_cnt here, then atk3_cnt in Relay_In_847, and then
    /// reaches Relay_In_840. One pass therefore changes both counters, each by its own node's B.
    /// </summary>
    private void Relay_In_850()
    {
        bool _Out_5;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("9a91f021-bc51-4078-925e-bdfce4f34480", "Subtract_Int",
                                new ContinueExecution(Relay_In_850)))
            {
                return;
            }

            logic_uScriptAct_SubtractInt_A_850 = local_atk1_cnt_System_Int32;
            logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_850.In(logic_uScriptAct_SubtractInt_A_850,
                logic_uScriptAct_SubtractInt_B_850, out logic_uScriptAct_SubtractInt_IntResult_850,
                out logic_uScriptAct_SubtractInt_FloatResult_850);
            // atk1_cnt is overwritten before Out is read, so the next node in the chain already
            // sees the new value.
            local_atk1_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_850;
            _Out_5 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_850.Out;
            if (_Out_5 == true)
            {
                Relay_In_847();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Subtract Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Lowers atk2_cnt, then follows Out into Relay_In_852, which lowers atk1_cnt and continues to
    /// Relay_In_835.
    /// </summary>
    private void Relay_In_851()
    {
        bool _Out_5;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("5e56cd6f-6b50-40eb-8e19-c75a68729c3d", "Subtract_Int",
                                new ContinueExecution(Relay_In_851)))
            {
                return;
            }

            // Reads atk2_cnt as it stands now. Any earlier relay that changed it in the same call
            // stack has already taken effect.
            logic_uScriptAct_SubtractInt_A_851 = local_atk2_cnt_System_Int32;
            logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_851.In(logic_uScriptAct_SubtractInt_A_851,
                logic_uScriptAct_SubtractInt_B_851, out logic_uScriptAct_SubtractInt_IntResult_851,
                out logic_uScriptAct_SubtractInt_FloatResult_851);
            local_atk2_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_851;
            _Out_5 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_851.Out;
            if (_Out_5 == true)
            {
                Relay_In_852();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Subtract Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Second step of the chain started by Relay_In_851. It works on atk1_cnt with its own B field
    /// and leads to Relay_In_835.
    /// </summary>
    private void Relay_In_852()
    {
        bool _Out_5;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("b09e20c4-936e-4fd9-8671-f6d16e229546", "Subtract_Int",
                                new ContinueExecution(Relay_In_852)))
            {
                return;
            }

            // This node keeps its own A, B and result fields, separate from node 850, even though
            // both act on atk1_cnt.
            logic_uScriptAct_SubtractInt_A_852 = local_atk1_cnt_System_Int32;
            logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_852.In(logic_uScriptAct_SubtractInt_A_852,
                logic_uScriptAct_SubtractInt_B_852, out logic_uScriptAct_SubtractInt_IntResult_852,
                out logic_uScriptAct_SubtractInt_FloatResult_852);
            local_atk1_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_852;
            _Out_5 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_852.Out;
            if (_Out_5 == true)
            {
                Relay_In_835();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Subtract Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Lowers only atk2_cnt before moving on to Relay_In_834. Relay_In_851, by contrast, also
    /// lowers atk1_cnt.
    /// </summary>
    private void Relay_In_853()
    {
        bool _Out_5;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("e39b7431-798c-4be1-b476-367767167fcc", "Subtract_Int",
                                new ContinueExecution(Relay_In_853)))
            {
                return;
            }

            logic_uScriptAct_SubtractInt_A_853 = local_atk2_cnt_System_Int32;
            logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_853.In(logic_uScriptAct_SubtractInt_A_853,
                logic_uScriptAct_SubtractInt_B_853, out logic_uScriptAct_SubtractInt_IntResult_853,
                out logic_uScriptAct_SubtractInt_FloatResult_853);
            // The write-back happens before the Out test, so Relay_In_834 runs with the updated
            // atk2_cnt.
            local_atk2_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_853;
            _Out_5 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_853.Out;
            if (_Out_5 == true)
            {
                Relay_In_834();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Subtract Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Log node 854 reports atk3_cnt with its own prefix, postfix and one-slot target array.
    /// </summary>
    private void Relay_In_854()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] atk3_cnt",
                             uScriptDebug.Type.Debug);
            if (CheckDebugBreak("0278018d-52af-4784-8f30-14d02ff469bb",
                                "Log", new ContinueExecution(Relay_In_854)))
            {
                return;
            }

            // Same reset and resize steps as the other Log relays, so slot 0 always holds the
            // counter being reported.
            i = 0;
            if (logic_uScriptAct_Log_Target_854.Length <= i)
            {
                System.Array.Resize(ref logic_uScriptAct_Log_Target_854, i + 1);
            }

            logic_uScriptAct_Log_Target_854[i++] = local_atk3_cnt_System_Int32;
            logic_uScriptAct_Log_uScriptAct_Log_854.In(logic_uScriptAct_Log_Prefix_854,
                logic_uScriptAct_Log_Target_854, logic_uScriptAct_Log_Postfix_854);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Log node 855 reports atk2_cnt. Unlike the other Log relays here, it follows its Out flag, so
    /// atk3_cnt is logged straight after through Relay_In_846.
    /// </summary>
    private void Relay_In_855()
    {
        bool _Out_5;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] atk2_cnt",
                             uScriptDebug.Type.Debug);
            if (CheckDebugBreak("9e486a8c-9cdc-40f2-a56d-34dd26fd67e0",
                                "Log", new ContinueExecution(Relay_In_855)))
            {
                return;
            }

            i = 0;
            if (logic_uScriptAct_Log_Target_855.Length <= i)
            {
                System.Array.Resize(ref logic_uScriptAct_Log_Target_855, i + 1);
            }

            logic_uScriptAct_Log_Target_855[i++] = local_atk2_cnt_System_Int32;
            logic_uScriptAct_Log_uScriptAct_Log_855.In(logic_uScriptAct_Log_Prefix_855,
                logic_uScriptAct_Log_Target_855, logic_uScriptAct_Log_Postfix_855);
            // Out is read after the log action has run, and only a set Out continues to
            // Relay_In_846.
            _Out_5 = logic_uScriptAct_Log_uScriptAct_Log_855.Out;
            if (_Out_5 == true)
            {
                Relay_In_846();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Set Bool node 861, True input: writes true into local_none_target through the action's out
    /// parameter. The False input shares the same node id for breakpoints.
    /// </summary>
    private void Relay_True_861()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("59ace1b6-b080-449a-940a-61124a7719bc", "Set_Bool",
                                new ContinueExecution(Relay_True_861)))
            {
                return;
            }

            // The action fills the node's Target field, which is then copied to the shared flag
            // that Relay_In_871 reads.
            logic_uScriptAct_SetBool_uScriptAct_SetBool_861.True(out logic_uScriptAct_SetBool_Target_861);
            local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_861;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Set Bool.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Set Bool node 861, False input: the same steps as above, but the flag becomes false.
    /// </summary>
    private void Relay_False_861()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("59ace1b6-b080-449a-940a-61124a7719bc", "Set_Bool",
                                new ContinueExecution(Relay_False_861)))
            {
                return;
            }

            logic_uScriptAct_SetBool_uScriptAct_SetBool_861.False(out logic_uScriptAct_SetBool_Target_861);
            local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_861;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Set Bool.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Set Bool node 863, True input. It writes the same local_none_target flag as node 861, so
    /// whichever of these relays ran last decides its value.
    /// </summary>
    private void Relay_True_863()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("6443d0d7-d76a-4576-8ed7-423fff644b13", "Set_Bool",
                                new ContinueExecution(Relay_True_863)))
            {
                return;
            }

            logic_uScriptAct_SetBool_uScriptAct_SetBool_863.True(out logic_uScriptAct_SetBool_Target_863);
            local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_863;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Set Bool.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Set Bool node 863, False input, called by Relay_In_864 when a target is found, which clears
    /// the flag.
    /// </summary>
    private void Relay_False_863()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("6443d0d7-d76a-4576-8ed7-423fff644b13", "Set_Bool",
                                new ContinueExecution(Relay_False_863)))
            {
                return;
            }

            logic_uScriptAct_SetBool_uScriptAct_SetBool_863.False(out logic_uScriptAct_SetBool_Target_863);
            local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_863;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Set Bool.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Find Target Nearest node 864 searches from the boss base and passes target by ref, so the
    /// current point is both input and result. Found clears none_target through Relay_False_863,
    /// and NotFound sets it through Relay_True_861.
    /// </summary>
    private void Relay_In_864()
    {
        bool _Found_0;
        bool _NotFound_1;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("76a5b876-9d32-4d27-b7a5-b4f5a41c214a", "Find_Target_Nearest",
                                new ContinueExecution(Relay_In_864)))
            {
                return;
            }

            // The boss base reference is refreshed from the local on each call, so a changed
            // reference is picked up.
            logic_uScript_BossBaseFindTargetNearest_bossBase_864 = local_bossbase_BossBase;
            // target is loaded before the call so the ref parameter starts from the current point.
            // If the action leaves it untouched, the old point survives the copy-back below.
            logic_uScript_BossBaseFindTargetNearest_point_864 = target;
            logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_864.In(
                logic_uScript_BossBaseFindTargetNearest_bossBase_864,
                logic_uScript_BossBaseFindTargetNearest_hostOnly_864,
                ref logic_uScript_BossBaseFindTargetNearest_point_864);
            target = logic_uScript_BossBaseFindTargetNearest_point_864;
            _Found_0 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_864.Found;
            _NotFound_1 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_864.NotFound;
            // The two flags are tested separately rather than with else. If both were reported,
            // both relays would run in turn and the flag would end true, because Relay_True_861
            // runs second.
            if (_Found_0 == true)
            {
                Relay_False_863();
            }

            if (_NotFound_1 == true)
            {
                Relay_True_861();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Find Target Nearest.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Compare String node 868 compares local_signal with the node's B field. A match starts the
    /// nearest-target search in Relay_In_864, and a mismatch goes to Relay_In_1148.
    /// </summary>
    private void Relay_In_868()
    {
        bool _Same_2;
        bool _Different_3;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("15b1074c-07df-47d2-a295-c322e800058c", "Compare_String",
                                new ContinueExecution(Relay_In_868)))
            {
                return;
            }

            // Only A is refreshed from a local. B keeps whatever its node field already holds.
            logic_uScriptCon_CompareString_A_868 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_868.In(logic_uScriptCon_CompareString_A_868,
                logic_uScriptCon_CompareString_B_868);
            _Same_2 = logic_uScriptCon_CompareString_uScriptCon_CompareString_868.Same;
            _Different_3 = logic_uScriptCon_CompareString_uScriptCon_CompareString_868.Different;
            // Same and Different are tested as independent ifs, in that order, so the search runs
            // before Relay_In_1148 whenever both flags are set.
            if (_Same_2 == true)
            {
                Relay_In_864();
            }

            if (_Different_3 == true)
            {
                Relay_In_1148();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Compare String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Send Signal node 870, logged as check_unit_exist, signals the node's object. When Out is
    /// set, the none_target flag is checked in Relay_In_871.
    /// </summary>
    private void Relay_SendSignal_870()
    {
        bool _Out_3;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] check_unit_exist",
                             uScriptDebug.Type.Debug);
            if (CheckDebugBreak("a724671d-a37b-4455-abdd-c7f66ac77a5d",
                                "Send_Signal", new ContinueExecution(Relay_SendSignal_870)))
            {
                return;
            }

            // The target object and the signal name both come from node fields, not from locals,
            // so this relay always sends what those fields hold.
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_870.SendSignal(
                logic_uScriptAct_SendSignal_objectToSignal_870, logic_uScriptAct_SendSignal_signalName_870);
            _Out_3 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_870.Out;
            if (_Out_3 == true)
            {
                Relay_In_871();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Send Signal.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Compare Bool node 871 branches on the flag written by the Set Bool relays. True leads to
    /// Send Signal 873 and False leads to Relay_In_347. For example, after node 864 finds a target
    /// the flag is false, so control goes to Relay_In_347.
    /// </summary>
    private void Relay_In_871()
    {
        bool _True_1;
        bool _False_2;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("945d7a5d-54ec-4adb-941b-7f3e20cdd042", "Compare_Bool",
                                new ContinueExecution(Relay_In_871)))
            {
                return;
            }

            // The flag is read at this moment, so the outcome depends on which Set Bool relay ran
            // most recently, not on any search result stored elsewhere.
            logic_uScriptCon_CompareBool_Bool_871 = local_none_target_System_Boolean;
            logic_uScriptCon_CompareBool_uScriptCon_CompareBool_871.In(logic_uScriptCon_CompareBool_Bool_871);
            _True_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_871.True;
            _False_2 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_871.False;
            if (_True_1 == true)
            {
                Relay_SendSignal_873();
            }

            if (_False_2 == true)
            {
                Relay_In_347();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Compare Bool.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Send Signal node 873, logged as ATK_sellect, sends its signal and ends the chain. No Out
    /// flag is followed from it.
    /// </summary>
    private void Relay_SendSignal_873()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] ATK_sellect",
                             uScriptDebug.Type.Debug);
            if (CheckDebugBreak("51eef4f1-e543-4f47-b728-571e90468f3e",
                                "Send_Signal", new ContinueExecution(Relay_SendSignal_873)))
            {
                return;
            }

            // A break at the check above suppresses the send until the relay is run again through
            // its delegate.
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_873.SendSignal(
                logic_uScriptAct_SendSignal_objectToSignal_873, logic_uScriptAct_SendSignal_signalName_873);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Send Signal.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Find Target Nearest node 876. A found target continues to Relay_In_353, and no target starts
    /// Delay Fixed node 877, which can call this relay again, so the search repeats after each
    /// delay.
    /// </summary>
    private void Relay_In_876()
    {
        bool _Found_0;
        bool _NotFound_1;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("8bce329c-5dd3-459a-a1f7-f805e3aa1c03", "Find_Target_Nearest",
                                new ContinueExecution(Relay_In_876)))
            {
                return;
            }

            logic_uScript_BossBaseFindTargetNearest_bossBase_876 = local_bossbase_BossBase;
            // As in node 864, target is both fed in and overwritten, so a successful search
            // updates the point that later nodes use.
            logic_uScript_BossBaseFindTargetNearest_point_876 = target;
            logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_876.In(
                logic_uScript_BossBaseFindTargetNearest_bossBase_876,
                logic_uScript_BossBaseFindTargetNearest_hostOnly_876,
                ref logic_uScript_BossBaseFindTargetNearest_point_876);
            target = logic_uScript_BossBaseFindTargetNearest_point_876;
            _Found_0 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_876.Found;
            _NotFound_1 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_876.NotFound;
            if (_Found_0 == true)
            {
                Relay_In_353();
            }

            if (_NotFound_1 == true)
            {
                // This is the retry path: the delay relay returns here once its delay reports
                // AfterDelay.
                Relay_In_877();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Find Target Nearest.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Delay Fixed node 877, In input. It calls the delay action with its Duration, SingleFrame and
    /// StopSignal fields, marks the delay as driven, and re-runs the search at once if AfterDelay
    /// is already set.
    /// </summary>
    private void Relay_In_877()
    {
        bool _AfterDelay_1;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("70a78af3-02f0-4686-868e-999b7ee0d153", "Delay_Fixed",
                                new ContinueExecution(Relay_In_877)))
            {
                return;
            }

            logic_uScript_DelayFixed_uScript_DelayFixed_877.In(logic_uScript_DelayFixed_Duration_877,
                logic_uScript_DelayFixed_SingleFrame_877, logic_uScript_DelayFixed_StopSignal_877);
            // Set to true after the action call. Relay_DrivenDelay_877 later replaces this field
            // with the node's own DrivenDelay() result.
            logic_uScript_DelayFixed_DrivenDelay_877 = true;
            _AfterDelay_1 = logic_uScript_DelayFixed_uScript_DelayFixed_877.AfterDelay;
            // If the delay finishes within this same call, control goes straight back to
            // Relay_In_876. Each pass adds to relayCallCount, so a search-and-delay loop that
            // never actually waits is cut off by the guard.
            if (_AfterDelay_1 == true)
            {
                Relay_In_876();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Stop input of node 877. It calls Stop with the same fields and then follows the same
    /// AfterDelay check, so a stop that reports AfterDelay still resumes the search.
    /// </summary>
    private void Relay_Stop_877()
    {
        bool _AfterDelay_1;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("70a78af3-02f0-4686-868e-999b7ee0d153", "Delay_Fixed",
                                new ContinueExecution(Relay_Stop_877)))
            {
                return;
            }

            logic_uScript_DelayFixed_uScript_DelayFixed_877.Stop(logic_uScript_DelayFixed_Duration_877,
                logic_uScript_DelayFixed_SingleFrame_877, logic_uScript_DelayFixed_StopSignal_877);
            logic_uScript_DelayFixed_DrivenDelay_877 = true;
            _AfterDelay_1 = logic_uScript_DelayFixed_uScript_DelayFixed_877.AfterDelay;
            if (_AfterDelay_1 == true)
            {
                Relay_In_876();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Advances the delay outside In and Stop. It has no breakpoint check and only re-runs the
    /// search when the node's DrivenDelay() result and AfterDelay are both true.
    /// </summary>
    private void Relay_DrivenDelay_877()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            // The field is overwritten on each call, so the true set by In or Stop lasts only
            // until this relay next runs.
            logic_uScript_DelayFixed_DrivenDelay_877 =
                logic_uScript_DelayFixed_uScript_DelayFixed_877.DrivenDelay();
            // Both conditions are needed. A finished delay whose DrivenDelay() returns false does
            // not restart the search.
            if (logic_uScript_DelayFixed_DrivenDelay_877 &&
                logic_uScript_DelayFixed_uScript_DelayFixed_877.AfterDelay)
            {
                Relay_In_876();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// Mecanim State Is node 878 tests local_statehash against the node's name field, with its
    /// hostOnly option. Yes continues to Relay_In_951 and No continues to Relay_In_441.
    /// </summary>
    private void Relay_In_878()
    {
        bool _Yes_1;
        bool _No_2;
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("3596ce27-6bb3-423c-9b22-09b465360e2c", "Mecanim_State_Is",
                                new ContinueExecution(Relay_In_878)))
            {
                return;
            }

            // The hash is taken from the local at call time, so a state hash updated since the
            // last call is what gets compared.
            logic_uScript_MecanimStateIs_hash_878 = local_statehash_System_Int32;
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_878.In(logic_uScript_MecanimStateIs_hash_878,
                logic_uScript_MecanimStateIs_name_878, logic_uScript_MecanimStateIs_hostOnly_878);
            _Yes_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_878.Yes;
            _No_2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_878.No;
            // Yes and No are checked independently, and Relay_In_951 runs first if both are set.
            if (_Yes_1 == true)
            {
                Relay_In_951();
            }

            if (_No_2 == true)
            {
                Relay_In_441();
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
    /// <summary>
    /// State Set Int node 881 writes the value field under the name field on the boss base,
    /// honouring hostOnly, and ends there with no output followed.
    /// </summary>
    private void Relay_In_881()
    {
        int i;
        relayCallCount = (i = relayCallCount) + 1;
        if (i < MaxRelayCallCount)
        {
            if (CheckDebugBreak("44066cde-c59f-403e-8b86-1c3fc8266d9d", "State_Set_Int",
                                new ContinueExecution(Relay_In_881)))
            {
                return;
            }

            // The boss base is re-copied from the local before each call, so the state is set on
            // whichever boss base the local holds at that moment.
            logic_uScript_BossBaseStateSetInt_bossBase_881 = local_bossbase_BossBase;
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_881.In(
                logic_uScript_BossBaseStateSetInt_bossBase_881, logic_uScript_BossBaseStateSetInt_name_881,
                logic_uScript_BossBaseStateSetInt_value_881, logic_uScript_BossBaseStateSetInt_hostOnly_881);
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.",
                             uScriptDebug.Type.Warning);
        }
    }
}
