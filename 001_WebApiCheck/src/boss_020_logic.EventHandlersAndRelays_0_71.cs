/*
 * Connects the boss_020 logic graph. Event handlers copy values from node events into fields and
 * locals, then call a Relay_ method. Each Relay_ method passes fields into one node's In call and
 * follows the output flags that come back to the next Relay_. Initialization fetches the boss base
 * and fills the attack name strings in a fixed chain. The GUI pass draws one button per name, and
 * incoming signals are compared against those same names to choose a branch. The name strings and
 * local_BossBase_BossBase are shared state, so later relays see whatever initialization last
 * stored in them.
 */
using System;

public partial class boss_020_logic : uScriptLogic
{
    /// <summary>
    /// Each ManualSwitch handler forwards one numbered output of its switch to the Relay_ with the
    /// same output and node number; no event data is read.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output6_152( object o, EventArgs e )
    {
        Relay_Output6_152();
    }
    
    /// <summary>
    /// Both ice pillar nodes, 176 and 178, raise Out with no data used here, and each continues on
    /// its own relay.
    /// </summary>
    private void boss_020_CreateIcePillar_Boss_Out_176( object o, boss_020_CreateIcePillar_Boss.LogicEventArgs e )
    {
        Relay_Out_176();
    }
    
    private void boss_020_CreateIcePillar_Boss_Out_178( object o, boss_020_CreateIcePillar_Boss.LogicEventArgs e )
    {
        Relay_Out_178();
    }
    
    /// <summary>
    /// Both Pos and Rot are stored from the event, but only Pos is copied into
    /// local_185_UnityEngine_Vector3 for later relays; Rot stays in its logic field. The copy
    /// happens before Relay_Out_183, so that chain reads the new position.
    /// </summary>
    private void GetBossNodePosture_Out_183( object o, GetBossNodePosture.LogicEventArgs e )
    {
        logic_GetBossNodePosture_Pos_183 = e.Pos;
        logic_GetBossNodePosture_Rot_183 = e.Rot;
        local_185_UnityEngine_Vector3 = logic_GetBossNodePosture_Pos_183;
        Relay_Out_183();
    }
    
    /// <summary>
    /// The converted XZ position is kept as local_StartPos_UnityEngine_Vector3 before relaying, so
    /// anything downstream of Out_187 sees the updated start position.
    /// </summary>
    private void ConvertPositionToXZ_Out_187( object o, ConvertPositionToXZ.LogicEventArgs e )
    {
        logic_ConvertPositionToXZ_Pos_XZ_187 = e.Pos_XZ;
        local_StartPos_UnityEngine_Vector3 = logic_ConvertPositionToXZ_Pos_XZ_187;
        Relay_Out_187();
    }
    
    /// <summary>
    /// Button 188 has four events (clicked, down, held, up), and each maps to its matching relay.
    /// Buttons 194 and 678 below follow the same pattern.
    /// </summary>
    private void uScriptAct_GUILayoutButton_OnButtonClicked_188( object o, EventArgs e )
    {
        Relay_OnButtonClicked_188();
    }
    
    private void uScriptAct_GUILayoutButton_OnButtonDown_188( object o, EventArgs e )
    {
        Relay_OnButtonDown_188();
    }
    
    private void uScriptAct_GUILayoutButton_OnButtonHeld_188( object o, EventArgs e )
    {
        Relay_OnButtonHeld_188();
    }
    
    private void uScriptAct_GUILayoutButton_OnButtonUp_188( object o, EventArgs e )
    {
        Relay_OnButtonUp_188();
    }
    
    private void uScriptAct_GUILayoutButton_OnButtonClicked_194( object o, EventArgs e )
    {
        Relay_OnButtonClicked_194();
    }
    
    private void uScriptAct_GUILayoutButton_OnButtonDown_194( object o, EventArgs e )
    {
        Relay_OnButtonDown_194();
    }
    
    private void uScriptAct_GUILayoutButton_OnButtonHeld_194( object o, EventArgs e )
    {
        Relay_OnButtonHeld_194();
    }
    
    private void uScriptAct_GUILayoutButton_OnButtonUp_194( object o, EventArgs e )
    {
        Relay_OnButtonUp_194();
    }
    
    /// <summary>
    /// Switch 239 has six outputs, each routed to its own relay. Switches 473, 493 and 699 below
    /// use the same one-to-one mapping.
    /// </summary>
    private void uScriptCon_ManualSwitch_Output1_239( object o, EventArgs e )
    {
        Relay_Output1_239();
    }
    
    private void uScriptCon_ManualSwitch_Output2_239( object o, EventArgs e )
    {
        Relay_Output2_239();
    }
    
    private void uScriptCon_ManualSwitch_Output3_239( object o, EventArgs e )
    {
        Relay_Output3_239();
    }
    
    private void uScriptCon_ManualSwitch_Output4_239( object o, EventArgs e )
    {
        Relay_Output4_239();
    }
    
    private void uScriptCon_ManualSwitch_Output5_239( object o, EventArgs e )
    {
        Relay_Output5_239();
    }
    
