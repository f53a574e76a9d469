/*
 * Runs part of a boss's behaviour graph as chains of relay methods. Each relay copies shared
 * locals (the boss handle, the animator state hash, a loop-sound handle or the life percentage)
 * into a node's input fields. It then calls the node's entry (In, Stop, Cancel, True, False or
 * SendSignal) and calls the next relay only when the node's output flag is set. Control therefore
 * runs synchronously through nested calls until a node reports no output. Because relays share
 * these locals, what one relay writes is what a later relay reads.
 */
using UnityEngine;
using System;






[FriendlyName("Untitled","")]
[NodePath("Graphs")]



public partial class boss_012_logic : uScriptLogic
{
    /// <summary>
    /// Starts the fixed-frame delay node with its stored duration, fps, single-frame and
    /// stop-signal settings, and sets its driven flag. If the node already reports AfterDelay on
    /// this call, the chain moves straight on to the move-to-curb relay. Otherwise only
    /// Relay_Stop_1220 or Relay_DrivenDelay_1220 can carry it on.
    /// </summary>
    private void Relay_In_1220()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1220.In(logic_uScript_DelayFixedFrame_Duration_1220, logic_uScript_DelayFixedFrame_Fps_1220, logic_uScript_DelayFixedFrame_SingleFrame_1220, logic_uScript_DelayFixedFrame_StopSignal_1220);
        logic_uScript_DelayFixedFrame_DrivenDelay_1220 = true;
        
