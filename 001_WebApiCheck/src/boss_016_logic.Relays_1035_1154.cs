/*
 * Carries control between the boss 016 graph's effect, territory, delay and flag nodes. Each relay
 * copies graph locals into a node's input field, calls the node, then follows its Out, Stopped,
 * True or False result to the next relay, so one call can run a whole chain. The largest part
 * tears down two sets of four tornado effects: the first held in the p_tornadoN_s locals and the
 * second in p_tornadoN_2_s. Each teardown destroys 1, 2, 3 and 4 in that order and, if every step
 * reports Out, writes false to the set's flag, loop_on_1 or loop_on_2. Two fixed delays start
 * those teardowns, and two flag checks (1108 and 1149) pick which set to remove before going on to
 * 418 or 581. Other chains destroy herald effect bodies, create two effects in sequence, and
 * create or destroy the inhalation territory kept in territory1.
 */
using MsgPack.Serialization;
using UnityEngine;



public partial class boss_016_logic : uScriptLogic
{
    /// <summary>
    /// Destroys herald4's effect body on its own. The node's Out is wired to nothing, so the flow
    /// stops after this call.
    /// </summary>
    private void Relay_In_1035()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1035 = local_herald4_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1035.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1035);
        //uScript_BossBaseDestroyBossEffect : Out -> Null
    }
    
    /// <summary>
    /// A single-step destroy of herald1 with no follow-up. 1042, 1044 and 1054 also destroy herald1
    /// through their own node instances, and each reads the local at the time of its call.
    /// </summary>
    private void Relay_In_1037()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1037 = local_herald1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1037.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1037);
        //uScript_BossBaseDestroyBossEffect : Out -> Null
    }
    
    private void Relay_In_1040()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1040 = local_herald2_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1040.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1040);
        //uScript_BossBaseDestroyBossEffect : Out -> Null
    }
    
    /// <summary>
    /// Two-step chain: herald1 here, then herald2 through 1040, which runs only if this node
    /// reports Out.
    /// </summary>
    private void Relay_In_1042()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1042 = local_herald1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1042.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1042);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1042 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1042.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1042 == true)
            Relay_In_1040();
    }
    
    /// <summary>
    /// Three-step chain: herald1 here, herald2 in 1045, then herald3 in 1050. herald4 is not
    /// touched on this path.
    /// </summary>
    private void Relay_In_1044()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1044 = local_herald1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1044.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1044);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1044 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1044.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1044 == true)
            Relay_In_1045();
    }
    
    /// <summary>
    /// Middle step of the 1044 chain. 1050 then destroys herald3 and has no follow-up.
    /// </summary>
    private void Relay_In_1045()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1045 = local_herald2_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1045.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1045);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1045 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1045.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1045 == true)
            Relay_In_1050();
    }
    
    private void Relay_In_1050()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1050 = local_herald3_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1050.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1050);
        //uScript_BossBaseDestroyBossEffect : Out -> Null
    }
    
    private void Relay_In_1053()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1053 = local_herald2_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1053.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1053);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1053 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1053.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1053 == true)
            Relay_In_1056();
    }
    
    /// <summary>
    /// Four-step chain over every herald in order: herald1 here, herald2 in 1053, herald3 in 1056
    /// and herald4 in 1057. If any step does not report Out, the heralds after it stay in place.
    /// </summary>
    private void Relay_In_1054()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1054 = local_herald1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1054.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1054);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1054 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1054.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1054 == true)
            Relay_In_1053();
    }
    
    private void Relay_In_1056()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1056 = local_herald3_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1056.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1056);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1056 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1056.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1056 == true)
            Relay_In_1057();
    }
    
    /// <summary>
    /// Last step of the four-herald chain; its Out is wired to nothing.
    /// </summary>
    private void Relay_In_1057()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1057 = local_herald4_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1057.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1057);
        //uScript_BossBaseDestroyBossEffect : Out -> Null
    }
    
    private void Relay_In_1059()
    {
        // bossBase is refreshed from the local on every call, while name and position are passed
        // from their node fields as they stand.
        logic_uScript_BossBaseCreateModelEffect_bossBase_1059 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1059.In(logic_uScript_BossBaseCreateModelEffect_bossBase_1059, logic_uScript_BossBaseCreateModelEffect_name_1059, logic_uScript_BossBaseCreateModelEffect_position_1059, out logic_uScript_BossBaseCreateModelEffect_effectBody_1059);
        // The created body is stored before Out is checked, so the local is replaced even on a
        // call whose Out is false.
        local_bos1_016_ef02_BossEffectBody = logic_uScript_BossBaseCreateModelEffect_effectBody_1059;
        bool logic_uScript_BossBaseCreateModelEffect_Out_1059 = logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1059.Out;
        if (logic_uScript_BossBaseCreateModelEffect_Out_1059 == true)
            Relay_In_1062();
    }
    
    /// <summary>
    /// Second creation step, run only after 1059 reports Out. Its body is stored in eff_bo01_16_12
    /// the same way, and on Out the flow moves on to 843.
    /// </summary>
    private void Relay_In_1062()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1062 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1062.In(logic_uScript_BossBaseCreateEffect_bossBase_1062, logic_uScript_BossBaseCreateEffect_name_1062, logic_uScript_BossBaseCreateEffect_position_1062, out logic_uScript_BossBaseCreateEffect_effectBody_1062);
        local_eff_bo01_16_12_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_1062;
        bool logic_uScript_BossBaseCreateEffect_Out_1062 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1062.Out;
        if (logic_uScript_BossBaseCreateEffect_Out_1062 == true)
            Relay_In_843();
    }
    
    private void Relay_In_1074()
    {
        // All four territory inputs are copied from locals at call time. Changing local_734,
        // local_1076, local_redius or local_angle before this relay changes the zone that is
        // created.
        logic_uScript_CreateInhalationTerritory_position_1074 = local_734_UnityEngine_Vector3;
        logic_uScript_CreateInhalationTerritory_direction_1074 = local_1076_UnityEngine_Vector3;
        logic_uScript_CreateInhalationTerritory_radius_1074 = local_redius_System_Single;
        logic_uScript_CreateInhalationTerritory_angle_1074 = local_angle_System_Single;
        logic_uScript_CreateInhalationTerritory_uScript_CreateInhalationTerritory_1074.In(logic_uScript_CreateInhalationTerritory_position_1074, logic_uScript_CreateInhalationTerritory_direction_1074, logic_uScript_CreateInhalationTerritory_radius_1074, logic_uScript_CreateInhalationTerritory_angle_1074, out logic_uScript_CreateInhalationTerritory_territory_1074);
        // The new zone is kept in territory1 so that 1075 and 1079 can remove it later. Both
        // destroy nodes read this same local, and neither shown path clears it afterwards.
        local_territory1_TerritoryBase = logic_uScript_CreateInhalationTerritory_territory_1074;
        bool logic_uScript_CreateInhalationTerritory_Out_1074 = logic_uScript_CreateInhalationTerritory_uScript_CreateInhalationTerritory_1074.Out;
        // 1216 follows only when creation reports Out true.
        if (logic_uScript_CreateInhalationTerritory_Out_1074 == true)
            Relay_In_1216();
    }
    
    /// <summary>
    /// Destroys whatever territory 1074 last stored in territory1, then calls Relay_False_1237 on
    /// Out.
    /// </summary>
    private void Relay_In_1075()
    {
        logic_uScript_DestroyTerritory_territory_1075 = local_territory1_TerritoryBase;
        logic_uScript_DestroyTerritory_uScript_DestroyTerritory_1075.In(logic_uScript_DestroyTerritory_territory_1075);
        bool logic_uScript_DestroyTerritory_Out_1075 = logic_uScript_DestroyTerritory_uScript_DestroyTerritory_1075.Out;
        if (logic_uScript_DestroyTerritory_Out_1075 == true)
            Relay_False_1237();
    }
    
    /// <summary>
    /// Reads the same territory1 local as 1075 but has a different follow-up: on Out it goes to 745
    /// instead of 1237.
    /// </summary>
    private void Relay_In_1079()
    {
        logic_uScript_DestroyTerritory_territory_1079 = local_territory1_TerritoryBase;
        logic_uScript_DestroyTerritory_uScript_DestroyTerritory_1079.In(logic_uScript_DestroyTerritory_territory_1079);
        bool logic_uScript_DestroyTerritory_Out_1079 = logic_uScript_DestroyTerritory_uScript_DestroyTerritory_1079.Out;
        if (logic_uScript_DestroyTerritory_Out_1079 == true)
            Relay_In_745();
    }
    
    /// <summary>
    /// Starts fixed delay 1081 with its stored Duration, SingleFrame and StopSignal. Every path out
    /// of this delay leads to 1086, the first-set teardown.
    /// </summary>
    private void Relay_In_1081()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1081.In(logic_uScript_DelayFixed_Duration_1081, logic_uScript_DelayFixed_SingleFrame_1081, logic_uScript_DelayFixed_StopSignal_1081);
        // This flag is forced true here and in Relay_Stop_1081. Only Relay_DrivenDelay_1081 sets
        // it from the node's own DrivenDelay result.
        logic_uScript_DelayFixed_DrivenDelay_1081 = true;
        bool logic_uScript_DelayFixed_Stopped_1081 = logic_uScript_DelayFixed_uScript_DelayFixed_1081.Stopped;
        // If the node reports Stopped straight after In, the teardown runs inside this call.
        // Otherwise it runs later, from Relay_DrivenDelay_1081 or Relay_Stop_1081.
        if (logic_uScript_DelayFixed_Stopped_1081 == true)
            Relay_In_1086();
    }
    
    private void Relay_Stop_1081()
    {
        // Stop also leads into the teardown when the node reports Stopped, so stopping the delay
        // early still removes the first tornado set rather than leaving it.
        logic_uScript_DelayFixed_uScript_DelayFixed_1081.Stop(logic_uScript_DelayFixed_Duration_1081, logic_uScript_DelayFixed_SingleFrame_1081, logic_uScript_DelayFixed_StopSignal_1081);
        logic_uScript_DelayFixed_DrivenDelay_1081 = true;
        bool logic_uScript_DelayFixed_Stopped_1081 = logic_uScript_DelayFixed_uScript_DelayFixed_1081.Stopped;
        if (logic_uScript_DelayFixed_Stopped_1081 == true)
            Relay_In_1086();
    }
    
    private void Relay_DrivenDelay_1081()
    {
        // Polled path. It continues only when DrivenDelay returns true and the node is Stopped, so
        // the teardown runs once the delay finishes rather than every poll.
        logic_uScript_DelayFixed_DrivenDelay_1081 = logic_uScript_DelayFixed_uScript_DelayFixed_1081.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_1081 == true && logic_uScript_DelayFixed_uScript_DelayFixed_1081.Stopped)
            Relay_In_1086();
    }
    
    /// <summary>
    /// Twin of 1081 for the second tornado set. It uses 1082's own Duration, SingleFrame and
    /// StopSignal fields, and every path out of it leads to 1095.
    /// </summary>
    private void Relay_In_1082()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1082.In(logic_uScript_DelayFixed_Duration_1082, logic_uScript_DelayFixed_SingleFrame_1082, logic_uScript_DelayFixed_StopSignal_1082);
        logic_uScript_DelayFixed_DrivenDelay_1082 = true;
        bool logic_uScript_DelayFixed_Stopped_1082 = logic_uScript_DelayFixed_uScript_DelayFixed_1082.Stopped;
        if (logic_uScript_DelayFixed_Stopped_1082 == true)
            Relay_In_1095();
    }
    
    private void Relay_Stop_1082()
    {
        // Stopping this delay still runs the second-set teardown when the node reports Stopped.
        logic_uScript_DelayFixed_uScript_DelayFixed_1082.Stop(logic_uScript_DelayFixed_Duration_1082, logic_uScript_DelayFixed_SingleFrame_1082, logic_uScript_DelayFixed_StopSignal_1082);
        logic_uScript_DelayFixed_DrivenDelay_1082 = true;
        bool logic_uScript_DelayFixed_Stopped_1082 = logic_uScript_DelayFixed_uScript_DelayFixed_1082.Stopped;
        if (logic_uScript_DelayFixed_Stopped_1082 == true)
            Relay_In_1095();
    }
    
    private void Relay_DrivenDelay_1082()
    {
        // Continues only when both the poll result and Stopped are true.
        logic_uScript_DelayFixed_DrivenDelay_1082 = logic_uScript_DelayFixed_uScript_DelayFixed_1082.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_1082 == true && logic_uScript_DelayFixed_uScript_DelayFixed_1082.Stopped)
            Relay_In_1095();
    }
    
    /// <summary>
    /// tornado3 step of the 1086 chain; on Out it moves to 1090 for tornado4.
    /// </summary>
    private void Relay_In_1083()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1083 = local_p_tornado3_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1083.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1083);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1083 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1083.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1083 == true)
            Relay_In_1090();
    }
    
    private void Relay_In_1085()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1085 = local_p_tornado2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1085.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1085);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1085 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1085.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1085 == true)
            Relay_In_1083();
    }
    
    /// <summary>
    /// First-set teardown entered from delay 1081: tornado1 here, then 1085 (tornado2), 1083
    /// (tornado3) and 1090 (tornado4).
    /// </summary>
    private void Relay_In_1086()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1086 = local_p_tornado1_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1086.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1086);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1086 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1086.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1086 == true)
            Relay_In_1085();
    }
    
    /// <summary>
    /// Last step of the delay-driven first-set teardown. Relay_False_1101 writes false to loop_on_1
    /// and links nowhere, so the flow ends there.
    /// </summary>
    private void Relay_In_1090()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1090 = local_p_tornado4_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1090.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1090);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1090 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1090.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1090 == true)
            Relay_False_1101();
    }
    
    private void Relay_In_1092()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1092 = local_p_tornado3_2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1092.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1092);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1092 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1092.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1092 == true)
            Relay_In_1098();
    }
    
    /// <summary>
    /// Second-set teardown entered from delay 1082: tornado1_2 here, then 1097 (tornado2_2), 1092
    /// (tornado3_2) and 1098 (tornado4_2). Relay_False_1102 then clears loop_on_2.
    /// </summary>
    private void Relay_In_1095()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1095 = local_p_tornado1_2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1095.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1095);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1095 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1095.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1095 == true)
            Relay_In_1097();
    }
    
    private void Relay_In_1097()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1097 = local_p_tornado2_2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1097.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1097);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1097 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1097.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1097 == true)
            Relay_In_1092();
    }
    
    private void Relay_In_1098()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1098 = local_p_tornado4_2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1098.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1098);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1098 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1098.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1098 == true)
            Relay_False_1102();
    }
    
    /// <summary>
    /// 1099 and 1101 both write loop_on_1, and 1100 and 1102 write loop_on_2; none of these four
    /// has an outgoing link. The flag itself lives in the local, and the node's Target field only
    /// carries the value out through the out parameter.
    /// </summary>
    private void Relay_True_1099()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1099.True(out logic_uScriptAct_SetBool_Target_1099);
        local_loop_on_1_System_Boolean = logic_uScriptAct_SetBool_Target_1099;
    }
    
    private void Relay_False_1099()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1099.False(out logic_uScriptAct_SetBool_Target_1099);
        local_loop_on_1_System_Boolean = logic_uScriptAct_SetBool_Target_1099;
    }
    
    private void Relay_True_1100()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1100.True(out logic_uScriptAct_SetBool_Target_1100);
        local_loop_on_2_System_Boolean = logic_uScriptAct_SetBool_Target_1100;
    }
    
    private void Relay_False_1100()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1100.False(out logic_uScriptAct_SetBool_Target_1100);
        local_loop_on_2_System_Boolean = logic_uScriptAct_SetBool_Target_1100;
    }
    
    private void Relay_True_1101()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1101.True(out logic_uScriptAct_SetBool_Target_1101);
        local_loop_on_1_System_Boolean = logic_uScriptAct_SetBool_Target_1101;
    }
    
    private void Relay_False_1101()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1101.False(out logic_uScriptAct_SetBool_Target_1101);
        local_loop_on_1_System_Boolean = logic_uScriptAct_SetBool_Target_1101;
    }
    
    private void Relay_True_1102()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1102.True(out logic_uScriptAct_SetBool_Target_1102);
        local_loop_on_2_System_Boolean = logic_uScriptAct_SetBool_Target_1102;
    }
    
    private void Relay_False_1102()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1102.False(out logic_uScriptAct_SetBool_Target_1102);
        local_loop_on_2_System_Boolean = logic_uScriptAct_SetBool_Target_1102;
    }
    
    /// <summary>
    /// Chooses which tornado set to remove by the flags at call time. Example: with loop_on_1 true,
    /// 1118 removes the first set, 1128 writes false to loop_on_1, then 418 runs, and loop_on_2 and
    /// the second set are left as they were. With loop_on_1 false and loop_on_2 true, the path is
    /// 1110, then the 1125 chain, then 1127, then 418. With both false, 1110 goes straight to 418
    /// and nothing is destroyed.
    /// </summary>
    private void Relay_In_1108()
    {
        logic_uScriptCon_CompareBool_Bool_1108 = local_loop_on_1_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1108.In(logic_uScriptCon_CompareBool_Bool_1108);
        bool logic_uScriptCon_CompareBool_True_1108 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1108.True;
        bool logic_uScriptCon_CompareBool_False_1108 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1108.False;
        if (logic_uScriptCon_CompareBool_True_1108 == true)
            Relay_In_1118();
        if (logic_uScriptCon_CompareBool_False_1108 == true)
            Relay_In_1110();
    }
    
    /// <summary>
    /// Reached only when loop_on_1 read false in 1108. A false loop_on_2 goes straight on to 418.
    /// </summary>
    private void Relay_In_1110()
    {
        logic_uScriptCon_CompareBool_Bool_1110 = local_loop_on_2_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1110.In(logic_uScriptCon_CompareBool_Bool_1110);
        bool logic_uScriptCon_CompareBool_True_1110 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1110.True;
        bool logic_uScriptCon_CompareBool_False_1110 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1110.False;
        if (logic_uScriptCon_CompareBool_True_1110 == true)
            Relay_In_1125();
        if (logic_uScriptCon_CompareBool_False_1110 == true)
            Relay_In_418();
    }
    
    /// <summary>
    /// Last destroy of the 1108 branch for the first set. Relay_False_1128 then writes false to
    /// loop_on_1 and continues to 418.
    /// </summary>
    private void Relay_In_1111()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1111 = local_p_tornado4_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1111.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1111);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1111 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1111.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1111 == true)
            Relay_False_1128();
    }
    
    private void Relay_In_1114()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1114 = local_p_tornado3_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1114.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1114);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1114 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1114.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1114 == true)
            Relay_In_1111();
    }
    
    private void Relay_In_1116()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1116 = local_p_tornado2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1116.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1116);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1116 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1116.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1116 == true)
            Relay_In_1114();
    }
    
    /// <summary>
    /// Entry of the first-set removal chosen by 1108: tornado1 here, then 1116, 1114 and 1111 for
    /// tornado2 to tornado4.
    /// </summary>
    private void Relay_In_1118()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1118 = local_p_tornado1_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1118.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1118);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1118 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1118.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1118 == true)
            Relay_In_1116();
    }
    
    private void Relay_In_1119()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1119 = local_p_tornado4_2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1119.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1119);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1119 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1119.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1119 == true)
            Relay_False_1127();
    }
    
    /// <summary>
    /// tornado3_2 step of the 1125 chain, followed by tornado4_2 in 1119.
    /// </summary>
    private void Relay_In_1123()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1123 = local_p_tornado3_2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1123.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1123);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1123 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1123.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1123 == true)
            Relay_In_1119();
    }
    
    private void Relay_In_1124()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1124 = local_p_tornado2_2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1124.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1124);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1124 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1124.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1124 == true)
            Relay_In_1123();
    }
    
    /// <summary>
    /// Entry of the second-set removal chosen by 1110: tornado1_2 here, then 1124, 1123 and 1119.
    /// </summary>
    private void Relay_In_1125()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1125 = local_p_tornado1_2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1125.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1125);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1125 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1125.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1125 == true)
            Relay_In_1124();
    }
    
    /// <summary>
    /// True and False of 1127 both continue to 418 when Out is set, so the value written does not
    /// change where the flow goes. The 1119 chain uses False.
    /// </summary>
    private void Relay_True_1127()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1127.True(out logic_uScriptAct_SetBool_Target_1127);
        local_loop_on_2_System_Boolean = logic_uScriptAct_SetBool_Target_1127;
        bool logic_uScriptAct_SetBool_Out_1127 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1127.Out;
        if (logic_uScriptAct_SetBool_Out_1127 == true)
            Relay_In_418();
    }
    
    private void Relay_False_1127()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1127.False(out logic_uScriptAct_SetBool_Target_1127);
        local_loop_on_2_System_Boolean = logic_uScriptAct_SetBool_Target_1127;
        bool logic_uScriptAct_SetBool_Out_1127 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1127.Out;
        if (logic_uScriptAct_SetBool_Out_1127 == true)
            Relay_In_418();
    }
    
    /// <summary>
    /// Same shape as 1127 but for loop_on_1; it is reached as False from 1111.
    /// </summary>
    private void Relay_True_1128()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1128.True(out logic_uScriptAct_SetBool_Target_1128);
        local_loop_on_1_System_Boolean = logic_uScriptAct_SetBool_Target_1128;
        bool logic_uScriptAct_SetBool_Out_1128 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1128.Out;
        if (logic_uScriptAct_SetBool_Out_1128 == true)
            Relay_In_418();
    }
    
    private void Relay_False_1128()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1128.False(out logic_uScriptAct_SetBool_Target_1128);
        local_loop_on_1_System_Boolean = logic_uScriptAct_SetBool_Target_1128;
        bool logic_uScriptAct_SetBool_Out_1128 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1128.Out;
        if (logic_uScriptAct_SetBool_Out_1128 == true)
            Relay_In_418();
    }
    
    /// <summary>
    /// Second step of the 1149 first-set branch: tornado2 here, then tornado3 in 1132 and tornado4
    /// in 1140.
    /// </summary>
    private void Relay_In_1131()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1131 = local_p_tornado2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1131.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1131);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1131 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1131.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1131 == true)
            Relay_In_1132();
    }
    
    private void Relay_In_1132()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1132 = local_p_tornado3_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1132.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1132);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1132 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1132.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1132 == true)
            Relay_In_1140();
    }
    
    /// <summary>
    /// Ends the second-set branch of 1149. Both True and False write loop_on_2 and go to 581 on
    /// Out.
    /// </summary>
    private void Relay_True_1135()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1135.True(out logic_uScriptAct_SetBool_Target_1135);
        local_loop_on_2_System_Boolean = logic_uScriptAct_SetBool_Target_1135;
        bool logic_uScriptAct_SetBool_Out_1135 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1135.Out;
        if (logic_uScriptAct_SetBool_Out_1135 == true)
            Relay_In_581();
    }
    
    private void Relay_False_1135()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1135.False(out logic_uScriptAct_SetBool_Target_1135);
        local_loop_on_2_System_Boolean = logic_uScriptAct_SetBool_Target_1135;
        bool logic_uScriptAct_SetBool_Out_1135 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1135.Out;
        if (logic_uScriptAct_SetBool_Out_1135 == true)
            Relay_In_581();
    }
    
    private void Relay_In_1136()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1136 = local_p_tornado2_2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1136.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1136);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1136 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1136.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1136 == true)
            Relay_In_1154();
    }
    
    /// <summary>
    /// Last first-set destroy of the 1149 branch. False_1150 then writes false to loop_on_1 and
    /// continues to 581.
    /// </summary>
    private void Relay_In_1140()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1140 = local_p_tornado4_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1140.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1140);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1140 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1140.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1140 == true)
            Relay_False_1150();
    }
    
    /// <summary>
    /// Last second-set destroy of the 1149 branch, leading to False_1135.
    /// </summary>
    private void Relay_In_1141()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1141 = local_p_tornado4_2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1141.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1141);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1141 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1141.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1141 == true)
            Relay_False_1135();
    }
    
    /// <summary>
    /// Reached only when loop_on_1 read false in 1149. A true loop_on_2 starts the 1144 chain, and
    /// a false one goes straight to 581.
    /// </summary>
    private void Relay_In_1143()
    {
        logic_uScriptCon_CompareBool_Bool_1143 = local_loop_on_2_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1143.In(logic_uScriptCon_CompareBool_Bool_1143);
        bool logic_uScriptCon_CompareBool_True_1143 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1143.True;
        bool logic_uScriptCon_CompareBool_False_1143 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1143.False;
        if (logic_uScriptCon_CompareBool_True_1143 == true)
            Relay_In_1144();
        if (logic_uScriptCon_CompareBool_False_1143 == true)
            Relay_In_581();
    }
    
    /// <summary>
    /// Entry of the second-set removal chosen by 1143: tornado1_2 here, then 1136 (tornado2_2),
    /// 1154 (tornado3_2) and 1141 (tornado4_2).
    /// </summary>
    private void Relay_In_1144()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1144 = local_p_tornado1_2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1144.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1144);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1144 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1144.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1144 == true)
            Relay_In_1136();
    }
    
    /// <summary>
    /// Makes the same choice as 1108 with its own node instances, but every exit leads to 581
    /// instead of 418. Example: with loop_on_1 true, the path is 1151, 1131, 1132, 1140,
    /// False_1150, then 581, and the second set is left untouched.
    /// </summary>
    private void Relay_In_1149()
    {
        logic_uScriptCon_CompareBool_Bool_1149 = local_loop_on_1_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1149.In(logic_uScriptCon_CompareBool_Bool_1149);
        bool logic_uScriptCon_CompareBool_True_1149 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1149.True;
        bool logic_uScriptCon_CompareBool_False_1149 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1149.False;
        if (logic_uScriptCon_CompareBool_True_1149 == true)
            Relay_In_1151();
        if (logic_uScriptCon_CompareBool_False_1149 == true)
            Relay_In_1143();
    }
    
    /// <summary>
    /// Both True and False of 1150 write loop_on_1 and go to 581 on Out. The 1140 chain uses False.
    /// </summary>
    private void Relay_True_1150()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1150.True(out logic_uScriptAct_SetBool_Target_1150);
        local_loop_on_1_System_Boolean = logic_uScriptAct_SetBool_Target_1150;
        bool logic_uScriptAct_SetBool_Out_1150 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1150.Out;
        if (logic_uScriptAct_SetBool_Out_1150 == true)
            Relay_In_581();
    }
    
    private void Relay_False_1150()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1150.False(out logic_uScriptAct_SetBool_Target_1150);
        local_loop_on_1_System_Boolean = logic_uScriptAct_SetBool_Target_1150;
        bool logic_uScriptAct_SetBool_Out_1150 = logic_uScriptAct_SetBool_uScriptAct_SetBool_1150.Out;
        if (logic_uScriptAct_SetBool_Out_1150 == true)
            Relay_In_581();
    }
    
    /// <summary>
    /// Entry of the first-set removal chosen by 1149. Each following step runs only after the
    /// previous destroy reports Out.
    /// </summary>
    private void Relay_In_1151()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1151 = local_p_tornado1_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1151.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1151);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1151 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1151.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1151 == true)
            Relay_In_1131();
    }
    
    /// <summary>
    /// Third step of the 1143 chain (tornado3_2), after 1144 and 1136. 1141 then removes
    /// tornado4_2, and False_1135 clears loop_on_2 before 581.
    /// </summary>
    private void Relay_In_1154()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1154 = local_p_tornado3_2_s_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1154.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1154);
        bool logic_uScript_BossBaseDestroyBossEffect_Out_1154 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1154.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_Out_1154 == true)
            Relay_In_1141();
    }
}