    private void uScriptCon_ManualSwitch_Output6_239( object o, EventArgs e )
    {
        Relay_Output6_239();
    }
    
    /// <summary>
    /// Success and Failed both copy all four results (attack ID, target position, move flag,
    /// move-to-front flag) into the shared locals before relaying. The locals are therefore
    /// overwritten however selection ends; for example, a failed selection still replaces
    /// local_atkID_System_Int32 with e.atkID.
    /// </summary>
    private void boss_020_SelectAttack_Success_275( object o, boss_020_SelectAttack.LogicEventArgs e )
    {
        logic_boss_020_SelectAttack_atkID_275 = e.atkID;
        logic_boss_020_SelectAttack_TargetPos_275 = e.TargetPos;
        logic_boss_020_SelectAttack_NeedMove_275 = e.NeedMove;
        logic_boss_020_SelectAttack_IsMovetoFront_275 = e.IsMovetoFront;
        // The logic fields keep the raw event values, while the locals are what other relays read.
        local_atkID_System_Int32 = logic_boss_020_SelectAttack_atkID_275;
        local_TargetPos_UnityEngine_Vector3 = logic_boss_020_SelectAttack_TargetPos_275;
        local_IsNeedMove_System_Boolean = logic_boss_020_SelectAttack_NeedMove_275;
        local_IsMovetoFront_System_Boolean = logic_boss_020_SelectAttack_IsMovetoFront_275;
        Relay_Success_275();
    }
    
    /// <summary>
    /// Copies exactly as the Success handler does; only the relay it calls differs.
    /// </summary>
    private void boss_020_SelectAttack_Failed_275( object o, boss_020_SelectAttack.LogicEventArgs e )
    {
        logic_boss_020_SelectAttack_atkID_275 = e.atkID;
        logic_boss_020_SelectAttack_TargetPos_275 = e.TargetPos;
        logic_boss_020_SelectAttack_NeedMove_275 = e.NeedMove;
        logic_boss_020_SelectAttack_IsMovetoFront_275 = e.IsMovetoFront;
        local_atkID_System_Int32 = logic_boss_020_SelectAttack_atkID_275;
        local_TargetPos_UnityEngine_Vector3 = logic_boss_020_SelectAttack_TargetPos_275;
        local_IsNeedMove_System_Boolean = logic_boss_020_SelectAttack_NeedMove_275;
        local_IsMovetoFront_System_Boolean = logic_boss_020_SelectAttack_IsMovetoFront_275;
        Relay_Failed_275();
    }
    
    /// <summary>
    /// All level parameters are copied before Relay_Out_355, so every timing value is set before
    /// downstream nodes run. Charge and wait times exist only for attacks 1, 3, 4 and 5.
    /// </summary>
    private void boss_020_level_param_Out_355( object o, boss_020_level_param.LogicEventArgs e )
    {
        logic_boss_020_level_param_atk01_chg_time_355 = e.atk01_chg_time;
        logic_boss_020_level_param_atk01_wait_time_355 = e.atk01_wait_time;
        logic_boss_020_level_param_atk03_chg_time_355 = e.atk03_chg_time;
        logic_boss_020_level_param_atk03_wait_time_355 = e.atk03_wait_time;
        logic_boss_020_level_param_atk04_chg_time_355 = e.atk04_chg_time;
        logic_boss_020_level_param_atk04_wait_time_355 = e.atk04_wait_time;
        logic_boss_020_level_param_atk05_chg_time_355 = e.atk05_chg_time;
        logic_boss_020_level_param_atk05_wait_time_355 = e.atk05_wait_time;
        logic_boss_020_level_param_IsHardMode_355 = e.IsHardMode;
        logic_boss_020_level_param_down_time_355 = e.down_time;
        local_atk1_chg_time_System_Single = logic_boss_020_level_param_atk01_chg_time_355;
        local_atk1_wait_time_System_Single = logic_boss_020_level_param_atk01_wait_time_355;
        local_atk3_chg_time_System_Single = logic_boss_020_level_param_atk03_chg_time_355;
        local_atk3_wait_time_System_Single = logic_boss_020_level_param_atk03_wait_time_355;
        local_atk4_chg_time_System_Single = logic_boss_020_level_param_atk04_chg_time_355;
        local_atk4_wait_time_System_Single = logic_boss_020_level_param_atk04_wait_time_355;
        local_atk5_chg_time_System_Single = logic_boss_020_level_param_atk05_chg_time_355;
        local_atk5_wait_time_System_Single = logic_boss_020_level_param_atk05_wait_time_355;
        // IsHardMode is stored under the breath name, and down_time becomes
        // local_WaitTime_Down_System_Single.
        local_IsBreathHard_System_Boolean = logic_boss_020_level_param_IsHardMode_355;
        local_WaitTime_Down_System_Single = logic_boss_020_level_param_down_time_355;
        Relay_Out_355();
    }
    
