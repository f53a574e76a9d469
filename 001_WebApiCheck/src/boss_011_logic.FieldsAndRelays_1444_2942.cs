/*
 * Runs one slice of the boss_011_logic node graph. Each field is a node instance or one of its
 * input values, and each Relay method runs one node and then calls the relay wired to the output
 * that node raised. Every relay except the host handler first increments the shared
 * relayCallCount; once the count passes MaxRelayCallCount, the relay only logs a severe loop
 * warning. The host handler runs Rise and then this chain: send signal, set a state int, get the
 * current weak, compare strings, and then either move to the next weak and make a state
 * transition, or make the transition directly. Values pass between nodes through local_ fields
 * that one relay writes and a later relay reads.
 */
using System;

public partial class boss_011_logic : uScriptLogic
{
    /// <summary>
    /// One node object is kept for the life of the class and reused on every call of Relay_In_1444;
    /// its inputs live in the sibling fields named with the same number.
    /// </summary>
    private uScript_BossBaseSetInviolabilityArea logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1444 = new uScript_BossBaseSetInviolabilityArea();
    /// <summary>
    /// Passed as the enable argument each time Relay_In_1444 runs.
    /// </summary>
    private bool logic_uScript_BossBaseSetInviolabilityArea_enable_1444 = (bool)false;
    private uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1446 = new uScriptAct_SendSignal();
    private string logic_uScriptAct_SendSignal_signalName_1446 = (string)"";
    private uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_1450 = new uScript_BossBaseStateSetInt();
    private string logic_uScript_BossBaseStateSetInt_name_1450 = (string)"";
    private bool logic_uScript_BossBaseStateSetInt_hostOnly_1450 = (bool)false;
    private uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_1452 = new uScript_BossBaseStateTransition();
    private string logic_uScript_BossBaseStateTransition_name_1452 = (string)"";
    private bool logic_uScript_BossBaseStateTransition_hostOnly_1452 = (bool)false;
    /// <summary>
    /// The node reports the weak's name through an out field, and Relay_In_1470 then copies that
    /// into local_1474_System_String for the compare node.
    /// </summary>
    private uScript_BossBaseGetCurrentWeak logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1470 = new uScript_BossBaseGetCurrentWeak();
    private uScript_BossBaseMoveNextWeak logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1472 = new uScript_BossBaseMoveNextWeak();
    private string logic_uScript_BossBaseMoveNextWeak_targetName_1472 = (string)"";
    private uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_1473 = new uScriptCon_CompareString();
    /// <summary>
    /// Overwritten from local_1474_System_String just before each comparison, so this starting
    /// value is never compared.
    /// </summary>
    private string logic_uScriptCon_CompareString_A_1473 = (string)"";
    /// <summary>
    /// The fixed value the current weak name is tested against in Relay_In_1473.
    /// </summary>
    private string logic_uScriptCon_CompareString_B_1473 = (string)"";
    private uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1478 = new uScript_MecanimStateIs();
    private string logic_uScript_MecanimStateIs_name_1478 = (string)"";
    private uScriptAct_SetRandomInt logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_2938 = new uScriptAct_SetRandomInt();
    /// <summary>
    /// Min and Max are handed unchanged to the random node on every Relay_In_2938 call.
    /// </summary>
    private int logic_uScriptAct_SetRandomInt_Min_2938 = (int)1;
    private int logic_uScriptAct_SetRandomInt_Max_2938 = (int)100;
    private uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_2942 = new uScriptCon_CompareInt();
    /// <summary>
    /// The comparand for the random roll in Relay_In_2942. A roll of 37 is not equal to -1, so that
    /// roll takes the NotEqualTo branch.
    /// </summary>
    private int logic_uScriptCon_CompareInt_B_2942 = (int)-1;
    // local nodes
    private string local_1474_System_String = (string)"";
    /// <summary>
    /// Read into the hash input of the Mecanim state check each time Relay_In_1478 runs.
    /// </summary>
    private int local_statehash_System_Int32 = (int)0;
    // functions
    
