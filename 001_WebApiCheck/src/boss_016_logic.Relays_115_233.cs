using System;

public partial class boss_016_logic : uScriptLogic
{
    private void Relay_In_115()
    {
        // Only slot 0 of the target array is written. The length check grows an empty array to
        // length 1 so the write cannot go out of range, while slots past 0 in a longer array keep
        // their old values. Example: a length-0 array becomes length 1 holding atk3_cnt.
        int index0 = 0;
        if (  logic_uScriptAct_Log_Target_115.Length <= index0  ) {
             System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_115, index0 + 1 );
        }
        logic_uScriptAct_Log_Target_115[ index0++ ] = local_atk3_cnt_System_Int32;
        // The log node gets prefix, the one-slot target array and postfix; its Out flag decides
        // whether control moves on to Relay_In_112.
        logic_uScriptAct_Log_uScriptAct_Log_115.In(logic_uScriptAct_Log_Prefix_115, logic_uScriptAct_Log_Target_115, logic_uScriptAct_Log_Postfix_115);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_Log_uScriptAct_Log_115.Out;
        if (  test0  ) {
            Relay_In_112();
        }
    }
    private void Relay_In_117()
    {
        // Second step of the decrement chain started by Relay_In_123: atk2_cnt first, atk3_cnt
        // here, then atk1_cnt in Relay_In_121, each reduced by its own B input.
        logic_uScriptAct_SubtractInt_A_117 = local_atk3_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_117.In(logic_uScriptAct_SubtractInt_A_117, logic_uScriptAct_SubtractInt_B_117, out logic_uScriptAct_SubtractInt_IntResult_117, out logic_uScriptAct_SubtractInt_FloatResult_117);
        // The integer result replaces the shared counter, so the subtraction is applied in place;
        // example: atk3_cnt 5 with B_117 set to 1 becomes 4.
        local_atk3_cnt_System_Int32 = (System.Int32)logic_uScriptAct_SubtractInt_IntResult_117;
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_117.Out;
        if (  test0  ) {
            Relay_In_121();
        }
    }
    private void Relay_In_118()
    {
        int index0 = 0;
        if (  logic_uScriptAct_Log_Target_118.Length <= index0  ) {
             System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_118, index0 + 1 );
        }
        // Logging runs in the order atk1, atk2 (Relay_In_124), atk3 (Relay_In_125), atk4
        // (Relay_In_122), which differs from the decrement order, so each logged value is already
        // decremented.
        logic_uScriptAct_Log_Target_118[ index0++ ] = local_atk1_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_118.In(logic_uScriptAct_Log_Prefix_118, logic_uScriptAct_Log_Target_118, logic_uScriptAct_Log_Postfix_118);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_Log_uScriptAct_Log_118.Out;
        if (  test0  ) {
            Relay_In_124();
        }
    }
    private void Relay_In_120()
    {
        // atk4_cnt takes the SetInt node's Target output, built from its fixed Value_120, before
        // the other three counters are decremented through Relay_In_123.
        logic_uScriptAct_SetInt_uScriptAct_SetInt_120.In(logic_uScriptAct_SetInt_Value_120, out logic_uScriptAct_SetInt_Target_120);
        local_atk4_cnt_System_Int32 = (System.Int32)logic_uScriptAct_SetInt_Target_120;
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_SetInt_uScriptAct_SetInt_120.Out;
        if (  test0  ) {
            Relay_In_123();
        }
    }
    private void Relay_In_121()
    {
        // Last decrement of the chain; its Out leads into the log sequence rather than another
        // subtraction.
        logic_uScriptAct_SubtractInt_A_121 = local_atk1_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_121.In(logic_uScriptAct_SubtractInt_A_121, logic_uScriptAct_SubtractInt_B_121, out logic_uScriptAct_SubtractInt_IntResult_121, out logic_uScriptAct_SubtractInt_FloatResult_121);
        local_atk1_cnt_System_Int32 = (System.Int32)logic_uScriptAct_SubtractInt_IntResult_121;
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_121.Out;
        if (  test0  ) {
            Relay_In_118();
        }
    }
    private void Relay_In_122()
    {
        int index0 = 0;
        if (  logic_uScriptAct_Log_Target_122.Length <= index0  ) {
             System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_122, index0 + 1 );
        }
        // Final log of the chain; no Out check follows, so control ends here.
        logic_uScriptAct_Log_Target_122[ index0++ ] = local_atk4_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_122.In(logic_uScriptAct_Log_Prefix_122, logic_uScriptAct_Log_Target_122, logic_uScriptAct_Log_Postfix_122);
    }
    private void Relay_In_123()
    {
        logic_uScriptAct_SubtractInt_A_123 = local_atk2_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_123.In(logic_uScriptAct_SubtractInt_A_123, logic_uScriptAct_SubtractInt_B_123, out logic_uScriptAct_SubtractInt_IntResult_123, out logic_uScriptAct_SubtractInt_FloatResult_123);
        local_atk2_cnt_System_Int32 = (System.Int32)logic_uScriptAct_SubtractInt_IntResult_123;
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_123.Out;
        if (  test0  ) {
            Relay_In_117();
        }
    }
    private void Relay_In_124()
    {
        int index0 = 0;
        if (  logic_uScriptAct_Log_Target_124.Length <= index0  ) {
             System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_124, index0 + 1 );
        }
        logic_uScriptAct_Log_Target_124[ index0++ ] = local_atk2_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_124.In(logic_uScriptAct_Log_Prefix_124, logic_uScriptAct_Log_Target_124, logic_uScriptAct_Log_Postfix_124);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_Log_uScriptAct_Log_124.Out;
        if (  test0  ) {
            Relay_In_125();
        }
    }
    private void Relay_In_125()
    {
        int index0 = 0;
        if (  logic_uScriptAct_Log_Target_125.Length <= index0  ) {
             System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_125, index0 + 1 );
        }
        logic_uScriptAct_Log_Target_125[ index0++ ] = local_atk3_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_125.In(logic_uScriptAct_Log_Prefix_125, logic_uScriptAct_Log_Target_125, logic_uScriptAct_Log_Postfix_125);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_Log_uScriptAct_Log_125.Out;
        if (  test0  ) {
            Relay_In_122();
        }
    }
    private void Relay_In_138()
    {
        // The signal stored by Relay_OnReceiveSignal_179 is compared with the fixed B_138;
        // Different falls through to 144, then 206, then 229, so signals are tested in that order.
        logic_uScriptCon_CompareString_A_138 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_138.In(logic_uScriptCon_CompareString_A_138, logic_uScriptCon_CompareString_B_138);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_138.Same;
        bool test1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_138.Different;
        // Same and Different are tested as two separate ifs rather than if/else, so the branches
        // taken follow exactly the flags the node sets.
        if (  test0  ) {
            Relay_In_140();
        }
        if (  test1  ) {
            Relay_In_144();
        }
    }
    private void Relay_In_140()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_140.In(logic_uScript_DelayFixed_Duration_140, logic_uScript_DelayFixed_SingleFrame_140, logic_uScript_DelayFixed_StopSignal_140);
        // The driven flag is set true after In; Relay_DrivenDelay_140 later overwrites it with the
        // node's own DrivenDelay() result.
        logic_uScript_DelayFixed_DrivenDelay_140 = true;
        // Relay OUT-nodes;
        bool test0 = logic_uScript_DelayFixed_uScript_DelayFixed_140.AfterDelay;
        // If AfterDelay is already set on this call, the signal is sent at once without waiting
        // for a poll.
        if (  test0  ) {
            Relay_SendSignal_152();
        }
    }
    private void Relay_Stop_140()
    {
        // Stop gets the same inputs as In and its outputs are handled the same way, so a stop that
        // reports AfterDelay still reaches SendSignal_152.
        logic_uScript_DelayFixed_uScript_DelayFixed_140.Stop(logic_uScript_DelayFixed_Duration_140, logic_uScript_DelayFixed_SingleFrame_140, logic_uScript_DelayFixed_StopSignal_140);
        logic_uScript_DelayFixed_DrivenDelay_140 = true;
        // Relay OUT-nodes;
        bool test0 = logic_uScript_DelayFixed_uScript_DelayFixed_140.AfterDelay;
        if (  test0  ) {
            Relay_SendSignal_152();
        }
    }
    private void Relay_DrivenDelay_140()
    {
        // Polling path: both the DrivenDelay() result and AfterDelay must be true for the chain to
        // continue; a false poll changes nothing downstream.
        logic_uScript_DelayFixed_DrivenDelay_140 = logic_uScript_DelayFixed_uScript_DelayFixed_140.DrivenDelay();
        if ( logic_uScript_DelayFixed_DrivenDelay_140 && logic_uScript_DelayFixed_uScript_DelayFixed_140.AfterDelay ) {
            Relay_SendSignal_152();
        }
    }
    private void Relay_In_142()
    {
        // Copies the shared boss reference in before firing the named trigger; reached from
        // Relay_In_153 when local_none_target_System_Boolean is false.
        logic_uScript_BossBaseStateSetTrigger_bossBase_142 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_142.In(logic_uScript_BossBaseStateSetTrigger_bossBase_142, logic_uScript_BossBaseStateSetTrigger_name_142, logic_uScript_BossBaseStateSetTrigger_hostOnly_142);
    }
    private void Relay_In_144()
    {
        // Second signal test: Same starts the nearest-target search, Different moves on to
        // Relay_In_206.
        logic_uScriptCon_CompareString_A_144 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_144.In(logic_uScriptCon_CompareString_A_144, logic_uScriptCon_CompareString_B_144);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_144.Same;
        bool test1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_144.Different;
        if (  test0  ) {
            Relay_In_147();
        }
        if (  test1  ) {
            Relay_In_206();
        }
    }
    private void Relay_In_147()
    {
        logic_uScript_BossBaseFindTargetNearest_bossBase_147 = local_BossBase_BossBase;
        // target is passed by ref and copied back, so the nearest-target node may overwrite the
        // shared point that the pie searches later start from.
        logic_uScript_BossBaseFindTargetNearest_point_147 = target;
        logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_147.In(logic_uScript_BossBaseFindTargetNearest_bossBase_147, logic_uScript_BossBaseFindTargetNearest_hostOnly_147, ref logic_uScript_BossBaseFindTargetNearest_point_147);
        target = (UnityEngine.Vector3)logic_uScript_BossBaseFindTargetNearest_point_147;
        // Relay OUT-nodes;
        bool test0 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_147.Found;
        bool test1 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_147.NotFound;
        // Found clears local_none_target_System_Boolean through node 148's False input and
        // NotFound sets it through node 151's True input; two separate SetBool nodes write the
        // same field.
        if (  test0  ) {
            Relay_False_148();
        }
        if (  test1  ) {
            Relay_True_151();
        }
    }
    private void Relay_True_148()
    {
        // Each SetBool relay copies its node's Target output straight into the shared flag; the
        // True and False relays of one node write the same field.
        logic_uScriptAct_SetBool_uScriptAct_SetBool_148.True(out logic_uScriptAct_SetBool_Target_148);
        local_none_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_148;
    }
    private void Relay_False_148()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_148.False(out logic_uScriptAct_SetBool_Target_148);
        local_none_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_148;
    }
    private void Relay_True_151()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_151.True(out logic_uScriptAct_SetBool_Target_151);
        local_none_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_151;
    }
    private void Relay_False_151()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_151.False(out logic_uScriptAct_SetBool_Target_151);
        local_none_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_151;
    }
    private void Relay_SendSignal_152()
    {
        // After the signal is sent, Relay_In_153 reads local_none_target_System_Boolean as last
        // set by a target search to choose the next step.
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_152.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_152, logic_uScriptAct_SendSignal_signalName_152);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_152.Out;
        if (  test0  ) {
            Relay_In_153();
        }
    }
    private void Relay_In_153()
    {
        logic_uScriptCon_CompareBool_Bool_153 = local_none_target_System_Boolean;
        // True, which the searches set on NotFound, sends signal 155; False fires the trigger in
        // Relay_In_142.
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_153.In(logic_uScriptCon_CompareBool_Bool_153);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_153.True;
        bool test1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_153.False;
        if (  test0  ) {
            Relay_SendSignal_155();
        }
        if (  test1  ) {
            Relay_In_142();
        }
    }
    private void Relay_SendSignal_155()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_155.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_155, logic_uScriptAct_SendSignal_signalName_155);
    }
    private void Relay_In_163()
    {
        // Reached from the No branch of Relay_In_221, so this is the second animator state check
        // on the same stored hash; Yes goes to 845, No to 600.
        logic_uScript_MecanimStateIs_hash_163 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_163.In(logic_uScript_MecanimStateIs_hash_163, logic_uScript_MecanimStateIs_name_163, logic_uScript_MecanimStateIs_hostOnly_163);
        // Relay OUT-nodes;
        bool test0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_163.Yes;
        bool test1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_163.No;
        if (  test0  ) {
            Relay_In_845();
        }
        if (  test1  ) {
            Relay_In_600();
        }
    }
    private void Relay_SendSignal_166()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_166.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_166, logic_uScriptAct_SendSignal_signalName_166);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_166.Out;
        if (  test0  ) {
            Relay_In_171();
        }
    }
    private void Relay_OnBecameHostHandler_168()
    {
        // Order matters: the interruption is raised before SendSignal_175, whose Out chains to
        // SendSignal_166 and then the integer state set in Relay_In_171.
        Relay_Rise_169();
        Relay_SendSignal_175();
    }
    private void Relay_Rise_169()
    {
        logic_uScript_RiseInterruption_uScript_RiseInterruption_169.Rise(logic_uScript_RiseInterruption_objectToSignal_169, logic_uScript_RiseInterruption_signalName_169);
    }
    private void Relay_In_171()
    {
        logic_uScript_BossBaseStateSetInt_bossBase_171 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_171.In(logic_uScript_BossBaseStateSetInt_bossBase_171, logic_uScript_BossBaseStateSetInt_name_171, logic_uScript_BossBaseStateSetInt_value_171, logic_uScript_BossBaseStateSetInt_hostOnly_171);
    }
    private void Relay_SendSignal_175()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_175.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_175, logic_uScriptAct_SendSignal_signalName_175);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_175.Out;
        if (  test0  ) {
            Relay_SendSignal_166();
        }
    }
    private void Relay_OnReceiveSignal_179()
    {
        // The event's string is kept in local_signal_System_String, which the comparisons in 138,
        // 144, 206 and 229 read when they run.
        local_signal_System_String = event_UnityEngine_GameObject_Signal_179;
        Relay_In_34();
    }
    private void Relay_In_182()
    {
        // Reached from the LessThanOrEqualTo branch of Relay_In_187; atk_cnt grows by B_182, then
        // Relay_In_189 writes the attack ID into the boss state.
        logic_uScriptAct_AddInt_v2_A_182 = local_atk_cnt_System_Int32;
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_182.In(logic_uScriptAct_AddInt_v2_A_182, logic_uScriptAct_AddInt_v2_B_182, out logic_uScriptAct_AddInt_v2_IntResult_182, out logic_uScriptAct_AddInt_v2_FloatResult_182);
        local_atk_cnt_System_Int32 = (System.Int32)logic_uScriptAct_AddInt_v2_IntResult_182;
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_182.Out;
        if (  test0  ) {
            Relay_In_189();
        }
    }
    private void Relay_In_187()
    {
        // local_life_System_Single holds the percentage output of Relay_In_188, not the raw life;
        // above B_187 signal 191 is sent, at or below it Relay_In_182 advances atk_cnt.
        logic_uScriptCon_CompareFloat_A_187 = local_life_System_Single;
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_187.In(logic_uScriptCon_CompareFloat_A_187, logic_uScriptCon_CompareFloat_B_187);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_187.GreaterThan;
        bool test1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_187.LessThanOrEqualTo;
        if (  test0  ) {
            Relay_SendSignal_191();
        }
        if (  test1  ) {
            Relay_In_182();
        }
    }
    private void Relay_In_188()
    {
        logic_uScript_BossBaseGetLife_bossBase_188 = local_BossBase_BossBase;
        // Of the three outputs only the percentage is copied into a shared field; life and maxLife
        // stay in the node's output fields.
        logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_188.In(logic_uScript_BossBaseGetLife_bossBase_188, out logic_uScript_BossBaseGetLife_life_188, out logic_uScript_BossBaseGetLife_maxLife_188, out logic_uScript_BossBaseGetLife_percentage_188);
        local_life_System_Single = (System.Single)logic_uScript_BossBaseGetLife_percentage_188;
        // Relay OUT-nodes;
        bool test0 = logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_188.Out;
        if (  test0  ) {
            Relay_In_187();
        }
    }
    private void Relay_In_189()
    {
        logic_uScript_BossBaseStateSetInt_bossBase_189 = local_BossBase_BossBase;
        // The value written is local__atk_ID_System_Int32, not the counter that Relay_In_182 just
        // incremented.
        logic_uScript_BossBaseStateSetInt_value_189 = local__atk_ID_System_Int32;
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_189.In(logic_uScript_BossBaseStateSetInt_bossBase_189, logic_uScript_BossBaseStateSetInt_name_189, logic_uScript_BossBaseStateSetInt_value_189, logic_uScript_BossBaseStateSetInt_hostOnly_189);
    }
    private void Relay_In_190()
    {
        // Gate on atk4_cnt: above B_190 the life check runs, at or below it signal 191 is sent
        // directly, so signal 191 is reached either when the count is low or when life is above
        // B_187.
        logic_uScriptCon_CompareInt_A_190 = local_atk4_cnt_System_Int32;
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_190.In(logic_uScriptCon_CompareInt_A_190, logic_uScriptCon_CompareInt_B_190);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_190.GreaterThan;
        bool test1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_190.LessThanOrEqualTo;
        if (  test0  ) {
            Relay_In_188();
        }
        if (  test1  ) {
            Relay_SendSignal_191();
        }
    }
    private void Relay_SendSignal_191()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_191.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_191, logic_uScriptAct_SendSignal_signalName_191);
    }
    private void Relay_In_193()
    {
        // Relays 193, 195 and 197 each add their own B to atk4_cnt and differ only in where they
        // continue: 97, 102 or 109.
        logic_uScriptAct_AddInt_v2_A_193 = local_atk4_cnt_System_Int32;
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_193.In(logic_uScriptAct_AddInt_v2_A_193, logic_uScriptAct_AddInt_v2_B_193, out logic_uScriptAct_AddInt_v2_IntResult_193, out logic_uScriptAct_AddInt_v2_FloatResult_193);
        local_atk4_cnt_System_Int32 = (System.Int32)logic_uScriptAct_AddInt_v2_IntResult_193;
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_193.Out;
        if (  test0  ) {
            Relay_In_97();
        }
    }
    private void Relay_In_195()
    {
        logic_uScriptAct_AddInt_v2_A_195 = local_atk4_cnt_System_Int32;
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_195.In(logic_uScriptAct_AddInt_v2_A_195, logic_uScriptAct_AddInt_v2_B_195, out logic_uScriptAct_AddInt_v2_IntResult_195, out logic_uScriptAct_AddInt_v2_FloatResult_195);
        local_atk4_cnt_System_Int32 = (System.Int32)logic_uScriptAct_AddInt_v2_IntResult_195;
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_195.Out;
        if (  test0  ) {
            Relay_In_102();
        }
    }
    private void Relay_In_197()
    {
        logic_uScriptAct_AddInt_v2_A_197 = local_atk4_cnt_System_Int32;
        logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_197.In(logic_uScriptAct_AddInt_v2_A_197, logic_uScriptAct_AddInt_v2_B_197, out logic_uScriptAct_AddInt_v2_IntResult_197, out logic_uScriptAct_AddInt_v2_FloatResult_197);
        local_atk4_cnt_System_Int32 = (System.Int32)logic_uScriptAct_AddInt_v2_IntResult_197;
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_197.Out;
        if (  test0  ) {
            Relay_In_109();
        }
    }
    private void Relay_In_202()
    {
        logic_uScript_BossBaseFindTargetPie_bossBase_202 = local_BossBase_BossBase;
        // Second pie search, run when Relay_In_216 finds nothing; it starts from the target point
        // as that search left it.
        logic_uScript_BossBaseFindTargetPie_point_202 = target;
        logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_202.In(logic_uScript_BossBaseFindTargetPie_bossBase_202, logic_uScript_BossBaseFindTargetPie_origin_202, logic_uScript_BossBaseFindTargetPie_degree_202, logic_uScript_BossBaseFindTargetPie_limit_202, logic_uScript_BossBaseFindTargetPie_related_202, logic_uScript_BossBaseFindTargetPie_doubleSide_202, logic_uScript_BossBaseFindTargetPie_hostOnly_202, ref logic_uScript_BossBaseFindTargetPie_point_202);
        target = (UnityEngine.Vector3)logic_uScript_BossBaseFindTargetPie_point_202;
        // Relay OUT-nodes;
        bool test0 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_202.Found;
        bool test1 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_202.NotFound;
        // Found sets left_target and clears none_target; NotFound clears left_target and sets
        // none_target, so none_target ends true only when both pie searches failed.
        if (  test0  ) {
            Relay_True_211();
            Relay_False_214();
        }
        if (  test1  ) {
            Relay_False_211();
            Relay_True_214();
        }
    }
    private void Relay_True_204()
    {
        // Both the True and False inputs of node 204 continue to Relay_False_212, so the left flag
        // is cleared before the pie searches either way.
        logic_uScriptAct_SetBool_uScriptAct_SetBool_204.True(out logic_uScriptAct_SetBool_Target_204);
        local_right_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_204;
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_204.Out;
        if (  test0  ) {
            Relay_False_212();
        }
    }
    private void Relay_False_204()
    {
        // Reached from the match in Relay_In_206: right_target is cleared here and left_target in
        // Relay_False_212, so flags from an earlier search cannot survive a failed one.
        logic_uScriptAct_SetBool_uScriptAct_SetBool_204.False(out logic_uScriptAct_SetBool_Target_204);
        local_right_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_204;
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_204.Out;
        if (  test0  ) {
            Relay_False_212();
        }
    }
    private void Relay_In_206()
    {
        // Third signal test: Same resets the side flags and starts the pie searches, Different
        // hands on to Relay_In_229.
        logic_uScriptCon_CompareString_A_206 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_206.In(logic_uScriptCon_CompareString_A_206, logic_uScriptCon_CompareString_B_206);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_206.Same;
        bool test1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_206.Different;
        if (  test0  ) {
            Relay_False_204();
        }
        if (  test1  ) {
            Relay_In_229();
        }
    }
    private void Relay_True_211()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_211.True(out logic_uScriptAct_SetBool_Target_211);
        local_left_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_211;
    }
    private void Relay_False_211()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_211.False(out logic_uScriptAct_SetBool_Target_211);
        local_left_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_211;
    }
    private void Relay_True_212()
    {
        // Either value of left_target leads into the first pie search at Relay_In_216.
        logic_uScriptAct_SetBool_uScriptAct_SetBool_212.True(out logic_uScriptAct_SetBool_Target_212);
        local_left_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_212;
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_212.Out;
        if (  test0  ) {
            Relay_In_216();
        }
    }
    private void Relay_False_212()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_212.False(out logic_uScriptAct_SetBool_Target_212);
        local_left_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_212;
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_212.Out;
        if (  test0  ) {
            Relay_In_216();
        }
    }
    private void Relay_True_214()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_214.True(out logic_uScriptAct_SetBool_Target_214);
        local_none_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_214;
    }
    private void Relay_False_214()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_214.False(out logic_uScriptAct_SetBool_Target_214);
        local_none_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_214;
    }
    private void Relay_True_215()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_215.True(out logic_uScriptAct_SetBool_Target_215);
        local_right_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_215;
    }
    private void Relay_False_215()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_215.False(out logic_uScriptAct_SetBool_Target_215);
        local_right_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_215;
    }
    private void Relay_In_216()
    {
        logic_uScript_BossBaseFindTargetPie_bossBase_216 = local_BossBase_BossBase;
        // Example: no target on either side gives right false, left false and none true; a hit on
        // this first search gives right true and none false, and leaves left false from
        // Relay_False_212.
        logic_uScript_BossBaseFindTargetPie_point_216 = target;
        logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_216.In(logic_uScript_BossBaseFindTargetPie_bossBase_216, logic_uScript_BossBaseFindTargetPie_origin_216, logic_uScript_BossBaseFindTargetPie_degree_216, logic_uScript_BossBaseFindTargetPie_limit_216, logic_uScript_BossBaseFindTargetPie_related_216, logic_uScript_BossBaseFindTargetPie_doubleSide_216, logic_uScript_BossBaseFindTargetPie_hostOnly_216, ref logic_uScript_BossBaseFindTargetPie_point_216);
        target = (UnityEngine.Vector3)logic_uScript_BossBaseFindTargetPie_point_216;
        // Relay OUT-nodes;
        bool test0 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_216.Found;
        bool test1 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_216.NotFound;
        // Found sets right_target and clears none_target; NotFound clears right_target and tries
        // the second search in Relay_In_202, whose result decides left_target and none_target.
        if (  test0  ) {
            Relay_True_215();
            Relay_False_214();
        }
        if (  test1  ) {
            Relay_False_215();
            Relay_In_202();
        }
    }
    private void Relay_In_219()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_219 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_219.In(logic_uScript_BossBaseStateSetTrigger_bossBase_219, logic_uScript_BossBaseStateSetTrigger_name_219, logic_uScript_BossBaseStateSetTrigger_hostOnly_219);
    }
    private void Relay_In_221()
    {
        // Yes moves the boss to the stored center point; No falls back to the second state check
        // in Relay_In_163.
        logic_uScript_MecanimStateIs_hash_221 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_221.In(logic_uScript_MecanimStateIs_hash_221, logic_uScript_MecanimStateIs_name_221, logic_uScript_MecanimStateIs_hostOnly_221);
        // Relay OUT-nodes;
        bool test0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_221.Yes;
        bool test1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_221.No;
        if (  test0  ) {
            Relay_In_223();
        }
        if (  test1  ) {
            Relay_In_163();
        }
    }
    private void Relay_In_223()
    {
        // Boss, destination and speed are read from the shared fields at call time; range and stop
        // signals come from the node's fixed fields.
        logic_uScript_BossBaseMoveTo_bossBase0_223 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveTo_to0_223 = local_center_UnityEngine_Vector3;
        logic_uScript_BossBaseMoveTo_speed0_223 = local_move_speed_System_Single;
        logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_223.In(logic_uScript_BossBaseMoveTo_bossBase0_223, logic_uScript_BossBaseMoveTo_to0_223, logic_uScript_BossBaseMoveTo_range0_223, logic_uScript_BossBaseMoveTo_speed0_223, logic_uScript_BossBaseMoveTo_stopSignals_223);
        // The driven flag is set true after In; Relay_Driven_223 later replaces it with the node's
        // Driven() result.
        logic_uScript_BossBaseMoveTo_Driven_223 = true;
        // Relay OUT-nodes;
        bool test0 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_223.Immediate;
        bool test1 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_223.Finished;
        // Immediate sends control to Relay_False_593 and Finished fires the trigger in
        // Relay_In_226; as separate ifs, both run if the node reports both.
        if (  test0  ) {
            Relay_False_593();
        }
        if (  test1  ) {
            Relay_In_226();
        }
    }
    private void Relay_Cancel_223()
    {
        // Cancel gets the same freshly copied inputs as In and routes its outputs the same way.
        logic_uScript_BossBaseMoveTo_bossBase0_223 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveTo_to0_223 = local_center_UnityEngine_Vector3;
        logic_uScript_BossBaseMoveTo_speed0_223 = local_move_speed_System_Single;
        logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_223.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_223, logic_uScript_BossBaseMoveTo_to0_223, logic_uScript_BossBaseMoveTo_range0_223, logic_uScript_BossBaseMoveTo_speed0_223, logic_uScript_BossBaseMoveTo_stopSignals_223);
        logic_uScript_BossBaseMoveTo_Driven_223 = true;
        // Relay OUT-nodes;
        bool test0 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_223.Immediate;
        bool test1 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_223.Finished;
        if (  test0  ) {
            Relay_False_593();
        }
        if (  test1  ) {
            Relay_In_226();
        }
    }
    private void Relay_Driven_223()
    {
        // Inputs are refreshed from the shared fields on every poll even though Driven() itself
        // takes no arguments.
        logic_uScript_BossBaseMoveTo_bossBase0_223 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveTo_to0_223 = local_center_UnityEngine_Vector3;
        logic_uScript_BossBaseMoveTo_speed0_223 = local_move_speed_System_Single;
        logic_uScript_BossBaseMoveTo_Driven_223 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_223.Driven();
        // Outputs are checked only when Driven() returns true, so a false poll skips both
        // Immediate and Finished.
        if ( logic_uScript_BossBaseMoveTo_Driven_223 ) {
            // Relay OUT-nodes;
            if ( logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_223.Immediate ) {
                Relay_False_593();
            }
            if ( logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_223.Finished ) {
                Relay_In_226();
            }
        }
    }
    private void Relay_In_226()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_226 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_226.In(logic_uScript_BossBaseStateSetTrigger_bossBase_226, logic_uScript_BossBaseStateSetTrigger_name_226, logic_uScript_BossBaseStateSetTrigger_hostOnly_226);
    }
    private void Relay_In_229()
    {
        // Fourth signal test: Same goes to Relay_In_813, Different to Relay_In_451.
        logic_uScriptCon_CompareString_A_229 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_229.In(logic_uScriptCon_CompareString_A_229, logic_uScriptCon_CompareString_B_229);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_229.Same;
        bool test1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_229.Different;
        if (  test0  ) {
            Relay_In_813();
        }
        if (  test1  ) {
            Relay_In_451();
        }
    }
    private void Relay_SendSignal_233()
    {
        // Sends the configured signal, then continues to Relay_In_234 if the node reports Out.
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_233.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_233, logic_uScriptAct_SendSignal_signalName_233);
        // Relay OUT-nodes;
        bool test0 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_233.Out;
        if (  test0  ) {
            Relay_In_234();
        }
    }
}
