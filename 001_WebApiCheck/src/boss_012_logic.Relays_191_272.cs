/*
 * Holds relay methods for the boss graph. Each relay copies shared locals such as
 * local_BossBase_BossBase, target or local_statehash_System_Int32 into the input fields of one
 * node object, then calls that node's In, Stop, Cancel or Driven entry. If the node raises an
 * output flag such as Out, AfterDelay, Yes or Found, the relay calls the next relay directly, so a
 * chain runs as nested calls on one stack. Out and ref results are copied into class-level locals
 * that later relays read. Delay and movement nodes set a Driven flag so their polling relays can
 * resume the chain once the node reports completion.
 */
using UnityEngine;
using System;
using Object = System.Object;

public partial class boss_012_logic : uScriptLogic
{
    /// <summary>
    /// Refreshes Duration from local_190_System_Single before stopping, so the node gets the
    /// current value rather than the one it started with. DrivenDelay is forced true so
    /// Relay_DrivenDelay_191 keeps being allowed to poll. If AfterDelay is already raised, the
    /// chain goes straight on to the effect in Relay_In_192.
    /// </summary>
    private void Relay_Stop_191()
    {
        logic_uScript_DelayFixed_Duration_191 = local_190_System_Single;

        logic_uScript_DelayFixed_uScript_DelayFixed_191.Stop(logic_uScript_DelayFixed_Duration_191, logic_uScript_DelayFixed_SingleFrame_191, logic_uScript_DelayFixed_StopSignal_191);
        logic_uScript_DelayFixed_DrivenDelay_191 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_191.AfterDelay) Relay_In_192();
    }

    /// <summary>
    /// Polling relay. It stores the result of DrivenDelay() in the flag and continues to
    /// Relay_In_192 only when both that result and AfterDelay are true. A false result from
    /// DrivenDelay() therefore blocks the chain even if the delay has elapsed.
    /// </summary>
    private void Relay_DrivenDelay_191()
    {
        // Duration is re-read here too, so a change to local_190_System_Single between polls
        // reaches the node before DrivenDelay() runs.
        logic_uScript_DelayFixed_Duration_191 = local_190_System_Single;

        logic_uScript_DelayFixed_DrivenDelay_191 = logic_uScript_DelayFixed_uScript_DelayFixed_191.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_191 && logic_uScript_DelayFixed_uScript_DelayFixed_191.AfterDelay) Relay_In_192();
    }

    private void Relay_In_192()
    {
        // Creates a named effect at local_move_south_position_UnityEngine_Vector3, using the name
        // already held in the node's name field.
        logic_uScript_BossBaseCreateEffect_bossBase_192 = local_BossBase_BossBase;
        {
            UnityEngine.Vector3 temp = local_move_south_position_UnityEngine_Vector3;
            logic_uScript_BossBaseCreateEffect_position_192 = temp;
        }

        // The effectBody out value lands only in the node field and is not copied to a class
        // local, unlike Relay_In_197, so no later relay here can destroy this effect by reference.
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_192.In(logic_uScript_BossBaseCreateEffect_bossBase_192, logic_uScript_BossBaseCreateEffect_name_192, logic_uScript_BossBaseCreateEffect_position_192, out logic_uScript_BossBaseCreateEffect_effectBody_192);
        if (logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_192.Out) Relay_In_1040();
    }

    private void Relay_SendSignal_196()
    {
        // Sends the preset signal name to the preset object. Both come from the node fields, not
        // from locals, and Out leads on to Relay_SendSignal_1354.
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_196.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_196, logic_uScriptAct_SendSignal_signalName_196);
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_196.Out) Relay_SendSignal_1354();
    }

    private void Relay_In_197()
    {
        // Creates a boss-level effect by the preset name. The resulting body is kept in
        // local_p_special_chg2_BossEffectBody so that Relay_In_200 or Relay_In_203 can destroy it
        // later.
        logic_uScript_BossBaseCreateBossEffect_bossBase_197 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_197.In(logic_uScript_BossBaseCreateBossEffect_bossBase_197, logic_uScript_BossBaseCreateBossEffect_name_197, out logic_uScript_BossBaseCreateBossEffect_effectBody_197);
        {
            // The first read of the local is overwritten at once, so the block is a plain copy.
            // The copy runs before the Out check, so the local is updated even when Relay_In_143
            // is not reached.
            BossEffectBody self = local_p_special_chg2_BossEffectBody;
            self = logic_uScript_BossBaseCreateBossEffect_effectBody_197;
            local_p_special_chg2_BossEffectBody = self;
        }

        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_197.Out) Relay_In_143();
    }

    private void Relay_In_200()
    {
        // Destroys whatever body Relay_In_197 last stored. The local itself is not cleared here,
        // so it still holds that reference afterwards.
        logic_uScript_BossBaseDestroyBossEffect_effectBody_200 = local_p_special_chg2_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_200.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_200);
        if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_200.Out) Relay_In_1249();
    }

    private void Relay_In_203()
    {
        // Does the same destroy step as Relay_In_200 but continues to Relay_In_145 instead of
        // Relay_In_1249. The relay that was entered decides which path follows.
        logic_uScript_BossBaseDestroyBossEffect_effectBody_203 = local_p_special_chg2_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_203.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_203);
        if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_203.Out) Relay_In_145();
    }

    /// <summary>
    /// Only the click event leads anywhere. Down, held and up are empty, so a click requests the
    /// transition in Relay_In_205.
    /// </summary>
    private void Relay_OnButtonClicked_204()  { Relay_In_205(); }
    private void Relay_OnButtonDown_204() { }
    private void Relay_OnButtonHeld_204() { }
    private void Relay_OnButtonUp_204() { }
    private void Relay_In_204()
    {
        // Draws the button with its preset text, texture, tooltip, style, options and identifier.
        // When Out is raised, it draws button 221 next. Starting from Relay_In_266, one call lays
        // out buttons 266, 204, 221, 224 and 225 in that order.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_204.In(logic_uScriptAct_GUILayoutButton_Text_204, logic_uScriptAct_GUILayoutButton_Texture_204, logic_uScriptAct_GUILayoutButton_Tooltip_204, logic_uScriptAct_GUILayoutButton_Style_204, logic_uScriptAct_GUILayoutButton_Options_204, logic_uScriptAct_GUILayoutButton_identifier_204);
        if (logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_204.Out) Relay_In_221();
    }

    private void Relay_In_205()
    {
        logic_uScript_BossBaseStateTransition_bossBase_205 = local_BossBase_BossBase;
        // Requests a transition to the state named in the node's name field and passes hostOnly
        // through unchanged. No output flag is checked, so the chain ends here.
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_205.In(logic_uScript_BossBaseStateTransition_bossBase_205, logic_uScript_BossBaseStateTransition_name_205, logic_uScript_BossBaseStateTransition_hostOnly_205);
    }

    private void Relay_In_207()
    {
        // Writes the node's preset Value into local_land_atk_cnt_System_Int32. Relay_In_208 then
        // does the same for local_atk_cnt_System_Int32, and Relay_In_251 pushes an int to the boss
        // state, so the three run as one sequence.
        logic_uScriptAct_SetInt_uScriptAct_SetInt_207.In(logic_uScriptAct_SetInt_Value_207, out logic_uScriptAct_SetInt_Target_207);
        {
            System.Int32 self = local_land_atk_cnt_System_Int32;
            self = logic_uScriptAct_SetInt_Target_207;
            local_land_atk_cnt_System_Int32 = self;
        }

        if (logic_uScriptAct_SetInt_uScriptAct_SetInt_207.Out) Relay_In_208();
    }

    private void Relay_In_208()
    {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_208.In(logic_uScriptAct_SetInt_Value_208, out logic_uScriptAct_SetInt_Target_208);
        {
            System.Int32 self = local_atk_cnt_System_Int32;
            self = logic_uScriptAct_SetInt_Target_208;
            local_atk_cnt_System_Int32 = self;
        }

        if (logic_uScriptAct_SetInt_uScriptAct_SetInt_208.Out) Relay_In_251();
    }

    private void Relay_In_211()
    {
        // Compares the last stored signal name with the preset B. A match goes to Relay_False_1395
        // and a mismatch goes to Relay_In_1056. The two flags are tested separately, so if the
        // node raised both, both relays would run, with Same handled first.
        logic_uScriptCon_CompareString_A_211 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_211.In(logic_uScriptCon_CompareString_A_211, logic_uScriptCon_CompareString_B_211);
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_211.Same) Relay_False_1395();
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_211.Different) Relay_In_1056();
    }

    private void Relay_In_212()
    {
        logic_uScript_BossBaseSetTargetRangeCollected_bossBase_212 = local_BossBase_BossBase;
        // Sets the target range for the preset target name with the preset ground and air values.
        // Nothing is chained after it.
        logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_212.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_212, logic_uScript_BossBaseSetTargetRangeCollected_targetName_212, logic_uScript_BossBaseSetTargetRangeCollected_ground_212, logic_uScript_BossBaseSetTargetRangeCollected_air_212);
    }

    private void Relay_In_214()
    {
        // Runs the delay with its preset Duration, SingleFrame and StopSignal. Unlike delay 191,
        // Duration is never refreshed from a local. Relay_In_517 runs only once AfterDelay is
        // raised, either here or through the polling relay.
        logic_uScript_DelayFixed_uScript_DelayFixed_214.In(logic_uScript_DelayFixed_Duration_214, logic_uScript_DelayFixed_SingleFrame_214, logic_uScript_DelayFixed_StopSignal_214);
        logic_uScript_DelayFixed_DrivenDelay_214 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_214.AfterDelay) Relay_In_517();
    }

    private void Relay_Stop_214()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_214.Stop(logic_uScript_DelayFixed_Duration_214, logic_uScript_DelayFixed_SingleFrame_214, logic_uScript_DelayFixed_StopSignal_214);
        logic_uScript_DelayFixed_DrivenDelay_214 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_214.AfterDelay) Relay_In_517();
    }

    private void Relay_DrivenDelay_214()
    {
        // Continues to Relay_In_517 only when DrivenDelay() returns true and AfterDelay is set,
        // the same rule as Relay_DrivenDelay_191.
        logic_uScript_DelayFixed_DrivenDelay_214 = logic_uScript_DelayFixed_uScript_DelayFixed_214.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_214 && logic_uScript_DelayFixed_uScript_DelayFixed_214.AfterDelay) Relay_In_517();
    }

    private void Relay_SendSignal_215()
    {
        // Sends the preset signal, then continues to Relay_In_181 on Out.
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_215.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_215, logic_uScriptAct_SendSignal_signalName_215);
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_215.Out) Relay_In_181();
    }

    /// <summary>
    /// A click on button 221 requests the transition in Relay_In_222. The other button events do
    /// nothing.
    /// </summary>
    private void Relay_OnButtonClicked_221()  { Relay_In_222(); }
    private void Relay_OnButtonDown_221() { }
    private void Relay_OnButtonHeld_221() { }
    private void Relay_OnButtonUp_221() { }
    private void Relay_In_221()
    {
        // Second link of the button column. On Out it draws button 224.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_221.In(logic_uScriptAct_GUILayoutButton_Text_221, logic_uScriptAct_GUILayoutButton_Texture_221, logic_uScriptAct_GUILayoutButton_Tooltip_221, logic_uScriptAct_GUILayoutButton_Style_221, logic_uScriptAct_GUILayoutButton_Options_221, logic_uScriptAct_GUILayoutButton_identifier_221);
        if (logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_221.Out) Relay_In_224();
    }

    private void Relay_In_222()
    {
        logic_uScript_BossBaseStateTransition_bossBase_222 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_222.In(logic_uScript_BossBaseStateTransition_bossBase_222, logic_uScript_BossBaseStateTransition_name_222, logic_uScript_BossBaseStateTransition_hostOnly_222);
    }

    /// <summary>
    /// A click on button 224 requests the transition in Relay_In_227.
    /// </summary>
    private void Relay_OnButtonClicked_224()  { Relay_In_227(); }
    private void Relay_OnButtonDown_224() { }
    private void Relay_OnButtonHeld_224() { }
    private void Relay_OnButtonUp_224() { }
    private void Relay_In_224()
    {
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_224.In(logic_uScriptAct_GUILayoutButton_Text_224, logic_uScriptAct_GUILayoutButton_Texture_224, logic_uScriptAct_GUILayoutButton_Tooltip_224, logic_uScriptAct_GUILayoutButton_Style_224, logic_uScriptAct_GUILayoutButton_Options_224, logic_uScriptAct_GUILayoutButton_identifier_224);
        if (logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_224.Out) Relay_In_225();
    }

    /// <summary>
    /// A click on button 225 requests the transition in Relay_In_229.
    /// </summary>
    private void Relay_OnButtonClicked_225()  { Relay_In_229(); }
    private void Relay_OnButtonDown_225() { }
    private void Relay_OnButtonHeld_225() { }
    private void Relay_OnButtonUp_225() { }
    private void Relay_In_225()
    {
        // Last button in the column. Its Out is not checked, so layout stops here.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_225.In(logic_uScriptAct_GUILayoutButton_Text_225, logic_uScriptAct_GUILayoutButton_Texture_225, logic_uScriptAct_GUILayoutButton_Tooltip_225, logic_uScriptAct_GUILayoutButton_Style_225, logic_uScriptAct_GUILayoutButton_Options_225, logic_uScriptAct_GUILayoutButton_identifier_225);
    }

    private void Relay_In_227()
    {
        logic_uScript_BossBaseStateTransition_bossBase_227 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_227.In(logic_uScript_BossBaseStateTransition_bossBase_227, logic_uScript_BossBaseStateTransition_name_227, logic_uScript_BossBaseStateTransition_hostOnly_227);
    }

    private void Relay_In_229()
    {
        logic_uScript_BossBaseStateTransition_bossBase_229 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_229.In(logic_uScript_BossBaseStateTransition_bossBase_229, logic_uScript_BossBaseStateTransition_name_229, logic_uScript_BossBaseStateTransition_hostOnly_229);
    }

    /// <summary>
    /// Stores the state hash carried by the event in local_statehash_System_Int32, then tests it
    /// through Relay_In_234.
    /// </summary>
    private void Relay_OnEnterHandler_231()
    {
        {
            System.Int32 self = local_statehash_System_Int32;
            self = event_UnityEngine_GameObject_StateHash_231;
            local_statehash_System_Int32 = self;
        }

        Relay_In_234();
    }

    /// <summary>
    /// Also stores the hash but starts nothing. Checks that later read
    /// local_statehash_System_Int32, such as Relay_In_243 or Relay_In_250, see the hash from this
    /// leave event.
    /// </summary>
    private void Relay_OnLeaveHandler_231()
    {
        {
            System.Int32 self = local_statehash_System_Int32;
            self = event_UnityEngine_GameObject_StateHash_231;
            local_statehash_System_Int32 = self;
        }

    }

    private void Relay_In_234()
    {
        // Tests the stored hash against the preset state name. Yes goes to Relay_In_1399 and No
        // goes to Relay_In_305.
        logic_uScript_MecanimStateIs_hash_234 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_234.In(logic_uScript_MecanimStateIs_hash_234, logic_uScript_MecanimStateIs_name_234, logic_uScript_MecanimStateIs_hostOnly_234);
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_234.Yes) Relay_In_1399();
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_234.No) Relay_In_305();
    }

    private void Relay_In_235()
    {
        // Delays 235 and 239 both end in Relay_In_240, so either one can trigger the target
        // search.
        logic_uScript_DelayFixed_uScript_DelayFixed_235.In(logic_uScript_DelayFixed_Duration_235, logic_uScript_DelayFixed_SingleFrame_235, logic_uScript_DelayFixed_StopSignal_235);
        logic_uScript_DelayFixed_DrivenDelay_235 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_235.AfterDelay) Relay_In_240();
    }

    private void Relay_Stop_235()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_235.Stop(logic_uScript_DelayFixed_Duration_235, logic_uScript_DelayFixed_SingleFrame_235, logic_uScript_DelayFixed_StopSignal_235);
        logic_uScript_DelayFixed_DrivenDelay_235 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_235.AfterDelay) Relay_In_240();
    }

    private void Relay_DrivenDelay_235()
    {
        logic_uScript_DelayFixed_DrivenDelay_235 = logic_uScript_DelayFixed_uScript_DelayFixed_235.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_235 && logic_uScript_DelayFixed_uScript_DelayFixed_235.AfterDelay) Relay_In_240();
    }

    private void Relay_In_239()
    {
        // Also the retry path: Relay_In_240 calls this when no target is found. Each time this
        // delay completes, the search runs again, looping until Found is raised.
        logic_uScript_DelayFixed_uScript_DelayFixed_239.In(logic_uScript_DelayFixed_Duration_239, logic_uScript_DelayFixed_SingleFrame_239, logic_uScript_DelayFixed_StopSignal_239);
        logic_uScript_DelayFixed_DrivenDelay_239 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_239.AfterDelay) Relay_In_240();
    }

    private void Relay_Stop_239()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_239.Stop(logic_uScript_DelayFixed_Duration_239, logic_uScript_DelayFixed_SingleFrame_239, logic_uScript_DelayFixed_StopSignal_239);
        logic_uScript_DelayFixed_DrivenDelay_239 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_239.AfterDelay) Relay_In_240();
    }

    private void Relay_DrivenDelay_239()
    {
        logic_uScript_DelayFixed_DrivenDelay_239 = logic_uScript_DelayFixed_uScript_DelayFixed_239.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_239 && logic_uScript_DelayFixed_uScript_DelayFixed_239.AfterDelay) Relay_In_240();
    }

    private void Relay_In_240()
    {
        logic_uScript_BossBaseFindTargetNearest_bossBase_240 = local_BossBase_BossBase;
        // target is passed by ref and copied back before the flags are read. Relay_In_303 and the
        // rotate relays, which read target, therefore see the point the node wrote.
        logic_uScript_BossBaseFindTargetNearest_point_240 = target;
        logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_240.In(logic_uScript_BossBaseFindTargetNearest_bossBase_240, logic_uScript_BossBaseFindTargetNearest_hostOnly_240, ref logic_uScript_BossBaseFindTargetNearest_point_240);
        target = logic_uScript_BossBaseFindTargetNearest_point_240;
        if (logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_240.Found) Relay_In_303();
        // No target: starts delay 239, whose completion calls this relay again.
        if (logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_240.NotFound) Relay_In_239();
    }

    private void Relay_In_243()
    {
        // Tests the stored hash against this node's state name and falls through to a second test
        // in Relay_In_244 on No. A Yes from either test rotates toward target via Relay_In_247.
        // Only a No from both reaches Relay_In_979.
        logic_uScript_MecanimStateIs_hash_243 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_243.In(logic_uScript_MecanimStateIs_hash_243, logic_uScript_MecanimStateIs_name_243, logic_uScript_MecanimStateIs_hostOnly_243);
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_243.Yes) Relay_In_247();
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_243.No) Relay_In_244();
    }

    private void Relay_In_244()
    {
        logic_uScript_MecanimStateIs_hash_244 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_244.In(logic_uScript_MecanimStateIs_hash_244, logic_uScript_MecanimStateIs_name_244, logic_uScript_MecanimStateIs_hostOnly_244);
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_244.Yes) Relay_In_247();
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_244.No) Relay_In_979();
    }

    private void Relay_In_245()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_245 = local_BossBase_BossBase;
        // Sets the preset animator trigger on the boss. Nothing follows, so this ends the
        // rotate-then-trigger chain.
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_245.In(logic_uScript_BossBaseStateSetTrigger_bossBase_245, logic_uScript_BossBaseStateSetTrigger_name_245, logic_uScript_BossBaseStateSetTrigger_hostOnly_245);
    }

    private void Relay_In_247()
    {
        // Rotates the boss toward the current target using the node's preset speed, permissible,
        // linear and stopSignals values. Driven is set true so Relay_Driven_247 can keep polling,
        // and Relay_In_245 fires once Finished is raised.
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_247 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_247 = target;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_247.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_247, logic_uScript_BossBaseRotateByDirectionTo_to0_247, logic_uScript_BossBaseRotateByDirectionTo_speed0_247, logic_uScript_BossBaseRotateByDirectionTo_permissible0_247, logic_uScript_BossBaseRotateByDirectionTo_linear0_247, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_247);
        logic_uScript_BossBaseRotateByDirectionTo_Driven_247 = true;
        if (logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_247.Finished) Relay_In_245();
    }

    /// <summary>
    /// Cancel still continues to Relay_In_245 if the node reports Finished, so a cancelled rotation
    /// can still set the trigger.
    /// </summary>
    private void Relay_Cancel_247()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_247 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_247 = target;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_247.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_247, logic_uScript_BossBaseRotateByDirectionTo_to0_247, logic_uScript_BossBaseRotateByDirectionTo_speed0_247, logic_uScript_BossBaseRotateByDirectionTo_permissible0_247, logic_uScript_BossBaseRotateByDirectionTo_linear0_247, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_247);
        logic_uScript_BossBaseRotateByDirectionTo_Driven_247 = true;
        if (logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_247.Finished) Relay_In_245();
    }

    /// <summary>
    /// Refreshes the boss and target fields before polling, matching In and Cancel. The chain
    /// continues only when Driven() returns true and Finished is set.
    /// </summary>
    private void Relay_Driven_247()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_247 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_to0_247 = target;
        logic_uScript_BossBaseRotateByDirectionTo_Driven_247 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_247.Driven();
        if (logic_uScript_BossBaseRotateByDirectionTo_Driven_247 && logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_247.Finished) Relay_In_245();
    }

    private void Relay_In_250()
    {
        // Tests the stored hash against another state. Yes goes to Relay_In_1362 and No goes to
        // Relay_In_278.
        logic_uScript_MecanimStateIs_hash_250 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_250.In(logic_uScript_MecanimStateIs_hash_250, logic_uScript_MecanimStateIs_name_250, logic_uScript_MecanimStateIs_hostOnly_250);
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_250.Yes) Relay_In_1362();
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_250.No) Relay_In_278();
    }

    private void Relay_In_251()
    {
        // Pushes the preset int value under the preset parameter name to the boss state, then
        // continues to Relay_In_152 on Out.
        logic_uScript_BossBaseStateSetInt_bossBase_251 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_251.In(logic_uScript_BossBaseStateSetInt_bossBase_251, logic_uScript_BossBaseStateSetInt_name_251, logic_uScript_BossBaseStateSetInt_value_251, logic_uScript_BossBaseStateSetInt_hostOnly_251);
        if (logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_251.Out) Relay_In_152();
    }

    /// <summary>
    /// Sets local_style_land_System_Boolean to true. Relay_In_269 later branches on this flag: true
    /// goes to Relay_In_3, and false goes to the transition in Relay_In_271.
    /// </summary>
    private void Relay_True_255()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_255.True(out logic_uScriptAct_SetBool_Target_255);
        {
            System.Boolean self = local_style_land_System_Boolean;
            self = logic_uScriptAct_SetBool_Target_255;
            local_style_land_System_Boolean = self;
        }

        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_255.Out) Relay_In_131();
    }

    /// <summary>
    /// Sets local_style_land_System_Boolean to false. Like Relay_True_255, it continues to
    /// Relay_In_131, so both choices share the next step.
    /// </summary>
    private void Relay_False_255()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_255.False(out logic_uScriptAct_SetBool_Target_255);
        {
            System.Boolean self = local_style_land_System_Boolean;
            self = logic_uScriptAct_SetBool_Target_255;
            local_style_land_System_Boolean = self;
        }

        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_255.Out) Relay_In_131();
    }

    private void Relay_In_257()
    {
        // One SetInt result is copied into three locals. For example, a preset Value of 0 sets
        // local__atk_ID_System_Int32, local_atk_cnt_System_Int32 and
        // local_special_chg_cnt_System_Int32 all to 0.
        logic_uScriptAct_SetInt_uScriptAct_SetInt_257.In(logic_uScriptAct_SetInt_Value_257, out logic_uScriptAct_SetInt_Target_257);
        {
            System.Int32 self = local__atk_ID_System_Int32;
            self = logic_uScriptAct_SetInt_Target_257;
            local__atk_ID_System_Int32 = self;
        }

        {
            System.Int32 self = local_atk_cnt_System_Int32;
            self = logic_uScriptAct_SetInt_Target_257;
            local_atk_cnt_System_Int32 = self;
        }

        {
            System.Int32 self = local_special_chg_cnt_System_Int32;
            self = logic_uScriptAct_SetInt_Target_257;
            local_special_chg_cnt_System_Int32 = self;
        }

        if (logic_uScriptAct_SetInt_uScriptAct_SetInt_257.Out) Relay_In_263();
    }

    private void Relay_In_263()
    {
        // Likewise copies one preset value into the atk4, atk5 and atk6 counters. The chain 257,
        // 263, 264 sets the counters and then the move speed before Relay_In_1021.
        logic_uScriptAct_SetInt_uScriptAct_SetInt_263.In(logic_uScriptAct_SetInt_Value_263, out logic_uScriptAct_SetInt_Target_263);
        {
            System.Int32 self = local_atk4_cnt_System_Int32;
            self = logic_uScriptAct_SetInt_Target_263;
            local_atk4_cnt_System_Int32 = self;
        }

        {
            System.Int32 self = local_atk5_cnt_System_Int32;
            self = logic_uScriptAct_SetInt_Target_263;
            local_atk5_cnt_System_Int32 = self;
        }

        {
            System.Int32 self = local_atk6_cnt_System_Int32;
            self = logic_uScriptAct_SetInt_Target_263;
            local_atk6_cnt_System_Int32 = self;
        }

        if (logic_uScriptAct_SetInt_uScriptAct_SetInt_263.Out) Relay_In_264();
    }

    private void Relay_In_264()
    {
        // Writes the preset float into local_move_speed_System_Single before continuing to
        // Relay_In_1021.
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_264.In(logic_uScriptAct_SetFloat_Value_264, out logic_uScriptAct_SetFloat_Target_264);
        {
            System.Single self = local_move_speed_System_Single;
            self = logic_uScriptAct_SetFloat_Target_264;
            local_move_speed_System_Single = self;
        }

        if (logic_uScriptAct_SetFloat_uScriptAct_SetFloat_264.Out) Relay_In_1021();
    }

    private void Relay_In_265()
    {
        // Moves the boss toward local_194_UnityEngine_Vector3 at speed local_183_System_Single,
        // with the node's preset range and stopSignals. Relay_In_1356 runs on the Immediate flag,
        // not on a finish flag.
        logic_uScript_BossBaseMoveToCurb_bossBase0_265 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveToCurb_to0_265 = local_194_UnityEngine_Vector3;
        logic_uScript_BossBaseMoveToCurb_speed0_265 = local_183_System_Single;
        logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_265.In(logic_uScript_BossBaseMoveToCurb_bossBase0_265, logic_uScript_BossBaseMoveToCurb_to0_265, logic_uScript_BossBaseMoveToCurb_range0_265, logic_uScript_BossBaseMoveToCurb_speed0_265, logic_uScript_BossBaseMoveToCurb_stopSignals_265);
        logic_uScript_BossBaseMoveToCurb_Driven_265 = true;
        if (logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_265.Immediate) Relay_In_1356();
    }

    /// <summary>
    /// Cancel re-copies the same three inputs and still goes on to Relay_In_1356 if Immediate is
    /// raised.
    /// </summary>
    private void Relay_Cancel_265()
    {
        logic_uScript_BossBaseMoveToCurb_bossBase0_265 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveToCurb_to0_265 = local_194_UnityEngine_Vector3;
        logic_uScript_BossBaseMoveToCurb_speed0_265 = local_183_System_Single;
        logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_265.Cancel(logic_uScript_BossBaseMoveToCurb_bossBase0_265, logic_uScript_BossBaseMoveToCurb_to0_265, logic_uScript_BossBaseMoveToCurb_range0_265, logic_uScript_BossBaseMoveToCurb_speed0_265, logic_uScript_BossBaseMoveToCurb_stopSignals_265);
        logic_uScript_BossBaseMoveToCurb_Driven_265 = true;
        if (logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_265.Immediate) Relay_In_1356();
    }

    private void Relay_Driven_265()
    {
        // All three inputs are refreshed on each poll, so new values in
        // local_194_UnityEngine_Vector3 or local_183_System_Single are in the node fields before
        // Driven() runs.
        logic_uScript_BossBaseMoveToCurb_bossBase0_265 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveToCurb_to0_265 = local_194_UnityEngine_Vector3;
        logic_uScript_BossBaseMoveToCurb_speed0_265 = local_183_System_Single;
        logic_uScript_BossBaseMoveToCurb_Driven_265 = logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_265.Driven();
        if (logic_uScript_BossBaseMoveToCurb_Driven_265 && logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_265.Immediate) Relay_In_1356();
    }

    /// <summary>
    /// A click on button 266 requests the transition in Relay_In_267.
    /// </summary>
    private void Relay_OnButtonClicked_266()  { Relay_In_267(); }
    private void Relay_OnButtonDown_266() { }
    private void Relay_OnButtonHeld_266() { }
    private void Relay_OnButtonUp_266() { }
    private void Relay_In_266()
    {
        // Head of the button column. On Out it draws button 204, which in turn leads to 221, 224
        // and 225.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_266.In(logic_uScriptAct_GUILayoutButton_Text_266, logic_uScriptAct_GUILayoutButton_Texture_266, logic_uScriptAct_GUILayoutButton_Tooltip_266, logic_uScriptAct_GUILayoutButton_Style_266, logic_uScriptAct_GUILayoutButton_Options_266, logic_uScriptAct_GUILayoutButton_identifier_266);
        if (logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_266.Out) Relay_In_204();
    }

    private void Relay_In_267()
    {
        logic_uScript_BossBaseStateTransition_bossBase_267 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_267.In(logic_uScript_BossBaseStateTransition_bossBase_267, logic_uScript_BossBaseStateTransition_name_267, logic_uScript_BossBaseStateTransition_hostOnly_267);
    }

    private void Relay_In_269()
    {
        // Branches on the flag set by Relay_True_255 or Relay_False_255. True goes to Relay_In_3,
        // and false requests the transition in Relay_In_271.
        logic_uScriptCon_CompareBool_Bool_269 = local_style_land_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_269.In(logic_uScriptCon_CompareBool_Bool_269);
        if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_269.True) Relay_In_3();
        if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_269.False) Relay_In_271();
    }

    private void Relay_In_271()
    {
        logic_uScript_BossBaseStateTransition_bossBase_271 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_271.In(logic_uScript_BossBaseStateTransition_bossBase_271, logic_uScript_BossBaseStateTransition_name_271, logic_uScript_BossBaseStateTransition_hostOnly_271);
    }

    private void Relay_In_272()
    {
        // Stores the targetName returned by the node in local_273_System_String before checking
        // Out. The local is updated even when Relay_In_274 does not run.
        logic_uScript_BossBaseGetCurrentWeak_bossBase_272 = local_BossBase_BossBase;
        logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_272.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_272, out logic_uScript_BossBaseGetCurrentWeak_targetName_272);
        {
            System.String self = local_273_System_String;
            self = logic_uScript_BossBaseGetCurrentWeak_targetName_272;
            local_273_System_String = self;
        }

        if (logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_272.Out) Relay_In_274();
    }
}