    private void Relay_In_1444()
    {
        // The counter is shared by all relays in the class, so one long chain counts every hop
        // against the same MaxRelayCallCount limit.
        relayCallCount++;
        if (relayCallCount <= MaxRelayCallCount)
        {
            // When this returns true, the node is not run now; the relay itself is passed as the
            // continuation to run later.
            if (CheckDebugBreak("94b508a9-481d-4952-90b4-cf6230c39b4d", "Set_Inviolability_Area", new ContinueExecution(this.Relay_In_1444)))
            {
                return;
            }
            
            // Target not connected, using local value: [BossBase] target
            logic_uScript_BossBaseSetInviolabilityArea_bossBase_1444 = local_bossbase_BossBase;
            
            // No output of this node is read, so the chain stops after this call.
            logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1444.In(logic_uScript_BossBaseSetInviolabilityArea_bossBase_1444, logic_uScript_BossBaseSetInviolabilityArea_enable_1444, logic_uScript_BossBaseSetInviolabilityArea_size_1444, logic_uScript_BossBaseSetInviolabilityArea_force_1444);
            return;
        }
        else
        {
            // Reached only once the shared counter has passed the limit, so the node is skipped
            // and nothing further in the chain runs.
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Set Inviolability Area.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
        }
        
    }
    
