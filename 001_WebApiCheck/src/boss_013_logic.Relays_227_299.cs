/*
 * Tracks attack counters as chains of relay methods. Each relay copies class fields into one
 * node's input fields, calls that node's In or SendSignal, writes any result back into a local_
 * field, and calls the next relay only when the node's Out flag is true. The chains headed by
 * Relay_In_244, Relay_In_266 and Relay_In_282 share six counters, local_atk1_cnt through
 * local_atk6_cnt: each chain sets one counter through a SetInt node, runs a SubtractInt node on
 * each of the other five, then logs all six in order from atk1 to atk6. A separate path compares
 * local_atk1_cnt and branches on two flags: GreaterThan sends a signal, and LessThanOrEqualTo adds
 * to local_atk_cnt and then stores local__atk_ID through a boss-state node. Every chain runs to
 * its end synchronously inside the first call, so the order of the relays decides which values
 * each log node sees.
 */
using System;
using UnityEngine;

//uScript -> C#
[FriendlyNameAttribute("Untitled", ""), NodePath("Graphs")]
public partial class boss_013_logic : uScriptLogic
{
    /// <summary>
    /// Passes the current local_BossBase and local__atk_ID to the state-set node, along with that
    /// node's own name_227 and hostOnly_227 fields, which this method does not set. There is no Out
    /// test, so nothing runs after the node whatever it reports.
    /// </summary>
    private void Relay_In_227() {
        logic_uScript_BossBaseStateSetInt_bossBase_227 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateSetInt_value_227 = local__atk_ID_System_Int32;
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_227.In(logic_uScript_BossBaseStateSetInt_bossBase_227, logic_uScript_BossBaseStateSetInt_name_227, logic_uScript_BossBaseStateSetInt_value_227, logic_uScript_BossBaseStateSetInt_hostOnly_227);
    }
    
    /// <summary>
    /// Reads both comparison flags after a single In call and tests them with separate ifs rather
    /// than an else. If both were true, the signal relay would run before the add relay. If neither
    /// is true, the method ends with no follow-on.
    /// </summary>
    private void Relay_In_228() {
        // A is refreshed from local_atk1_cnt on every call, so the comparison always sees the live
        // counter. B_228 is not written here and keeps whatever value it already holds.
        logic_uScriptCon_CompareInt_A_228 = local_atk1_cnt_System_Int32;
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_228.In(logic_uScriptCon_CompareInt_A_228, logic_uScriptCon_CompareInt_B_228);
        bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_228.GreaterThan;
        bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_228.LessThanOrEqualTo;
        if (test_0 == true) {
            Relay_SendSignal_231();
        }
        if (test_1 == true) {
            Relay_In_229();
        }
    }
    
    /// <summary>
    /// The add node takes its first operand as an array. troot starts at 0, so the array is grown
    /// to length 1 only when it is empty, and element 0 is then overwritten with local_atk_cnt. For
    /// example, a length-0 array becomes one slot holding local_atk_cnt, while a length-3 array
    /// keeps elements 1 and 2 and has only element 0 replaced. The post-increment of troot is never
    /// read again.
    /// </summary>
    private void Relay_In_229() {
        var troot = 0;
        if (logic_uScriptAct_AddInt_A_229.Length <= troot) Array.Resize(ref logic_uScriptAct_AddInt_A_229, troot + 1);
        logic_uScriptAct_AddInt_A_229[troot++] = local_atk_cnt_System_Int32;
        logic_uScriptAct_AddInt_uScriptAct_AddInt_229.In(logic_uScriptAct_AddInt_A_229, logic_uScriptAct_AddInt_B_229, out logic_uScriptAct_AddInt_IntResult_229, out logic_uScriptAct_AddInt_FloatResult_229);
        // The integer result replaces local_atk_cnt before Out is tested, so the counter keeps the
        // new value even when Out is false and Relay_In_235 is skipped.
        local_atk_cnt_System_Int32 = logic_uScriptAct_AddInt_IntResult_229;
        bool test_0 = logic_uScriptAct_AddInt_uScriptAct_AddInt_229.Out;
        if (test_0 == true) {
            Relay_In_235();
        }
    }
    