    /// <summary>
    /// The corner check result is an int held in local_472_System_Int32. It is stored before the
    /// relay so the next node can branch on it.
    /// </summary>
    private void CheckBossOnCorner_Out_470( object o, CheckBossOnCorner.LogicEventArgs e )
    {
        logic_CheckBossOnCorner_Result_470 = e.Result;
        local_472_System_Int32 = logic_CheckBossOnCorner_Result_470;
        Relay_Out_470();
    }
    
    private void uScriptCon_ManualSwitch_Output1_473( object o, EventArgs e )
    {
        Relay_Output1_473();
    }
    
    private void uScriptCon_ManualSwitch_Output2_473( object o, EventArgs e )
    {
        Relay_Output2_473();
    }
    
    private void uScriptCon_ManualSwitch_Output3_473( object o, EventArgs e )
    {
        Relay_Output3_473();
    }
    
    private void uScriptCon_ManualSwitch_Output4_473( object o, EventArgs e )
    {
        Relay_Output4_473();
    }
    
    private void uScriptCon_ManualSwitch_Output5_473( object o, EventArgs e )
    {
        Relay_Output5_473();
    }
    
    private void uScriptCon_ManualSwitch_Output6_473( object o, EventArgs e )
    {
        Relay_Output6_473();
    }
    
    private void uScriptCon_ManualSwitch_Output1_493( object o, EventArgs e )
    {
        Relay_Output1_493();
    }
    
    private void uScriptCon_ManualSwitch_Output2_493( object o, EventArgs e )
    {
        Relay_Output2_493();
    }
    
    private void uScriptCon_ManualSwitch_Output3_493( object o, EventArgs e )
    {
        Relay_Output3_493();
    }
    
    private void uScriptCon_ManualSwitch_Output4_493( object o, EventArgs e )
    {
        Relay_Output4_493();
    }
    
    private void uScriptCon_ManualSwitch_Output5_493( object o, EventArgs e )
    {
        Relay_Output5_493();
    }
    
    private void uScriptCon_ManualSwitch_Output6_493( object o, EventArgs e )
    {
        Relay_Output6_493();
    }
    
    /// <summary>
    /// Neither check outcome carries data here; success and failure simply take different relays.
    /// </summary>
    private void boss_020_CheckBeforeAttack_Success_522( object o, boss_020_CheckBeforeAttack.LogicEventArgs e )
    {
        Relay_Success_522();
    }
    
    private void boss_020_CheckBeforeAttack_Failed_522( object o, boss_020_CheckBeforeAttack.LogicEventArgs e )
    {
        Relay_Failed_522();
    }
    
    private void uScriptAct_GUILayoutButton_OnButtonClicked_678( object o, EventArgs e )
    {
        Relay_OnButtonClicked_678();
    }
    
    private void uScriptAct_GUILayoutButton_OnButtonDown_678( object o, EventArgs e )
    {
        Relay_OnButtonDown_678();
    }
    
    private void uScriptAct_GUILayoutButton_OnButtonHeld_678( object o, EventArgs e )
    {
        Relay_OnButtonHeld_678();
    }
    
    private void uScriptAct_GUILayoutButton_OnButtonUp_678( object o, EventArgs e )
    {
        Relay_OnButtonUp_678();
    }
    
    private void uScriptCon_ManualSwitch_Output1_699( object o, EventArgs e )
    {
        Relay_Output1_699();
    }
    
    private void uScriptCon_ManualSwitch_Output2_699( object o, EventArgs e )
    {
        Relay_Output2_699();
    }
    
    private void uScriptCon_ManualSwitch_Output3_699( object o, EventArgs e )
    {
        Relay_Output3_699();
    }
    
    private void uScriptCon_ManualSwitch_Output4_699( object o, EventArgs e )
    {
        Relay_Output4_699();
    }
    
    private void uScriptCon_ManualSwitch_Output5_699( object o, EventArgs e )
    {
        Relay_Output5_699();
    }
    
    private void uScriptCon_ManualSwitch_Output6_699( object o, EventArgs e )
    {
        Relay_Output6_699();
    }
    
    /// <summary>
    /// Immediate and Finished are separate events of the same move node, and each is relayed on its
    /// own. The move-back node 751 below is wired the same way.
    /// </summary>
    private void BossMoveEasyEaseInOut_Immediate_733( object o, BossMoveEasyEaseInOut.LogicEventArgs e )
    {
        Relay_Immediate_733();
    }
    
    private void BossMoveEasyEaseInOut_Finished_733( object o, BossMoveEasyEaseInOut.LogicEventArgs e )
    {
        Relay_Finished_733();
    }
    
    private void BossMoveBackEasyEaseInOut_Immediate_751( object o, BossMoveBackEasyEaseInOut.LogicEventArgs e )
    {
        Relay_Immediate_751();
    }
    
    private void BossMoveBackEasyEaseInOut_Finished_751( object o, BossMoveBackEasyEaseInOut.LogicEventArgs e )
    {
        Relay_Finished_751();
    }
    
