public partial class boss_012_logic : uScriptLogic
{
    /// <summary>
    /// Stores true into local_special4_on_System_Boolean through SetBool node 1099, then continues
    /// into Relay_In_1096 when the node reports Out. Relay_True_1186 and Relay_False_1186 also
    /// write this local, so its value is whatever the relay that ran last stored.
    /// </summary>
    private void Relay_True_1099()
    {
        // The node writes its result into logic_uScriptAct_SetBool_Target_1099 first, and the
        // block below copies that field into the local. The local therefore changes only after
        // True has returned.
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1099.True(out logic_uScriptAct_SetBool_Target_1099);
        {
            local_special4_on_System_Boolean = logic_uScriptAct_SetBool_Target_1099;
        }
        
        // Out is read once, right after True, and the branch uses that captured value.
        // Relay_In_1096 runs only when the node reports Out.
        System.Boolean logic_uScriptAct_SetBool_uScriptAct_SetBool_Out_1099 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1099.Out;
        
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_Out_1099 == true)
        {
            Relay_In_1096();
        }
        
    }
    
    /// <summary>
    /// Does the same as Relay_True_1099 with false instead of true, on the same node instance and
    /// into the same local. Both relays share one continuation, Relay_In_1096, and differ only in
    /// the stored value.
    /// </summary>
    private void Relay_False_1099()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1099.False(out logic_uScriptAct_SetBool_Target_1099);
        {
            local_special4_on_System_Boolean = logic_uScriptAct_SetBool_Target_1099;
        }
        
        System.Boolean logic_uScriptAct_SetBool_uScriptAct_SetBool_Out_1099 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1099.Out;
        
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_Out_1099 == true)
        {
            Relay_In_1096();
        }
        
    }
    
    /// <summary>
    /// Creates a model effect for local_BossBase_BossBase at
    /// local_special_chg_p2_UnityEngine_Vector3, using the name already held in
    /// logic_uScript_BossBaseCreateModelEffect_name_1102. The returned body is kept in
    /// local_special4_BossEffectBody, which is the only place in this file that fills that local.
    /// Relay_In_1181 later destroys whatever body that local holds.
    /// </summary>
    private void Relay_In_1102()
    {
        {
            // Both inputs are reloaded from their locals on every call. If the boss or position
            // changed since the last run, the new value is the one used.
            logic_uScript_BossBaseCreateModelEffect_bossBase_1102 = local_BossBase_BossBase; // pass local variable to node's property. 
        }
        {
            logic_uScript_BossBaseCreateModelEffect_position_1102 = local_special_chg_p2_UnityEngine_Vector3; // pass local variable to node's property. 
        }
        
        // The name argument is not reassigned in this file, so it keeps whatever value the field
        // already holds.
        logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1102.In(logic_uScript_BossBaseCreateModelEffect_bossBase_1102, logic_uScript_BossBaseCreateModelEffect_name_1102, logic_uScript_BossBaseCreateModelEffect_position_1102, out logic_uScript_BossBaseCreateModelEffect_effectBody_1102);
        
        
        {
            // The body is copied whether or not the node reports Out. No relay follows this node,
            // so control stops here.
            local_special4_BossEffectBody = logic_uScript_BossBaseCreateModelEffect_effectBody_1102;
        }
        
    }
    
    /// <summary>
    /// Starts fixed delay node 1104 with its stored duration, single-frame and stop-signal fields,
    /// none of which is assigned in this file. Once the node reports AfterDelay, it runs
    /// Relay_In_1102, which creates the special4 model effect.
    /// </summary>
    private void Relay_In_1104()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1104.In(logic_uScript_DelayFixed_Duration_1104, logic_uScript_DelayFixed_SingleFrame_1104, logic_uScript_DelayFixed_StopSignal_1104);
        
        
        // The DrivenDelay field is set true after each In call. In this file, only
        // Relay_DrivenDelay_1104 overwrites it, replacing it with the node's own DrivenDelay()
        // result.
        logic_uScript_DelayFixed_DrivenDelay_1104 = true;
        
        // If AfterDelay is already true right after In, Relay_In_1102 runs at once. Otherwise the
        // continuation waits until Relay_DrivenDelay_1104 sees both flags true.
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1104 = logic_uScript_DelayFixed_uScript_DelayFixed_1104.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1104 == true)
        {
            Relay_In_1102();
        }
        
    }
    
    /// <summary>
    /// Calls Stop on node 1104 with the same three inputs as In. Afterwards it still sets the
    /// DrivenDelay field, and it still runs Relay_In_1102 if the node reports AfterDelay, in the
    /// same way as Relay_In_1104.
    /// </summary>
    private void Relay_Stop_1104()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1104.Stop(logic_uScript_DelayFixed_Duration_1104, logic_uScript_DelayFixed_SingleFrame_1104, logic_uScript_DelayFixed_StopSignal_1104);
        
        
        logic_uScript_DelayFixed_DrivenDelay_1104 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1104 = logic_uScript_DelayFixed_uScript_DelayFixed_1104.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1104 == true)
        {
            Relay_In_1102();
        }
        
    }
    
    /// <summary>
    /// Polls node 1104 and stores the returned flag in the DrivenDelay field. The continuation
    /// needs that flag and AfterDelay both true. For example, a true DrivenDelay() with AfterDelay
    /// still false stores true but does not call Relay_In_1102.
    /// </summary>
    private void Relay_DrivenDelay_1104()
    {
        logic_uScript_DelayFixed_DrivenDelay_1104 = logic_uScript_DelayFixed_uScript_DelayFixed_1104.DrivenDelay();
        
        if (logic_uScript_DelayFixed_DrivenDelay_1104 == true && logic_uScript_DelayFixed_uScript_DelayFixed_1104.AfterDelay == true)
        {
            Relay_In_1102();
        }
        
    }
    
    /// <summary>
    /// This is the first of three chained delays, nodes 1105, 1111 and 1114. Each takes its
    /// duration from local_special_chg_time_cnt_System_Single. The method is reached from
    /// Relay_SendSignal_1110, and once AfterDelay is reported it sends signal 1107, which starts
    /// delay 1111.
    /// </summary>
    private void Relay_In_1105()
    {
        {
            // The duration is copied on every entry, including Stop and DrivenDelay. A new value
            // written to local_special_chg_time_cnt_System_Single between calls reaches the node
            // on its next relay call.
            logic_uScript_DelayFixed_Duration_1105 = local_special_chg_time_cnt_System_Single; // pass local variable to node's property. 
        }
        
        logic_uScript_DelayFixed_uScript_DelayFixed_1105.In(logic_uScript_DelayFixed_Duration_1105, logic_uScript_DelayFixed_SingleFrame_1105, logic_uScript_DelayFixed_StopSignal_1105);
        
        
        // The DrivenDelay field is set true after In here too. Relay_DrivenDelay_1105 is the only
        // method in this file that replaces it, using the node's poll result.
        logic_uScript_DelayFixed_DrivenDelay_1105 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1105 = logic_uScript_DelayFixed_uScript_DelayFixed_1105.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1105 == true)
        {
            Relay_SendSignal_1107();
        }
        
    }
    
    /// <summary>
    /// The Stop path for node 1105 refreshes the duration the same way In does. It can still
    /// continue into Relay_SendSignal_1107 when the node reports AfterDelay after Stop.
    /// </summary>
    private void Relay_Stop_1105()
    {
        {
            logic_uScript_DelayFixed_Duration_1105 = local_special_chg_time_cnt_System_Single; // pass local variable to node's property. 
        }
        
        logic_uScript_DelayFixed_uScript_DelayFixed_1105.Stop(logic_uScript_DelayFixed_Duration_1105, logic_uScript_DelayFixed_SingleFrame_1105, logic_uScript_DelayFixed_StopSignal_1105);
        
        
        logic_uScript_DelayFixed_DrivenDelay_1105 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1105 = logic_uScript_DelayFixed_uScript_DelayFixed_1105.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1105 == true)
        {
            Relay_SendSignal_1107();
        }
        
    }
    
    /// <summary>
    /// The polled path for node 1105. The duration field is refreshed before DrivenDelay() even
    /// though that call takes no arguments, which keeps the field in step with the local for the
    /// next In or Stop call.
    /// </summary>
    private void Relay_DrivenDelay_1105()
    {
        {
            logic_uScript_DelayFixed_Duration_1105 = local_special_chg_time_cnt_System_Single; // pass local variable to node's property. 
        }
        
        // The poll result replaces the field's value. Relay_SendSignal_1107 runs only when this
        // result and AfterDelay are both true.
        logic_uScript_DelayFixed_DrivenDelay_1105 = logic_uScript_DelayFixed_uScript_DelayFixed_1105.DrivenDelay();
        
        if (logic_uScript_DelayFixed_DrivenDelay_1105 == true && logic_uScript_DelayFixed_uScript_DelayFixed_1105.AfterDelay == true)
        {
            Relay_SendSignal_1107();
        }
        
    }
    
    /// <summary>
    /// Sends signal 1107 to its configured target and, on Out, starts the second delay, node 1111.
    /// The target object and the signal name are both fields that are not assigned in this file.
    /// </summary>
    private void Relay_SendSignal_1107()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1107.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1107, logic_uScriptAct_SendSignal_signalName_1107);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1107 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1107.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1107 == true)
        {
            Relay_In_1111();
        }
        
    }
    
    /// <summary>
    /// Sends signal 1108, the last signal of the chain that starts at Relay_SendSignal_1110. On Out
    /// it runs Relay_In_1116, which writes a value into local_special_chg_cnt_System_Int32.
    /// </summary>
    private void Relay_SendSignal_1108()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1108.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1108, logic_uScriptAct_SendSignal_signalName_1108);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1108 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1108.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1108 == true)
        {
            Relay_In_1116();
        }
        
    }
    
    /// <summary>
    /// Sends signal 1109 after delay 1111 has finished, then starts the third delay, node 1114.
    /// </summary>
    private void Relay_SendSignal_1109()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1109.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1109, logic_uScriptAct_SendSignal_signalName_1109);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1109 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1109.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1109 == true)
        {
            Relay_In_1114();
        }
        
    }
    
    /// <summary>
    /// This is the entry to the first timed chain in this file. The order is signal 1110, delay
    /// 1105, signal 1107, delay 1111, signal 1109, delay 1114, signal 1108, then SetInt 1116. Each
    /// step is taken only when the step before it reports Out or AfterDelay, so the signals fire in
    /// the order 1110, 1107, 1109, 1108. If any node withholds its flag, the chain stops at that
    /// point.
    /// </summary>
    private void Relay_SendSignal_1110()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1110.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1110, logic_uScriptAct_SendSignal_signalName_1110);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1110 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1110.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1110 == true)
        {
            Relay_In_1105();
        }
        
    }
    
    /// <summary>
    /// Second delay of the chain, started by Relay_SendSignal_1107. When AfterDelay is reported, it
    /// sends signal 1109.
    /// </summary>
    private void Relay_In_1111()
    {
        {
            logic_uScript_DelayFixed_Duration_1111 = local_special_chg_time_cnt_System_Single; // pass local variable to node's property. 
        }
        
        logic_uScript_DelayFixed_uScript_DelayFixed_1111.In(logic_uScript_DelayFixed_Duration_1111, logic_uScript_DelayFixed_SingleFrame_1111, logic_uScript_DelayFixed_StopSignal_1111);
        
        
        // As with node 1105, this flag is set true after In and is replaced only by the poll
        // result in Relay_DrivenDelay_1111.
        logic_uScript_DelayFixed_DrivenDelay_1111 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1111 = logic_uScript_DelayFixed_uScript_DelayFixed_1111.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1111 == true)
        {
            Relay_SendSignal_1109();
        }
        
    }
    
    /// <summary>
    /// Stop path for node 1111. It uses the same duration refresh as In and the same continuation
    /// into Relay_SendSignal_1109 on AfterDelay.
    /// </summary>
    private void Relay_Stop_1111()
    {
        {
            logic_uScript_DelayFixed_Duration_1111 = local_special_chg_time_cnt_System_Single; // pass local variable to node's property. 
        }
        
        logic_uScript_DelayFixed_uScript_DelayFixed_1111.Stop(logic_uScript_DelayFixed_Duration_1111, logic_uScript_DelayFixed_SingleFrame_1111, logic_uScript_DelayFixed_StopSignal_1111);
        
        
        logic_uScript_DelayFixed_DrivenDelay_1111 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1111 = logic_uScript_DelayFixed_uScript_DelayFixed_1111.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1111 == true)
        {
            Relay_SendSignal_1109();
        }
        
    }
    
    /// <summary>
    /// Polled path for node 1111. It continues into Relay_SendSignal_1109 only when the
    /// DrivenDelay() result and AfterDelay are both true.
    /// </summary>
    private void Relay_DrivenDelay_1111()
    {
        {
            logic_uScript_DelayFixed_Duration_1111 = local_special_chg_time_cnt_System_Single; // pass local variable to node's property. 
        }
        
        logic_uScript_DelayFixed_DrivenDelay_1111 = logic_uScript_DelayFixed_uScript_DelayFixed_1111.DrivenDelay();
        
        if (logic_uScript_DelayFixed_DrivenDelay_1111 == true && logic_uScript_DelayFixed_uScript_DelayFixed_1111.AfterDelay == true)
        {
            Relay_SendSignal_1109();
        }
        
    }
    
    /// <summary>
    /// Third delay of the chain, started by Relay_SendSignal_1109. When AfterDelay is reported, it
    /// sends signal 1108.
    /// </summary>
    private void Relay_In_1114()
    {
        {
            logic_uScript_DelayFixed_Duration_1114 = local_special_chg_time_cnt_System_Single; // pass local variable to node's property. 
        }
        
        logic_uScript_DelayFixed_uScript_DelayFixed_1114.In(logic_uScript_DelayFixed_Duration_1114, logic_uScript_DelayFixed_SingleFrame_1114, logic_uScript_DelayFixed_StopSignal_1114);
        
        
        logic_uScript_DelayFixed_DrivenDelay_1114 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1114 = logic_uScript_DelayFixed_uScript_DelayFixed_1114.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1114 == true)
        {
            Relay_SendSignal_1108();
        }
        
    }
    
    /// <summary>
    /// Stop path for node 1114. It refreshes the duration and can still continue into
    /// Relay_SendSignal_1108 when AfterDelay is reported.
    /// </summary>
    private void Relay_Stop_1114()
    {
        {
            logic_uScript_DelayFixed_Duration_1114 = local_special_chg_time_cnt_System_Single; // pass local variable to node's property. 
        }
        
        logic_uScript_DelayFixed_uScript_DelayFixed_1114.Stop(logic_uScript_DelayFixed_Duration_1114, logic_uScript_DelayFixed_SingleFrame_1114, logic_uScript_DelayFixed_StopSignal_1114);
        
        
        logic_uScript_DelayFixed_DrivenDelay_1114 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1114 = logic_uScript_DelayFixed_uScript_DelayFixed_1114.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1114 == true)
        {
            Relay_SendSignal_1108();
        }
        
    }
    
    /// <summary>
    /// Polled path for node 1114. Relay_SendSignal_1108 runs only when the poll result and
    /// AfterDelay are both true.
    /// </summary>
    private void Relay_DrivenDelay_1114()
    {
        {
            logic_uScript_DelayFixed_Duration_1114 = local_special_chg_time_cnt_System_Single; // pass local variable to node's property. 
        }
        
        logic_uScript_DelayFixed_DrivenDelay_1114 = logic_uScript_DelayFixed_uScript_DelayFixed_1114.DrivenDelay();
        
        if (logic_uScript_DelayFixed_DrivenDelay_1114 == true && logic_uScript_DelayFixed_uScript_DelayFixed_1114.AfterDelay == true)
        {
            Relay_SendSignal_1108();
        }
        
    }
    
    /// <summary>
    /// Writes Value_1116 into local_special_chg_cnt_System_Int32 through the node's out field.
    /// Value_1116 is not assigned in this file. The node's Out flag is not read, so the chain that
    /// began at Relay_SendSignal_1110 ends here.
    /// </summary>
    private void Relay_In_1116()
    {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_1116.In(logic_uScriptAct_SetInt_Value_1116, out logic_uScriptAct_SetInt_Target_1116);
        
        
        {
            local_special_chg_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_1116;
        }
        
    }
    
    /// <summary>
    /// Sends signal 1117 and continues into Relay_In_1036 when the node reports Out.
    /// </summary>
    private void Relay_SendSignal_1117()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1117.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1117, logic_uScriptAct_SendSignal_signalName_1117);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1117 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1117.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1117 == true)
        {
            Relay_In_1036();
        }
        
    }
    
    /// <summary>
    /// Sets local_first_special_System_Boolean to true and, on Out, sends signal 354.
    /// Relay_False_1118 takes the same path with false, so both values lead to the same signal.
    /// </summary>
    private void Relay_True_1118()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1118.True(out logic_uScriptAct_SetBool_Target_1118);
        {
            local_first_special_System_Boolean = logic_uScriptAct_SetBool_Target_1118;
        }
        
        System.Boolean logic_uScriptAct_SetBool_uScriptAct_SetBool_Out_1118 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1118.Out;
        
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_Out_1118 == true)
        {
            Relay_SendSignal_354();
        }
        
    }
    
    /// <summary>
    /// Stores false in local_first_special_System_Boolean through the same node instance as
    /// Relay_True_1118, then sends signal 354 on Out.
    /// </summary>
    private void Relay_False_1118()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1118.False(out logic_uScriptAct_SetBool_Target_1118);
        {
            local_first_special_System_Boolean = logic_uScriptAct_SetBool_Target_1118;
        }
        
        System.Boolean logic_uScriptAct_SetBool_uScriptAct_SetBool_Out_1118 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1118.Out;
        
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_Out_1118 == true)
        {
            Relay_SendSignal_354();
        }
        
    }
    
    /// <summary>
    /// Creates an effect for local_BossBase_BossBase at local_center_UnityEngine_Vector3 and
    /// continues into Relay_In_1286 on Out. It is reached after delay 1216. The body returned in
    /// logic_uScript_BossBaseCreateEffect_effectBody_1148 stays in that field and is not copied to
    /// a local here.
    /// </summary>
    private void Relay_In_1148()
    {
        {
            logic_uScript_BossBaseCreateEffect_bossBase_1148 = local_BossBase_BossBase; // pass local variable to node's property. 
        }
        {
            logic_uScript_BossBaseCreateEffect_position_1148 = local_center_UnityEngine_Vector3; // pass local variable to node's property. 
        }
        
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1148.In(logic_uScript_BossBaseCreateEffect_bossBase_1148, logic_uScript_BossBaseCreateEffect_name_1148, logic_uScript_BossBaseCreateEffect_position_1148, out logic_uScript_BossBaseCreateEffect_effectBody_1148);
        
        
        System.Boolean logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_Out_1148 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1148.Out;
        
        if (logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_Out_1148 == true)
        {
            Relay_In_1286();
        }
        
    }
    
    /// <summary>
    /// Creates an effect at local_special_chg_p1_UnityEngine_Vector3. On Out it runs Relay_In_1157,
    /// which destroys the body held in local_special1_BossEffectBody and then clears
    /// local_special1_on_System_Boolean. The body created here is not copied into
    /// local_special1_BossEffectBody.
    /// </summary>
    private void Relay_In_1152()
    {
        {
            logic_uScript_BossBaseCreateEffect_bossBase_1152 = local_BossBase_BossBase; // pass local variable to node's property. 
        }
        {
            logic_uScript_BossBaseCreateEffect_position_1152 = local_special_chg_p1_UnityEngine_Vector3; // pass local variable to node's property. 
        }
        
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1152.In(logic_uScript_BossBaseCreateEffect_bossBase_1152, logic_uScript_BossBaseCreateEffect_name_1152, logic_uScript_BossBaseCreateEffect_position_1152, out logic_uScript_BossBaseCreateEffect_effectBody_1152);
        
        
        System.Boolean logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_Out_1152 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1152.Out;
        
        if (logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_Out_1152 == true)
        {
            Relay_In_1157();
        }
        
    }
    
    /// <summary>
    /// Sets local_special1_on_System_Boolean to true. Unlike Relay_True_1099, no relay follows.
    /// </summary>
    private void Relay_True_1156()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1156.True(out logic_uScriptAct_SetBool_Target_1156);
        {
            local_special1_on_System_Boolean = logic_uScriptAct_SetBool_Target_1156;
        }
        
    }
    
    /// <summary>
    /// Clears local_special1_on_System_Boolean. Within this file it is reached from Relay_In_1157,
    /// after the special1 body has been destroyed.
    /// </summary>
    private void Relay_False_1156()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1156.False(out logic_uScriptAct_SetBool_Target_1156);
        {
            local_special1_on_System_Boolean = logic_uScriptAct_SetBool_Target_1156;
        }
        
    }
    
    /// <summary>
    /// Destroys the effect body in local_special1_BossEffectBody. On Out it clears the matching
    /// flag through Relay_False_1156, so the flag drops only when the destroy node reports Out.
    /// </summary>
    private void Relay_In_1157()
    {
        {
            logic_uScript_BossBaseDestroyBossEffect_effectBody_1157 = local_special1_BossEffectBody; // pass local variable to node's property. 
        }
        
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1157.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1157);
        
        
        System.Boolean logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_Out_1157 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1157.Out;
        
        if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_Out_1157 == true)
        {
            Relay_False_1156();
        }
        
    }
    
    /// <summary>
    /// This is the first test in a string cascade on local_signal_System_String. Nodes 1160, 1161,
    /// 1163 and 1165 each compare the signal with their own B value. A match runs that node's
    /// handler (1318, 1319, 1320 or 1321), and a mismatch passes to the next node. Relay_In_1352
    /// takes any signal that matches none of them. For example, a signal equal to B_1163 but not to
    /// B_1160 or B_1161 goes 1160 Different, 1161 Different, 1163 Same, then Relay_In_1320.
    /// </summary>
    private void Relay_In_1160()
    {
        {
            // Each node in the cascade reloads A from the same local rather than receiving it from
            // the previous node.
            logic_uScriptCon_CompareString_A_1160 = local_signal_System_String; // pass local variable to node's property. 
        }
        
        // B_1160 is not assigned in this file, so the comparison uses whatever value that field
        // already holds.
        logic_uScriptCon_CompareString_uScriptCon_CompareString_1160.In(logic_uScriptCon_CompareString_A_1160, logic_uScriptCon_CompareString_B_1160);
        
        
        // Same and Different are copied before either branch runs and are tested one after the
        // other. The Same handler therefore finishes before the Different flag is examined.
        System.Boolean logic_uScriptCon_CompareString_uScriptCon_CompareString_Same_1160 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1160.Same;
        System.Boolean logic_uScriptCon_CompareString_uScriptCon_CompareString_Different_1160 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1160.Different;
        
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_Same_1160 == true)
        {
            Relay_In_1318();
        }
        
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_Different_1160 == true)
        {
            Relay_In_1161();
        }
        
    }
    
    /// <summary>
    /// Second test, reached only when node 1160 reports Different. Same goes to Relay_In_1319, and
    /// Different goes on to node 1163.
    /// </summary>
    private void Relay_In_1161()
    {
        {
            logic_uScriptCon_CompareString_A_1161 = local_signal_System_String; // pass local variable to node's property. 
        }
        
        logic_uScriptCon_CompareString_uScriptCon_CompareString_1161.In(logic_uScriptCon_CompareString_A_1161, logic_uScriptCon_CompareString_B_1161);
        
        
        System.Boolean logic_uScriptCon_CompareString_uScriptCon_CompareString_Same_1161 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1161.Same;
        System.Boolean logic_uScriptCon_CompareString_uScriptCon_CompareString_Different_1161 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1161.Different;
        
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_Same_1161 == true)
        {
            Relay_In_1319();
        }
        
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_Different_1161 == true)
        {
            Relay_In_1163();
        }
        
    }
    
    /// <summary>
    /// Third test. Same goes to Relay_In_1320, and Different goes on to node 1165.
    /// </summary>
    private void Relay_In_1163()
    {
        {
            logic_uScriptCon_CompareString_A_1163 = local_signal_System_String; // pass local variable to node's property. 
        }
        
        logic_uScriptCon_CompareString_uScriptCon_CompareString_1163.In(logic_uScriptCon_CompareString_A_1163, logic_uScriptCon_CompareString_B_1163);
        
        
        System.Boolean logic_uScriptCon_CompareString_uScriptCon_CompareString_Same_1163 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1163.Same;
        System.Boolean logic_uScriptCon_CompareString_uScriptCon_CompareString_Different_1163 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1163.Different;
        
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_Same_1163 == true)
        {
            Relay_In_1320();
        }
        
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_Different_1163 == true)
        {
            Relay_In_1165();
        }
        
    }
    
    /// <summary>
    /// Last test in the cascade. Same goes to Relay_In_1321, and Different goes to Relay_In_1352,
    /// the branch for a signal that matched none of the four B values.
    /// </summary>
    private void Relay_In_1165()
    {
        {
            logic_uScriptCon_CompareString_A_1165 = local_signal_System_String; // pass local variable to node's property. 
        }
        
        logic_uScriptCon_CompareString_uScriptCon_CompareString_1165.In(logic_uScriptCon_CompareString_A_1165, logic_uScriptCon_CompareString_B_1165);
        
        
        System.Boolean logic_uScriptCon_CompareString_uScriptCon_CompareString_Same_1165 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1165.Same;
        System.Boolean logic_uScriptCon_CompareString_uScriptCon_CompareString_Different_1165 = logic_uScriptCon_CompareString_uScriptCon_CompareString_1165.Different;
        
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_Same_1165 == true)
        {
            Relay_In_1321();
        }
        
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_Different_1165 == true)
        {
            Relay_In_1352();
        }
        
    }
    
    /// <summary>
    /// Destroys the body in local_special2_BossEffectBody and, on Out, clears
    /// local_special2_on_System_Boolean through Relay_False_1172. It is reached from Relay_In_1169.
    /// </summary>
    private void Relay_In_1167()
    {
        {
            logic_uScript_BossBaseDestroyBossEffect_effectBody_1167 = local_special2_BossEffectBody; // pass local variable to node's property. 
        }
        
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1167.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1167);
        
        
        System.Boolean logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_Out_1167 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1167.Out;
        
        if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_Out_1167 == true)
        {
            Relay_False_1172();
        }
        
    }
    
    /// <summary>
    /// Creates an effect at local_special_chg_p4_UnityEngine_Vector3, then destroys the special2
    /// body. The four create-then-destroy chains pair each position with a local: p1 with special1,
    /// p2 with special4, p3 with special3, and p4 with special2.
    /// </summary>
    private void Relay_In_1169()
    {
        {
            logic_uScript_BossBaseCreateEffect_bossBase_1169 = local_BossBase_BossBase; // pass local variable to node's property. 
        }
        {
            logic_uScript_BossBaseCreateEffect_position_1169 = local_special_chg_p4_UnityEngine_Vector3; // pass local variable to node's property. 
        }
        
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1169.In(logic_uScript_BossBaseCreateEffect_bossBase_1169, logic_uScript_BossBaseCreateEffect_name_1169, logic_uScript_BossBaseCreateEffect_position_1169, out logic_uScript_BossBaseCreateEffect_effectBody_1169);
        
        
        System.Boolean logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_Out_1169 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1169.Out;
        
        if (logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_Out_1169 == true)
        {
            Relay_In_1167();
        }
        
    }
    
    /// <summary>
    /// Sets local_special2_on_System_Boolean to true. No relay follows.
    /// </summary>
    private void Relay_True_1172()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1172.True(out logic_uScriptAct_SetBool_Target_1172);
        {
            local_special2_on_System_Boolean = logic_uScriptAct_SetBool_Target_1172;
        }
        
    }
    
    /// <summary>
    /// Clears local_special2_on_System_Boolean. Within this file it is reached from Relay_In_1167.
    /// </summary>
    private void Relay_False_1172()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1172.False(out logic_uScriptAct_SetBool_Target_1172);
        {
            local_special2_on_System_Boolean = logic_uScriptAct_SetBool_Target_1172;
        }
        
    }
    
    /// <summary>
    /// Destroys the body in local_special3_BossEffectBody and, on Out, clears
    /// local_special3_on_System_Boolean through Relay_False_1179.
    /// </summary>
    private void Relay_In_1174()
    {
        {
            logic_uScript_BossBaseDestroyBossEffect_effectBody_1174 = local_special3_BossEffectBody; // pass local variable to node's property. 
        }
        
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1174.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1174);
        
        
        System.Boolean logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_Out_1174 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1174.Out;
        
        if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_Out_1174 == true)
        {
            Relay_False_1179();
        }
        
    }
    
    /// <summary>
    /// Creates an effect at local_special_chg_p3_UnityEngine_Vector3. On Out it runs Relay_In_1174
    /// to destroy the special3 body.
    /// </summary>
    private void Relay_In_1176()
    {
        {
            logic_uScript_BossBaseCreateEffect_bossBase_1176 = local_BossBase_BossBase; // pass local variable to node's property. 
        }
        {
            logic_uScript_BossBaseCreateEffect_position_1176 = local_special_chg_p3_UnityEngine_Vector3; // pass local variable to node's property. 
        }
        
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1176.In(logic_uScript_BossBaseCreateEffect_bossBase_1176, logic_uScript_BossBaseCreateEffect_name_1176, logic_uScript_BossBaseCreateEffect_position_1176, out logic_uScript_BossBaseCreateEffect_effectBody_1176);
        
        
        System.Boolean logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_Out_1176 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1176.Out;
        
        if (logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_Out_1176 == true)
        {
            Relay_In_1174();
        }
        
    }
    
    /// <summary>
    /// Sets local_special3_on_System_Boolean to true. No relay follows.
    /// </summary>
    private void Relay_True_1179()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1179.True(out logic_uScriptAct_SetBool_Target_1179);
        {
            local_special3_on_System_Boolean = logic_uScriptAct_SetBool_Target_1179;
        }
        
    }
    
    /// <summary>
    /// Clears local_special3_on_System_Boolean. Within this file it is reached from Relay_In_1174.
    /// </summary>
    private void Relay_False_1179()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1179.False(out logic_uScriptAct_SetBool_Target_1179);
        {
            local_special3_on_System_Boolean = logic_uScriptAct_SetBool_Target_1179;
        }
        
    }
    
    /// <summary>
    /// Destroys the body in local_special4_BossEffectBody, which Relay_In_1102 filled with a model
    /// effect. On Out it clears local_special4_on_System_Boolean through Relay_False_1186.
    /// </summary>
    private void Relay_In_1181()
    {
        {
            logic_uScript_BossBaseDestroyBossEffect_effectBody_1181 = local_special4_BossEffectBody; // pass local variable to node's property. 
        }
        
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1181.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1181);
        
        
        System.Boolean logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_Out_1181 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1181.Out;
        
        if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_Out_1181 == true)
        {
            Relay_False_1186();
        }
        
    }
    
    /// <summary>
    /// Creates an effect at local_special_chg_p2_UnityEngine_Vector3, the same position
    /// Relay_In_1102 uses for the special4 model effect. On Out it runs Relay_In_1181 to destroy
    /// that stored body.
    /// </summary>
    private void Relay_In_1183()
    {
        {
            logic_uScript_BossBaseCreateEffect_bossBase_1183 = local_BossBase_BossBase; // pass local variable to node's property. 
        }
        {
            logic_uScript_BossBaseCreateEffect_position_1183 = local_special_chg_p2_UnityEngine_Vector3; // pass local variable to node's property. 
        }
        
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1183.In(logic_uScript_BossBaseCreateEffect_bossBase_1183, logic_uScript_BossBaseCreateEffect_name_1183, logic_uScript_BossBaseCreateEffect_position_1183, out logic_uScript_BossBaseCreateEffect_effectBody_1183);
        
        
        System.Boolean logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_Out_1183 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1183.Out;
        
        if (logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_Out_1183 == true)
        {
            Relay_In_1181();
        }
        
    }
    
    /// <summary>
    /// Sets local_special4_on_System_Boolean to true without continuing. This differs from
    /// Relay_True_1099, which writes the same local and then runs Relay_In_1096.
    /// </summary>
    private void Relay_True_1186()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1186.True(out logic_uScriptAct_SetBool_Target_1186);
        {
            local_special4_on_System_Boolean = logic_uScriptAct_SetBool_Target_1186;
        }
        
    }
    
    /// <summary>
    /// Clears local_special4_on_System_Boolean. Within this file it is reached from Relay_In_1181.
    /// </summary>
    private void Relay_False_1186()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1186.False(out logic_uScriptAct_SetBool_Target_1186);
        {
            local_special4_on_System_Boolean = logic_uScriptAct_SetBool_Target_1186;
        }
        
    }
    
    /// <summary>
    /// Sends signal 1188 and continues into Relay_In_1064 when the node reports Out.
    /// </summary>
    private void Relay_SendSignal_1188()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1188.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1188, logic_uScriptAct_SendSignal_signalName_1188);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1188 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1188.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1188 == true)
        {
            Relay_In_1064();
        }
        
    }
    
    /// <summary>
    /// Starts the second timed chain in this file: signal 1189, delay 1190, signal 1191, delay
    /// 1192, signal 1193, then Relay_In_1194, which destroys local_m_special_BossEffectBody. Unlike
    /// delays 1105, 1111 and 1114, delays 1190 and 1192 use duration fields that are not assigned
    /// in this file.
    /// </summary>
    private void Relay_SendSignal_1189()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1189.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1189, logic_uScriptAct_SendSignal_signalName_1189);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1189 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1189.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1189 == true)
        {
            Relay_In_1190();
        }
        
    }
    
    /// <summary>
    /// Delay after signal 1189. When AfterDelay is reported, it sends signal 1191.
    /// </summary>
    private void Relay_In_1190()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1190.In(logic_uScript_DelayFixed_Duration_1190, logic_uScript_DelayFixed_SingleFrame_1190, logic_uScript_DelayFixed_StopSignal_1190);
        
        
        // Set true after In. Only Relay_DrivenDelay_1190 replaces it, using the node's poll
        // result.
        logic_uScript_DelayFixed_DrivenDelay_1190 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1190 = logic_uScript_DelayFixed_uScript_DelayFixed_1190.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1190 == true)
        {
            Relay_SendSignal_1191();
        }
        
    }
    
    /// <summary>
    /// Stop path for node 1190. It can still continue into Relay_SendSignal_1191 when AfterDelay is
    /// reported.
    /// </summary>
    private void Relay_Stop_1190()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1190.Stop(logic_uScript_DelayFixed_Duration_1190, logic_uScript_DelayFixed_SingleFrame_1190, logic_uScript_DelayFixed_StopSignal_1190);
        
        
        logic_uScript_DelayFixed_DrivenDelay_1190 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1190 = logic_uScript_DelayFixed_uScript_DelayFixed_1190.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1190 == true)
        {
            Relay_SendSignal_1191();
        }
        
    }
    
    /// <summary>
    /// Polled path for node 1190. Relay_SendSignal_1191 runs only when the poll result and
    /// AfterDelay are both true.
    /// </summary>
    private void Relay_DrivenDelay_1190()
    {
        logic_uScript_DelayFixed_DrivenDelay_1190 = logic_uScript_DelayFixed_uScript_DelayFixed_1190.DrivenDelay();
        
        if (logic_uScript_DelayFixed_DrivenDelay_1190 == true && logic_uScript_DelayFixed_uScript_DelayFixed_1190.AfterDelay == true)
        {
            Relay_SendSignal_1191();
        }
        
    }
    
    /// <summary>
    /// Sends signal 1191, then starts delay 1192.
    /// </summary>
    private void Relay_SendSignal_1191()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1191.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1191, logic_uScriptAct_SendSignal_signalName_1191);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1191 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1191.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1191 == true)
        {
            Relay_In_1192();
        }
        
    }
    
    /// <summary>
    /// Delay after signal 1191. When AfterDelay is reported, it sends signal 1193.
    /// </summary>
    private void Relay_In_1192()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1192.In(logic_uScript_DelayFixed_Duration_1192, logic_uScript_DelayFixed_SingleFrame_1192, logic_uScript_DelayFixed_StopSignal_1192);
        
        
        logic_uScript_DelayFixed_DrivenDelay_1192 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1192 = logic_uScript_DelayFixed_uScript_DelayFixed_1192.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1192 == true)
        {
            Relay_SendSignal_1193();
        }
        
    }
    
    /// <summary>
    /// Stop path for node 1192. It uses the same inputs and the same AfterDelay continuation as
    /// Relay_In_1192.
    /// </summary>
    private void Relay_Stop_1192()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1192.Stop(logic_uScript_DelayFixed_Duration_1192, logic_uScript_DelayFixed_SingleFrame_1192, logic_uScript_DelayFixed_StopSignal_1192);
        
        
        logic_uScript_DelayFixed_DrivenDelay_1192 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1192 = logic_uScript_DelayFixed_uScript_DelayFixed_1192.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1192 == true)
        {
            Relay_SendSignal_1193();
        }
        
    }
    
    /// <summary>
    /// Polled path for node 1192. Relay_SendSignal_1193 runs only when both flags are true.
    /// </summary>
    private void Relay_DrivenDelay_1192()
    {
        logic_uScript_DelayFixed_DrivenDelay_1192 = logic_uScript_DelayFixed_uScript_DelayFixed_1192.DrivenDelay();
        
        if (logic_uScript_DelayFixed_DrivenDelay_1192 == true && logic_uScript_DelayFixed_uScript_DelayFixed_1192.AfterDelay == true)
        {
            Relay_SendSignal_1193();
        }
        
    }
    
    /// <summary>
    /// Sends signal 1193, then runs the destroy step that ends this chain.
    /// </summary>
    private void Relay_SendSignal_1193()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1193.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1193, logic_uScriptAct_SendSignal_signalName_1193);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1193 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1193.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1193 == true)
        {
            Relay_In_1194();
        }
        
    }
    
    /// <summary>
    /// Destroys the body in local_m_special_BossEffectBody. The node's Out flag is not read and no
    /// flag is cleared, unlike the destroy relays for special1 to special4.
    /// </summary>
    private void Relay_In_1194()
    {
        {
            logic_uScript_BossBaseDestroyBossEffect_effectBody_1194 = local_m_special_BossEffectBody; // pass local variable to node's property. 
        }
        
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1194.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1194);
        
        
    }
    
    /// <summary>
    /// Sends signal 1206 and continues into Relay_In_1054 when the node reports Out.
    /// </summary>
    private void Relay_SendSignal_1206()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1206.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1206, logic_uScriptAct_SendSignal_signalName_1206);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1206 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1206.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1206 == true)
        {
            Relay_In_1054();
        }
        
    }
    
    /// <summary>
    /// Tests the hash in local_statehash_System_Int32 with node 1208, then with node 1209. Each
    /// node has its own name and hostOnly fields. A Yes from either node leads to Relay_In_283, and
    /// only a No from both reaches Relay_In_1233. For example, a hash that fails 1208 but passes
    /// 1209 takes 1208 No, then 1209 Yes, then Relay_In_283.
    /// </summary>
    private void Relay_In_1208()
    {
        {
            logic_uScript_MecanimStateIs_hash_1208 = local_statehash_System_Int32; // pass local variable to node's property. 
        }
        
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1208.In(logic_uScript_MecanimStateIs_hash_1208, logic_uScript_MecanimStateIs_name_1208, logic_uScript_MecanimStateIs_hostOnly_1208);
        
        
        // Yes and No are read once after In and tested one after the other. The Yes handler runs
        // before No is examined.
        System.Boolean logic_uScript_MecanimStateIs_uScript_MecanimStateIs_Yes_1208 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1208.Yes;
        System.Boolean logic_uScript_MecanimStateIs_uScript_MecanimStateIs_No_1208 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1208.No;
        
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_Yes_1208 == true)
        {
            Relay_In_283();
        }
        
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_No_1208 == true)
        {
            Relay_In_1209();
        }
        
    }
    
    /// <summary>
    /// Second check, reached only when node 1208 reports No. It uses the same hash local with this
    /// node's own name and hostOnly inputs.
    /// </summary>
    private void Relay_In_1209()
    {
        {
            logic_uScript_MecanimStateIs_hash_1209 = local_statehash_System_Int32; // pass local variable to node's property. 
        }
        
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1209.In(logic_uScript_MecanimStateIs_hash_1209, logic_uScript_MecanimStateIs_name_1209, logic_uScript_MecanimStateIs_hostOnly_1209);
        
        
        System.Boolean logic_uScript_MecanimStateIs_uScript_MecanimStateIs_Yes_1209 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1209.Yes;
        System.Boolean logic_uScript_MecanimStateIs_uScript_MecanimStateIs_No_1209 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1209.No;
        
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_Yes_1209 == true)
        {
            Relay_In_283();
        }
        
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_No_1209 == true)
        {
            Relay_In_1233();
        }
        
    }
    
    /// <summary>
    /// Sends signal 1211 and continues into Relay_In_660 when the node reports Out.
    /// </summary>
    private void Relay_SendSignal_1211()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1211.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1211, logic_uScriptAct_SendSignal_signalName_1211);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1211 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1211.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1211 == true)
        {
            Relay_In_660();
        }
        
    }
    
    /// <summary>
    /// Sends signal 1213 and continues into Relay_In_663 when the node reports Out.
    /// </summary>
    private void Relay_SendSignal_1213()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1213.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1213, logic_uScriptAct_SendSignal_signalName_1213);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1213 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1213.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1213 == true)
        {
            Relay_In_663();
        }
        
    }
    
    /// <summary>
    /// Sends signal 1215 and continues into Relay_In_667 when the node reports Out.
    /// </summary>
    private void Relay_SendSignal_1215()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1215.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1215, logic_uScriptAct_SendSignal_signalName_1215);
        
        System.Boolean logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1215 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1215.Out;
        
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_1215 == true)
        {
            Relay_In_667();
        }
        
    }
    
    /// <summary>
    /// Delay before the centre effect. When node 1216 reports AfterDelay, it runs Relay_In_1148,
    /// which creates the effect at local_center_UnityEngine_Vector3. None of the node's three
    /// inputs is assigned in this file.
    /// </summary>
    private void Relay_In_1216()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1216.In(logic_uScript_DelayFixed_Duration_1216, logic_uScript_DelayFixed_SingleFrame_1216, logic_uScript_DelayFixed_StopSignal_1216);
        
        
        logic_uScript_DelayFixed_DrivenDelay_1216 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1216 = logic_uScript_DelayFixed_uScript_DelayFixed_1216.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1216 == true)
        {
            Relay_In_1148();
        }
        
    }
    
    /// <summary>
    /// Stop path for node 1216. It can still continue into Relay_In_1148 when AfterDelay is
    /// reported.
    /// </summary>
    private void Relay_Stop_1216()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1216.Stop(logic_uScript_DelayFixed_Duration_1216, logic_uScript_DelayFixed_SingleFrame_1216, logic_uScript_DelayFixed_StopSignal_1216);
        
        
        logic_uScript_DelayFixed_DrivenDelay_1216 = true;
        
        System.Boolean logic_uScript_DelayFixed_AfterDelay_1216 = logic_uScript_DelayFixed_uScript_DelayFixed_1216.AfterDelay;
        
        if (logic_uScript_DelayFixed_AfterDelay_1216 == true)
        {
            Relay_In_1148();
        }
        
    }
    
    /// <summary>
    /// Polled path for node 1216. Relay_In_1148 runs only when the poll result and AfterDelay are
    /// both true.
    /// </summary>
    private void Relay_DrivenDelay_1216()
    {
        logic_uScript_DelayFixed_DrivenDelay_1216 = logic_uScript_DelayFixed_uScript_DelayFixed_1216.DrivenDelay();
        
        if (logic_uScript_DelayFixed_DrivenDelay_1216 == true && logic_uScript_DelayFixed_uScript_DelayFixed_1216.AfterDelay == true)
        {
            Relay_In_1148();
        }
        
    }
    
    /// <summary>
    /// Tests the same hash local with node 1219. Yes goes to Relay_In_1220 and No goes to
    /// Relay_In_1427. Unlike the 1208 and 1209 pair, a No here has no second check and passes
    /// straight on.
    /// </summary>
    private void Relay_In_1219()
    {
        {
            logic_uScript_MecanimStateIs_hash_1219 = local_statehash_System_Int32; // pass local variable to node's property. 
        }
        
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1219.In(logic_uScript_MecanimStateIs_hash_1219, logic_uScript_MecanimStateIs_name_1219, logic_uScript_MecanimStateIs_hostOnly_1219);
        
        
        System.Boolean logic_uScript_MecanimStateIs_uScript_MecanimStateIs_Yes_1219 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1219.Yes;
        System.Boolean logic_uScript_MecanimStateIs_uScript_MecanimStateIs_No_1219 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1219.No;
        
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_Yes_1219 == true)
        {
            Relay_In_1220();
        }
        
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_No_1219 == true)
        {
            Relay_In_1427();
        }
        
    }
    
}
