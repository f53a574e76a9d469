/*
 * Runs one stretch of a boss's behaviour graph. Each Relay_ method is a node entry point: it
 * copies shared local_ fields into the node's input fields, calls the node (In, Stop, Cancel, or a
 * Driven/DrivenDelay poll), reads the node's output flags and calls the next relays directly.
 * Control therefore moves as nested calls, for example Relay_In_1314 to Relay_In_1312 to
 * Relay_In_1311. A create relay writes an effect body into a local_ field, and a later destroy
 * relay reads that field back. Every relay first bumps the shared relayCallCount and logs an error
 * instead of running once the old count reaches MaxRelayCallCount; delay and rotate nodes also set
 * a Driven flag that the matching poll relay later overwrites.
 */
using System;
using UnityEngine;

public partial class boss_009_logic: uScriptLogic
{
    /// <summary>
    /// Fires the shot-model effect node aimed at local_center_UnityEngine_Vector3. The three relays
    /// of delay node 1276 reach it when their delay reports AfterDelay. Nothing follows it, so the
    /// chain ends here, and the endTime out value is only kept in its field.
    /// </summary>
    private void Relay_In_1274() {
        int callCount;
        // Post-increment idiom: callCount receives the value before the bump, and relayCallCount
        // grows by one even when the guard fails. With relayCallCount at 4 and MaxRelayCallCount
        // at 5, callCount is 4, the node runs and the field becomes 5. The next relay sees 5,
        // fails the test, logs, and leaves the field at 6. None of these relays lowers the
        // counter.
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            // CheckDebugBreak gets the node id, its label and a delegate back to this same relay.
            // When it returns true, the relay exits before touching any node field, so the node
            // runs only through a later call.
            if(CheckDebugBreak("0c6897d7-babc-46fe-8e1d-7790d2b4c31e","Create_Shot_Model_Effect", new ContinueExecution(this.Relay_In_1274))){ return; }
            {
                // Only the boss and target inputs are refreshed from shared locals. The model
                // name, effect name, node name and speed fields go to the node with whatever
                // values they already hold.
                logic_uScript_BossBaseCreateShotModelEffect_bossBase_1274 = local_BossBase_BossBase;
                logic_uScript_BossBaseCreateShotModelEffect_target_1274 = local_center_UnityEngine_Vector3;
                // endTime comes back through an out argument into its own field, and no relay here
                // reads it.
                logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_1274.In(logic_uScript_BossBaseCreateShotModelEffect_bossBase_1274, logic_uScript_BossBaseCreateShotModelEffect_modelname_1274, logic_uScript_BossBaseCreateShotModelEffect_effectname_1274, logic_uScript_BossBaseCreateShotModelEffect_nodeName_1274, logic_uScript_BossBaseCreateShotModelEffect_target_1274, logic_uScript_BossBaseCreateShotModelEffect_speed_1274, out logic_uScript_BossBaseCreateShotModelEffect_endTime_1274);
            }
        }
        else
        {
            // Reached only when the count check fails. The node is skipped and no downstream relay
            // fires, so apart from this error entry the chain simply stops.
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Create Shot Model Effect.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Starts the rotate node toward local_center at local_turn_rot_speed. Relay_SendSignal_1269
    /// follows only when the node reports Immediate right after In; a later completion is picked up
    /// by Relay_Driven_1275.
    /// </summary>
    private void Relay_In_1275() {
        bool immediate;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("6b193650-6a81-449e-bef8-84e92326f9d3","Rotate_By_Direction_To", new ContinueExecution(this.Relay_In_1275))){ return; }
            {
                logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1275 = local_BossBase_BossBase;
                logic_uScript_BossBaseRotateByDirectionTo_to0_1275 = local_center_UnityEngine_Vector3;
                logic_uScript_BossBaseRotateByDirectionTo_speed0_1275 = local_turn_rot_speed_System_Single;
                // The permissible, linear and stopSignals inputs are not set here and pass through
                // with whatever values the fields hold.
                logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1275.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1275, logic_uScript_BossBaseRotateByDirectionTo_to0_1275, logic_uScript_BossBaseRotateByDirectionTo_speed0_1275, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1275, logic_uScript_BossBaseRotateByDirectionTo_linear0_1275, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1275);
                // Marks the node as driven so that Relay_Driven_1275 starts from a true flag; that
                // relay replaces the flag with the result of each Driven() call.
                logic_uScript_BossBaseRotateByDirectionTo_Driven_1275 = true;
                // Immediate is read straight after In returns, so it reflects only this call and
                // not a later frame.
                immediate = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1275.Immediate;
                if (immediate == true)
                {
                    Relay_SendSignal_1269();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Does the same input refresh as Relay_In_1275 but sends Cancel. It still sets the driven
    /// flag, and it can still fire Relay_SendSignal_1269 if the node reports Immediate after
    /// cancelling.
    /// </summary>
    private void Relay_Cancel_1275() {
        bool immediate;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            // Uses the same node id and label as Relay_In_1275, differing only in the delegate, so
            // a break here resumes the Cancel path rather than In.
            if(CheckDebugBreak("6b193650-6a81-449e-bef8-84e92326f9d3","Rotate_By_Direction_To", new ContinueExecution(this.Relay_Cancel_1275))){ return; }
            {
                logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1275 = local_BossBase_BossBase;
                logic_uScript_BossBaseRotateByDirectionTo_to0_1275 = local_center_UnityEngine_Vector3;
                logic_uScript_BossBaseRotateByDirectionTo_speed0_1275 = local_turn_rot_speed_System_Single;
                logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1275.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1275, logic_uScript_BossBaseRotateByDirectionTo_to0_1275, logic_uScript_BossBaseRotateByDirectionTo_speed0_1275, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1275, logic_uScript_BossBaseRotateByDirectionTo_linear0_1275, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1275);
                logic_uScript_BossBaseRotateByDirectionTo_Driven_1275 = true;
                immediate = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1275.Immediate;
                if (immediate == true)
                {
                    Relay_SendSignal_1269();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Poll entry for the rotate node. Unlike the In and Cancel relays it skips CheckDebugBreak, so
    /// it cannot pause, but it still counts toward relayCallCount.
    /// </summary>
    private void Relay_Driven_1275() {
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            {
                // The inputs are refreshed even though Driven() takes no arguments, so the fields
                // hold the latest centre and turn speed for the next In or Cancel.
                logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1275 = local_BossBase_BossBase;
                logic_uScript_BossBaseRotateByDirectionTo_to0_1275 = local_center_UnityEngine_Vector3;
                logic_uScript_BossBaseRotateByDirectionTo_speed0_1275 = local_turn_rot_speed_System_Single;
                // The flag is overwritten with this poll's result. A false result blocks the
                // signal below and is also what the next poll starts from.
                logic_uScript_BossBaseRotateByDirectionTo_Driven_1275 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1275.Driven();
                // Both conditions must hold, so a poll that returns true while Immediate is false
                // fires nothing.
                if( logic_uScript_BossBaseRotateByDirectionTo_Driven_1275 && logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1275.Immediate)
                {
                    Relay_SendSignal_1269();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Starts the fixed delay that leads to Relay_In_1274. Unlike node 1283, it acts only on
    /// AfterDelay and ignores Immediate and Stopped.
    /// </summary>
    private void Relay_In_1276() {
        bool afterDelay;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("e1e476ec-12aa-4ba3-96b2-a417d75c17ea","Delay_Fixed", new ContinueExecution(this.Relay_In_1276))){ return; }
            {
                // The duration, single-frame and stop-signal fields are passed with whatever
                // values they already hold; no relay here assigns them for this node.
                logic_uScript_DelayFixed_uScript_DelayFixed_1276.In(logic_uScript_DelayFixed_Duration_1276, logic_uScript_DelayFixed_SingleFrame_1276, logic_uScript_DelayFixed_StopSignal_1276);
                logic_uScript_DelayFixed_DrivenDelay_1276 = true;
                afterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_1276.AfterDelay;
                // If the delay has already elapsed when In returns, the shot effect fires within
                // this same call. Otherwise Relay_DrivenDelay_1276 fires it on a later poll.
                if (afterDelay == true)
                {
                    Relay_In_1274();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Sends Stop to the delay but still checks AfterDelay afterwards, and fires Relay_In_1274 if
    /// the node reports it. Stopping does not by itself suppress the shot.
    /// </summary>
    private void Relay_Stop_1276() {
        bool afterDelay;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            // Shares the node id and label with Relay_In_1276; the delegate is what makes a
            // resumed break re-enter Stop instead of In.
            if(CheckDebugBreak("e1e476ec-12aa-4ba3-96b2-a417d75c17ea","Delay_Fixed", new ContinueExecution(this.Relay_Stop_1276))){ return; }
            {
                logic_uScript_DelayFixed_uScript_DelayFixed_1276.Stop(logic_uScript_DelayFixed_Duration_1276, logic_uScript_DelayFixed_SingleFrame_1276, logic_uScript_DelayFixed_StopSignal_1276);
                logic_uScript_DelayFixed_DrivenDelay_1276 = true;
                afterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_1276.AfterDelay;
                if (afterDelay == true)
                {
                    Relay_In_1274();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Poll entry for delay 1276, with no debug-break check. It fires Relay_In_1274 only when
    /// DrivenDelay() returns true and AfterDelay is set.
    /// </summary>
    private void Relay_DrivenDelay_1276() {
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            {
                logic_uScript_DelayFixed_DrivenDelay_1276 = logic_uScript_DelayFixed_uScript_DelayFixed_1276.DrivenDelay();
                if( logic_uScript_DelayFixed_DrivenDelay_1276 && logic_uScript_DelayFixed_uScript_DelayFixed_1276.AfterDelay)
                {
                    Relay_In_1274();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Fixed delay whose duration comes from local_breath_System_Single, with three outcomes:
    /// Immediate goes to Relay_In_915, AfterDelay to Relay_In_1286, and Stopped to Relay_In_895.
    /// </summary>
    private void Relay_In_1283() {
        bool immediate;
        bool afterDelay;
        bool stopped;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("b5d53d6f-7b7c-474b-ae70-4c210f03d139","Delay_Fixed", new ContinueExecution(this.Relay_In_1283))){ return; }
            {
                // Because the duration is copied before In, a change to local_breath between runs
                // takes effect at the next start.
                logic_uScript_DelayFixed_Duration_1283 = local_breath_System_Single;
                logic_uScript_DelayFixed_uScript_DelayFixed_1283.In(logic_uScript_DelayFixed_Duration_1283, logic_uScript_DelayFixed_SingleFrame_1283, logic_uScript_DelayFixed_StopSignal_1283);
                logic_uScript_DelayFixed_DrivenDelay_1283 = true;
                // All three flags are captured before any branch runs, so a downstream relay that
                // touches this node cannot change which branches fire here.
                immediate = logic_uScript_DelayFixed_uScript_DelayFixed_1283.Immediate;
                afterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_1283.AfterDelay;
                stopped = logic_uScript_DelayFixed_uScript_DelayFixed_1283.Stopped;
                // The three tests are independent ifs, not else-ifs. If the node sets more than
                // one flag, the relays fire within one call in the order Immediate, AfterDelay,
                // Stopped.
                if (immediate == true)
                {
                    Relay_In_915();
                }
                if (afterDelay == true)
                {
                    Relay_In_1286();
                }
                if (stopped == true)
                {
                    Relay_In_895();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Mirrors Relay_In_1283 but calls Stop instead of In. It refreshes the duration and then
    /// follows the same three branches, so a stop that sets Stopped reaches Relay_In_895.
    /// </summary>
    private void Relay_Stop_1283() {
        bool immediate;
        bool afterDelay;
        bool stopped;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("b5d53d6f-7b7c-474b-ae70-4c210f03d139","Delay_Fixed", new ContinueExecution(this.Relay_Stop_1283))){ return; }
            {
                logic_uScript_DelayFixed_Duration_1283 = local_breath_System_Single;
                logic_uScript_DelayFixed_uScript_DelayFixed_1283.Stop(logic_uScript_DelayFixed_Duration_1283, logic_uScript_DelayFixed_SingleFrame_1283, logic_uScript_DelayFixed_StopSignal_1283);
                logic_uScript_DelayFixed_DrivenDelay_1283 = true;
                immediate = logic_uScript_DelayFixed_uScript_DelayFixed_1283.Immediate;
                afterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_1283.AfterDelay;
                stopped = logic_uScript_DelayFixed_uScript_DelayFixed_1283.Stopped;
                if (immediate == true)
                {
                    Relay_In_915();
                }
                if (afterDelay == true)
                {
                    Relay_In_1286();
                }
                if (stopped == true)
                {
                    Relay_In_895();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Poll entry for delay 1283, without the debug-break check. The three outputs are considered
    /// only when DrivenDelay() returns true.
    /// </summary>
    private void Relay_DrivenDelay_1283() {
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            {
                // The duration is refreshed from local_breath even on a poll, though DrivenDelay()
                // takes no arguments.
                logic_uScript_DelayFixed_Duration_1283 = local_breath_System_Single;
                logic_uScript_DelayFixed_DrivenDelay_1283 = logic_uScript_DelayFixed_uScript_DelayFixed_1283.DrivenDelay();
                if( logic_uScript_DelayFixed_DrivenDelay_1283)
                {
                    // Unlike Relay_In_1283, the flags are read from the node at each test rather
                    // than captured first. A relay fired by an earlier branch here runs before the
                    // later flags are read.
                    if (logic_uScript_DelayFixed_uScript_DelayFixed_1283.Immediate)
                    {
                        Relay_In_915();
                    }
                    if (logic_uScript_DelayFixed_uScript_DelayFixed_1283.AfterDelay)
                    {
                        Relay_In_1286();
                    }
                    if (logic_uScript_DelayFixed_uScript_DelayFixed_1283.Stopped)
                    {
                        Relay_In_895();
                    }
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Creates the boss effect named by the _name_1286 field and keeps its body in
    /// local_p_fly_flare3_BossEffectBody, which Relay_In_1296 later hands to the destroy node.
    /// Delay 1283 reaches it through AfterDelay.
    /// </summary>
    private void Relay_In_1286() {
        bool outSignal;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("fd6d501c-5270-4d3f-8d94-df137ae5ba83","Create_Boss_Effect", new ContinueExecution(this.Relay_In_1286))){ return; }
            {
                logic_uScript_BossBaseCreateBossEffect_bossBase_1286 = local_BossBase_BossBase;
                logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1286.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1286, logic_uScript_BossBaseCreateBossEffect_name_1286, out logic_uScript_BossBaseCreateBossEffect_effectBody_1286);
                // The body is stored before Out is checked, so the local is overwritten even when
                // no Out follows. A second run replaces the body held from the first.
                local_p_fly_flare3_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1286;
                outSignal = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1286.Out;
                if (outSignal == true)
                {
                    Relay_In_894();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Create Boss Effect.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// First of three chained creates: the body lands in local_p_fly_dmg7_BossEffectBody, and Out
    /// moves on to Relay_In_1288 and then Relay_In_1290. Relay_In_1302 destroys them in the same
    /// order: dmg7, dmg8, dmg9.
    /// </summary>
    private void Relay_In_1287() {
        bool outSignal;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("822520b8-5bc3-4ca3-ac18-cb9b45dda01d","Create_Boss_Effect", new ContinueExecution(this.Relay_In_1287))){ return; }
            {
                logic_uScript_BossBaseCreateBossEffect_bossBase_1287 = local_BossBase_BossBase;
                logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1287.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1287, logic_uScript_BossBaseCreateBossEffect_name_1287, out logic_uScript_BossBaseCreateBossEffect_effectBody_1287);
                // The local is written before Out is tested, so the destroy chain can reach this
                // body even if the rest of the create chain did not run.
                local_p_fly_dmg7_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1287;
                outSignal = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1287.Out;
                if (outSignal == true)
                {
                    Relay_In_1288();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Create Boss Effect.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Second link of the chain: stores local_p_fly_dmg8_BossEffectBody and, on Out, continues to
    /// Relay_In_1290.
    /// </summary>
    private void Relay_In_1288() {
        bool outSignal;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("d3b08ab0-d174-4be5-8585-f731904af8d1","Create_Boss_Effect", new ContinueExecution(this.Relay_In_1288))){ return; }
            {
                logic_uScript_BossBaseCreateBossEffect_bossBase_1288 = local_BossBase_BossBase;
                logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1288.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1288, logic_uScript_BossBaseCreateBossEffect_name_1288, out logic_uScript_BossBaseCreateBossEffect_effectBody_1288);
                local_p_fly_dmg8_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1288;
                outSignal = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1288.Out;
                if (outSignal == true)
                {
                    Relay_In_1290();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Create Boss Effect.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Last link of the create chain: stores local_p_fly_dmg9_BossEffectBody. It never reads Out,
    /// so nothing follows it.
    /// </summary>
    private void Relay_In_1290() {
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("c87877df-bc34-40af-9bdd-a1729daf711c","Create_Boss_Effect", new ContinueExecution(this.Relay_In_1290))){ return; }
            {
                logic_uScript_BossBaseCreateBossEffect_bossBase_1290 = local_BossBase_BossBase;
                logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1290.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1290, logic_uScript_BossBaseCreateBossEffect_name_1290, out logic_uScript_BossBaseCreateBossEffect_effectBody_1290);
                local_p_fly_dmg9_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_1290;
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Create Boss Effect.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Destroys the body held in local_p_fly_flare3_BossEffectBody, the one Relay_In_1286 stored,
    /// and on Out continues to Relay_In_917.
    /// </summary>
    private void Relay_In_1296() {
        bool outSignal;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("c2f88919-705e-4391-8655-876a19369a5f","Destroy_Boss_Effect", new ContinueExecution(this.Relay_In_1296))){ return; }
            {
                // The destroy node gets whatever the create relay last wrote. If Relay_In_1286 has
                // not run since the last destroy, the local still holds its earlier value.
                logic_uScript_BossBaseDestroyBossEffect_effectBody_1296 = local_p_fly_flare3_BossEffectBody;
                logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1296.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1296);
                outSignal = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1296.Out;
                if (outSignal == true)
                {
                    Relay_In_917();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Destroy Boss Effect.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Middle of the destroy chain: takes local_p_fly_dmg8_BossEffectBody and, on Out, goes on to
    /// Relay_In_1300.
    /// </summary>
    private void Relay_In_1298() {
        bool outSignal;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("87b4c4ca-3680-4537-8bb1-fc86996c5d03","Destroy_Boss_Effect", new ContinueExecution(this.Relay_In_1298))){ return; }
            {
                logic_uScript_BossBaseDestroyBossEffect_effectBody_1298 = local_p_fly_dmg8_BossEffectBody;
                logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1298.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1298);
                outSignal = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1298.Out;
                if (outSignal == true)
                {
                    Relay_In_1300();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Destroy Boss Effect.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// End of the destroy chain, for local_p_fly_dmg9_BossEffectBody. Out is not read, so nothing
    /// runs after it.
    /// </summary>
    private void Relay_In_1300() {
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("1f2100d7-0222-4ea1-bacf-0948c43eb5cb","Destroy_Boss_Effect", new ContinueExecution(this.Relay_In_1300))){ return; }
            {
                logic_uScript_BossBaseDestroyBossEffect_effectBody_1300 = local_p_fly_dmg9_BossEffectBody;
                logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1300.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1300);
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Destroy Boss Effect.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Head of the destroy chain: destroys local_p_fly_dmg7_BossEffectBody first and then, on Out,
    /// runs Relay_In_1298 and Relay_In_1300. This matches the creation order started by
    /// Relay_In_1287.
    /// </summary>
    private void Relay_In_1302() {
        bool outSignal;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("fd235256-970e-42a5-8563-4468378598a4","Destroy_Boss_Effect", new ContinueExecution(this.Relay_In_1302))){ return; }
            {
                logic_uScript_BossBaseDestroyBossEffect_effectBody_1302 = local_p_fly_dmg7_BossEffectBody;
                logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1302.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1302);
                outSignal = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1302.Out;
                if (outSignal == true)
                {
                    Relay_In_1298();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Destroy Boss Effect.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Tests the animator state against local_statehash_System_Int32 together with the node's name
    /// and hostOnly fields. Yes leads to Relay_In_1768 and No to Relay_In_1781.
    /// </summary>
    private void Relay_In_1304() {
        bool yes;
        bool no;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("bd390bcf-ef24-430e-bdb5-3046fca133a2","Mecanim_State_Is", new ContinueExecution(this.Relay_In_1304))){ return; }
            {
                logic_uScript_MecanimStateIs_hash_1304 = local_statehash_System_Int32;
                logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1304.In(logic_uScript_MecanimStateIs_hash_1304, logic_uScript_MecanimStateIs_name_1304, logic_uScript_MecanimStateIs_hostOnly_1304);
                // Both flags are read and tested separately. If the node sets both, both branches
                // run with Yes first; if it sets neither, nothing follows.
                yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1304.Yes;
                no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1304.No;
                if (yes == true)
                {
                    Relay_In_1768();
                }
                if (no == true)
                {
                    Relay_In_1781();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Destroys the body in local_p_breath_mouth_BossEffectBody. Out is not read, so nothing
    /// follows.
    /// </summary>
    private void Relay_In_1308() {
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("6fc3441f-43be-48c0-8775-6d47fb4478c8","Destroy_Boss_Effect", new ContinueExecution(this.Relay_In_1308))){ return; }
            {
                logic_uScript_BossBaseDestroyBossEffect_effectBody_1308 = local_p_breath_mouth_BossEffectBody;
                logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1308.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1308);
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Destroy Boss Effect.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Second shot-model effect, reached from delay 1312. Unlike Relay_In_1274 it refreshes only
    /// the boss input, so the target field is passed as it already is.
    /// </summary>
    private void Relay_In_1311() {
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("bb49c8e7-21e9-4622-af6a-a3fb12a7deb4","Create_Shot_Model_Effect", new ContinueExecution(this.Relay_In_1311))){ return; }
            {
                logic_uScript_BossBaseCreateShotModelEffect_bossBase_1311 = local_BossBase_BossBase;
                logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_1311.In(logic_uScript_BossBaseCreateShotModelEffect_bossBase_1311, logic_uScript_BossBaseCreateShotModelEffect_modelname_1311, logic_uScript_BossBaseCreateShotModelEffect_effectname_1311, logic_uScript_BossBaseCreateShotModelEffect_nodeName_1311, logic_uScript_BossBaseCreateShotModelEffect_target_1311, logic_uScript_BossBaseCreateShotModelEffect_speed_1311, out logic_uScript_BossBaseCreateShotModelEffect_endTime_1311);
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Create Shot Model Effect.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Delay that leads to Relay_In_1311 on AfterDelay only; Relay_In_1314 starts it when the
    /// animator state matches. Its duration field is not set here.
    /// </summary>
    private void Relay_In_1312() {
        bool afterDelay;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("be31df30-b8c9-4fbd-9dd4-4b16f003c456","Delay_Fixed", new ContinueExecution(this.Relay_In_1312))){ return; }
            {
                logic_uScript_DelayFixed_uScript_DelayFixed_1312.In(logic_uScript_DelayFixed_Duration_1312, logic_uScript_DelayFixed_SingleFrame_1312, logic_uScript_DelayFixed_StopSignal_1312);
                logic_uScript_DelayFixed_DrivenDelay_1312 = true;
                afterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_1312.AfterDelay;
                if (afterDelay == true)
                {
                    Relay_In_1311();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Stop variant of delay 1312. Like Relay_Stop_1276, it still fires Relay_In_1311 if AfterDelay
    /// is reported after stopping.
    /// </summary>
    private void Relay_Stop_1312() {
        bool afterDelay;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("be31df30-b8c9-4fbd-9dd4-4b16f003c456","Delay_Fixed", new ContinueExecution(this.Relay_Stop_1312))){ return; }
            {
                logic_uScript_DelayFixed_uScript_DelayFixed_1312.Stop(logic_uScript_DelayFixed_Duration_1312, logic_uScript_DelayFixed_SingleFrame_1312, logic_uScript_DelayFixed_StopSignal_1312);
                logic_uScript_DelayFixed_DrivenDelay_1312 = true;
                afterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_1312.AfterDelay;
                if (afterDelay == true)
                {
                    Relay_In_1311();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Poll for delay 1312, with no debug-break check. It fires Relay_In_1311 once DrivenDelay()
    /// returns true with AfterDelay set.
    /// </summary>
    private void Relay_DrivenDelay_1312() {
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            {
                logic_uScript_DelayFixed_DrivenDelay_1312 = logic_uScript_DelayFixed_uScript_DelayFixed_1312.DrivenDelay();
                if( logic_uScript_DelayFixed_DrivenDelay_1312 && logic_uScript_DelayFixed_uScript_DelayFixed_1312.AfterDelay)
                {
                    Relay_In_1311();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
    
    /// <summary>
    /// Same state test as Relay_In_1304 against the same local_statehash value, but with this
    /// node's own name and hostOnly fields. A match starts delay 1312 and then the shot; a miss
    /// goes to Relay_In_963.
    /// </summary>
    private void Relay_In_1314() {
        bool yes;
        bool no;
        int callCount;
        relayCallCount = (callCount = relayCallCount) + 1;
        if (callCount < MaxRelayCallCount)
        {
            if(CheckDebugBreak("1b4b76a7-072f-448a-ac69-a84241c477f2","Mecanim_State_Is", new ContinueExecution(this.Relay_In_1314))){ return; }
            {
                logic_uScript_MecanimStateIs_hash_1314 = local_statehash_System_Int32;
                logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1314.In(logic_uScript_MecanimStateIs_hash_1314, logic_uScript_MecanimStateIs_name_1314, logic_uScript_MecanimStateIs_hostOnly_1314);
                yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1314.Yes;
                no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1314.No;
                // Yes and No are independent ifs with Yes tested first. Relay_In_1312 can fire the
                // shot within the same call, so the whole Yes branch can finish before No is
                // tested.
                if (yes == true)
                {
                    Relay_In_1312();
                }
                if (no == true)
                {
                    Relay_In_963();
                }
            }
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
        }
    }
}