    /// <summary>
    /// Entering a state records the hash and runs the chain at node 81. The OnLeave handler below
    /// records the hash too but starts nothing.
    /// </summary>
    private void Relay_OnEnterHandler_0()
    {
        local_statehash_System_Int32 = event_UnityEngine_GameObject_StateHash_0;
        Relay_In_81();
    }
    
    private void Relay_OnLeaveHandler_0()
    {
        local_statehash_System_Int32 = event_UnityEngine_GameObject_StateHash_0;
    }
    
    /// <summary>
    /// Initialization entry point. Relay_In_45 fetches the boss base and, when that node reports
    /// Out, starts the chain that fills the attack name strings.
    /// </summary>
    private void Relay_OnInitializeHandler_2()
    {
        Relay_In_45();
    }
    
    /// <summary>
    /// First contact hands the stored boss base to node 47. When that node reports Finished,
    /// Relay_In_49 passes the same boss base on.
    /// </summary>
    private void Relay_OnFirstContactHandler_2()
    {
        Relay__Start_47();
    }
    
    private void Relay_OnStartHandler_2()
    {
        Relay_True_290();
    }
    
    /// <summary>
    /// The Update, End, ActionInEpisode and BecameHost handlers are connected to no downstream
    /// node, so these events have no effect here.
    /// </summary>
    private void Relay_OnUpdateHandler_2()
    {
    }
    
    private void Relay_OnDeadHandler_2()
    {
        Relay_Rise_312();
    }
    
    private void Relay_OnEndHandler_2()
    {
    }
    
    private void Relay_OnActionInEpisodeHandler_2()
    {
    }
    
    /// <summary>
    /// The received signal text is kept in local_signal_System_String, which the string comparisons
    /// in Relay_In_50 through Relay_In_65 read.
    /// </summary>
    private void Relay_OnReceiveSignal_4()
    {
        local_signal_System_String = event_UnityEngine_GameObject_Signal_4;
        Relay_In_216();
    }
    
    /// <summary>
    /// Break, Down and Reaction all store the target name in local_104_System_String. Break
    /// continues at node 105, Down at node 207, and Reaction stops after storing.
    /// </summary>
    private void Relay_OnBreakHandler_8()
    {
        local_104_System_String = event_UnityEngine_GameObject_targetName_8;
        Relay_In_105();
    }
    
    private void Relay_OnDownHandler_8()
    {
        local_104_System_String = event_UnityEngine_GameObject_targetName_8;
        Relay_In_207();
    }
    
    private void Relay_OnReactionHandler_8()
    {
        local_104_System_String = event_UnityEngine_GameObject_targetName_8;
    }
    
    private void Relay_OnBecameHostHandler_11()
    {
    }
    
    /// <summary>
    /// Each GUI pass starts the button chain at node 14.
    /// </summary>
    private void Relay_onGUIHandler_12()
    {
        Relay_In_14();
    }
    
    /// <summary>
    /// A click on the first button leads to node 146.
    /// </summary>
    private void Relay_OnButtonClicked_14()
    {
        Relay_In_146();
    }
    
    private void Relay_OnButtonDown_14()
    {
    }
    
    private void Relay_OnButtonHeld_14()
    {
    }
    
    private void Relay_OnButtonUp_14()
    {
    }
    
    /// <summary>
    /// Draws the first button, labelled with the current atk01 name. Buttons form a chain of 14,
    /// 15, 16, 38, 41, 42, then 678, and each link is followed only when the previous button's Out
    /// is true. If one Out is false, the rest of the chain is not reached from here in that pass.
    /// </summary>
    private void Relay_In_14()
    {
        logic_uScriptAct_GUILayoutButton_Text_14 = (string)local_atk01_defaultname_System_String;
        // Only the label changes per pass. Texture, tooltip, style, options and identifier are
        // fixed node fields.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_14.In(logic_uScriptAct_GUILayoutButton_Text_14, logic_uScriptAct_GUILayoutButton_Texture_14, logic_uScriptAct_GUILayoutButton_Tooltip_14, logic_uScriptAct_GUILayoutButton_Style_14, logic_uScriptAct_GUILayoutButton_Options_14, logic_uScriptAct_GUILayoutButton_identifier_14);
        bool test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_14.Out;
        // test_0 mirrors the node's Out flag; the next button is reached only when it is true.
        if ( true == test_0 )
        {
            Relay_In_15();
        }
    }
    
    private void Relay_OnButtonClicked_15()
    {
        Relay_In_148();
    }
    
    private void Relay_OnButtonDown_15()
    {
    }
    
    private void Relay_OnButtonHeld_15()
    {
    }
    
    private void Relay_OnButtonUp_15()
    {
    }
    
