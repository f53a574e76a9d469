/*
 * Routes a boss's event handlers through chains of small action nodes. Each Relay method copies
 * the current fields into one node: the boss reference, the target position, the speeds or the
 * received signal string. It then calls the node and picks the next relay from the output flags
 * the node raises. A received signal walks down a chain of string comparisons, where each
 * Different branch hands the same string to the next comparison and a Same branch starts an action
 * such as turning, moving, finding a target or setting a state trigger. Long-running nodes have
 * In, Cancel and Driven entry points that share one Driven flag and one Finished follow-up.
 */
using System;
using UnityEngine;

public partial class boss_017_logic : uScriptLogic
{
    /// <summary>
    /// Receives the level parameter event and copies ten values from the event args, first into the
    /// node's output fields and then into the local_ fields that later relays read. The ten are
    /// nine float timings and the int difficulty_easy. Relay_Out_514 is called only after every
    /// copy, so whatever runs next already sees the new values. Any value not copied here keeps its
    /// previous contents.
    /// </summary>
    private void boss_017_level_param_Out_514(System.Object o, boss_017_level_param.LogicEventArgs e)
    {
        logic_boss_017_level_param_atk02_wait_time_514 = e.atk02_wait_time;
        logic_boss_017_level_param_atk03_wait_time_514 = e.atk03_wait_time;
        logic_boss_017_level_param_atk05_wait_time_514 = e.atk05_wait_time;
        logic_boss_017_level_param_atk04_wait_time_514 = e.atk04_wait_time;
        logic_boss_017_level_param_atk01_wait_time_514 = e.atk01_wait_time;
        logic_boss_017_level_param_down_time_514 = e.down_time;
        logic_boss_017_level_param_atk01_chg_time_514 = e.atk01_chg_time;
        logic_boss_017_level_param_difficulty_easy_514 = e.difficulty_easy;
        logic_boss_017_level_param_atk05_chg_time_514 = e.atk05_chg_time;
        logic_boss_017_level_param_atk04_chg_time_514 = e.atk04_chg_time;

        {
            // The local names drop the leading zero (atk02 becomes atk2), so a search for one
            // spelling will not find the other.
            local_atk2_wait_time_System_Single = logic_boss_017_level_param_atk02_wait_time_514;
        }
        {
            local_atk3_wait_time_System_Single = logic_boss_017_level_param_atk03_wait_time_514;
        }
        {
            local_atk5_wait_time_System_Single = logic_boss_017_level_param_atk05_wait_time_514;
        }
        {
            local_atk4_wait_time_System_Single = logic_boss_017_level_param_atk04_wait_time_514;
        }
        {
            local_atk1_wait_time_System_Single = logic_boss_017_level_param_atk01_wait_time_514;
        }
        {
            local_down_time_System_Single = logic_boss_017_level_param_down_time_514;
        }
        {
            local_atk1_chg_time_System_Single = logic_boss_017_level_param_atk01_chg_time_514;
        }
        {
            // difficulty_easy is the only Int32 in this set; the other nine values copied here are
            // Single.
            local_difficulty_easy_System_Int32 = logic_boss_017_level_param_difficulty_easy_514;
        }
        {
            local_atk5_chg_time_System_Single = logic_boss_017_level_param_atk05_chg_time_514;
        }
        {
            local_atk4_chg_time_System_Single = logic_boss_017_level_param_atk04_chg_time_514;
        }
        Relay_Out_514();
    }

    /// <summary>
    /// Stores the animator state hash from the enter event before Relay_In_94 runs, because that
    /// relay tests local_statehash and would otherwise check a stale hash.
    /// </summary>
    private void Relay_OnEnterHandler_0()
    {
        {
            local_statehash_System_Int32 = event_UnityEngine_GameObject_StateHash_0;
        }
        Relay_In_94();
    }

    /// <summary>
    /// Only refreshes local_statehash and starts no chain, so leaving a state triggers no action
    /// from here.
    /// </summary>
    private void Relay_OnLeaveHandler_0()
    {
        {
            local_statehash_System_Int32 = event_UnityEngine_GameObject_StateHash_0;
        }
    }

    /// <summary>
    /// Initialization is the only handler shown that calls Relay_In_4, the relay that fills
    /// local_myBoss_BossBase. Every relay in this class that drives the boss reads that field, so
    /// it must run first, or those nodes get whatever the field held before.
    /// </summary>
    private void Relay_OnInitializeHandler_2()
    {
        Relay_In_4();
    }