        if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1220.AfterDelay)
        {
            Relay_In_1221();
        }
    }
    
    /// <summary>
    /// Same wiring as Relay_In_1220 but calls the node's Stop entry. The AfterDelay check still
    /// follows, so a stop that leaves the node reporting AfterDelay still continues to
    /// Relay_In_1221.
    /// </summary>
    private void Relay_Stop_1220()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1220.Stop(logic_uScript_DelayFixedFrame_Duration_1220, logic_uScript_DelayFixedFrame_Fps_1220, logic_uScript_DelayFixedFrame_SingleFrame_1220, logic_uScript_DelayFixedFrame_StopSignal_1220);
        logic_uScript_DelayFixedFrame_DrivenDelay_1220 = true;
        
        if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1220.AfterDelay)
        {
            Relay_In_1221();
        }
    }
    
    /// <summary>
    /// Stores the node's DrivenDelay() result in the driven flag, replacing the true set by In or
    /// Stop. Relay_In_1221 runs only when that result and AfterDelay are both true, so a false
    /// result blocks the continuation even when AfterDelay is set.
    /// </summary>
    private void Relay_DrivenDelay_1220()
    {
        logic_uScript_DelayFixedFrame_DrivenDelay_1220 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1220.DrivenDelay();
        if (logic_uScript_DelayFixedFrame_DrivenDelay_1220 && logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1220.AfterDelay)
        {
            Relay_In_1221();
        }
    }
    
    /// <summary>
    /// Copies local_BossBase_BossBase into the node's boss input before each call, so the boss
    /// moved is whatever the local holds now. Target, range, speed and stop signals come from the
    /// node's own fields. No relay follows from here.
    /// </summary>
    private void Relay_In_1221()
    {
        logic_uScript_BossBaseMoveToCurb_bossBase0_1221 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_1221.In(logic_uScript_BossBaseMoveToCurb_bossBase0_1221, logic_uScript_BossBaseMoveToCurb_to0_1221, logic_uScript_BossBaseMoveToCurb_range0_1221, logic_uScript_BossBaseMoveToCurb_speed0_1221, logic_uScript_BossBaseMoveToCurb_stopSignals_1221);
        logic_uScript_BossBaseMoveToCurb_Driven_1221 = true;
    }
    
    /// <summary>
    /// Passes the same inputs as Relay_In_1221 to the node's Cancel entry and again sets the driven
    /// flag.
    /// </summary>
    private void Relay_Cancel_1221()
    {
        logic_uScript_BossBaseMoveToCurb_bossBase0_1221 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_1221.Cancel(logic_uScript_BossBaseMoveToCurb_bossBase0_1221, logic_uScript_BossBaseMoveToCurb_to0_1221, logic_uScript_BossBaseMoveToCurb_range0_1221, logic_uScript_BossBaseMoveToCurb_speed0_1221, logic_uScript_BossBaseMoveToCurb_stopSignals_1221);
        logic_uScript_BossBaseMoveToCurb_Driven_1221 = true;
    }
    
    /// <summary>
    /// Re-copies the boss and stores the node's Driven() result. The branch for a true result is
    /// empty, so this relay only updates the flag and never continues the chain.
    /// </summary>
    private void Relay_Driven_1221()
    {
        logic_uScript_BossBaseMoveToCurb_bossBase0_1221 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveToCurb_Driven_1221 = logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_1221.Driven();
        if (logic_uScript_BossBaseMoveToCurb_Driven_1221)
        {
        }
    }
    
    /// <summary>
    /// Tests the shared animator state hash against this node's state name. Yes and No are read
    /// into locals before either branch runs, so calls made by the first branch cannot change
    /// whether the second fires. On yes the boss's rotate speed is fetched and a rotation starts;
    /// on no the chain goes to Relay_In_1219.
    /// </summary>
    private void Relay_In_1224()
    {
        logic_uScript_MecanimStateIs_hash_1224 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1224.In(logic_uScript_MecanimStateIs_hash_1224, logic_uScript_MecanimStateIs_name_1224, logic_uScript_MecanimStateIs_hostOnly_1224);
        bool yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1224.Yes;
        bool no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1224.No;
        if (yes)
        {
            Relay_In_1226();
        }
        if (no)
        {
            Relay_In_1219();
        }
    }
    
    /// <summary>
    /// Starts a directional rotation with the speed held in local_1229_System_Single. Relay_In_1226
    /// writes that local just before calling here; reached any other way, this relay uses whatever
    /// speed was stored last.
    /// </summary>
    private void Relay_In_1225()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1225 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_1225 = local_1229_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1225.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1225, logic_uScript_BossBaseRotateByDirectionTo_to0_1225, logic_uScript_BossBaseRotateByDirectionTo_speed0_1225, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1225, logic_uScript_BossBaseRotateByDirectionTo_linear0_1225, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1225);
        logic_uScript_BossBaseRotateByDirectionTo_Driven_1225 = true;
    }
    
    /// <summary>
    /// Cancels the rotation with the same inputs, including the last stored speed.
    /// </summary>
    private void Relay_Cancel_1225()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1225 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_1225 = local_1229_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1225.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1225, logic_uScript_BossBaseRotateByDirectionTo_to0_1225, logic_uScript_BossBaseRotateByDirectionTo_speed0_1225, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1225, logic_uScript_BossBaseRotateByDirectionTo_linear0_1225, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1225);
        logic_uScript_BossBaseRotateByDirectionTo_Driven_1225 = true;
    }
    
    /// <summary>
    /// Refreshes the boss and speed inputs and stores Driven(). As in Relay_Driven_1221, the true
    /// branch is empty.
    /// </summary>
    private void Relay_Driven_1225()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1225 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_1225 = local_1229_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_Driven_1225 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1225.Driven();
        if (logic_uScript_BossBaseRotateByDirectionTo_Driven_1225)
        {
        }
    }
    
    /// <summary>
    /// Reads the boss's rotate speed toward the node's target into local_1229_System_Single, then
    /// on Out starts the rotation. The store comes before the call so that Relay_In_1225 sees the
    /// new speed.
    /// </summary>
    private void Relay_In_1226()
    {
        logic_uScript_BossBaseGetRotateSpeed_bossBase_1226 = local_BossBase_BossBase;
        logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_1226.In(logic_uScript_BossBaseGetRotateSpeed_bossBase_1226, logic_uScript_BossBaseGetRotateSpeed_to0_1226, out logic_uScript_BossBaseGetRotateSpeed_speed_1226);
        local_1229_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_1226;
        if (logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_1226.Out)
        {
            Relay_In_1225();
        }
    }
    
    /// <summary>
    /// First of four state checks that form a fallback chain over the same hash: 1233, then 1235,
    /// 1237 and 1236, each reached on the previous no. Any yes goes to Relay_In_1239, and if all
    /// four miss, Relay_In_1224 tries a fifth state. For example, a hash matching only the 1237
    /// name fails 1233 and 1235, then reaches Relay_In_1239 from 1237.
    /// </summary>
    private void Relay_In_1233()
    {
        logic_uScript_MecanimStateIs_hash_1233 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1233.In(logic_uScript_MecanimStateIs_hash_1233, logic_uScript_MecanimStateIs_name_1233, logic_uScript_MecanimStateIs_hostOnly_1233);
        bool yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1233.Yes;
        bool no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1233.No;
        if (yes)
        {
            Relay_In_1239();
        }
        if (no)
        {
            Relay_In_1235();
        }
    }
    
    /// <summary>
    /// Second check in that chain; a no passes on to Relay_In_1237.
    /// </summary>
    private void Relay_In_1235()
    {
        logic_uScript_MecanimStateIs_hash_1235 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1235.In(logic_uScript_MecanimStateIs_hash_1235, logic_uScript_MecanimStateIs_name_1235, logic_uScript_MecanimStateIs_hostOnly_1235);
        bool yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1235.Yes;
        bool no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1235.No;
        if (yes)
        {
            Relay_In_1239();
        }
        if (no)
        {
            Relay_In_1237();
        }
    }
    
    /// <summary>
    /// Last of the four checks; a no hands over to Relay_In_1224 instead of Relay_In_1239.
    /// </summary>
    private void Relay_In_1236()
    {
        logic_uScript_MecanimStateIs_hash_1236 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1236.In(logic_uScript_MecanimStateIs_hash_1236, logic_uScript_MecanimStateIs_name_1236, logic_uScript_MecanimStateIs_hostOnly_1236);
        bool yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1236.Yes;
        bool no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1236.No;
        if (yes)
        {
            Relay_In_1239();
        }
        if (no)
        {
            Relay_In_1224();
        }
    }
    
    /// <summary>
    /// Third check; a no passes forward to Relay_In_1236, never back to an earlier check, so the
    /// chain cannot loop.
    /// </summary>
    private void Relay_In_1237()
    {
        logic_uScript_MecanimStateIs_hash_1237 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1237.In(logic_uScript_MecanimStateIs_hash_1237, logic_uScript_MecanimStateIs_name_1237, logic_uScript_MecanimStateIs_hostOnly_1237);
        bool yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1237.Yes;
        bool no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1237.No;
        if (yes)
        {
            Relay_In_1239();
        }
        if (no)
        {
            Relay_In_1236();
        }
    }
    
    /// <summary>
    /// Sets local_special_chg_cnt_System_Int32 to the node's fixed value, then sends signal 1355.
    /// Every matching state in the four-check chain ends here, so the counter gets the same value
    /// whichever state matched.
    /// </summary>
    private void Relay_In_1239()
    {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_1239.In(logic_uScriptAct_SetInt_Value_1239, out logic_uScriptAct_SetInt_Target_1239);
        local_special_chg_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_1239;
        if (logic_uScriptAct_SetInt_uScriptAct_SetInt_1239.Out)
        {
            Relay_SendSignal_1355();
        }
    }
    
    /// <summary>
    /// Another state-check chain. A yes here sends signal 1206; a no falls through to 1244 and then
    /// 1243, either of which goes to Relay_In_1362 on yes. Relay_In_147 runs only if all three
    /// miss.
    /// </summary>
    private void Relay_In_1242()
    {
        logic_uScript_MecanimStateIs_hash_1242 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1242.In(logic_uScript_MecanimStateIs_hash_1242, logic_uScript_MecanimStateIs_name_1242, logic_uScript_MecanimStateIs_hostOnly_1242);
        bool yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1242.Yes;
        bool no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1242.No;
        if (yes)
        {
            Relay_SendSignal_1206();
        }
        if (no)
        {
            Relay_In_1244();
        }
    }
    
    /// <summary>
    /// End of that chain: a yes joins 1244 at Relay_In_1362, and a no leaves to Relay_In_147.
    /// </summary>
    private void Relay_In_1243()
    {
        logic_uScript_MecanimStateIs_hash_1243 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1243.In(logic_uScript_MecanimStateIs_hash_1243, logic_uScript_MecanimStateIs_name_1243, logic_uScript_MecanimStateIs_hostOnly_1243);
        bool yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1243.Yes;
        bool no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1243.No;
        if (yes)
        {
            Relay_In_1362();
        }
        if (no)
        {
            Relay_In_147();
        }
    }
    
    /// <summary>
    /// Middle check of the chain; a no tries Relay_In_1243.
    /// </summary>
    private void Relay_In_1244()
    {
        logic_uScript_MecanimStateIs_hash_1244 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1244.In(logic_uScript_MecanimStateIs_hash_1244, logic_uScript_MecanimStateIs_name_1244, logic_uScript_MecanimStateIs_hostOnly_1244);
        bool yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1244.Yes;
        bool no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1244.No;
        if (yes)
        {
            Relay_In_1362();
        }
        if (no)
        {
            Relay_In_1243();
        }
    }
    
    /// <summary>
    /// Only the No output is wired, so nothing follows when the state matches.
    /// </summary>
    private void Relay_In_1245()
    {
        logic_uScript_MecanimStateIs_hash_1245 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1245.In(logic_uScript_MecanimStateIs_hash_1245, logic_uScript_MecanimStateIs_name_1245, logic_uScript_MecanimStateIs_hostOnly_1245);
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1245.No)
        {
            Relay_In_151();
        }
    }
    
    /// <summary>
    /// Starts a looping sound and stores its AudioSource in
    /// local_loop_sound_UnityEngine_AudioSource, then continues on Immediate. Relay_In_1253 writes
    /// the same local, so a stop relay acts on whichever of the two loops was started last.
    /// </summary>
    private void Relay_In_1247()
    {
        logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1247.In(logic_uScript_PlayLoopSound_name_1247, out logic_uScript_PlayLoopSound_handle_1247);
        local_loop_sound_UnityEngine_AudioSource = logic_uScript_PlayLoopSound_handle_1247;
        if (logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1247.Immediate)
        {
            Relay_In_172();
        }
    }
    
    /// <summary>
    /// Stops the loop held in local_loop_sound_UnityEngine_AudioSource at the moment of the call;
    /// nothing follows.
    /// </summary>
    private void Relay_In_1249()
    {
        logic_uScript_StopLoopSound_handle_1249 = local_loop_sound_UnityEngine_AudioSource;
        logic_uScript_StopLoopSound_uScript_StopLoopSound_1249.In(logic_uScript_StopLoopSound_handle_1249);
    }
    
    /// <summary>
    /// Same as Relay_In_1249, through a separate node instance.
    /// </summary>
    private void Relay_In_1252()
    {
        logic_uScript_StopLoopSound_handle_1252 = local_loop_sound_UnityEngine_AudioSource;
        logic_uScript_StopLoopSound_uScript_StopLoopSound_1252.In(logic_uScript_StopLoopSound_handle_1252);
    }
    
    /// <summary>
    /// Second writer of local_loop_sound_UnityEngine_AudioSource. Starting this while the 1247 loop
    /// plays replaces the stored handle, so that earlier source can no longer be reached through
    /// the local.
    /// </summary>
    private void Relay_In_1253()
    {
        logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1253.In(logic_uScript_PlayLoopSound_name_1253, out logic_uScript_PlayLoopSound_handle_1253);
        local_loop_sound_UnityEngine_AudioSource = logic_uScript_PlayLoopSound_handle_1253;
        if (logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1253.Immediate)
        {
            Relay_In_628();
        }
    }
    
    /// <summary>
    /// Stops the stored loop and, on Immediate, continues to Relay_In_637.
    /// </summary>
    private void Relay_In_1256()
    {
        logic_uScript_StopLoopSound_handle_1256 = local_loop_sound_UnityEngine_AudioSource;
        logic_uScript_StopLoopSound_uScript_StopLoopSound_1256.In(logic_uScript_StopLoopSound_handle_1256);
        if (logic_uScript_StopLoopSound_uScript_StopLoopSound_1256.Immediate)
        {
            Relay_In_637();
        }
    }
    
    private void Relay_In_1258()
    {
        logic_uScript_StopLoopSound_handle_1258 = local_loop_sound_UnityEngine_AudioSource;
        logic_uScript_StopLoopSound_uScript_StopLoopSound_1258.In(logic_uScript_StopLoopSound_handle_1258);
    }
    
    /// <summary>
    /// Plays a loop kept in its own local, local_last_special_loop_UnityEngine_AudioSource,
    /// separate from the general loop handle. It then starts delay 1290 and sets a flag through
    /// Relay_True_1437, in that order.
    /// </summary>
    private void Relay_In_1259()
    {
        logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1259.In(logic_uScript_PlayLoopSound_name_1259, out logic_uScript_PlayLoopSound_handle_1259);
        local_last_special_loop_UnityEngine_AudioSource = logic_uScript_PlayLoopSound_handle_1259;
        if (logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1259.Immediate)
        {
            Relay_In_1290();
            Relay_True_1437();
        }
    }
    
    /// <summary>
    /// Counterpart of Relay_In_1259: stops the loop held in
    /// local_last_special_loop_UnityEngine_AudioSource, then runs Relay_In_1030 and clears the flag
    /// with Relay_False_1439.
    /// </summary>
    private void Relay_In_1261()
    {
        logic_uScript_StopLoopSound_handle_1261 = local_last_special_loop_UnityEngine_AudioSource;
        logic_uScript_StopLoopSound_uScript_StopLoopSound_1261.In(logic_uScript_StopLoopSound_handle_1261);
        if (logic_uScript_StopLoopSound_uScript_StopLoopSound_1261.Immediate)
        {
            Relay_In_1030();
            Relay_False_1439();
        }
    }
    
    /// <summary>
    /// Each one-shot sound relay from here plays its node's named sound and, on Immediate, calls a
    /// single follow-up relay. No handle is kept, so these sounds cannot be stopped from here.
    /// </summary>
    private void Relay_In_1263()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1263.In(logic_uScript_PlaySound_name_1263);
        if (logic_uScript_PlaySound_uScript_PlaySound_1263.Immediate)
        {
            Relay_In_1322();
        }
    }
    
    private void Relay_In_1264()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1264.In(logic_uScript_PlaySound_name_1264);
        if (logic_uScript_PlaySound_uScript_PlaySound_1264.Immediate)
        {
            Relay_In_1323();
        }
    }
    
    private void Relay_In_1265()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1265.In(logic_uScript_PlaySound_name_1265);
        if (logic_uScript_PlaySound_uScript_PlaySound_1265.Immediate)
        {
            Relay_In_1324();
        }
    }
    
    private void Relay_In_1266()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1266.In(logic_uScript_PlaySound_name_1266);
        if (logic_uScript_PlaySound_uScript_PlaySound_1266.Immediate)
        {
            Relay_In_1325();
        }
    }
    
    private void Relay_In_1267()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1267.In(logic_uScript_PlaySound_name_1267);
        if (logic_uScript_PlaySound_uScript_PlaySound_1267.Immediate)
        {
            Relay_In_1326();
        }
    }
    
    private void Relay_In_1268()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1268.In(logic_uScript_PlaySound_name_1268);
        if (logic_uScript_PlaySound_uScript_PlaySound_1268.Immediate)
        {
            Relay_In_1327();
        }
    }
    
    private void Relay_In_1269()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1269.In(logic_uScript_PlaySound_name_1269);
        if (logic_uScript_PlaySound_uScript_PlaySound_1269.Immediate)
        {
            Relay_In_1328();
        }
    }
    
    private void Relay_In_1270()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1270.In(logic_uScript_PlaySound_name_1270);
        if (logic_uScript_PlaySound_uScript_PlaySound_1270.Immediate)
        {
            Relay_In_1329();
        }
    }
    
    private void Relay_In_1271()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1271.In(logic_uScript_PlaySound_name_1271);
        if (logic_uScript_PlaySound_uScript_PlaySound_1271.Immediate)
        {
            Relay_In_1076();
        }
    }
    
    private void Relay_In_1272()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1272.In(logic_uScript_PlaySound_name_1272);
        if (logic_uScript_PlaySound_uScript_PlaySound_1272.Immediate)
        {
            Relay_In_1081();
        }
    }
    
    private void Relay_In_1273()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1273.In(logic_uScript_PlaySound_name_1273);
        if (logic_uScript_PlaySound_uScript_PlaySound_1273.Immediate)
        {
            Relay_In_1094();
        }
    }
    
    private void Relay_In_1274()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1274.In(logic_uScript_PlaySound_name_1274);
        if (logic_uScript_PlaySound_uScript_PlaySound_1274.Immediate)
        {
            Relay_In_1104();
        }
    }
    
    private void Relay_In_1275()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1275.In(logic_uScript_PlaySound_name_1275);
        if (logic_uScript_PlaySound_uScript_PlaySound_1275.Immediate)
        {
            Relay_In_191();
        }
    }
    
    private void Relay_In_1276()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1276.In(logic_uScript_PlaySound_name_1276);
        if (logic_uScript_PlaySound_uScript_PlaySound_1276.Immediate)
        {
            Relay_In_523();
        }
    }
    
    private void Relay_In_1277()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1277.In(logic_uScript_PlaySound_name_1277);
        if (logic_uScript_PlaySound_uScript_PlaySound_1277.Immediate)
        {
            Relay_In_543();
        }
    }
    
    private void Relay_In_1278()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1278.In(logic_uScript_PlaySound_name_1278);
        if (logic_uScript_PlaySound_uScript_PlaySound_1278.Immediate)
        {
            Relay_In_540();
        }
    }
    
    private void Relay_In_1279()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1279.In(logic_uScript_PlaySound_name_1279);
        if (logic_uScript_PlaySound_uScript_PlaySound_1279.Immediate)
        {
            Relay_In_551();
        }
    }
    
    private void Relay_In_1280()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1280.In(logic_uScript_PlaySound_name_1280);
        if (logic_uScript_PlaySound_uScript_PlaySound_1280.Immediate)
        {
            Relay_In_560();
        }
    }
    
    /// <summary>
    /// Plays its sound with no follow-up; 1282, 1283, 1286 and 1287 are the same dead-end shape.
    /// </summary>
    private void Relay_In_1281()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1281.In(logic_uScript_PlaySound_name_1281);
    }
    
    private void Relay_In_1282()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1282.In(logic_uScript_PlaySound_name_1282);
    }
    
    private void Relay_In_1283()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1283.In(logic_uScript_PlaySound_name_1283);
    }
    
    /// <summary>
    /// Plays a sound, then creates a boss effect through Relay_In_1288.
    /// </summary>
    private void Relay_In_1284()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1284.In(logic_uScript_PlaySound_name_1284);
        if (logic_uScript_PlaySound_uScript_PlaySound_1284.Immediate)
        {
            Relay_In_1288();
        }
    }
    
    private void Relay_In_1285()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1285.In(logic_uScript_PlaySound_name_1285);
        if (logic_uScript_PlaySound_uScript_PlaySound_1285.Immediate)
        {
            Relay_In_603();
        }
    }
    
    private void Relay_In_1286()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1286.In(logic_uScript_PlaySound_name_1286);
    }
    
    private void Relay_In_1287()
    {
        logic_uScript_PlaySound_uScript_PlaySound_1287.In(logic_uScript_PlaySound_name_1287);
    }
    
    /// <summary>
    /// Creates the named effect on the boss. The effect body goes only to the node's out field, not
    /// to a shared local, so no other relay here can reach it. On Out the chain continues to
    /// Relay_In_592.
    /// </summary>
    private void Relay_In_1288()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_1288 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1288.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1288, logic_uScript_BossBaseCreateBossEffect_name_1288, out logic_uScript_BossBaseCreateBossEffect_effectBody_1288);
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1288.Out)
        {
            Relay_In_592();
        }
    }
    
    /// <summary>
    /// Delay started from Relay_In_1259 once the special loop begins; on AfterDelay it continues to
    /// Relay_In_582.
    /// </summary>
    private void Relay_In_1290()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1290.In(logic_uScript_DelayFixedFrame_Duration_1290, logic_uScript_DelayFixedFrame_Fps_1290, logic_uScript_DelayFixedFrame_SingleFrame_1290, logic_uScript_DelayFixedFrame_StopSignal_1290);
        logic_uScript_DelayFixedFrame_DrivenDelay_1290 = true;
        
        if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1290.AfterDelay)
        {
            Relay_In_582();
        }
    }
    
    private void Relay_Stop_1290()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1290.Stop(logic_uScript_DelayFixedFrame_Duration_1290, logic_uScript_DelayFixedFrame_Fps_1290, logic_uScript_DelayFixedFrame_SingleFrame_1290, logic_uScript_DelayFixedFrame_StopSignal_1290);
        logic_uScript_DelayFixedFrame_DrivenDelay_1290 = true;
        
        if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1290.AfterDelay)
        {
            Relay_In_582();
        }
    }
    
    /// <summary>
    /// Continues only when DrivenDelay() and AfterDelay are both true, as in
    /// Relay_DrivenDelay_1220.
    /// </summary>
    private void Relay_DrivenDelay_1290()
    {
        logic_uScript_DelayFixedFrame_DrivenDelay_1290 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1290.DrivenDelay();
        if (logic_uScript_DelayFixedFrame_DrivenDelay_1290 && logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1290.AfterDelay)
        {
            Relay_In_582();
        }
    }
    
    /// <summary>
    /// Unlike the other delays, this one also continues when its node reports Stopped, so
    /// Relay_In_588 runs whether the wait ran out or was cut short. The two flags are read first
    /// and tested separately, and each flag that is set causes its own call.
    /// </summary>
    private void Relay_In_1291()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1291.In(logic_uScript_DelayFixedFrame_Duration_1291, logic_uScript_DelayFixedFrame_Fps_1291, logic_uScript_DelayFixedFrame_SingleFrame_1291, logic_uScript_DelayFixedFrame_StopSignal_1291);
        logic_uScript_DelayFixedFrame_DrivenDelay_1291 = true;
        bool afterDelay = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1291.AfterDelay;
        bool stopped = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1291.Stopped;
        
        if (afterDelay)
        {
            Relay_In_588();
        }
        
        if (stopped)
        {
            Relay_In_588();
        }
    }
    
    /// <summary>
    /// Stop entry with the same two-way continuation to Relay_In_588.
    /// </summary>
    private void Relay_Stop_1291()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1291.Stop(logic_uScript_DelayFixedFrame_Duration_1291, logic_uScript_DelayFixedFrame_Fps_1291, logic_uScript_DelayFixedFrame_SingleFrame_1291, logic_uScript_DelayFixedFrame_StopSignal_1291);
        logic_uScript_DelayFixedFrame_DrivenDelay_1291 = true;
        bool afterDelay = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1291.AfterDelay;
        bool stopped = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1291.Stopped;
        
        if (afterDelay)
        {
            Relay_In_588();
        }
        
        if (stopped)
        {
            Relay_In_588();
        }
    }
    
    /// <summary>
    /// Both flags are tested only when DrivenDelay() returns true.
    /// </summary>
    private void Relay_DrivenDelay_1291()
    {
        logic_uScript_DelayFixedFrame_DrivenDelay_1291 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1291.DrivenDelay();
        if (logic_uScript_DelayFixedFrame_DrivenDelay_1291)
        {
            if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1291.AfterDelay)
            {
                Relay_In_588();
            }
            
            if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1291.Stopped)
            {
                Relay_In_588();
            }
        }
    }
    
    /// <summary>
    /// Reads life, max life and percentage from the boss, keeping only the percentage in
    /// local_1308_System_Single for Relay_In_1298 to compare. Continues to Relay_In_2936 on Out.
    /// </summary>
    private void Relay_In_1293()
    {
        logic_uScript_BossBaseGetLife_bossBase_1293 = local_BossBase_BossBase;
        logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_1293.In(logic_uScript_BossBaseGetLife_bossBase_1293, out logic_uScript_BossBaseGetLife_life_1293, out logic_uScript_BossBaseGetLife_maxLife_1293, out logic_uScript_BossBaseGetLife_percentage_1293);
        local_1308_System_Single = logic_uScript_BossBaseGetLife_percentage_1293;
        if (logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_1293.Out)
        {
            Relay_In_2936();
        }
    }
    
    /// <summary>
    /// Sets local_style_land_System_Boolean true and continues to Relay_True_1313. The False entry
    /// below leads to the same Relay_True_1313, so the next step does not depend on the value set.
    /// </summary>
    private void Relay_True_1297()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1297.True(out logic_uScriptAct_SetBool_Target_1297);
        local_style_land_System_Boolean = logic_uScriptAct_SetBool_Target_1297;
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_1297.Out)
        {
            Relay_True_1313();
        }
    }
    
    private void Relay_False_1297()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1297.False(out logic_uScriptAct_SetBool_Target_1297);
        local_style_land_System_Boolean = logic_uScriptAct_SetBool_Target_1297;
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_1297.Out)
        {
            Relay_True_1313();
        }
    }
    
    /// <summary>
    /// Compares the life percentage last stored by Relay_In_1293 with the node's B value. If
    /// Relay_In_1293 has not run, A is whatever the local held before. At or above B the signal
    /// path starts; below B, Relay_In_1307 runs. For example, with B at 0.5 a percentage of 0.5
    /// takes the signal path and 0.49 goes to Relay_In_1307.
    /// </summary>
    private void Relay_In_1298()
    {
        logic_uScriptCon_CompareFloat_A_1298 = local_1308_System_Single;
        logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_1298.In(logic_uScriptCon_CompareFloat_A_1298, logic_uScriptCon_CompareFloat_B_1298);
        bool greaterOrEqual = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_1298.GreaterThanOrEqualTo;
        bool lessThan = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_1298.LessThan;
        if (greaterOrEqual)
        {
            Relay_SendSignal_1303();
        }
        if (lessThan)
        {
            Relay_In_1307();
        }
    }
    
    /// <summary>
    /// Sets local_land_mode_System_Boolean true and goes on to Relay_False_1314. The False entry
    /// reaches the same relay.
    /// </summary>
    private void Relay_True_1300()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1300.True(out logic_uScriptAct_SetBool_Target_1300);
        local_land_mode_System_Boolean = logic_uScriptAct_SetBool_Target_1300;
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_1300.Out)
        {
            Relay_False_1314();
        }
    }
    
    private void Relay_False_1300()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1300.False(out logic_uScriptAct_SetBool_Target_1300);
        local_land_mode_System_Boolean = logic_uScriptAct_SetBool_Target_1300;
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_1300.Out)
        {
            Relay_False_1314();
        }
    }
    
    /// <summary>
    /// Sends the configured signal to the configured object, then sets land mode true through
    /// Relay_True_1300.
    /// </summary>
    private void Relay_SendSignal_1302()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1302.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1302, logic_uScriptAct_SendSignal_signalName_1302);
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1302.Out)
        {
            Relay_True_1300();
        }
    }
    
    /// <summary>
    /// Start of the at-or-above-threshold path. It sends its signal, then Relay_True_1306 sets land
    /// mode and Relay_True_1297 sets land style, ending at Relay_True_1313.
    /// </summary>
    private void Relay_SendSignal_1303()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1303.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1303, logic_uScriptAct_SendSignal_signalName_1303);
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1303.Out)
        {
            Relay_True_1306();
        }
    }
    
    /// <summary>
    /// Another writer of local_land_mode_System_Boolean besides the 1300 relays, so the local holds
    /// the value from whichever ran last.
    /// </summary>
    private void Relay_True_1306()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1306.True(out logic_uScriptAct_SetBool_Target_1306);
        local_land_mode_System_Boolean = logic_uScriptAct_SetBool_Target_1306;
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_1306.Out)
        {
            Relay_True_1297();
        }
    }
}