    /// <summary>
    /// Forwards the stored target object and signal name to the node. Neither field is written in
    /// this method, so the node sends whatever they hold at call time. This is the GreaterThan
    /// branch of Relay_In_228 and ends that branch.
    /// </summary>
    private void Relay_SendSignal_231() {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_231.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_231, logic_uScriptAct_SendSignal_signalName_231);
    }
    
    /// <summary>
    /// Performs the same store as Relay_In_227, but through its own node instance with its own
    /// name_235 and hostOnly_235 fields. It runs only at the end of the add path, after
    /// local_atk_cnt has been updated, and has no Out test.
    /// </summary>
    private void Relay_In_235() {
        logic_uScript_BossBaseStateSetInt_bossBase_235 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateSetInt_value_235 = local__atk_ID_System_Int32;
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_235.In(logic_uScript_BossBaseStateSetInt_bossBase_235, logic_uScript_BossBaseStateSetInt_name_235, logic_uScript_BossBaseStateSetInt_value_235, logic_uScript_BossBaseStateSetInt_hostOnly_235);
    }
    
    /// <summary>
    /// Like Relay_SendSignal_231, this relay and the four after it only pass their own stored
    /// target and signal name to their own node and call nothing afterwards.
    /// </summary>
    private void Relay_SendSignal_236() {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_236.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_236, logic_uScriptAct_SendSignal_signalName_236);
    }
    
    private void Relay_SendSignal_237() {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_237.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_237, logic_uScriptAct_SendSignal_signalName_237);
    }
    
    private void Relay_SendSignal_238() {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_238.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_238, logic_uScriptAct_SendSignal_signalName_238);
    }
    
    private void Relay_SendSignal_239() {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_239.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_239, logic_uScriptAct_SendSignal_signalName_239);
    }
    
    private void Relay_SendSignal_240() {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_240.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_240, logic_uScriptAct_SendSignal_signalName_240);
    }
    
    /// <summary>
    /// Third step of the chain from Relay_In_244. It runs after atk2 is reduced and before atk4,
    /// passing local_atk3_cnt as A; B_243 is not set here.
    /// </summary>
    private void Relay_In_243() {
        logic_uScriptAct_SubtractInt_A_243 = local_atk3_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_243.In(logic_uScriptAct_SubtractInt_A_243, logic_uScriptAct_SubtractInt_B_243, out logic_uScriptAct_SubtractInt_IntResult_243, out logic_uScriptAct_SubtractInt_FloatResult_243);
        // The counter is overwritten before Out is tested. If Out is false, the new atk3 value is
        // kept, but atk4, atk5 and atk6 are not reduced and none of the six log steps run.
        local_atk3_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_243;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_243.Out;
        if (test_0 == true) {
            Relay_In_248();
        }
    }
    
    /// <summary>
    /// Head of the first reset chain. SetInt writes local_atk1_cnt from Value_244, and no
    /// SubtractInt node in this chain reads atk1, so the atk1 log later shows the SetInt result.
    /// Call trace: 244 → 245 (atk2) → 243 (atk3) → 248 (atk4) → 250 (atk5) → 252 (atk6) → logs 254,
    /// 255, 253, 256, 257, 258 for atk1 to atk6.
    /// </summary>
    private void Relay_In_244() {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_244.In(logic_uScriptAct_SetInt_Value_244, out logic_uScriptAct_SetInt_Target_244);
        // The SetInt target is copied into the counter before Out is checked, so the reset sticks
        // even if the chain stops here.
        local_atk1_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_244;
        bool test_0 = logic_uScriptAct_SetInt_uScriptAct_SetInt_244.Out;
        if (test_0 == true) {
            Relay_In_245();
        }
    }
    
    /// <summary>
    /// Second step of the Relay_In_244 chain. It reduces atk2 and, only when the node reports Out,
    /// moves on to atk3 at Relay_In_243.
    /// </summary>
    private void Relay_In_245() {
        logic_uScriptAct_SubtractInt_A_245 = local_atk2_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_245.In(logic_uScriptAct_SubtractInt_A_245, logic_uScriptAct_SubtractInt_B_245, out logic_uScriptAct_SubtractInt_IntResult_245, out logic_uScriptAct_SubtractInt_FloatResult_245);
        local_atk2_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_245;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_245.Out;
        if (test_0 == true) {
            Relay_In_243();
        }
    }
    
    /// <summary>
    /// Reduces atk4 after atk3 and passes on to atk5. As with every SubtractInt relay, A is
    /// refreshed from the counter just before In, so the node works on the current value.
    /// </summary>
    private void Relay_In_248() {
        logic_uScriptAct_SubtractInt_A_248 = local_atk4_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_248.In(logic_uScriptAct_SubtractInt_A_248, logic_uScriptAct_SubtractInt_B_248, out logic_uScriptAct_SubtractInt_IntResult_248, out logic_uScriptAct_SubtractInt_FloatResult_248);
        local_atk4_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_248;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_248.Out;
        if (test_0 == true) {
            Relay_In_250();
        }
    }
    
    /// <summary>
    /// Reduces atk5 and hands off to atk6 at Relay_In_252. The method numbers do not follow call
    /// order, so trace the calls rather than the numbering.
    /// </summary>
    private void Relay_In_250() {
        logic_uScriptAct_SubtractInt_A_250 = local_atk5_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_250.In(logic_uScriptAct_SubtractInt_A_250, logic_uScriptAct_SubtractInt_B_250, out logic_uScriptAct_SubtractInt_IntResult_250, out logic_uScriptAct_SubtractInt_FloatResult_250);
        local_atk5_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_250;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_250.Out;
        if (test_0 == true) {
            Relay_In_252();
        }
    }
    
    /// <summary>
    /// Last subtraction of the Relay_In_244 chain. Its Out starts the log sequence, so logging
    /// begins only after all five counters have been updated.
    /// </summary>
    private void Relay_In_252() {
        logic_uScriptAct_SubtractInt_A_252 = local_atk6_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_252.In(logic_uScriptAct_SubtractInt_A_252, logic_uScriptAct_SubtractInt_B_252, out logic_uScriptAct_SubtractInt_IntResult_252, out logic_uScriptAct_SubtractInt_FloatResult_252);
        local_atk6_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_252;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_252.Out;
        if (test_0 == true) {
            Relay_In_254();
        }
    }
    
    /// <summary>
    /// Third log of the first chain (atk3). Its caller is Relay_In_255 and its successor is
    /// Relay_In_256, so the printed order is still atk1 to atk6 even though the method numbers are
    /// out of order.
    /// </summary>
    private void Relay_In_253() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_253.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_253, troot + 1);
        logic_uScriptAct_Log_Target_253[troot++] = local_atk3_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_253.In(logic_uScriptAct_Log_Prefix_253, logic_uScriptAct_Log_Target_253, logic_uScriptAct_Log_Postfix_253);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_253.Out;
        if (test_0 == true) {
            Relay_In_256();
        }
    }
    
    /// <summary>
    /// Each log relay wraps one counter in its Target array the same way the add relay does: slot 0
    /// is created if the array is empty and then overwritten. The log therefore receives the
    /// counter's value at this moment, after every subtraction in the chain. Prefix and Postfix are
    /// passed through unchanged.
    /// </summary>
    private void Relay_In_254() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_254.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_254, troot + 1);
        logic_uScriptAct_Log_Target_254[troot++] = local_atk1_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_254.In(logic_uScriptAct_Log_Prefix_254, logic_uScriptAct_Log_Target_254, logic_uScriptAct_Log_Postfix_254);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_254.Out;
        if (test_0 == true) {
            Relay_In_255();
        }
    }
    
    /// <summary>
    /// Logs atk2, the second counter in the first chain's log order, and continues to atk3.
    /// </summary>
    private void Relay_In_255() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_255.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_255, troot + 1);
        logic_uScriptAct_Log_Target_255[troot++] = local_atk2_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_255.In(logic_uScriptAct_Log_Prefix_255, logic_uScriptAct_Log_Target_255, logic_uScriptAct_Log_Postfix_255);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_255.Out;
        if (test_0 == true) {
            Relay_In_253();
        }
    }
    
    /// <summary>
    /// Logs atk4 after atk3 and continues to atk5.
    /// </summary>
    private void Relay_In_256() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_256.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_256, troot + 1);
        logic_uScriptAct_Log_Target_256[troot++] = local_atk4_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_256.In(logic_uScriptAct_Log_Prefix_256, logic_uScriptAct_Log_Target_256, logic_uScriptAct_Log_Postfix_256);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_256.Out;
        if (test_0 == true) {
            Relay_In_257();
        }
    }
    
    /// <summary>
    /// Logs atk5 and continues to the final atk6 log at Relay_In_258.
    /// </summary>
    private void Relay_In_257() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_257.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_257, troot + 1);
        logic_uScriptAct_Log_Target_257[troot++] = local_atk5_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_257.In(logic_uScriptAct_Log_Prefix_257, logic_uScriptAct_Log_Target_257, logic_uScriptAct_Log_Postfix_257);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_257.Out;
        if (test_0 == true) {
            Relay_In_258();
        }
    }
    
    /// <summary>
    /// Last log of the first chain. There is no Out test, so the chain ends here and control
    /// returns back through every earlier relay to whatever called Relay_In_244.
    /// </summary>
    private void Relay_In_258() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_258.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_258, troot + 1);
        logic_uScriptAct_Log_Target_258[troot++] = local_atk6_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_258.In(logic_uScriptAct_Log_Prefix_258, logic_uScriptAct_Log_Target_258, logic_uScriptAct_Log_Postfix_258);
    }
    
    /// <summary>
    /// Last subtraction of the Relay_In_266 chain (atk6). On Out it starts that chain's logs at
    /// Relay_In_263.
    /// </summary>
    private void Relay_In_259() {
        logic_uScriptAct_SubtractInt_A_259 = local_atk6_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_259.In(logic_uScriptAct_SubtractInt_A_259, logic_uScriptAct_SubtractInt_B_259, out logic_uScriptAct_SubtractInt_IntResult_259, out logic_uScriptAct_SubtractInt_FloatResult_259);
        local_atk6_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_259;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_259.Out;
        if (test_0 == true) {
            Relay_In_263();
        }
    }
    
    /// <summary>
    /// Final log of the Relay_In_266 chain (atk6). Like Relay_In_258, it has no Out test and ends
    /// the chain.
    /// </summary>
    private void Relay_In_261() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_261.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_261, troot + 1);
        logic_uScriptAct_Log_Target_261[troot++] = local_atk6_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_261.In(logic_uScriptAct_Log_Prefix_261, logic_uScriptAct_Log_Target_261, logic_uScriptAct_Log_Postfix_261);
    }
    
    /// <summary>
    /// Reduces atk3 in the Relay_In_266 chain, after atk1 and before atk4.
    /// </summary>
    private void Relay_In_262() {
        logic_uScriptAct_SubtractInt_A_262 = local_atk3_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_262.In(logic_uScriptAct_SubtractInt_A_262, logic_uScriptAct_SubtractInt_B_262, out logic_uScriptAct_SubtractInt_IntResult_262, out logic_uScriptAct_SubtractInt_FloatResult_262);
        local_atk3_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_262;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_262.Out;
        if (test_0 == true) {
            Relay_In_267();
        }
    }
    
    /// <summary>
    /// First log of the Relay_In_266 chain. The order is 263 (atk1), 272 (atk2), 274 (atk3), 269
    /// (atk4), 271 (atk5), 261 (atk6).
    /// </summary>
    private void Relay_In_263() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_263.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_263, troot + 1);
        logic_uScriptAct_Log_Target_263[troot++] = local_atk1_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_263.In(logic_uScriptAct_Log_Prefix_263, logic_uScriptAct_Log_Target_263, logic_uScriptAct_Log_Postfix_263);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_263.Out;
        if (test_0 == true) {
            Relay_In_272();
        }
    }
    
    /// <summary>
    /// Head of the second reset chain. SetInt writes local_atk2_cnt, and then subtractions run on
    /// atk1, atk3, atk4, atk5 and atk6 (270, 262, 267, 268, 259) before the six logs. atk2 is not
    /// reduced in this chain, so its log shows the value SetInt wrote.
    /// </summary>
    private void Relay_In_266() {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_266.In(logic_uScriptAct_SetInt_Value_266, out logic_uScriptAct_SetInt_Target_266);
        local_atk2_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_266;
        bool test_0 = logic_uScriptAct_SetInt_uScriptAct_SetInt_266.Out;
        if (test_0 == true) {
            Relay_In_270();
        }
    }
    
    /// <summary>
    /// Reduces atk4 in the second chain and continues to atk5 at Relay_In_268.
    /// </summary>
    private void Relay_In_267() {
        logic_uScriptAct_SubtractInt_A_267 = local_atk4_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_267.In(logic_uScriptAct_SubtractInt_A_267, logic_uScriptAct_SubtractInt_B_267, out logic_uScriptAct_SubtractInt_IntResult_267, out logic_uScriptAct_SubtractInt_FloatResult_267);
        local_atk4_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_267;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_267.Out;
        if (test_0 == true) {
            Relay_In_268();
        }
    }
    
    /// <summary>
    /// Reduces atk5, then hands off to Relay_In_259 for atk6, which is the last subtraction before
    /// the logs.
    /// </summary>
    private void Relay_In_268() {
        logic_uScriptAct_SubtractInt_A_268 = local_atk5_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_268.In(logic_uScriptAct_SubtractInt_A_268, logic_uScriptAct_SubtractInt_B_268, out logic_uScriptAct_SubtractInt_IntResult_268, out logic_uScriptAct_SubtractInt_FloatResult_268);
        local_atk5_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_268;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_268.Out;
        if (test_0 == true) {
            Relay_In_259();
        }
    }
    
    /// <summary>
    /// Logs atk4 in the second chain, after atk3 at Relay_In_274, and continues to atk5.
    /// </summary>
    private void Relay_In_269() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_269.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_269, troot + 1);
        logic_uScriptAct_Log_Target_269[troot++] = local_atk4_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_269.In(logic_uScriptAct_Log_Prefix_269, logic_uScriptAct_Log_Target_269, logic_uScriptAct_Log_Postfix_269);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_269.Out;
        if (test_0 == true) {
            Relay_In_271();
        }
    }
    
    /// <summary>
    /// First subtraction of the Relay_In_266 chain. It reduces atk1, the counter that the first
    /// chain sets instead of reducing.
    /// </summary>
    private void Relay_In_270() {
        logic_uScriptAct_SubtractInt_A_270 = local_atk1_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_270.In(logic_uScriptAct_SubtractInt_A_270, logic_uScriptAct_SubtractInt_B_270, out logic_uScriptAct_SubtractInt_IntResult_270, out logic_uScriptAct_SubtractInt_FloatResult_270);
        local_atk1_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_270;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_270.Out;
        if (test_0 == true) {
            Relay_In_262();
        }
    }
    
    /// <summary>
    /// Logs atk5 and then ends the second chain through Relay_In_261.
    /// </summary>
    private void Relay_In_271() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_271.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_271, troot + 1);
        logic_uScriptAct_Log_Target_271[troot++] = local_atk5_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_271.In(logic_uScriptAct_Log_Prefix_271, logic_uScriptAct_Log_Target_271, logic_uScriptAct_Log_Postfix_271);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_271.Out;
        if (test_0 == true) {
            Relay_In_261();
        }
    }
    
    /// <summary>
    /// Logs atk2 in the second chain; its value is the SetInt result because no node in this chain
    /// reduces atk2.
    /// </summary>
    private void Relay_In_272() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_272.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_272, troot + 1);
        logic_uScriptAct_Log_Target_272[troot++] = local_atk2_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_272.In(logic_uScriptAct_Log_Prefix_272, logic_uScriptAct_Log_Target_272, logic_uScriptAct_Log_Postfix_272);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_272.Out;
        if (test_0 == true) {
            Relay_In_274();
        }
    }
    
    /// <summary>
    /// Logs atk3, reduced earlier in this chain by Relay_In_262, and continues to atk4.
    /// </summary>
    private void Relay_In_274() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_274.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_274, troot + 1);
        logic_uScriptAct_Log_Target_274[troot++] = local_atk3_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_274.In(logic_uScriptAct_Log_Prefix_274, logic_uScriptAct_Log_Target_274, logic_uScriptAct_Log_Postfix_274);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_274.Out;
        if (test_0 == true) {
            Relay_In_269();
        }
    }
    
    /// <summary>
    /// Last subtraction of the Relay_In_282 chain (atk6). Its Out starts the logs at Relay_In_278.
    /// </summary>
    private void Relay_In_275() {
        logic_uScriptAct_SubtractInt_A_275 = local_atk6_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_275.In(logic_uScriptAct_SubtractInt_A_275, logic_uScriptAct_SubtractInt_B_275, out logic_uScriptAct_SubtractInt_IntResult_275, out logic_uScriptAct_SubtractInt_FloatResult_275);
        local_atk6_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_275;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_275.Out;
        if (test_0 == true) {
            Relay_In_278();
        }
    }
    
    /// <summary>
    /// Ends the Relay_In_282 chain by logging atk6, with no further call.
    /// </summary>
    private void Relay_In_276() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_276.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_276, troot + 1);
        logic_uScriptAct_Log_Target_276[troot++] = local_atk6_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_276.In(logic_uScriptAct_Log_Prefix_276, logic_uScriptAct_Log_Target_276, logic_uScriptAct_Log_Postfix_276);
    }
    
    /// <summary>
    /// Reduces atk1 in the third chain, after atk2 and before atk4.
    /// </summary>
    private void Relay_In_277() {
        logic_uScriptAct_SubtractInt_A_277 = local_atk1_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_277.In(logic_uScriptAct_SubtractInt_A_277, logic_uScriptAct_SubtractInt_B_277, out logic_uScriptAct_SubtractInt_IntResult_277, out logic_uScriptAct_SubtractInt_FloatResult_277);
        local_atk1_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_277;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_277.Out;
        if (test_0 == true) {
            Relay_In_283();
        }
    }
    
    /// <summary>
    /// First log of the third chain. The order is 278 (atk1), 288 (atk2), 290 (atk3), 285 (atk4),
    /// 287 (atk5), 276 (atk6).
    /// </summary>
    private void Relay_In_278() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_278.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_278, troot + 1);
        logic_uScriptAct_Log_Target_278[troot++] = local_atk1_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_278.In(logic_uScriptAct_Log_Prefix_278, logic_uScriptAct_Log_Target_278, logic_uScriptAct_Log_Postfix_278);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_278.Out;
        if (test_0 == true) {
            Relay_In_288();
        }
    }
    
    /// <summary>
    /// Head of the third reset chain. SetInt writes local_atk3_cnt, then 286 reduces atk2, 277
    /// atk1, 283 atk4, 284 atk5 and 275 atk6. In all three chains, the counter that SetInt writes
    /// is the one no subtraction touches.
    /// </summary>
    private void Relay_In_282() {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_282.In(logic_uScriptAct_SetInt_Value_282, out logic_uScriptAct_SetInt_Target_282);
        local_atk3_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_282;
        bool test_0 = logic_uScriptAct_SetInt_uScriptAct_SetInt_282.Out;
        if (test_0 == true) {
            Relay_In_286();
        }
    }
    
    /// <summary>
    /// Reduces atk4 in the third chain and continues to atk5.
    /// </summary>
    private void Relay_In_283() {
        logic_uScriptAct_SubtractInt_A_283 = local_atk4_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_283.In(logic_uScriptAct_SubtractInt_A_283, logic_uScriptAct_SubtractInt_B_283, out logic_uScriptAct_SubtractInt_IntResult_283, out logic_uScriptAct_SubtractInt_FloatResult_283);
        local_atk4_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_283;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_283.Out;
        if (test_0 == true) {
            Relay_In_284();
        }
    }
    
    /// <summary>
    /// Reduces atk5 and passes to Relay_In_275 for atk6.
    /// </summary>
    private void Relay_In_284() {
        logic_uScriptAct_SubtractInt_A_284 = local_atk5_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_284.In(logic_uScriptAct_SubtractInt_A_284, logic_uScriptAct_SubtractInt_B_284, out logic_uScriptAct_SubtractInt_IntResult_284, out logic_uScriptAct_SubtractInt_FloatResult_284);
        local_atk5_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_284;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_284.Out;
        if (test_0 == true) {
            Relay_In_275();
        }
    }
    
    /// <summary>
    /// Logs atk4 in the third chain and continues to atk5 at Relay_In_287.
    /// </summary>
    private void Relay_In_285() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_285.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_285, troot + 1);
        logic_uScriptAct_Log_Target_285[troot++] = local_atk4_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_285.In(logic_uScriptAct_Log_Prefix_285, logic_uScriptAct_Log_Target_285, logic_uScriptAct_Log_Postfix_285);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_285.Out;
        if (test_0 == true) {
            Relay_In_287();
        }
    }
    
    /// <summary>
    /// First subtraction of the third chain, on atk2. It runs before atk1 here, unlike the other
    /// chains, where the lower-numbered counters come first.
    /// </summary>
    private void Relay_In_286() {
        logic_uScriptAct_SubtractInt_A_286 = local_atk2_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_286.In(logic_uScriptAct_SubtractInt_A_286, logic_uScriptAct_SubtractInt_B_286, out logic_uScriptAct_SubtractInt_IntResult_286, out logic_uScriptAct_SubtractInt_FloatResult_286);
        local_atk2_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_286;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_286.Out;
        if (test_0 == true) {
            Relay_In_277();
        }
    }
    
    /// <summary>
    /// Logs atk5 and ends the third chain through the atk6 log at Relay_In_276.
    /// </summary>
    private void Relay_In_287() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_287.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_287, troot + 1);
        logic_uScriptAct_Log_Target_287[troot++] = local_atk5_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_287.In(logic_uScriptAct_Log_Prefix_287, logic_uScriptAct_Log_Target_287, logic_uScriptAct_Log_Postfix_287);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_287.Out;
        if (test_0 == true) {
            Relay_In_276();
        }
    }
    
    /// <summary>
    /// Logs atk2 in the third chain, after atk1, and continues to atk3.
    /// </summary>
    private void Relay_In_288() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_288.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_288, troot + 1);
        logic_uScriptAct_Log_Target_288[troot++] = local_atk2_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_288.In(logic_uScriptAct_Log_Prefix_288, logic_uScriptAct_Log_Target_288, logic_uScriptAct_Log_Postfix_288);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_288.Out;
        if (test_0 == true) {
            Relay_In_290();
        }
    }
    
    /// <summary>
    /// Logs atk3, the counter this chain set rather than reduced, so it shows the SetInt result.
    /// </summary>
    private void Relay_In_290() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_290.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_290, troot + 1);
        logic_uScriptAct_Log_Target_290[troot++] = local_atk3_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_290.In(logic_uScriptAct_Log_Prefix_290, logic_uScriptAct_Log_Target_290, logic_uScriptAct_Log_Postfix_290);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_290.Out;
        if (test_0 == true) {
            Relay_In_285();
        }
    }
    
    /// <summary>
    /// Reduces local_atk6_cnt through node 291 and, on Out, logs atk1 at Relay_In_295.
    /// </summary>
    private void Relay_In_291() {
        logic_uScriptAct_SubtractInt_A_291 = local_atk6_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_291.In(logic_uScriptAct_SubtractInt_A_291, logic_uScriptAct_SubtractInt_B_291, out logic_uScriptAct_SubtractInt_IntResult_291, out logic_uScriptAct_SubtractInt_FloatResult_291);
        local_atk6_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_291;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_291.Out;
        if (test_0 == true) {
            Relay_In_295();
        }
    }
    
    /// <summary>
    /// Logs atk6 with no Out test, so any chain that reaches it stops here.
    /// </summary>
    private void Relay_In_293() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_293.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_293, troot + 1);
        logic_uScriptAct_Log_Target_293[troot++] = local_atk6_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_293.In(logic_uScriptAct_Log_Prefix_293, logic_uScriptAct_Log_Target_293, logic_uScriptAct_Log_Postfix_293);
    }
    
    /// <summary>
    /// Reduces atk3 through node 294, then moves on to atk1 at Relay_In_299.
    /// </summary>
    private void Relay_In_294() {
        logic_uScriptAct_SubtractInt_A_294 = local_atk3_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_294.In(logic_uScriptAct_SubtractInt_A_294, logic_uScriptAct_SubtractInt_B_294, out logic_uScriptAct_SubtractInt_IntResult_294, out logic_uScriptAct_SubtractInt_FloatResult_294);
        local_atk3_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_294;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_294.Out;
        if (test_0 == true) {
            Relay_In_299();
        }
    }
    
    /// <summary>
    /// Logs atk1 and, on Out, continues to Relay_In_304.
    /// </summary>
    private void Relay_In_295() {
        var troot = 0;
        if (logic_uScriptAct_Log_Target_295.Length <= troot) Array.Resize(ref logic_uScriptAct_Log_Target_295, troot + 1);
        logic_uScriptAct_Log_Target_295[troot++] = local_atk1_cnt_System_Int32;
        logic_uScriptAct_Log_uScriptAct_Log_295.In(logic_uScriptAct_Log_Prefix_295, logic_uScriptAct_Log_Target_295, logic_uScriptAct_Log_Postfix_295);
        bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_295.Out;
        if (test_0 == true) {
            Relay_In_304();
        }
    }
    
    /// <summary>
    /// SetInt writes local_atk4_cnt, following the same set-one-counter step as Relay_In_244,
    /// Relay_In_266 and Relay_In_282, and continues to Relay_In_302 on Out.
    /// </summary>
    private void Relay_In_298() {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_298.In(logic_uScriptAct_SetInt_Value_298, out logic_uScriptAct_SetInt_Target_298);
        local_atk4_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_298;
        bool test_0 = logic_uScriptAct_SetInt_uScriptAct_SetInt_298.Out;
        if (test_0 == true) {
            Relay_In_302();
        }
    }
    
    /// <summary>
    /// Reduces atk1 after atk3 on the path from Relay_In_294, storing the result before Out is
    /// tested, and continues to Relay_In_300.
    /// </summary>
    private void Relay_In_299() {
        logic_uScriptAct_SubtractInt_A_299 = local_atk1_cnt_System_Int32;
        logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_299.In(logic_uScriptAct_SubtractInt_A_299, logic_uScriptAct_SubtractInt_B_299, out logic_uScriptAct_SubtractInt_IntResult_299, out logic_uScriptAct_SubtractInt_FloatResult_299);
        local_atk1_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_299;
        bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_299.Out;
        if (test_0 == true) {
            Relay_In_300();
        }
    }
}