    /// <summary>
    /// First contact starts the chain at Relay__Start_480 and does nothing else here.
    /// </summary>
    private void Relay_OnFirstContactHandler_2()
    {
        Relay__Start_480();
    }

    private void Relay_OnStartHandler_2()
    {
        Relay_In_576();
    }

    /// <summary>
    /// Update, End and ActionInEpisode have empty bodies, so those events currently reach no node.
    /// </summary>
    private void Relay_OnUpdateHandler_2()
    {
    }

    /// <summary>
    /// Death is routed to the Rise relay of node 623 rather than to an In relay.
    /// </summary>
    private void Relay_OnDeadHandler_2()
    {
        Relay_Rise_623();
    }

    private void Relay_OnEndHandler_2()
    {
    }

    private void Relay_OnActionInEpisodeHandler_2()
    {
    }

    /// <summary>
    /// Fetches the boss object through an out parameter and caches it in local_myBoss_BossBase. The
    /// cache is written whether or not the node reports Out, but the chain continues to
    /// Relay_In_120 only when Out is set.
    /// </summary>
    private void Relay_In_4()
    {
        {
            logic_uScript_GetBossBase_uScript_GetBossBase_4.In(out logic_uScript_GetBossBase_bossBase_4);
        }
        {
            local_myBoss_BossBase = logic_uScript_GetBossBase_bossBase_4;
        }
        if (logic_uScript_GetBossBase_uScript_GetBossBase_4.Out)
        {
            Relay_In_120();
        }
    }

    /// <summary>
    /// Writes the configured float into local_rotSpeed, which the rotate relays 25 and 81 pass as
    /// their speed. Relay_In_125 follows only when the node reports Out.
    /// </summary>
    private void Relay_In_6()
    {
        {
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_6.In(logic_uScriptAct_SetFloat_Value_6, out logic_uScriptAct_SetFloat_Target_6);
        }
        {
            local_rotSpeed_System_Single = logic_uScriptAct_SetFloat_Target_6;
        }
        if (logic_uScriptAct_SetFloat_uScriptAct_SetFloat_6.Out)
        {
            Relay_In_125();
        }
    }

    /// <summary>
    /// Writes the configured float into local_moveSpeed, which the move relay 36 passes as its
    /// speed. The chain continues to Relay_In_231 only on Out.
    /// </summary>
    private void Relay_In_7()
    {
        {
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_7.In(logic_uScriptAct_SetFloat_Value_7, out logic_uScriptAct_SetFloat_Target_7);
        }
        {
            local_moveSpeed_System_Single = logic_uScriptAct_SetFloat_Target_7;
        }
        if (logic_uScriptAct_SetFloat_uScriptAct_SetFloat_7.Out)
        {
            Relay_In_231();
        }
    }

    /// <summary>
    /// Sets a named state trigger on the cached boss; the name and hostOnly inputs are this node's
    /// own fields. Relays 12, 29, 40, 52, 54, 72, 74 and 88 follow the same pattern, each with its
    /// own name field.
    /// </summary>
    private void Relay_In_10()
    {
        {
            logic_uScript_BossBaseStateSetTrigger_bossBase_10 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_10.In(logic_uScript_BossBaseStateSetTrigger_bossBase_10, logic_uScript_BossBaseStateSetTrigger_name_10, logic_uScript_BossBaseStateSetTrigger_hostOnly_10);
        }
    }

    private void Relay_In_12()
    {
        {
            logic_uScript_BossBaseStateSetTrigger_bossBase_12 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_12.In(logic_uScript_BossBaseStateSetTrigger_bossBase_12, logic_uScript_BossBaseStateSetTrigger_name_12, logic_uScript_BossBaseStateSetTrigger_hostOnly_12);
        }
    }

    /// <summary>
    /// Compares the boss with target and fires trigger 12 for Left or trigger 10 for Right. The two
    /// flags are tested separately, so both triggers run if both are set and neither runs if
    /// neither is set.
    /// </summary>
    private void Relay_In_14()
    {
        {
            logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_14 = local_myBoss_BossBase;
            logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_14 = target;
            logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_14.In(logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_14, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_14);
        }
        if (logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_14.Left)
        {
            Relay_In_12();
        }
        if (logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_14.Right)
        {
            Relay_In_10();
        }
    }