    /// <summary>
    /// The label is read from local_atk02_defaultname_System_String on every pass, so a name
    /// changed by its SetString node shows on the next GUI pass.
    /// </summary>
    private void Relay_In_15()
    {
        logic_uScriptAct_GUILayoutButton_Text_15 = (string)local_atk02_defaultname_System_String;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_15.In(logic_uScriptAct_GUILayoutButton_Text_15, logic_uScriptAct_GUILayoutButton_Texture_15, logic_uScriptAct_GUILayoutButton_Tooltip_15, logic_uScriptAct_GUILayoutButton_Style_15, logic_uScriptAct_GUILayoutButton_Options_15, logic_uScriptAct_GUILayoutButton_identifier_15);
        bool test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_15.Out;
        if ( true == test_0 )
        {
            Relay_In_16();
        }
    }
    
    private void Relay_OnButtonClicked_16()
    {
        Relay_In_156();
    }
    
    private void Relay_OnButtonDown_16()
    {
    }
    
    private void Relay_OnButtonHeld_16()
    {
    }
    
    private void Relay_OnButtonUp_16()
    {
    }
    
    /// <summary>
    /// Third button, labelled with the atk03 name; when drawn it leads to the atk04 button at node
    /// 38.
    /// </summary>
    private void Relay_In_16()
    {
        logic_uScriptAct_GUILayoutButton_Text_16 = (string)local_atk03_defaultname_System_String;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_16.In(logic_uScriptAct_GUILayoutButton_Text_16, logic_uScriptAct_GUILayoutButton_Texture_16, logic_uScriptAct_GUILayoutButton_Tooltip_16, logic_uScriptAct_GUILayoutButton_Style_16, logic_uScriptAct_GUILayoutButton_Options_16, logic_uScriptAct_GUILayoutButton_identifier_16);
        bool test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_16.Out;
        if ( true == test_0 )
        {
            Relay_In_38();
        }
    }
    