    /// <summary>
    /// Entry point of the signal chain, called from the host handler right after Relay_Rise_475.
    /// </summary>
    private void Relay_SendSignal_1446()
    {
        relayCallCount++;
        if (relayCallCount <= MaxRelayCallCount)
        {
            bool test = false;
            // Logged on every pass that stays under the counter limit, before the debug-break
            // check, so the message appears even when the break then delays the node.
            uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] atk_cnt_set", uScriptDebug.Type.Message);
            if (CheckDebugBreak("0cf5c1a3-9d19-4024-ac15-fb887f5819b9", "Send_Signal", new ContinueExecution(this.Relay_SendSignal_1446)))
            {
                return;
            }
            
            // The object and signal name come from the inputs numbered 1446, with no local value
            // copied in first.
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1446.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1446, logic_uScriptAct_SendSignal_signalName_1446);
            test = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1446.Out;
            // Only an Out result continues to the state-int node; otherwise the chain ends here.
            if (test == true) {
                Relay_In_1450();
            }
            return;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Send Signal.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
        }
        
    }
    
    /// <summary>
    /// Runs without touching relayCallCount. It fires two separate branches in a fixed order, so
    /// Rise has finished its own chain before the signal chain starts.
    /// </summary>
    private void Relay_OnBecameHostHandler_1448()
    {
        if (CheckDebugBreak("ed3f0353-e3ea-416c-b628-f9f38a28908a", "Boss_Behavior_Coop_Events", new ContinueExecution(this.Relay_OnBecameHostHandler_1448)))
        {
            return;
        }
        
        Relay_Rise_475();
        // Called even if the Rise relay stopped early, because nothing here checks Rise's result.
        Relay_SendSignal_1446();
    }
    
    /// <summary>
    /// Second step of the signal chain; a successful state write leads on to reading the current
    /// weak.
    /// </summary>
    private void Relay_In_1450()
    {
        bool test = false;
        relayCallCount++;
        if (relayCallCount <= MaxRelayCallCount)
        {
            if (CheckDebugBreak("d0efa288-d5a7-4e22-a337-81b7f8f07576", "State_Set_Int", new ContinueExecution(this.Relay_In_1450)))
            {
                return;
            }
            
            // Target not connected, using local value: [BossBase] target
            logic_uScript_BossBaseStateSetInt_bossBase_1450 = local_bossbase_BossBase;
            
            // Writes the named int on the boss using the name, value and hostOnly inputs numbered
            // 1450.
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_1450.In(logic_uScript_BossBaseStateSetInt_bossBase_1450, logic_uScript_BossBaseStateSetInt_name_1450, logic_uScript_BossBaseStateSetInt_value_1450, logic_uScript_BossBaseStateSetInt_hostOnly_1450);
            test = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_1450.Out;
            if (test == true) {
                Relay_In_1470();
            }
            return;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Set Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
        }
        
    }
    
    /// <summary>
    /// Final step of both compare branches; it reads no output and calls nothing further.
    /// </summary>
    private void Relay_In_1452()
    {
        relayCallCount++;
        if (relayCallCount <= MaxRelayCallCount)
        {
            if (CheckDebugBreak("c0343153-8b87-4033-ab7e-3db8efc6ccee", "State_Transition", new ContinueExecution(this.Relay_In_1452)))
            {
                return;
            }
            
            // Target not connected, using local value: [BossBase] target
            logic_uScript_BossBaseStateTransition_bossBase_1452 = local_bossbase_BossBase;
            
            // The transition is asked for by name on the boss, with hostOnly deciding whether only
            // the host applies it.
            logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_1452.In(logic_uScript_BossBaseStateTransition_bossBase_1452, logic_uScript_BossBaseStateTransition_name_1452, logic_uScript_BossBaseStateTransition_hostOnly_1452);
            return;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at State Transition.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
        }
        
    }
    
    /// <summary>
    /// Reads which weak is current so Relay_In_1473 can decide whether to advance before the
    /// transition.
    /// </summary>
    private void Relay_In_1470()
    {
        bool test = false;
        relayCallCount++;
        if (relayCallCount <= MaxRelayCallCount)
        {
            if (CheckDebugBreak("2dd6c066-46b5-4f88-9df5-613c9192f49f", "Get_Current_Weak", new ContinueExecution(this.Relay_In_1470)))
            {
                return;
            }
            
            // Target not connected, using local value: [BossBase] target
            logic_uScript_BossBaseGetCurrentWeak_bossBase_1470 = local_bossbase_BossBase;
            
            // The node fills the targetName field through out, so the field holds this call's
            // result before it is copied on the next line.
            logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1470.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_1470, out logic_uScript_BossBaseGetCurrentWeak_targetName_1470);
            // Copied here so the compare node, which reads only local_1474_System_String, sees the
            // name fetched on this call.
            local_1474_System_String = logic_uScript_BossBaseGetCurrentWeak_targetName_1470;
            test = logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_1470.Out;
            // The comparison runs only when the node reports Out.
            if (test == true) {
                Relay_In_1473();
            }
            return;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Get Current Weak.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
        }
        
    }
    
    /// <summary>
    /// Reached only from the Same branch of the string compare; it advances the boss to the next
    /// weak and then transitions.
    /// </summary>
    private void Relay_In_1472()
    {
        bool test = false;
        relayCallCount++;
        if (relayCallCount <= MaxRelayCallCount)
        {
            if (CheckDebugBreak("6fed6778-f378-4358-8757-37e603751bf1", "Move_Next_Weak", new ContinueExecution(this.Relay_In_1472)))
            {
                return;
            }
            
            // Target not connected, using local value: [BossBase] target
            logic_uScript_BossBaseMoveNextWeak_bossBase_1472 = local_bossbase_BossBase;
            
            // The target name passed here comes from its own input field, not from the name read
            // by Relay_In_1470.
            logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1472.In(logic_uScript_BossBaseMoveNextWeak_bossBase_1472, logic_uScript_BossBaseMoveNextWeak_targetName_1472);
            test = logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_1472.Out;
            // If the move does not report Out, the state transition is skipped.
            if (test == true) {
                Relay_In_1452();
            }
            return;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Move Next Weak.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
        }
        
    }
    
    /// <summary>
    /// Branch point of the signal chain. Same advances the weak before the transition, and
    /// Different goes straight to the transition.
    /// </summary>
    private void Relay_In_1473()
    {
        bool testSame = false;
        bool testDifferent = false;
        relayCallCount++;
        if (relayCallCount <= MaxRelayCallCount)
        {
            if (CheckDebugBreak("6cf6bfb3-fc24-4276-806d-0a5b5d5fb8e1", "Compare_String", new ContinueExecution(this.Relay_In_1473)))
            {
                return;
            }
            
            // When A is an unattached input, a local member value has to be used instead.
            logic_uScriptCon_CompareString_A_1473 = local_1474_System_String;
            
            // Both flags are read after one call. Same is acted on first, so if both flags were
            // set, the move-next path would run before the direct transition.
            logic_uScriptCon_CompareString_uScriptCon_CompareString_1473.In(logic_uScriptCon_CompareString_A_1473, logic_uScriptCon_CompareString_B_1473);
            testSame = logic_uScriptCon_CompareString_uScriptCon_CompareString_1473.Same;
            testDifferent = logic_uScriptCon_CompareString_uScriptCon_CompareString_1473.Different;
            if (testSame == true) {
                Relay_In_1472();
            }
            // Checked on its own rather than as an else, so it depends only on the Different flag.
            if (testDifferent == true) {
                Relay_In_1452();
            }
            return;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Compare String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
        }
        
    }
    
    /// <summary>
    /// Checks the boss animator state against the stored hash and name, and moves on to
    /// Relay_In_1237 only on Yes.
    /// </summary>
    private void Relay_In_1478()
    {
        bool test = false;
        relayCallCount++;
        if (relayCallCount <= MaxRelayCallCount)
        {
            if (CheckDebugBreak("83bfb775-5099-4fe8-8b02-503ba191930c", "Mecanim_State_Is", new ContinueExecution(this.Relay_In_1478)))
            {
                return;
            }
            
            // When Hash is an unattached input, a local member value has to be used instead.
            logic_uScript_MecanimStateIs_hash_1478 = local_statehash_System_Int32;
            
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1478.In(logic_uScript_MecanimStateIs_hash_1478, logic_uScript_MecanimStateIs_name_1478, logic_uScript_MecanimStateIs_hostOnly_1478);
            // Only the Yes output is followed; a No result ends this relay without any call.
            test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1478.Yes;
            if (test == true) {
                Relay_In_1237();
            }
            return;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
        }
        
    }
    
    /// <summary>
    /// Rolls a value between Min and Max, stores it, and then hands it to the int compare.
    /// </summary>
    private void Relay_In_2938()
    {
        bool test = false;
        relayCallCount++;
        if (relayCallCount <= MaxRelayCallCount)
        {
            if (CheckDebugBreak("32fcebf9-f17e-492c-8dac-3ef88f3165ca", "Set_Random_Int", new ContinueExecution(this.Relay_In_2938)))
            {
                return;
            }
            
            // The roll comes back through the out field and is then copied into
            // local_2940_System_Int32, the field Relay_In_2942 reads.
            logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_2938.In(logic_uScriptAct_SetRandomInt_Min_2938, logic_uScriptAct_SetRandomInt_Max_2938, out logic_uScriptAct_SetRandomInt_TargetInt_2938);
            local_2940_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_2938;
            test = logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_2938.Out;
            if (test == true) {
                Relay_In_2942();
            }
            return;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Set Random Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
        }
        
    }
    
    /// <summary>
    /// Splits on the stored roll. A roll equal to B_2942 goes to Relay_In_361, and any other roll
    /// goes to Relay_In_359.
    /// </summary>
    private void Relay_In_2942()
    {
        bool testEqualTo = false;
        bool testNotEqualTo = false;
        relayCallCount++;
        if (relayCallCount <= MaxRelayCallCount)
        {
            if (CheckDebugBreak("488f4502-1d27-41fe-a870-a955843a0c99", "Compare_Int", new ContinueExecution(this.Relay_In_2942)))
            {
                return;
            }
            
            // When A is an unattached input, a local member value has to be used instead.
            logic_uScriptCon_CompareInt_A_2942 = local_2940_System_Int32;
            
            logic_uScriptCon_CompareInt_uScriptCon_CompareInt_2942.In(logic_uScriptCon_CompareInt_A_2942, logic_uScriptCon_CompareInt_B_2942);
            testEqualTo = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_2942.EqualTo;
            testNotEqualTo = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_2942.NotEqualTo;
            // Both flags come from one call and are tested independently. EqualTo is handled
            // first, then NotEqualTo.
            if (testEqualTo == true) {
                Relay_In_361();
            }
            if (testNotEqualTo == true) {
                Relay_In_359();
            }
            return;
        }
        else
        {
            uScriptDebug.Log("Possible infinite loop detected in uScript boss_011_logic.uscript at Compare Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
        }
        
    }
}
