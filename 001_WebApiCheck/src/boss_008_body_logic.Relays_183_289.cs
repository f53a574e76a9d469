/*
 * Relays of a uScript graph that drive a boss made of three BossBase objects (bodyBoss, leftBoss,
 * rightBoss) plus local_myBoss_BossBase. Each Relay_ method copies the graph's shared locals into
 * its node's input fields, calls the node, then reads the node's output flags to choose which
 * relay runs next, so control passes as plain nested calls. Signals arrive through
 * Relay_OnReceiveSignal_283 and are dispatched by chains of string comparisons. Target searches
 * write the shared target vector and the left_target/right_target/none_target flags that later
 * branches read. Timed nodes (RotateTo, MoveTo, DelayFixed) set a Driven flag so their
 * Relay_Driven_/Relay_DrivenDelay_ counterpart keeps polling them until they finish.
 */
using UnityEngine;

public partial class boss_008_body_logic : uScriptLogic
{
    /// <summary>
    /// Runs a state transition on leftBoss using the node's preset name and hostOnly values; the
    /// node's Out flag is not read, so nothing follows.
    /// </summary>
    private void Relay_In_183()
    {
        logic_uScript_BossBaseStateTransition_bossBase_183 = leftBoss;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_183.In(logic_uScript_BossBaseStateTransition_bossBase_183, logic_uScript_BossBaseStateTransition_name_183, logic_uScript_BossBaseStateTransition_hostOnly_183);
    }
    /// <summary>
    /// Runs the transition on rightBoss and continues to Relay_In_625 only when the node reports
    /// Out; this is also the second step of the chain started by Relay_In_186.
    /// </summary>
    private void Relay_In_184()
    {
        logic_uScript_BossBaseStateTransition_bossBase_184 = rightBoss;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_184.In(logic_uScript_BossBaseStateTransition_bossBase_184, logic_uScript_BossBaseStateTransition_name_184, logic_uScript_BossBaseStateTransition_hostOnly_184);
        bool a = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_184.Out;
        if (a) { Relay_In_625(); }
    }
    /// <summary>
    /// Transitions bodyBoss first and only moves on to rightBoss (Relay_In_184) when the body's
    /// node reports Out, so if the body transition does not complete, neither the right transition
    /// nor Relay_In_625 runs.
    /// </summary>
    private void Relay_In_186()
    {
        logic_uScript_BossBaseStateTransition_bossBase_186 = bodyBoss;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_186.In(logic_uScript_BossBaseStateTransition_bossBase_186, logic_uScript_BossBaseStateTransition_name_186, logic_uScript_BossBaseStateTransition_hostOnly_186);
        bool a = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_186.Out;
        if (a) { Relay_In_184(); }
    }
    /// <summary>
    /// Transitions rightBoss on its own, with no follow-on relay.
    /// </summary>
    private void Relay_In_188()
    {
        logic_uScript_BossBaseStateTransition_bossBase_188 = rightBoss;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_188.In(logic_uScript_BossBaseStateTransition_bossBase_188, logic_uScript_BossBaseStateTransition_name_188, logic_uScript_BossBaseStateTransition_hostOnly_188);
    }
    /// <summary>
    /// Compares local_180_System_String with the node's preset B string; on Same it runs
    /// Relay_In_803 and then Relay_In_806 in that order, and a Different result ends the flow here.
    /// </summary>
    private void Relay_In_190()
    {
        logic_uScriptCon_CompareString_A_190 = local_180_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_190.In(logic_uScriptCon_CompareString_A_190, logic_uScriptCon_CompareString_B_190);
        bool a = logic_uScriptCon_CompareString_uScriptCon_CompareString_190.Same;
        if (a) { Relay_In_803(); Relay_In_806(); }
    }
    /// <summary>
    /// Transitions bodyBoss and continues to Relay_In_623 only if the node reports Out.
    /// </summary>
    private void Relay_In_191()
    {
        logic_uScript_BossBaseStateTransition_bossBase_191 = bodyBoss;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_191.In(logic_uScript_BossBaseStateTransition_bossBase_191, logic_uScript_BossBaseStateTransition_name_191, logic_uScript_BossBaseStateTransition_hostOnly_191);
        bool a = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_191.Out;
        if (a) { Relay_In_623(); }
    }
    /// <summary>
    /// Tests the current Mecanim state hash against the node's preset names; Yes sends signal 322
    /// and No runs Relay_In_326. The two flags are read with separate ifs, not if/else.
    /// </summary>
    private void Relay_In_192()
    {
        logic_uScript_MecanimStateIsEither_hash_192 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_192.In(logic_uScript_MecanimStateIsEither_hash_192, logic_uScript_MecanimStateIsEither_names_192, logic_uScript_MecanimStateIsEither_hostOnly_192);
        bool a = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_192.Yes;
        bool b = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_192.No;
        if (a) { Relay_SendSignal_322(); }
        if (b) { Relay_In_326(); }
    }
    /// <summary>
    /// Sets the node's preset trigger on local_myBoss_BossBase; reached when Relay_In_286 reports
    /// Left.
    /// </summary>
    private void Relay_In_194()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_194 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_194.In(logic_uScript_BossBaseStateSetTrigger_bossBase_194, logic_uScript_BossBaseStateSetTrigger_name_194, logic_uScript_BossBaseStateSetTrigger_hostOnly_194);
    }
    /// <summary>
    /// Second pie-shaped search, reached only from Relay_In_289's NotFound branch after
    /// right_target was set false. The ref point is seeded with target, and whatever the node
    /// leaves there is copied back into target, found or not. Found sets left_target true and
    /// none_target false; NotFound sets left_target false and none_target true. Example: 289 misses
    /// and 195 hits, so the flags end as right false, left true, none false.
    /// </summary>
    private void Relay_In_195()
    {
        logic_uScript_BossBaseFindTargetPie_bossBase_195 = local_myBoss_BossBase;
        logic_uScript_BossBaseFindTargetPie_point_195 = target;
        logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_195.In(logic_uScript_BossBaseFindTargetPie_bossBase_195, logic_uScript_BossBaseFindTargetPie_origin_195, logic_uScript_BossBaseFindTargetPie_degree_195, logic_uScript_BossBaseFindTargetPie_limit_195, logic_uScript_BossBaseFindTargetPie_related_195, logic_uScript_BossBaseFindTargetPie_doubleSide_195, logic_uScript_BossBaseFindTargetPie_hostOnly_195, ref logic_uScript_BossBaseFindTargetPie_point_195);
        target = logic_uScript_BossBaseFindTargetPie_point_195;
        bool a = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_195.Found;
        bool b = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_195.NotFound;
        if (a) { Relay_True_258(); Relay_False_274(); }
        if (b) { Relay_False_258(); Relay_True_274(); }
    }
    /// <summary>
    /// Picks a trigger by which side of bodyBoss the current target lies on: Left fires
    /// Relay_In_267 and Right fires Relay_In_266. Relay_In_261 writes target just before calling
    /// this.
    /// </summary>
    private void Relay_In_196()
    {
        logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_196 = bodyBoss;
        logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_196 = target;
        logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_196.In(logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_196, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_196);
        bool a = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_196.Left;
        bool b = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_196.Right;
        if (a) { Relay_In_267(); }
        if (b) { Relay_In_266(); }
    }
    /// <summary>
    /// Head of the main signal dispatch chain. Each CompareString tests local_signal_System_String
    /// against its own preset B; Same runs that handler and Different passes to the next compare:
    /// 201, 216, 224, 260, then Relay_In_340. Example: a signal equal to B_224 fails 201 and 216,
    /// then matches at 224 and runs Relay_In_261.
    /// </summary>
    private void Relay_In_201()
    {
        logic_uScriptCon_CompareString_A_201 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_201.In(logic_uScriptCon_CompareString_A_201, logic_uScriptCon_CompareString_B_201);
        bool a = logic_uScriptCon_CompareString_uScriptCon_CompareString_201.Same;
        bool b = logic_uScriptCon_CompareString_uScriptCon_CompareString_201.Different;
        if (a) { Relay_In_277(); }
        if (b) { Relay_In_216(); }
    }
    /// <summary>
    /// Link in the second dispatch chain begun at Relay_In_223 (223, 204, 272, 271, then
    /// Relay_In_510); Same starts the move toward target.
    /// </summary>
    private void Relay_In_204()
    {
        logic_uScriptCon_CompareString_A_204 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_204.In(logic_uScriptCon_CompareString_A_204, logic_uScriptCon_CompareString_B_204);
        bool a = logic_uScriptCon_CompareString_uScriptCon_CompareString_204.Same;
        bool b = logic_uScriptCon_CompareString_uScriptCon_CompareString_204.Different;
        if (a) { Relay_In_232(); }
        if (b) { Relay_In_272(); }
    }
    /// <summary>
    /// Starts a rotation of local_myBoss_BossBase at local_body_rotSpeed_System_Single, refreshing
    /// both inputs on each entry. Setting the Driven flag true lets Relay_Driven_206 poll the node
    /// on later ticks; if it is already Finished, Relay_In_306 runs at once.
    /// </summary>
    private void Relay_In_206()
    {
        logic_uScript_BossBaseRotateTo_bossBase0_206 = local_myBoss_BossBase;
        logic_uScript_BossBaseRotateTo_speed0_206 = local_body_rotSpeed_System_Single;
        logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_206.In(logic_uScript_BossBaseRotateTo_bossBase0_206, logic_uScript_BossBaseRotateTo_to0_206, logic_uScript_BossBaseRotateTo_speed0_206, logic_uScript_BossBaseRotateTo_permissible0_206, logic_uScript_BossBaseRotateTo_linear0_206, logic_uScript_BossBaseRotateTo_stopSignals_206);
        logic_uScript_BossBaseRotateTo_Driven_206 = true;
        bool a = logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_206.Finished;
        if (a) { Relay_In_306(); }
    }
    /// <summary>
    /// Cancels the rotation with the same refreshed inputs; if the node then reports Finished,
    /// Relay_In_306 still runs, so a cancel can advance the graph just as completion does.
    /// </summary>
    private void Relay_Cancel_206()
    {
        logic_uScript_BossBaseRotateTo_bossBase0_206 = local_myBoss_BossBase;
        logic_uScript_BossBaseRotateTo_speed0_206 = local_body_rotSpeed_System_Single;
        logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_206.Cancel(logic_uScript_BossBaseRotateTo_bossBase0_206, logic_uScript_BossBaseRotateTo_to0_206, logic_uScript_BossBaseRotateTo_speed0_206, logic_uScript_BossBaseRotateTo_permissible0_206, logic_uScript_BossBaseRotateTo_linear0_206, logic_uScript_BossBaseRotateTo_stopSignals_206);
        logic_uScript_BossBaseRotateTo_Driven_206 = true;
        bool a = logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_206.Finished;
        if (a) { Relay_In_306(); }
    }
    /// <summary>
    /// Per-tick poll: stores the node's Driven() result, so a false return stops further polling,
    /// and runs Relay_In_306 only when the node is both still driven and Finished.
    /// </summary>
    private void Relay_Driven_206()
    {
        logic_uScript_BossBaseRotateTo_bossBase0_206 = local_myBoss_BossBase;
        logic_uScript_BossBaseRotateTo_speed0_206 = local_body_rotSpeed_System_Single;
        logic_uScript_BossBaseRotateTo_Driven_206 = logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_206.Driven();
        if (logic_uScript_BossBaseRotateTo_Driven_206 && logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_206.Finished) { Relay_In_306(); }
    }
    /// <summary>
    /// Sets right_target true; on Out it clears left_target through Relay_False_263, which then
    /// starts the pie search.
    /// </summary>
    private void Relay_True_212()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_212.True(out logic_uScriptAct_SetBool_Target_212);
        local_right_target_System_Boolean = logic_uScriptAct_SetBool_Target_212;
        bool a = logic_uScriptAct_SetBool_uScriptAct_SetBool_212.Out;
        if (a) { Relay_False_263(); }
    }
    /// <summary>
    /// Sets right_target false. Relay_In_223 enters here, so the right and left flags are both
    /// cleared before Relay_In_289 searches again.
    /// </summary>
    private void Relay_False_212()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_212.False(out logic_uScriptAct_SetBool_Target_212);
        local_right_target_System_Boolean = logic_uScriptAct_SetBool_Target_212;
        bool a = logic_uScriptAct_SetBool_uScriptAct_SetBool_212.Out;
        if (a) { Relay_False_263(); }
    }
    /// <summary>
    /// Sends the preset signal to the preset object after Relay_In_277's delay, then branches on
    /// none_target through Relay_In_270.
    /// </summary>
    private void Relay_SendSignal_214()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_214.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_214, logic_uScriptAct_SendSignal_signalName_214);
        bool a = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_214.Out;
        if (a) { Relay_In_270(); }
    }
    /// <summary>
    /// Same triggers the nearest-target search in Relay_In_262; Different continues the chain at
    /// Relay_In_224.
    /// </summary>
    private void Relay_In_216()
    {
        logic_uScriptCon_CompareString_A_216 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_216.In(logic_uScriptCon_CompareString_A_216, logic_uScriptCon_CompareString_B_216);
        bool a = logic_uScriptCon_CompareString_uScriptCon_CompareString_216.Same;
        bool b = logic_uScriptCon_CompareString_uScriptCon_CompareString_216.Different;
        if (a) { Relay_In_262(); }
        if (b) { Relay_In_224(); }
    }
    /// <summary>
    /// Separate compare outside the two chains: Same switches rotation side through Relay_In_286,
    /// and Different goes to Relay_In_321.
    /// </summary>
    private void Relay_In_217()
    {
        logic_uScriptCon_CompareString_A_217 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_217.In(logic_uScriptCon_CompareString_A_217, logic_uScriptCon_CompareString_B_217);
        bool a = logic_uScriptCon_CompareString_uScriptCon_CompareString_217.Same;
        bool b = logic_uScriptCon_CompareString_uScriptCon_CompareString_217.Different;
        if (a) { Relay_In_286(); }
        if (b) { Relay_In_321(); }
    }
    /// <summary>
    /// Writes none_target; the False relay is reached when Relay_In_262 finds a target.
    /// </summary>
    private void Relay_True_218()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_218.True(out logic_uScriptAct_SetBool_Target_218);
        local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_218;
    }
    private void Relay_False_218()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_218.False(out logic_uScriptAct_SetBool_Target_218);
        local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_218;
    }
    /// <summary>
    /// Head of the second dispatch chain. On Same it clears right_target and left_target, then runs
    /// the pie searches. After that path exactly one of right/left/none is true: 289 hit gives
    /// right, 195 hit gives left, and both missing gives none.
    /// </summary>
    private void Relay_In_223()
    {
        logic_uScriptCon_CompareString_A_223 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_223.In(logic_uScriptCon_CompareString_A_223, logic_uScriptCon_CompareString_B_223);
        bool a = logic_uScriptCon_CompareString_uScriptCon_CompareString_223.Same;
        bool b = logic_uScriptCon_CompareString_uScriptCon_CompareString_223.Different;
        if (a) { Relay_False_212(); }
        if (b) { Relay_In_204(); }
    }
    /// <summary>
    /// Same sets target to a preset vector and rotates toward it (Relay_In_261); Different
    /// continues at Relay_In_260.
    /// </summary>
    private void Relay_In_224()
    {
        logic_uScriptCon_CompareString_A_224 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_224.In(logic_uScriptCon_CompareString_A_224, logic_uScriptCon_CompareString_B_224);
        bool a = logic_uScriptCon_CompareString_uScriptCon_CompareString_224.Same;
        bool b = logic_uScriptCon_CompareString_uScriptCon_CompareString_224.Different;
        if (a) { Relay_In_261(); }
        if (b) { Relay_In_260(); }
    }
    /// <summary>
    /// Copies the Lhand_atk2 wait into the shared local_act_wait_System_Single. Relays 230, 235 and
    /// 249 write the same field, so whichever ran last decides the value later readers see.
    /// </summary>
    private void Relay_In_228()
    {
        logic_uScriptAct_SetFloat_Value_228 = local_Lhand_atk2_action_wait_System_Single;
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_228.In(logic_uScriptAct_SetFloat_Value_228, out logic_uScriptAct_SetFloat_Target_228);
        local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_228;
    }
    private void Relay_In_230()
    {
        logic_uScriptAct_SetFloat_Value_230 = local_Rhand_atk1_action_wait_System_Single;
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_230.In(logic_uScriptAct_SetFloat_Value_230, out logic_uScriptAct_SetFloat_Target_230);
        local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_230;
    }
    /// <summary>
    /// Moves local_myBoss_BossBase toward target, stopping within local_atk_range_System_Single at
    /// local_moveSpeed_System_Single. It marks the node driven for Relay_Driven_232 and sets
    /// trigger 239 once Finished.
    /// </summary>
    private void Relay_In_232()
    {
        logic_uScript_BossBaseMoveTo_bossBase0_232 = local_myBoss_BossBase;
        logic_uScript_BossBaseMoveTo_to0_232 = target;
        logic_uScript_BossBaseMoveTo_range0_232 = local_atk_range_System_Single;
        logic_uScript_BossBaseMoveTo_speed0_232 = local_moveSpeed_System_Single;
        logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_232.In(logic_uScript_BossBaseMoveTo_bossBase0_232, logic_uScript_BossBaseMoveTo_to0_232, logic_uScript_BossBaseMoveTo_range0_232, logic_uScript_BossBaseMoveTo_speed0_232, logic_uScript_BossBaseMoveTo_stopSignals_232);
        logic_uScript_BossBaseMoveTo_Driven_232 = true;
        bool a = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_232.Finished;
        if (a) { Relay_In_239(); }
    }
    /// <summary>
    /// Cancels the move with refreshed inputs; a Finished result still fires Relay_In_239.
    /// </summary>
    private void Relay_Cancel_232()
    {
        logic_uScript_BossBaseMoveTo_bossBase0_232 = local_myBoss_BossBase;
        logic_uScript_BossBaseMoveTo_to0_232 = target;
        logic_uScript_BossBaseMoveTo_range0_232 = local_atk_range_System_Single;
        logic_uScript_BossBaseMoveTo_speed0_232 = local_moveSpeed_System_Single;
        logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_232.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_232, logic_uScript_BossBaseMoveTo_to0_232, logic_uScript_BossBaseMoveTo_range0_232, logic_uScript_BossBaseMoveTo_speed0_232, logic_uScript_BossBaseMoveTo_stopSignals_232);
        logic_uScript_BossBaseMoveTo_Driven_232 = true;
        bool a = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_232.Finished;
        if (a) { Relay_In_239(); }
    }
    /// <summary>
    /// Per-tick poll that re-reads target, range and speed on each call, so a target changed by a
    /// later search is followed. Relay_In_239 fires only when the node is still driven and
    /// Finished.
    /// </summary>
    private void Relay_Driven_232()
    {
        logic_uScript_BossBaseMoveTo_bossBase0_232 = local_myBoss_BossBase;
        logic_uScript_BossBaseMoveTo_to0_232 = target;
        logic_uScript_BossBaseMoveTo_range0_232 = local_atk_range_System_Single;
        logic_uScript_BossBaseMoveTo_speed0_232 = local_moveSpeed_System_Single;
        logic_uScript_BossBaseMoveTo_Driven_232 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_232.Driven();
        if (logic_uScript_BossBaseMoveTo_Driven_232 && logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_232.Finished) { Relay_In_239(); }
    }
    private void Relay_In_235()
    {
        logic_uScriptAct_SetFloat_Value_235 = local_Lhand_atk1_action_wait_System_Single;
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_235.In(logic_uScriptAct_SetFloat_Value_235, out logic_uScriptAct_SetFloat_Target_235);
        local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_235;
    }
    /// <summary>
    /// Sets the preset trigger on local_myBoss_BossBase after the move completes.
    /// </summary>
    private void Relay_In_239()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_239 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_239.In(logic_uScript_BossBaseStateSetTrigger_bossBase_239, logic_uScript_BossBaseStateSetTrigger_name_239, logic_uScript_BossBaseStateSetTrigger_hostOnly_239);
    }
    /// <summary>
    /// Calls the Break node with its preset log flag; the breakTime output is written but not read
    /// here.
    /// </summary>
    private void Relay_In_241()
    {
        logic_uScriptAct_Break_uScriptAct_Break_241.In(logic_uScriptAct_Break_LogOuput_241, out logic_uScriptAct_Break_breakTime_241);
    }
    /// <summary>
    /// Sends the preset signal; the node's Out is ignored, so nothing follows.
    /// </summary>
    private void Relay_SendSignal_245()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_245.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_245, logic_uScriptAct_SendSignal_signalName_245);
    }
    private void Relay_In_249()
    {
        logic_uScriptAct_SetFloat_Value_249 = local_Rhand_atk2_action_wait_System_Single;
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_249.In(logic_uScriptAct_SetFloat_Value_249, out logic_uScriptAct_SetFloat_Target_249);
        local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_249;
    }
    /// <summary>
    /// Sets the preset trigger on local_myBoss_BossBase, with no follow-on.
    /// </summary>
    private void Relay_In_253()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_253 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_253.In(logic_uScript_BossBaseStateSetTrigger_bossBase_253, logic_uScript_BossBaseStateSetTrigger_name_253, logic_uScript_BossBaseStateSetTrigger_hostOnly_253);
    }
    /// <summary>
    /// Writes left_target; used by Relay_In_195, where True comes with clearing none_target and
    /// False comes with setting it.
    /// </summary>
    private void Relay_True_258()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_258.True(out logic_uScriptAct_SetBool_Target_258);
        local_left_target_System_Boolean = logic_uScriptAct_SetBool_Target_258;
    }
    private void Relay_False_258()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_258.False(out logic_uScriptAct_SetBool_Target_258);
        local_left_target_System_Boolean = logic_uScriptAct_SetBool_Target_258;
    }
    /// <summary>
    /// Writes none_target; used by Relay_In_262 when its nearest-target search misses.
    /// </summary>
    private void Relay_True_259()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_259.True(out logic_uScriptAct_SetBool_Target_259);
        local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_259;
    }
    private void Relay_False_259()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_259.False(out logic_uScriptAct_SetBool_Target_259);
        local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_259;
    }
    /// <summary>
    /// Same goes to Relay_In_304 and Different to Relay_In_340, the last compare of this chain
    /// shown here.
    /// </summary>
    private void Relay_In_260()
    {
        logic_uScriptCon_CompareString_A_260 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_260.In(logic_uScriptCon_CompareString_A_260, logic_uScriptCon_CompareString_B_260);
        bool a = logic_uScriptCon_CompareString_uScriptCon_CompareString_260.Same;
        bool b = logic_uScriptCon_CompareString_uScriptCon_CompareString_260.Different;
        if (a) { Relay_In_304(); }
        if (b) { Relay_In_340(); }
    }
    /// <summary>
    /// Overwrites target with the preset Value_261 and, on Out, picks a rotation side toward it
    /// through Relay_In_196.
    /// </summary>
    private void Relay_In_261()
    {
        logic_uScriptAct_SetVector3_uScriptAct_SetVector3_261.In(logic_uScriptAct_SetVector3_Value_261, out logic_uScriptAct_SetVector3_TargetVector3_261);
        target = logic_uScriptAct_SetVector3_TargetVector3_261;
        bool a = logic_uScriptAct_SetVector3_uScriptAct_SetVector3_261.Out;
        if (a) { Relay_In_196(); }
    }
    /// <summary>
    /// Searches for the nearest target from bodyBoss, seeding and copying back target through the
    /// ref point. Only none_target changes (false if found, true if not); left_target and
    /// right_target keep their earlier values.
    /// </summary>
    private void Relay_In_262()
    {
        logic_uScript_BossBaseFindTargetNearest_bossBase_262 = bodyBoss;
        logic_uScript_BossBaseFindTargetNearest_point_262 = target;
        logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_262.In(logic_uScript_BossBaseFindTargetNearest_bossBase_262, logic_uScript_BossBaseFindTargetNearest_hostOnly_262, ref logic_uScript_BossBaseFindTargetNearest_point_262);
        target = logic_uScript_BossBaseFindTargetNearest_point_262;
        bool a = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_262.Found;
        bool b = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_262.NotFound;
        if (a) { Relay_False_218(); }
        if (b) { Relay_True_259(); }
    }
    /// <summary>
    /// Writes left_target, then both the True and the False relay continue to the first pie search
    /// in Relay_In_289.
    /// </summary>
    private void Relay_True_263()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_263.True(out logic_uScriptAct_SetBool_Target_263);
        local_left_target_System_Boolean = logic_uScriptAct_SetBool_Target_263;
        bool a = logic_uScriptAct_SetBool_uScriptAct_SetBool_263.Out;
        if (a) { Relay_In_289(); }
    }
    private void Relay_False_263()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_263.False(out logic_uScriptAct_SetBool_Target_263);
        local_left_target_System_Boolean = logic_uScriptAct_SetBool_Target_263;
        bool a = logic_uScriptAct_SetBool_uScriptAct_SetBool_263.Out;
        if (a) { Relay_In_289(); }
    }
    /// <summary>
    /// Trigger chosen by Relay_In_196 when the target is on the Right side; Relay_In_267 is the
    /// Left counterpart.
    /// </summary>
    private void Relay_In_266()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_266 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_266.In(logic_uScript_BossBaseStateSetTrigger_bossBase_266, logic_uScript_BossBaseStateSetTrigger_name_266, logic_uScript_BossBaseStateSetTrigger_hostOnly_266);
    }
    private void Relay_In_267()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_267 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_267.In(logic_uScript_BossBaseStateSetTrigger_bossBase_267, logic_uScript_BossBaseStateSetTrigger_name_267, logic_uScript_BossBaseStateSetTrigger_hostOnly_267);
    }
    /// <summary>
    /// Branches on none_target as left by the most recent search: true runs Relay_In_406, false
    /// runs Relay_In_652. Example: Relay_In_262 misses, Relay_True_259 sets none_target, and this
    /// later takes Relay_In_406.
    /// </summary>
    private void Relay_In_270()
    {
        logic_uScriptCon_CompareBool_Bool_270 = local_none_target_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_270.In(logic_uScriptCon_CompareBool_Bool_270);
        bool a = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_270.True;
        bool b = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_270.False;
        if (a) { Relay_In_406(); }
        if (b) { Relay_In_652(); }
    }
    /// <summary>
    /// Same runs Relay_In_308; Different runs Relay_In_510, the end of the second chain.
    /// </summary>
    private void Relay_In_271()
    {
        logic_uScriptCon_CompareString_A_271 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_271.In(logic_uScriptCon_CompareString_A_271, logic_uScriptCon_CompareString_B_271);
        bool a = logic_uScriptCon_CompareString_uScriptCon_CompareString_271.Same;
        bool b = logic_uScriptCon_CompareString_uScriptCon_CompareString_271.Different;
        if (a) { Relay_In_308(); }
        if (b) { Relay_In_510(); }
    }
    /// <summary>
    /// Same runs Relay_In_312; Different continues at Relay_In_271.
    /// </summary>
    private void Relay_In_272()
    {
        logic_uScriptCon_CompareString_A_272 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_272.In(logic_uScriptCon_CompareString_A_272, logic_uScriptCon_CompareString_B_272);
        bool a = logic_uScriptCon_CompareString_uScriptCon_CompareString_272.Same;
        bool b = logic_uScriptCon_CompareString_uScriptCon_CompareString_272.Different;
        if (a) { Relay_In_312(); }
        if (b) { Relay_In_271(); }
    }
    /// <summary>
    /// Sets the preset trigger on bodyBoss rather than local_myBoss_BossBase and continues to
    /// Relay_In_614 on Out.
    /// </summary>
    private void Relay_In_273()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_273 = bodyBoss;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_273.In(logic_uScript_BossBaseStateSetTrigger_bossBase_273, logic_uScript_BossBaseStateSetTrigger_name_273, logic_uScript_BossBaseStateSetTrigger_hostOnly_273);
        bool a = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_273.Out;
        if (a) { Relay_In_614(); }
    }
    /// <summary>
    /// Writes none_target; False follows a pie-search hit in 195 or 289, and True follows 195's
    /// miss.
    /// </summary>
    private void Relay_True_274()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_274.True(out logic_uScriptAct_SetBool_Target_274);
        local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_274;
    }
    private void Relay_False_274()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_274.False(out logic_uScriptAct_SetBool_Target_274);
        local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_274;
    }
    /// <summary>
    /// Writes right_target; True follows a hit in Relay_In_289 and False precedes the fallback
    /// search in Relay_In_195.
    /// </summary>
    private void Relay_True_276()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_276.True(out logic_uScriptAct_SetBool_Target_276);
        local_right_target_System_Boolean = logic_uScriptAct_SetBool_Target_276;
    }
    private void Relay_False_276()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_276.False(out logic_uScriptAct_SetBool_Target_276);
        local_right_target_System_Boolean = logic_uScriptAct_SetBool_Target_276;
    }
    /// <summary>
    /// Starts a fixed delay with the preset duration, single-frame and stop-signal inputs. It marks
    /// the delay driven so Relay_DrivenDelay_277 polls it, and once AfterDelay is set it sends
    /// signal 214.
    /// </summary>
    private void Relay_In_277()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_277.In(logic_uScript_DelayFixed_Duration_277, logic_uScript_DelayFixed_SingleFrame_277, logic_uScript_DelayFixed_StopSignal_277);
        logic_uScript_DelayFixed_DrivenDelay_277 = true;
        bool a = logic_uScript_DelayFixed_uScript_DelayFixed_277.AfterDelay;
        if (a) { Relay_SendSignal_214(); }
    }
    /// <summary>
    /// Stops the delay with the same inputs; if the node still reports AfterDelay, signal 214 is
    /// sent here too.
    /// </summary>
    private void Relay_Stop_277()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_277.Stop(logic_uScript_DelayFixed_Duration_277, logic_uScript_DelayFixed_SingleFrame_277, logic_uScript_DelayFixed_StopSignal_277);
        logic_uScript_DelayFixed_DrivenDelay_277 = true;
        bool a = logic_uScript_DelayFixed_uScript_DelayFixed_277.AfterDelay;
        if (a) { Relay_SendSignal_214(); }
    }
    /// <summary>
    /// Per-tick poll: keeps the DrivenDelay() result so a false return ends polling, and sends
    /// signal 214 only when both it and AfterDelay are true.
    /// </summary>
    private void Relay_DrivenDelay_277()
    {
        logic_uScript_DelayFixed_DrivenDelay_277 = logic_uScript_DelayFixed_uScript_DelayFixed_277.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_277 && logic_uScript_DelayFixed_uScript_DelayFixed_277.AfterDelay) { Relay_SendSignal_214(); }
    }
    /// <summary>
    /// Entry point for incoming signals. The signal string must be stored in
    /// local_signal_System_String before Relay_In_201 runs, because every compare in the dispatch
    /// chain reads that field.
    /// </summary>
    private void Relay_OnReceiveSignal_283()
    {
        local_signal_System_String = event_UnityEngine_GameObject_Signal_283;
        Relay_In_201();
    }
    /// <summary>
    /// Picks a side from the preset targetDegree for local_myBoss_BossBase: Left sets trigger 194
    /// and Right runs Relay_In_313.
    /// </summary>
    private void Relay_In_286()
    {
        logic_uScript_BossBaseSwitchRotationSide_bossBase_286 = local_myBoss_BossBase;
        logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_286.In(logic_uScript_BossBaseSwitchRotationSide_bossBase_286, logic_uScript_BossBaseSwitchRotationSide_targetDegree_286);
        bool a = logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_286.Left;
        bool b = logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_286.Right;
        if (a) { Relay_In_194(); }
        if (b) { Relay_In_313(); }
    }
    /// <summary>
    /// First pie search from local_myBoss_BossBase, seeded with target and copied back into target.
    /// Found sets right_target true and then none_target false. NotFound sets right_target false
    /// and falls back to the second search in Relay_In_195.
    /// </summary>
    private void Relay_In_289()
    {
        logic_uScript_BossBaseFindTargetPie_bossBase_289 = local_myBoss_BossBase;
        logic_uScript_BossBaseFindTargetPie_point_289 = target;
        logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_289.In(logic_uScript_BossBaseFindTargetPie_bossBase_289, logic_uScript_BossBaseFindTargetPie_origin_289, logic_uScript_BossBaseFindTargetPie_degree_289, logic_uScript_BossBaseFindTargetPie_limit_289, logic_uScript_BossBaseFindTargetPie_related_289, logic_uScript_BossBaseFindTargetPie_doubleSide_289, logic_uScript_BossBaseFindTargetPie_hostOnly_289, ref logic_uScript_BossBaseFindTargetPie_point_289);
        target = logic_uScript_BossBaseFindTargetPie_point_289;
        bool a = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_289.Found;
        bool b = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_289.NotFound;
        if (a) { Relay_True_276(); Relay_False_274(); }
        if (b) { Relay_False_276(); Relay_In_195(); }
    }
}