    /// <summary>
    /// Sends a signal named after the current atk01 name to objectToSignal_17. The name is read at
    /// send time, so it reflects the latest SetString result. SendSignal 18, 37, 39, 40 and 44 do
    /// the same with their own names.
    /// </summary>
    private void Relay_SendSignal_17()
    {
        logic_uScriptAct_SendSignal_signalName_17 = local_atk01_defaultname_System_String;
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_17.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_17, logic_uScriptAct_SendSignal_signalName_17);
    }
    
    private void Relay_SendSignal_18()
    {
        logic_uScriptAct_SendSignal_signalName_18 = local_atk02_defaultname_System_String;
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_18.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_18, logic_uScriptAct_SendSignal_signalName_18);
    }
    
    /// <summary>
    /// Name setup chain, which sets the names in the order atk01 (20), atk02 (23), atk03 (22),
    /// atk04 (25), atk04hard (27), atk05 (30), then continues at node 267. Each step runs only if
    /// the previous SetString reported Out, so a stopped chain leaves the later names at their
    /// prior values.
    /// </summary>
    private void Relay_In_20()
    {
        // Value and the case and trim options are fixed node fields. The result comes back through
        // the out Target and is copied into the shared name.
        logic_uScriptAct_SetString_uScriptAct_SetString_20.In(logic_uScriptAct_SetString_Value_20, logic_uScriptAct_SetString_ToUpperCase_20, logic_uScriptAct_SetString_ToLowerCase_20, logic_uScriptAct_SetString_TrimWhitespace_20, out logic_uScriptAct_SetString_Target_20);
        local_atk01_defaultname_System_String = (string)logic_uScriptAct_SetString_Target_20;
        bool test_0 = logic_uScriptAct_SetString_uScriptAct_SetString_20.Out;
        if ( true == test_0 )
        {
            Relay_In_23();
        }
    }
    
    private void Relay_In_22()
    {
        logic_uScriptAct_SetString_uScriptAct_SetString_22.In(logic_uScriptAct_SetString_Value_22, logic_uScriptAct_SetString_ToUpperCase_22, logic_uScriptAct_SetString_ToLowerCase_22, logic_uScriptAct_SetString_TrimWhitespace_22, out logic_uScriptAct_SetString_Target_22);
        local_atk03_defaultname_System_String = (string)logic_uScriptAct_SetString_Target_22;
        bool test_0 = logic_uScriptAct_SetString_uScriptAct_SetString_22.Out;
        if ( true == test_0 )
        {
            Relay_In_25();
        }
    }
    
    /// <summary>
    /// Reached from Relay_In_20 and continues to Relay_In_22, so node 23 runs between 20 and 22
    /// despite its number.
    /// </summary>
    private void Relay_In_23()
    {
        logic_uScriptAct_SetString_uScriptAct_SetString_23.In(logic_uScriptAct_SetString_Value_23, logic_uScriptAct_SetString_ToUpperCase_23, logic_uScriptAct_SetString_ToLowerCase_23, logic_uScriptAct_SetString_TrimWhitespace_23, out logic_uScriptAct_SetString_Target_23);
        local_atk02_defaultname_System_String = (string)logic_uScriptAct_SetString_Target_23;
        bool test_0 = logic_uScriptAct_SetString_uScriptAct_SetString_23.Out;
        if ( true == test_0 )
        {
            Relay_In_22();
        }
    }
    
    private void Relay_In_25()
    {
        logic_uScriptAct_SetString_uScriptAct_SetString_25.In(logic_uScriptAct_SetString_Value_25, logic_uScriptAct_SetString_ToUpperCase_25, logic_uScriptAct_SetString_ToLowerCase_25, logic_uScriptAct_SetString_TrimWhitespace_25, out logic_uScriptAct_SetString_Target_25);
        local_atk04_defaultname_System_String = (string)logic_uScriptAct_SetString_Target_25;
        bool test_0 = logic_uScriptAct_SetString_uScriptAct_SetString_25.Out;
        if ( true == test_0 )
        {
            Relay_In_27();
        }
    }
    
    /// <summary>
    /// The hard variant of the attack 4 name is set on its own, giving the GUI a separate label for
    /// the second attack 4 button.
    /// </summary>
    private void Relay_In_27()
    {
        logic_uScriptAct_SetString_uScriptAct_SetString_27.In(logic_uScriptAct_SetString_Value_27, logic_uScriptAct_SetString_ToUpperCase_27, logic_uScriptAct_SetString_ToLowerCase_27, logic_uScriptAct_SetString_TrimWhitespace_27, out logic_uScriptAct_SetString_Target_27);
        local_atk04hard_defaultname_System_String = (string)logic_uScriptAct_SetString_Target_27;
        bool test_0 = logic_uScriptAct_SetString_uScriptAct_SetString_27.Out;
        if ( true == test_0 )
        {
            Relay_In_30();
        }
    }
    
    /// <summary>
    /// Last name in the chain. atk05 is set before control moves to node 267.
    /// </summary>
    private void Relay_In_30()
    {
        logic_uScriptAct_SetString_uScriptAct_SetString_30.In(logic_uScriptAct_SetString_Value_30, logic_uScriptAct_SetString_ToUpperCase_30, logic_uScriptAct_SetString_ToLowerCase_30, logic_uScriptAct_SetString_TrimWhitespace_30, out logic_uScriptAct_SetString_Target_30);
        local_atk05_defaultname_System_String = (string)logic_uScriptAct_SetString_Target_30;
        bool test_0 = logic_uScriptAct_SetString_uScriptAct_SetString_30.Out;
        if ( true == test_0 )
        {
            Relay_In_267();
        }
    }
    
    private void Relay_SendSignal_37()
    {
        logic_uScriptAct_SendSignal_signalName_37 = local_atk03_defaultname_System_String;
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_37.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_37, logic_uScriptAct_SendSignal_signalName_37);
    }
    
    /// <summary>
    /// The atk04 and atk04hard buttons feed opposite inputs of node 174. A click on the atk04
    /// button takes the False input, and a click on the atk04hard button (Relay_OnButtonClicked_41)
    /// takes the True input.
    /// </summary>
    private void Relay_OnButtonClicked_38()
    {
        Relay_False_174();
    }
    
    private void Relay_OnButtonDown_38()
    {
    }
    
    private void Relay_OnButtonHeld_38()
    {
    }
    
    private void Relay_OnButtonUp_38()
    {
    }
    
    /// <summary>
    /// Fourth button, labelled with the atk04 name; its Out gates the hard-variant button at node
    /// 41.
    /// </summary>
    private void Relay_In_38()
    {
        logic_uScriptAct_GUILayoutButton_Text_38 = (string)local_atk04_defaultname_System_String;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.In(logic_uScriptAct_GUILayoutButton_Text_38, logic_uScriptAct_GUILayoutButton_Texture_38, logic_uScriptAct_GUILayoutButton_Tooltip_38, logic_uScriptAct_GUILayoutButton_Style_38, logic_uScriptAct_GUILayoutButton_Options_38, logic_uScriptAct_GUILayoutButton_identifier_38);
        bool test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.Out;
        if ( true == test_0 )
        {
            Relay_In_41();
        }
    }
    
    private void Relay_SendSignal_39()
    {
        logic_uScriptAct_SendSignal_signalName_39 = local_atk04_defaultname_System_String;
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_39.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_39, logic_uScriptAct_SendSignal_signalName_39);
    }
    
    private void Relay_SendSignal_40()
    {
        logic_uScriptAct_SendSignal_signalName_40 = local_atk05_defaultname_System_String;
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_40.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_40, logic_uScriptAct_SendSignal_signalName_40);
    }
    
    private void Relay_OnButtonClicked_41()
    {
        Relay_True_174();
    }
    
    private void Relay_OnButtonDown_41()
    {
    }
    
    private void Relay_OnButtonHeld_41()
    {
    }
    
    private void Relay_OnButtonUp_41()
    {
    }
    
    /// <summary>
    /// Labelled with the atk04hard name; its Out gates the atk05 button at node 42.
    /// </summary>
    private void Relay_In_41()
    {
        logic_uScriptAct_GUILayoutButton_Text_41 = (string)local_atk04hard_defaultname_System_String;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_41.In(logic_uScriptAct_GUILayoutButton_Text_41, logic_uScriptAct_GUILayoutButton_Texture_41, logic_uScriptAct_GUILayoutButton_Tooltip_41, logic_uScriptAct_GUILayoutButton_Style_41, logic_uScriptAct_GUILayoutButton_Options_41, logic_uScriptAct_GUILayoutButton_identifier_41);
        bool test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_41.Out;
        if ( true == test_0 )
        {
            Relay_In_42();
        }
    }
    
    /// <summary>
    /// A click on the atk05 button goes to False_680.
    /// </summary>
    private void Relay_OnButtonClicked_42()
    {
        Relay_False_680();
    }
    
    private void Relay_OnButtonDown_42()
    {
    }
    
    private void Relay_OnButtonHeld_42()
    {
    }
    
    private void Relay_OnButtonUp_42()
    {
    }
    
    /// <summary>
    /// Last named button in the chain. When drawn it continues to node 678, whose own button events
    /// are handled above.
    /// </summary>
    private void Relay_In_42()
    {
        logic_uScriptAct_GUILayoutButton_Text_42 = (string)local_atk05_defaultname_System_String;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_42.In(logic_uScriptAct_GUILayoutButton_Text_42, logic_uScriptAct_GUILayoutButton_Texture_42, logic_uScriptAct_GUILayoutButton_Tooltip_42, logic_uScriptAct_GUILayoutButton_Style_42, logic_uScriptAct_GUILayoutButton_Options_42, logic_uScriptAct_GUILayoutButton_identifier_42);
        bool test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_42.Out;
        if ( true == test_0 )
        {
            Relay_In_678();
        }
    }
    
    private void Relay_OnButtonClicked_43()
    {
        Relay_SendSignal_44();
    }
    
    private void Relay_OnButtonDown_43()
    {
    }
    
    private void Relay_OnButtonHeld_43()
    {
    }
    
    private void Relay_OnButtonUp_43()
    {
    }
    
    /// <summary>
    /// Button labelled with local_SelectAttack_defaultname_System_String. A click sends a signal
    /// with that same name through Relay_SendSignal_44, and a true Out continues at node 79.
    /// </summary>
    private void Relay_In_43()
    {
        logic_uScriptAct_GUILayoutButton_Text_43 = (string)local_SelectAttack_defaultname_System_String;
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_43.In(logic_uScriptAct_GUILayoutButton_Text_43, logic_uScriptAct_GUILayoutButton_Texture_43, logic_uScriptAct_GUILayoutButton_Tooltip_43, logic_uScriptAct_GUILayoutButton_Style_43, logic_uScriptAct_GUILayoutButton_Options_43, logic_uScriptAct_GUILayoutButton_identifier_43);
        bool test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_43.Out;
        if ( true == test_0 )
        {
            Relay_In_79();
        }
    }
    
    private void Relay_SendSignal_44()
    {
        logic_uScriptAct_SendSignal_signalName_44 = local_SelectAttack_defaultname_System_String;
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_44.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_44, logic_uScriptAct_SendSignal_signalName_44);
    }
    
    /// <summary>
    /// Fetches the boss base through an out parameter into local_BossBase_BossBase, which first
    /// contact (47) and finish first contact (49) later read. The value is stored even when Out is
    /// false; only the name setup at node 20 waits on Out.
    /// </summary>
    private void Relay_In_45()
    {
        logic_uScript_GetBossBase_uScript_GetBossBase_45.In(out logic_uScript_GetBossBase_bossBase_45);
        local_BossBase_BossBase = logic_uScript_GetBossBase_bossBase_45;
        bool test_0 = logic_uScript_GetBossBase_uScript_GetBossBase_45.Out;
        if ( true == test_0 )
        {
            Relay_In_20();
        }
    }
    
    private void Relay_Finished_47()
    {
        Relay_In_49();
    }
    
    private void Relay__Start_47()
    {
        // Expects Relay_In_45 to have already stored the boss base during initialization.
        logic_boss_020_first_contact_bossBase_47 = local_BossBase_BossBase;
        logic_boss_020_first_contact_boss_020_first_contact_47._Start(logic_boss_020_first_contact_bossBase_47);
    }
    
    private void Relay_In_49()
    {
        // Uses the same shared boss base that first contact started with.
        logic_uScript_BossBaseFinishFirstContact_bossBase_49 = local_BossBase_BossBase;
        logic_uScript_BossBaseFinishFirstContact_uScript_BossBaseFinishFirstContact_49.In(logic_uScript_BossBaseFinishFirstContact_bossBase_49);
    }
    
    /// <summary>
    /// Dispatches on the received signal by comparing it against each name in turn: atk01 (50),
    /// atk02 (53), atk03 (59), atk04 (61), atk05 (63). A Same result runs that attack's node, a
    /// Different result tries the next name, and after atk05 control goes to node 271. For example,
    /// a signal equal to the atk03 name gives Different at 50 and 53, then Same at 59, which runs
    /// Relay_In_123.
    /// </summary>
    private void Relay_In_50()
    {
        logic_uScriptCon_CompareString_A_50 = (string)local_signal_System_String;
        logic_uScriptCon_CompareString_B_50 = (string)local_atk01_defaultname_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_50.In(logic_uScriptCon_CompareString_A_50, logic_uScriptCon_CompareString_B_50);
        // Same and Different are read into separate flags and each is checked on its own, so the
        // relay acts on whichever flag the node sets.
        bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_50.Same;
        bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_50.Different;
        if ( true == test_0 )
        {
            Relay_In_120();
        }
        if ( true == test_1 )
        {
            Relay_In_53();
        }
    }
    
    /// <summary>
    /// A match on the atk02 name leads to the same node 120 as an atk01 match.
    /// </summary>
    private void Relay_In_53()
    {
        logic_uScriptCon_CompareString_A_53 = (string)local_signal_System_String;
        logic_uScriptCon_CompareString_B_53 = (string)local_atk02_defaultname_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_53.In(logic_uScriptCon_CompareString_A_53, logic_uScriptCon_CompareString_B_53);
        bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_53.Same;
        bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_53.Different;
        if ( true == test_0 )
        {
            Relay_In_120();
        }
        if ( true == test_1 )
        {
            Relay_In_59();
        }
    }
    
    private void Relay_In_59()
    {
        logic_uScriptCon_CompareString_A_59 = (string)local_signal_System_String;
        logic_uScriptCon_CompareString_B_59 = (string)local_atk03_defaultname_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_59.In(logic_uScriptCon_CompareString_A_59, logic_uScriptCon_CompareString_B_59);
        bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_59.Same;
        bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_59.Different;
        if ( true == test_0 )
        {
            Relay_In_123();
        }
        if ( true == test_1 )
        {
            Relay_In_61();
        }
    }
    
    /// <summary>
    /// Only the plain atk04 name is compared in this chain; a match runs node 127.
    /// </summary>
    private void Relay_In_61()
    {
        logic_uScriptCon_CompareString_A_61 = (string)local_signal_System_String;
        logic_uScriptCon_CompareString_B_61 = (string)local_atk04_defaultname_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_61.In(logic_uScriptCon_CompareString_A_61, logic_uScriptCon_CompareString_B_61);
        bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_61.Same;
        bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_61.Different;
        if ( true == test_0 )
        {
            Relay_In_127();
        }
        if ( true == test_1 )
        {
            Relay_In_63();
        }
    }
    
    private void Relay_In_63()
    {
        logic_uScriptCon_CompareString_A_63 = (string)local_signal_System_String;
        logic_uScriptCon_CompareString_B_63 = (string)local_atk05_defaultname_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_63.In(logic_uScriptCon_CompareString_A_63, logic_uScriptCon_CompareString_B_63);
        bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_63.Same;
        bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_63.Different;
        if ( true == test_0 )
        {
            Relay_In_130();
        }
        if ( true == test_1 )
        {
            Relay_In_271();
        }
    }
    
    /// <summary>
    /// Separate comparison against the SelectAttack name. A match goes to node 199, and anything
    /// else goes to node 392.
    /// </summary>
    private void Relay_In_65()
    {
        logic_uScriptCon_CompareString_A_65 = (string)local_signal_System_String;
        logic_uScriptCon_CompareString_B_65 = (string)local_SelectAttack_defaultname_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_65.In(logic_uScriptCon_CompareString_A_65, logic_uScriptCon_CompareString_B_65);
        bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_65.Same;
        bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_65.Different;
        if ( true == test_0 )
        {
            Relay_In_199();
        }
        if ( true == test_1 )
        {
            Relay_In_392();
        }
    }
    
    /// <summary>
    /// Sets the SelectAttack name, then, when Out is true, sets the attack ID through Relay_In_71.
    /// </summary>
    private void Relay_In_68()
    {
        logic_uScriptAct_SetString_uScriptAct_SetString_68.In(logic_uScriptAct_SetString_Value_68, logic_uScriptAct_SetString_ToUpperCase_68, logic_uScriptAct_SetString_ToLowerCase_68, logic_uScriptAct_SetString_TrimWhitespace_68, out logic_uScriptAct_SetString_Target_68);
        local_SelectAttack_defaultname_System_String = (string)logic_uScriptAct_SetString_Target_68;
        bool test_0 = logic_uScriptAct_SetString_uScriptAct_SetString_68.Out;
        if ( true == test_0 )
        {
            Relay_In_71();
        }
    }
    
    /// <summary>
    /// Overwrites local_atkID_System_Int32 with the node's fixed value. The SelectAttack handlers
    /// write this same local, so whichever runs last decides the ID. Continues at node 74 when Out
    /// is true.
    /// </summary>
    private void Relay_In_71()
    {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_71.In(logic_uScriptAct_SetInt_Value_71, out logic_uScriptAct_SetInt_Target_71);
        local_atkID_System_Int32 = (System.Int32)logic_uScriptAct_SetInt_Target_71;
        bool test_0 = logic_uScriptAct_SetInt_uScriptAct_SetInt_71.Out;
        if ( true == test_0 )
        {
            Relay_In_74();
        }
    }
} //End of class