    /// <summary>
    /// Saves the incoming signal string before entering the comparison chain at Relay_In_98. Every
    /// CompareString relay reads local_signal rather than the event field, so this copy must come
    /// first.
    /// </summary>
    private void Relay_OnReceiveSignal_15()
    {
        {
            local_signal_System_String = event_UnityEngine_GameObject_Signal_15;
        }
        Relay_In_98();
    }

    /// <summary>
    /// One link of the signal chain. Same starts Relay_In_185 and Different passes the unchanged
    /// signal on to Relay_In_79.
    /// </summary>
    private void Relay_In_17()
    {
        {
            logic_uScriptCon_CompareString_A_17 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_17.In(logic_uScriptCon_CompareString_A_17, logic_uScriptCon_CompareString_B_17);
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_17.Same)
        {
            Relay_In_185();
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_17.Different)
        {
            Relay_In_79();
        }
    }

    /// <summary>
    /// Calls the break node and writes its breakTime output, but no relay follows, so this is a
    /// dead end in the flow.
    /// </summary>
    private void Relay_In_20()
    {
        {
            logic_uScriptAct_Break_uScriptAct_Break_20.In(logic_uScriptAct_Break_LogOuput_20, out logic_uScriptAct_Break_breakTime_20);
        }
    }

    /// <summary>
    /// Starts turning the boss toward target at local_rotSpeed and marks the node as driven. When
    /// Finished is already set on this first call, the finishing trigger in Relay_In_29 fires at
    /// once.
    /// </summary>
    private void Relay_In_25()
    {
        {
            logic_uScript_BossBaseRotateByDirectionTo_bossBase0_25 = local_myBoss_BossBase;
            logic_uScript_BossBaseRotateByDirectionTo_to0_25 = target;
            logic_uScript_BossBaseRotateByDirectionTo_speed0_25 = local_rotSpeed_System_Single;
            logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_25.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_25, logic_uScript_BossBaseRotateByDirectionTo_to0_25, logic_uScript_BossBaseRotateByDirectionTo_speed0_25, logic_uScript_BossBaseRotateByDirectionTo_permissible0_25, logic_uScript_BossBaseRotateByDirectionTo_linear0_25, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_25);
            logic_uScript_BossBaseRotateByDirectionTo_Driven_25 = true;
        }
        if (logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_25.Finished)
        {
            Relay_In_29();
        }
    }

    /// <summary>
    /// Cancel re-sends the current boss, target and speed rather than the values given to In, so
    /// changes made since the turn started reach the node. Relay_In_29 runs here too if the node
    /// reports Finished, so a cancelled turn can still fire the finishing trigger.
    /// </summary>
    private void Relay_Cancel_25()
    {
        {
            logic_uScript_BossBaseRotateByDirectionTo_bossBase0_25 = local_myBoss_BossBase;
            logic_uScript_BossBaseRotateByDirectionTo_to0_25 = target;
            logic_uScript_BossBaseRotateByDirectionTo_speed0_25 = local_rotSpeed_System_Single;
            logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_25.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_25, logic_uScript_BossBaseRotateByDirectionTo_to0_25, logic_uScript_BossBaseRotateByDirectionTo_speed0_25, logic_uScript_BossBaseRotateByDirectionTo_permissible0_25, logic_uScript_BossBaseRotateByDirectionTo_linear0_25, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_25);
            logic_uScript_BossBaseRotateByDirectionTo_Driven_25 = true;
        }
        if (logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_25.Finished)
        {
            Relay_In_29();
        }
    }

    /// <summary>
    /// Polling entry for the turn. It refreshes the inputs and then stores what Driven() returns.
    /// It continues to Relay_In_29 only when that result and Finished are both true, so a node that
    /// is no longer driven cannot fire the trigger from here.
    /// </summary>
    private void Relay_Driven_25()
    {
        {
            logic_uScript_BossBaseRotateByDirectionTo_bossBase0_25 = local_myBoss_BossBase;
            logic_uScript_BossBaseRotateByDirectionTo_to0_25 = target;
            logic_uScript_BossBaseRotateByDirectionTo_speed0_25 = local_rotSpeed_System_Single;
        }
        logic_uScript_BossBaseRotateByDirectionTo_Driven_25 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_25.Driven();
        if (logic_uScript_BossBaseRotateByDirectionTo_Driven_25 && logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_25.Finished)
        {
            Relay_In_29();
        }
    }

    private void Relay_In_29()
    {
        {
            logic_uScript_BossBaseStateSetTrigger_bossBase_29 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_29.In(logic_uScript_BossBaseStateSetTrigger_bossBase_29, logic_uScript_BossBaseStateSetTrigger_name_29, logic_uScript_BossBaseStateSetTrigger_hostOnly_29);
        }
    }

    /// <summary>
    /// Same starts the turn toward target in Relay_In_25. Different hands the signal to
    /// Relay_In_404.
    /// </summary>
    private void Relay_In_30()
    {
        {
            logic_uScriptCon_CompareString_A_30 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_30.In(logic_uScriptCon_CompareString_A_30, logic_uScriptCon_CompareString_B_30);
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_30.Same)
        {
            Relay_In_25();
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_30.Different)
        {
            Relay_In_404();
        }
    }

    /// <summary>
    /// Moves the boss toward target at local_moveSpeed until it is within local_atk_range of it.
    /// Both values are read at call time, so Relay_In_7 or the level parameters must have set them
    /// beforehand. Finished leads to the trigger in Relay_In_40.
    /// </summary>
    private void Relay_In_36()
    {
        {
            logic_uScript_BossBaseMoveTo_bossBase0_36 = local_myBoss_BossBase;
            logic_uScript_BossBaseMoveTo_to0_36 = target;
            logic_uScript_BossBaseMoveTo_range0_36 = local_atk_range_System_Single;
            logic_uScript_BossBaseMoveTo_speed0_36 = local_moveSpeed_System_Single;
            logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_36.In(logic_uScript_BossBaseMoveTo_bossBase0_36, logic_uScript_BossBaseMoveTo_to0_36, logic_uScript_BossBaseMoveTo_range0_36, logic_uScript_BossBaseMoveTo_speed0_36, logic_uScript_BossBaseMoveTo_stopSignals_36);
            logic_uScript_BossBaseMoveTo_Driven_36 = true;
        }
        if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_36.Finished)
        {
            Relay_In_40();
        }
    }

    /// <summary>
    /// Mirrors In with the latest target, range and speed. A Finished result still reaches
    /// Relay_In_40 after a cancel.
    /// </summary>
    private void Relay_Cancel_36()
    {
        {
            logic_uScript_BossBaseMoveTo_bossBase0_36 = local_myBoss_BossBase;
            logic_uScript_BossBaseMoveTo_to0_36 = target;
            logic_uScript_BossBaseMoveTo_range0_36 = local_atk_range_System_Single;
            logic_uScript_BossBaseMoveTo_speed0_36 = local_moveSpeed_System_Single;
            logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_36.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_36, logic_uScript_BossBaseMoveTo_to0_36, logic_uScript_BossBaseMoveTo_range0_36, logic_uScript_BossBaseMoveTo_speed0_36, logic_uScript_BossBaseMoveTo_stopSignals_36);
            logic_uScript_BossBaseMoveTo_Driven_36 = true;
        }
        if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_36.Finished)
        {
            Relay_In_40();
        }
    }

    /// <summary>
    /// Polling entry for the move. It updates the inputs each call, so a moving target is followed.
    /// Relay_In_40 runs only when Driven() returned true and the node reports Finished.
    /// </summary>
    private void Relay_Driven_36()
    {
        {
            logic_uScript_BossBaseMoveTo_bossBase0_36 = local_myBoss_BossBase;
            logic_uScript_BossBaseMoveTo_to0_36 = target;
            logic_uScript_BossBaseMoveTo_range0_36 = local_atk_range_System_Single;
            logic_uScript_BossBaseMoveTo_speed0_36 = local_moveSpeed_System_Single;
        }
        logic_uScript_BossBaseMoveTo_Driven_36 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_36.Driven();
        if (logic_uScript_BossBaseMoveTo_Driven_36 && logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_36.Finished)
        {
            Relay_In_40();
        }
    }

    /// <summary>
    /// Same begins the approach move in Relay_In_36. Different passes the signal to Relay_In_232.
    /// </summary>
    private void Relay_In_37()
    {
        {
            logic_uScriptCon_CompareString_A_37 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_37.In(logic_uScriptCon_CompareString_A_37, logic_uScriptCon_CompareString_B_37);
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_37.Same)
        {
            Relay_In_36();
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_37.Different)
        {
            Relay_In_232();
        }
    }

    private void Relay_In_40()
    {
        {
            logic_uScript_BossBaseStateSetTrigger_bossBase_40 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_40.In(logic_uScript_BossBaseStateSetTrigger_bossBase_40, logic_uScript_BossBaseStateSetTrigger_name_40, logic_uScript_BossBaseStateSetTrigger_hostOnly_40);
        }
    }

    /// <summary>
    /// Same goes to the attack switch in Relay_In_48. Different continues the chain at
    /// Relay_In_153.
    /// </summary>
    private void Relay_In_47()
    {
        {
            logic_uScriptCon_CompareString_A_47 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_47.In(logic_uScriptCon_CompareString_A_47, logic_uScriptCon_CompareString_B_47);
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_47.Same)
        {
            Relay_In_48();
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_47.Different)
        {
            Relay_In_153();
        }
    }

    /// <summary>
    /// Output1 of the switch resets atk1_cnt through Relay_In_89.
    /// </summary>
    private void Relay_Output1_48()
    {
        Relay_In_89();
    }

    /// <summary>
    /// Output2 through Output5 each lead to their own relay (252, 258, 259, 265).
    /// </summary>
    private void Relay_Output2_48()
    {
        Relay_In_252();
    }

    private void Relay_Output3_48()
    {
        Relay_In_258();
    }

    private void Relay_Output4_48()
    {
        Relay_In_259();
    }

    private void Relay_Output5_48()
    {
        Relay_In_265();
    }

    /// <summary>
    /// Output6 has no body, so an attack ID that selects the sixth output ends the chain silently.
    /// </summary>
    private void Relay_Output6_48()
    {
    }

    /// <summary>
    /// Feeds local__atk_ID into the manual switch as its current output. The branch comes from the
    /// OutputN relays above, not from a flag tested here.
    /// </summary>
    private void Relay_In_48()
    {
        {
            logic_uScriptCon_ManualSwitch_CurrentOutput_48 = local__atk_ID_System_Int32;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_48.In(logic_uScriptCon_ManualSwitch_CurrentOutput_48);
        }
    }

    private void Relay_In_52()
    {
        {
            logic_uScript_BossBaseStateSetTrigger_bossBase_52 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_52.In(logic_uScript_BossBaseStateSetTrigger_bossBase_52, logic_uScript_BossBaseStateSetTrigger_name_52, logic_uScript_BossBaseStateSetTrigger_hostOnly_52);
        }
    }

    private void Relay_In_54()
    {
        {
            logic_uScript_BossBaseStateSetTrigger_bossBase_54 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_54.In(logic_uScript_BossBaseStateSetTrigger_bossBase_54, logic_uScript_BossBaseStateSetTrigger_name_54, logic_uScript_BossBaseStateSetTrigger_hostOnly_54);
        }
    }

    /// <summary>
    /// Same left/right split as Relay_In_14, but it fires trigger 52 for Left and 54 for Right.
    /// Both or neither may run, depending on the two flags.
    /// </summary>
    private void Relay_In_57()
    {
        {
            logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_57 = local_myBoss_BossBase;
            logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_57 = target;
            logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_57.In(logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_57, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_57);
        }
        if (logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_57.Left)
        {
            Relay_In_52();
        }
        if (logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_57.Right)
        {
            Relay_In_54();
        }
    }

    /// <summary>
    /// Same resets target and picks a rotation side in Relay_In_61. Different passes the signal to
    /// Relay_In_17.
    /// </summary>
    private void Relay_In_60()
    {
        {
            logic_uScriptCon_CompareString_A_60 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_60.In(logic_uScriptCon_CompareString_A_60, logic_uScriptCon_CompareString_B_60);
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_60.Same)
        {
            Relay_In_61();
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_60.Different)
        {
            Relay_In_17();
        }
    }

    /// <summary>
    /// Overwrites target with the node's configured Vector3 before Relay_In_57 chooses a side. The
    /// side test therefore uses the new position, not the old target.
    /// </summary>
    private void Relay_In_61()
    {
        {
            logic_uScriptAct_SetVector3_uScriptAct_SetVector3_61.In(logic_uScriptAct_SetVector3_Value_61, out logic_uScriptAct_SetVector3_TargetVector3_61);
        }
        {
            target = logic_uScriptAct_SetVector3_TargetVector3_61;
        }
        if (logic_uScriptAct_SetVector3_uScriptAct_SetVector3_61.Out)
        {
            Relay_In_57();
        }
    }

    /// <summary>
    /// Looks for the nearest target from the boss and passes target by ref, then copies the ref
    /// value back into target whether or not anything was found. Found calls Relay_False_68 and
    /// NotFound calls Relay_True_67, so local_none_target ends up false when a target exists and
    /// true when none does.
    /// </summary>
    private void Relay_In_62()
    {
        {
            logic_uScript_BossBaseFindTargetNearest_bossBase_62 = local_myBoss_BossBase;
            logic_uScript_BossBaseFindTargetNearest_point_62 = target;
            logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_62.In(logic_uScript_BossBaseFindTargetNearest_bossBase_62, logic_uScript_BossBaseFindTargetNearest_hostOnly_62, ref logic_uScript_BossBaseFindTargetNearest_point_62);
        }
        {
            target = logic_uScript_BossBaseFindTargetNearest_point_62;
        }
        if (logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_62.Found)
        {
            Relay_False_68();
        }
        if (logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_62.NotFound)
        {
            Relay_True_67();
        }
    }

    /// <summary>
    /// Relays 67 and 68 both write local_none_target; only the True of 67 and the False of 68 are
    /// reached from Relay_In_62.
    /// </summary>
    private void Relay_True_67()
    {
        {
            logic_uScriptAct_SetBool_uScriptAct_SetBool_67.True(out logic_uScriptAct_SetBool_Target_67);
        }
        {
            local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_67;
        }
    }

    private void Relay_False_67()
    {
        {
            logic_uScriptAct_SetBool_uScriptAct_SetBool_67.False(out logic_uScriptAct_SetBool_Target_67);
        }
        {
            local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_67;
        }
    }

    private void Relay_True_68()
    {
        {
            logic_uScriptAct_SetBool_uScriptAct_SetBool_68.True(out logic_uScriptAct_SetBool_Target_68);
        }
        {
            local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_68;
        }
    }

    private void Relay_False_68()
    {
        {
            logic_uScriptAct_SetBool_uScriptAct_SetBool_68.False(out logic_uScriptAct_SetBool_Target_68);
        }
        {
            local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_68;
        }
    }

    /// <summary>
    /// Same runs the nearest-target search in Relay_In_62. Different moves on to Relay_In_203.
    /// </summary>
    private void Relay_In_69()
    {
        {
            logic_uScriptCon_CompareString_A_69 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_69.In(logic_uScriptCon_CompareString_A_69, logic_uScriptCon_CompareString_B_69);
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_69.Same)
        {
            Relay_In_62();
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_69.Different)
        {
            Relay_In_203();
        }
    }

    private void Relay_In_72()
    {
        {
            logic_uScript_BossBaseStateSetTrigger_bossBase_72 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_72.In(logic_uScript_BossBaseStateSetTrigger_bossBase_72, logic_uScript_BossBaseStateSetTrigger_name_72, logic_uScript_BossBaseStateSetTrigger_hostOnly_72);
        }
    }

    private void Relay_In_74()
    {
        {
            logic_uScript_BossBaseStateSetTrigger_bossBase_74 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_74.In(logic_uScript_BossBaseStateSetTrigger_bossBase_74, logic_uScript_BossBaseStateSetTrigger_name_74, logic_uScript_BossBaseStateSetTrigger_hostOnly_74);
        }
    }

    /// <summary>
    /// Same picks a rotation side in Relay_In_80. Different passes the signal to Relay_In_30.
    /// </summary>
    private void Relay_In_79()
    {
        {
            logic_uScriptCon_CompareString_A_79 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_79.In(logic_uScriptCon_CompareString_A_79, logic_uScriptCon_CompareString_B_79);
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_79.Same)
        {
            Relay_In_80();
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_79.Different)
        {
            Relay_In_30();
        }
    }

    /// <summary>
    /// Chooses a side from the node's fixed targetDegree rather than from target. Note that Left
    /// fires trigger 74 and Right fires 72, the reverse of the number order in Relays 14 and 57.
    /// </summary>
    private void Relay_In_80()
    {
        {
            logic_uScript_BossBaseSwitchRotationSide_bossBase_80 = local_myBoss_BossBase;
            logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_80.In(logic_uScript_BossBaseSwitchRotationSide_bossBase_80, logic_uScript_BossBaseSwitchRotationSide_targetDegree_80);
        }
        if (logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_80.Left)
        {
            Relay_In_74();
        }
        if (logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_80.Right)
        {
            Relay_In_72();
        }
    }

    /// <summary>
    /// Rotates the boss toward the node's own to0 value at local_rotSpeed. Unlike Relay_In_25, it
    /// does not read target, so only the speed follows runtime changes. Finished leads to
    /// Relay_In_88.
    /// </summary>
    private void Relay_In_81()
    {
        {
            logic_uScript_BossBaseRotateTo_bossBase0_81 = local_myBoss_BossBase;
            logic_uScript_BossBaseRotateTo_speed0_81 = local_rotSpeed_System_Single;
            logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_81.In(logic_uScript_BossBaseRotateTo_bossBase0_81, logic_uScript_BossBaseRotateTo_to0_81, logic_uScript_BossBaseRotateTo_speed0_81, logic_uScript_BossBaseRotateTo_permissible0_81, logic_uScript_BossBaseRotateTo_linear0_81, logic_uScript_BossBaseRotateTo_stopSignals_81);
            logic_uScript_BossBaseRotateTo_Driven_81 = true;
        }
        if (logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_81.Finished)
        {
            Relay_In_88();
        }
    }

    /// <summary>
    /// Re-sends the boss and current speed and calls Cancel. Relay_In_88 still fires if the node
    /// reports Finished.
    /// </summary>
    private void Relay_Cancel_81()
    {
        {
            logic_uScript_BossBaseRotateTo_bossBase0_81 = local_myBoss_BossBase;
            logic_uScript_BossBaseRotateTo_speed0_81 = local_rotSpeed_System_Single;
            logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_81.Cancel(logic_uScript_BossBaseRotateTo_bossBase0_81, logic_uScript_BossBaseRotateTo_to0_81, logic_uScript_BossBaseRotateTo_speed0_81, logic_uScript_BossBaseRotateTo_permissible0_81, logic_uScript_BossBaseRotateTo_linear0_81, logic_uScript_BossBaseRotateTo_stopSignals_81);
            logic_uScript_BossBaseRotateTo_Driven_81 = true;
        }
        if (logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_81.Finished)
        {
            Relay_In_88();
        }
    }

    /// <summary>
    /// Polls the rotation. Relay_In_88 runs only when Driven() returned true and Finished is set.
    /// </summary>
    private void Relay_Driven_81()
    {
        {
            logic_uScript_BossBaseRotateTo_bossBase0_81 = local_myBoss_BossBase;
            logic_uScript_BossBaseRotateTo_speed0_81 = local_rotSpeed_System_Single;
        }
        logic_uScript_BossBaseRotateTo_Driven_81 = logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_81.Driven();
        if (logic_uScript_BossBaseRotateTo_Driven_81 && logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_81.Finished)
        {
            Relay_In_88();
        }
    }

    /// <summary>
    /// Same starts the fixed-angle rotation in Relay_In_81. Different passes the signal to
    /// Relay_In_463.
    /// </summary>
    private void Relay_In_82()
    {
        {
            logic_uScriptCon_CompareString_A_82 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_82.In(logic_uScriptCon_CompareString_A_82, logic_uScriptCon_CompareString_B_82);
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_82.Same)
        {
            Relay_In_81();
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_82.Different)
        {
            Relay_In_463();
        }
    }

    private void Relay_In_88()
    {
        {
            logic_uScript_BossBaseStateSetTrigger_bossBase_88 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_88.In(logic_uScript_BossBaseStateSetTrigger_bossBase_88, logic_uScript_BossBaseStateSetTrigger_name_88, logic_uScript_BossBaseStateSetTrigger_hostOnly_88);
        }
    }

    /// <summary>
    /// Sets atk1_cnt from the node's configured value, then continues to Relay_In_276 on Out. This
    /// is the reset step reached from switch output 1.
    /// </summary>
    private void Relay_In_89()
    {
        {
            logic_uScriptAct_SetInt_uScriptAct_SetInt_89.In(logic_uScriptAct_SetInt_Value_89, out logic_uScriptAct_SetInt_Target_89);
        }
        {
            local_atk1_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_89;
        }
        if (logic_uScriptAct_SetInt_uScriptAct_SetInt_89.Out)
        {
            Relay_In_276();
        }
    }

    /// <summary>
    /// Tests the hash saved by the enter handler against the node's state name. A matching state
    /// sends signal 111, and any other state goes to Relay_In_214.
    /// </summary>
    private void Relay_In_94()
    {
        {
            logic_uScript_MecanimStateIs_hash_94 = local_statehash_System_Int32;
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_94.In(logic_uScript_MecanimStateIs_hash_94, logic_uScript_MecanimStateIs_name_94, logic_uScript_MecanimStateIs_hostOnly_94);
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_94.Yes)
        {
            Relay_SendSignal_111();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_94.No)
        {
            Relay_In_214();
        }
    }

    /// <summary>
    /// Starts a fixed delay with the node's own duration and marks it driven. Signal 106 is sent
    /// only once AfterDelay is set, which can happen in In, Stop or DrivenDelay.
    /// </summary>
    private void Relay_In_95()
    {
        {
            logic_uScript_DelayFixed_uScript_DelayFixed_95.In(logic_uScript_DelayFixed_Duration_95, logic_uScript_DelayFixed_SingleFrame_95, logic_uScript_DelayFixed_StopSignal_95);
            logic_uScript_DelayFixed_DrivenDelay_95 = true;
        }
        if (logic_uScript_DelayFixed_uScript_DelayFixed_95.AfterDelay)
        {
            Relay_SendSignal_106();
        }
    }

    /// <summary>
    /// Stop also sends signal 106 if the node reports AfterDelay, so stopping does not by itself
    /// prevent the signal.
    /// </summary>
    private void Relay_Stop_95()
    {
        {
            logic_uScript_DelayFixed_uScript_DelayFixed_95.Stop(logic_uScript_DelayFixed_Duration_95, logic_uScript_DelayFixed_SingleFrame_95, logic_uScript_DelayFixed_StopSignal_95);
            logic_uScript_DelayFixed_DrivenDelay_95 = true;
        }
        if (logic_uScript_DelayFixed_uScript_DelayFixed_95.AfterDelay)
        {
            Relay_SendSignal_106();
        }
    }

    /// <summary>
    /// Polling entry for the delay. Signal 106 is sent only when DrivenDelay() returned true and
    /// AfterDelay is set.
    /// </summary>
    private void Relay_DrivenDelay_95()
    {
        logic_uScript_DelayFixed_DrivenDelay_95 = logic_uScript_DelayFixed_uScript_DelayFixed_95.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_95 && logic_uScript_DelayFixed_uScript_DelayFixed_95.AfterDelay)
        {
            Relay_SendSignal_106();
        }
    }

    /// <summary>
    /// Head of the signal chain entered from Relay_OnReceiveSignal_15. Same starts the delay in
    /// Relay_In_95 and Different continues at Relay_In_69.
    /// </summary>
    private void Relay_In_98()
    {
        {
            logic_uScriptCon_CompareString_A_98 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_98.In(logic_uScriptCon_CompareString_A_98, logic_uScriptCon_CompareString_B_98);
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_98.Same)
        {
            Relay_In_95();
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_98.Different)
        {
            Relay_In_69();
        }
    }

    /// <summary>
    /// Signals 101 and 102 are fire-and-forget; neither checks Out or calls a further relay.
    /// </summary>
    private void Relay_SendSignal_101()
    {
        {
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_101.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_101, logic_uScriptAct_SendSignal_signalName_101);
        }
    }

    private void Relay_SendSignal_102()
    {
        {
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_102.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_102, logic_uScriptAct_SendSignal_signalName_102);
        }
    }

    /// <summary>
    /// After sending, the chain continues to Relay_In_109 only when the node reports Out.
    /// </summary>
    private void Relay_SendSignal_106()
    {
        {
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_106.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_106, logic_uScriptAct_SendSignal_signalName_106);
        }
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_106.Out)
        {
            Relay_In_109();
        }
    }

    /// <summary>
    /// Branches on local_atk2_cnt against the node's B value, and a tie takes the LessThanOrEqualTo
    /// branch. For example, with B at 2, a count of 3 sends signal 102, while counts of 2 or 1 go
    /// to Relay_In_181.
    /// </summary>
    private void Relay_In_107()
    {
        {
            logic_uScriptCon_CompareInt_A_107 = local_atk2_cnt_System_Int32;
            logic_uScriptCon_CompareInt_uScriptCon_CompareInt_107.In(logic_uScriptCon_CompareInt_A_107, logic_uScriptCon_CompareInt_B_107);
        }
        if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_107.GreaterThan)
        {
            Relay_SendSignal_102();
        }
        if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_107.LessThanOrEqualTo)
        {
            Relay_In_181();
        }
    }
}
