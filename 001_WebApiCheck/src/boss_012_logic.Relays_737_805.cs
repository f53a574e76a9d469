public partial class boss_012_logic : uScriptLogic
{
   /// <summary>
   /// Runs one boss state transition on the shared boss reference. When the transition node reports
   /// Out, it continues to the posture read in Relay_In_759. The name and hostOnly inputs come from
   /// this node's own fields as they stand; only the boss reference is refreshed here. If Out is
   /// false, nothing further happens on this call.
   /// </summary>
   private void Relay_In_737()
   {
      // The boss reference is copied in on each call, so the node acts on whatever
      // local_BossBase_BossBase holds at that moment rather than a value captured earlier.
      logic_uScript_BossBaseStateTransition_bossBase_737 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_737.In(logic_uScript_BossBaseStateTransition_bossBase_737, logic_uScript_BossBaseStateTransition_name_737, logic_uScript_BossBaseStateTransition_hostOnly_737);
      bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_737.Out;
      if ( test == true )
      {
         Relay_In_759();
         return;
      }
   }
   
   /// <summary>
   /// Same pattern as Relay_In_737, using this node's own name and hostOnly fields. All six
   /// transition relays here (737, 740, 751, 752, 755, 756) join at Relay_In_759, so whichever
   /// transition fires, the boss position is read afterwards.
   /// </summary>
   private void Relay_In_740()
   {
      logic_uScript_BossBaseStateTransition_bossBase_740 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_740.In(logic_uScript_BossBaseStateTransition_bossBase_740, logic_uScript_BossBaseStateTransition_name_740, logic_uScript_BossBaseStateTransition_hostOnly_740);
      bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_740.Out;
      if ( test == true )
      {
         Relay_In_759();
         return;
      }
   }
   
   /// <summary>
   /// First step of a two-level choice between four transitions: local_style_land picks the branch
   /// here and local_land_mode picks within it. style true with land_mode true leads to 752, true
   /// with false to 755, false with true to 751, and false with false to 756. For example,
   /// style_land false and land_mode true go 744, 750, 751, then 759.
   /// </summary>
   private void Relay_In_744()
   {
      logic_uScriptCon_CompareBool_Bool_744 = local_style_land_System_Boolean;
      // The comparison node sets its True and False outputs; both are read after the call and
      // checked in order.
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_744.In(logic_uScriptCon_CompareBool_Bool_744);
      bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_744.True;
      bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_744.False;
      // True is checked first and returns, so at most one branch runs per call even if both
      // outputs were set.
      if ( test_0 == true )
      {
         Relay_In_748();
         return;
      }
      if ( test_1 == true )
      {
         Relay_In_750();
         return;
      }
   }
   
   /// <summary>
   /// Reached only on the style_land true side; reads local_land_mode to pick between the
   /// transition in 752 (true) and the one in 755 (false).
   /// </summary>
   private void Relay_In_748()
   {
      // land_mode is read at the time of the call, so a value written beforehand by Relay_True_771
      // or Relay_False_771 decides which transition is chosen.
      logic_uScriptCon_CompareBool_Bool_748 = local_land_mode_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_748.In(logic_uScriptCon_CompareBool_Bool_748);
      bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_748.True;
      bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_748.False;
      if ( test_0 == true )
      {
         Relay_In_752();
         return;
      }
      if ( test_1 == true )
      {
         Relay_In_755();
         return;
      }
   }
   
   /// <summary>
   /// The style_land false counterpart of Relay_In_748: land_mode true goes to 751, false goes to
   /// 756.
   /// </summary>
   private void Relay_In_750()
   {
      logic_uScriptCon_CompareBool_Bool_750 = local_land_mode_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_750.In(logic_uScriptCon_CompareBool_Bool_750);
      bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_750.True;
      bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_750.False;
      if ( test_0 == true )
      {
         Relay_In_751();
         return;
      }
      if ( test_1 == true )
      {
         Relay_In_756();
         return;
      }
   }
   
   /// <summary>
   /// Transition for style_land false with land_mode true; continues to 759 on Out.
   /// </summary>
   private void Relay_In_751()
   {
      logic_uScript_BossBaseStateTransition_bossBase_751 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_751.In(logic_uScript_BossBaseStateTransition_bossBase_751, logic_uScript_BossBaseStateTransition_name_751, logic_uScript_BossBaseStateTransition_hostOnly_751);
      bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_751.Out;
      if ( test == true )
      {
         Relay_In_759();
         return;
      }
   }
   
   /// <summary>
   /// Transition for style_land true with land_mode true; continues to 759 on Out.
   /// </summary>
   private void Relay_In_752()
   {
      logic_uScript_BossBaseStateTransition_bossBase_752 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_752.In(logic_uScript_BossBaseStateTransition_bossBase_752, logic_uScript_BossBaseStateTransition_name_752, logic_uScript_BossBaseStateTransition_hostOnly_752);
      bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_752.Out;
      if ( test == true )
      {
         Relay_In_759();
         return;
      }
   }
   
   /// <summary>
   /// Transition for style_land true with land_mode false; continues to 759 on Out.
   /// </summary>
   private void Relay_In_755()
   {
      logic_uScript_BossBaseStateTransition_bossBase_755 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_755.In(logic_uScript_BossBaseStateTransition_bossBase_755, logic_uScript_BossBaseStateTransition_name_755, logic_uScript_BossBaseStateTransition_hostOnly_755);
      bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_755.Out;
      if ( test == true )
      {
         Relay_In_759();
         return;
      }
   }
   
   /// <summary>
   /// Transition for style_land false with land_mode false; continues to 759 on Out.
   /// </summary>
   private void Relay_In_756()
   {
      logic_uScript_BossBaseStateTransition_bossBase_756 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_756.In(logic_uScript_BossBaseStateTransition_bossBase_756, logic_uScript_BossBaseStateTransition_name_756, logic_uScript_BossBaseStateTransition_hostOnly_756);
      bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_756.Out;
      if ( test == true )
      {
         Relay_In_759();
         return;
      }
   }
   
   /// <summary>
   /// Reads the boss posture after a transition. Only the position output is copied to a local
   /// (local_767) for the next step. Rotation and forward stay in this node's out fields and are
   /// not used in this method.
   /// </summary>
   private void Relay_In_759()
   {
      logic_uScript_BossBaseGetPosture_bossBase_759 = local_BossBase_BossBase;
      logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_759.In(logic_uScript_BossBaseGetPosture_bossBase_759, out logic_uScript_BossBaseGetPosture_position_759, out logic_uScript_BossBaseGetPosture_rotation_759, out logic_uScript_BossBaseGetPosture_forword_759);
      // The position is copied before Out is tested, so local_767 is updated even when Out is
      // false and the chain stops here.
      local_767_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_759;
      bool test = logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_759.Out;
      if ( test == true )
      {
         Relay_In_762();
         return;
      }
   }
   
   /// <summary>
   /// Splits the saved position into its X, Y and Z parts, stored in locals 760, 765 and 763, then
   /// goes on to rebuild a vector in Relay_In_768.
   /// </summary>
   private void Relay_In_762()
   {
      logic_uScriptAct_GetComponentsVector3_InputVector3_762 = local_767_UnityEngine_Vector3;
      logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_762.In(logic_uScriptAct_GetComponentsVector3_InputVector3_762, out logic_uScriptAct_GetComponentsVector3_X_762, out logic_uScriptAct_GetComponentsVector3_Y_762, out logic_uScriptAct_GetComponentsVector3_Z_762);
      local_760_System_Single = logic_uScriptAct_GetComponentsVector3_X_762;
      local_765_System_Single = logic_uScriptAct_GetComponentsVector3_Y_762;
      local_763_System_Single = logic_uScriptAct_GetComponentsVector3_Z_762;
      // Relay_In_768 reads locals 760 and 763, so they are written above before that relay is
      // reached.
      bool test = logic_uScriptAct_GetComponentsVector3_uScriptAct_GetComponentsVector3_762.Out;
      if ( test == true )
      {
         Relay_In_768();
         return;
      }
   }
   
   /// <summary>
   /// Starts the boss move node with the boss reference, the target from local_special_chg_p4 and
   /// the speed from local_761. Range and stopSignals are passed from this node's fields unchanged.
   /// </summary>
   private void Relay_In_766()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_766 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveTo_to0_766 = local_special_chg_p4_UnityEngine_Vector3;
      logic_uScript_BossBaseMoveTo_speed0_766 = local_761_System_Single;
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_766.In(logic_uScript_BossBaseMoveTo_bossBase0_766, logic_uScript_BossBaseMoveTo_to0_766, logic_uScript_BossBaseMoveTo_range0_766, logic_uScript_BossBaseMoveTo_speed0_766, logic_uScript_BossBaseMoveTo_stopSignals_766);
      // The Driven flag is set true after starting; Relay_Driven_766 later overwrites it with the
      // node's Driven() result.
      logic_uScript_BossBaseMoveTo_Driven_766 = true;
   }
   
   /// <summary>
   /// Cancels the move with the same inputs as Relay_In_766. The Driven flag is set true here, as
   /// in the start path.
   /// </summary>
   private void Relay_Cancel_766()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_766 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveTo_to0_766 = local_special_chg_p4_UnityEngine_Vector3;
      logic_uScript_BossBaseMoveTo_speed0_766 = local_761_System_Single;
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_766.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_766, logic_uScript_BossBaseMoveTo_to0_766, logic_uScript_BossBaseMoveTo_range0_766, logic_uScript_BossBaseMoveTo_speed0_766, logic_uScript_BossBaseMoveTo_stopSignals_766);
      logic_uScript_BossBaseMoveTo_Driven_766 = true;
   }
   
   /// <summary>
   /// Refreshes the boss, target and speed inputs so they hold current values, then stores the
   /// result of Driven() in the flag. A true result triggers nothing further in this method.
   /// </summary>
   private void Relay_Driven_766()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_766 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveTo_to0_766 = local_special_chg_p4_UnityEngine_Vector3;
      logic_uScript_BossBaseMoveTo_speed0_766 = local_761_System_Single;
      logic_uScript_BossBaseMoveTo_Driven_766 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_766.Driven();
      if ( logic_uScript_BossBaseMoveTo_Driven_766 == true )
      {
      }
   }
   
   /// <summary>
   /// Rebuilds a vector from the X and Z parts split off in Relay_In_762. The Y input is not
   /// written here, so the node's existing Y field is used. For example, a boss position of (3, 2,
   /// 7) becomes (3, Y, 7), with Y taken from logic_uScriptAct_SetComponentsVector3_Y_768;
   /// local_765 is not consulted.
   /// </summary>
   private void Relay_In_768()
   {
      logic_uScriptAct_SetComponentsVector3_X_768 = local_760_System_Single;
      logic_uScriptAct_SetComponentsVector3_Z_768 = local_763_System_Single;
      logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_768.In(logic_uScriptAct_SetComponentsVector3_X_768, logic_uScriptAct_SetComponentsVector3_Y_768, logic_uScriptAct_SetComponentsVector3_Z_768, out logic_uScriptAct_SetComponentsVector3_OutputVector3_768);
      // The rebuilt vector is stored in local_769 before Out is checked; Relay_In_766 is then
      // called next.
      local_769_UnityEngine_Vector3 = logic_uScriptAct_SetComponentsVector3_OutputVector3_768;
      bool test = logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_768.Out;
      if ( test == true )
      {
         Relay_In_766();
         return;
      }
   }
   
   /// <summary>
   /// Sets local_land_mode to true through the SetBool node and continues to Relay_False_1013.
   /// Relay_In_748 and Relay_In_750 read land_mode, so this decides which transition the next pass
   /// through 744 picks.
   /// </summary>
   private void Relay_True_771()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_771.True(out logic_uScriptAct_SetBool_Target_771);
      local_land_mode_System_Boolean = logic_uScriptAct_SetBool_Target_771;
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_771.Out;
      if ( test == true )
      {
         Relay_False_1013();
         return;
      }
   }
   
   /// <summary>
   /// Same as Relay_True_771 but writes false, which switches the next choice in 748 or 750 to the
   /// land_mode false transition (755 or 756).
   /// </summary>
   private void Relay_False_771()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_771.False(out logic_uScriptAct_SetBool_Target_771);
      local_land_mode_System_Boolean = logic_uScriptAct_SetBool_Target_771;
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_771.Out;
      if ( test == true )
      {
         Relay_False_1013();
         return;
      }
   }
   
   /// <summary>
   /// Spawns a shot effect between two nodes and continues to Relay_In_438 on Out. Unlike 774 to
   /// 780, the endTime output is not copied to a local here, so no delay in this part is sized by
   /// it.
   /// </summary>
   private void Relay_In_772()
   {
      logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_772 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_772.In(logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_772, logic_uScript_BossBaseCreateShotModelEffectN2N_modelname_772, logic_uScript_BossBaseCreateShotModelEffectN2N_effectname_772, logic_uScript_BossBaseCreateShotModelEffectN2N_startNodeName_772, logic_uScript_BossBaseCreateShotModelEffectN2N_targetNodeName_772, logic_uScript_BossBaseCreateShotModelEffectN2N_speed_772, out logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_772);
      bool test = logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_772.Out;
      if ( test == true )
      {
         Relay_In_438();
         return;
      }
   }
   
   /// <summary>
   /// Spawns a shot effect and saves its endTime in local_783. Relay_In_782 then uses that as its
   /// delay duration, so the follow-up effect in 784 waits on it.
   /// </summary>
   private void Relay_In_774()
   {
      logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_774 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_774.In(logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_774, logic_uScript_BossBaseCreateShotModelEffectN2N_modelname_774, logic_uScript_BossBaseCreateShotModelEffectN2N_effectname_774, logic_uScript_BossBaseCreateShotModelEffectN2N_startNodeName_774, logic_uScript_BossBaseCreateShotModelEffectN2N_targetNodeName_774, logic_uScript_BossBaseCreateShotModelEffectN2N_speed_774, out logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_774);
      local_783_System_Single = logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_774;
      bool test = logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_774.Out;
      if ( test == true )
      {
         Relay_In_782();
         return;
      }
   }
   
   /// <summary>
   /// Same chain as Relay_In_774, with endTime in local_789, the delay in 786 and the effect in
   /// 788.
   /// </summary>
   private void Relay_In_776()
   {
      logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_776 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_776.In(logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_776, logic_uScript_BossBaseCreateShotModelEffectN2N_modelname_776, logic_uScript_BossBaseCreateShotModelEffectN2N_effectname_776, logic_uScript_BossBaseCreateShotModelEffectN2N_startNodeName_776, logic_uScript_BossBaseCreateShotModelEffectN2N_targetNodeName_776, logic_uScript_BossBaseCreateShotModelEffectN2N_speed_776, out logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_776);
      local_789_System_Single = logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_776;
      bool test = logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_776.Out;
      if ( test == true )
      {
         Relay_In_786();
         return;
      }
   }
   
   /// <summary>
   /// Same chain, with endTime in local_793, the delay in 790 and the effect in 792.
   /// </summary>
   private void Relay_In_778()
   {
      logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_778 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_778.In(logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_778, logic_uScript_BossBaseCreateShotModelEffectN2N_modelname_778, logic_uScript_BossBaseCreateShotModelEffectN2N_effectname_778, logic_uScript_BossBaseCreateShotModelEffectN2N_startNodeName_778, logic_uScript_BossBaseCreateShotModelEffectN2N_targetNodeName_778, logic_uScript_BossBaseCreateShotModelEffectN2N_speed_778, out logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_778);
      local_793_System_Single = logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_778;
      bool test = logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_778.Out;
      if ( test == true )
      {
         Relay_In_790();
         return;
      }
   }
   
   /// <summary>
   /// Same chain, with endTime in local_794 and the delay in 797, which follows only its AfterDelay
   /// output (to 795).
   /// </summary>
   private void Relay_In_780()
   {
      logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_780 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_780.In(logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_780, logic_uScript_BossBaseCreateShotModelEffectN2N_modelname_780, logic_uScript_BossBaseCreateShotModelEffectN2N_effectname_780, logic_uScript_BossBaseCreateShotModelEffectN2N_startNodeName_780, logic_uScript_BossBaseCreateShotModelEffectN2N_targetNodeName_780, logic_uScript_BossBaseCreateShotModelEffectN2N_speed_780, out logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_780);
      local_794_System_Single = logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_780;
      bool test = logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_780.Out;
      if ( test == true )
      {
         Relay_In_797();
         return;
      }
   }
   
   /// <summary>
   /// Starts a delay whose length is the shot endTime saved by Relay_In_774. Immediate goes to 926
   /// and AfterDelay to 784. Both checks are independent with no return, so if the node sets both
   /// in one call, both relays run, Immediate first.
   /// </summary>
   private void Relay_In_782()
   {
      logic_uScript_DelayFixed_Duration_782 = local_783_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_782.In(logic_uScript_DelayFixed_Duration_782, logic_uScript_DelayFixed_SingleFrame_782, logic_uScript_DelayFixed_StopSignal_782);
      // The DrivenDelay flag is set true after starting; Relay_DrivenDelay_782 later overwrites it
      // with the node's DrivenDelay() result.
      logic_uScript_DelayFixed_DrivenDelay_782 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_782.Immediate;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_782.AfterDelay;
      if ( test_0 == true )
      {
         Relay_In_926();
      }
      if ( test_1 == true )
      {
         Relay_In_784();
      }
   }
   
   /// <summary>
   /// Stops the delay with the same inputs, then fires whichever outputs the node set, just as the
   /// start path does. The flag is set true again.
   /// </summary>
   private void Relay_Stop_782()
   {
      logic_uScript_DelayFixed_Duration_782 = local_783_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_782.Stop(logic_uScript_DelayFixed_Duration_782, logic_uScript_DelayFixed_SingleFrame_782, logic_uScript_DelayFixed_StopSignal_782);
      logic_uScript_DelayFixed_DrivenDelay_782 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_782.Immediate;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_782.AfterDelay;
      if ( test_0 == true )
      {
         Relay_In_926();
      }
      if ( test_1 == true )
      {
         Relay_In_784();
      }
   }
   
   /// <summary>
   /// Refreshes the duration from local_783, then stores the result of DrivenDelay() in the flag.
   /// When that result is false, no outputs are checked; when it is true, Immediate and AfterDelay
   /// are followed as in the start path, so a set AfterDelay leads to 784.
   /// </summary>
   private void Relay_DrivenDelay_782()
   {
      logic_uScript_DelayFixed_Duration_782 = local_783_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_782 = logic_uScript_DelayFixed_uScript_DelayFixed_782.DrivenDelay();
      if ( logic_uScript_DelayFixed_DrivenDelay_782 == true )
      {
         bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_782.Immediate;
         bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_782.AfterDelay;
         if ( test_0 == true )
         {
            Relay_In_926();
         }
         if ( test_1 == true )
         {
            Relay_In_784();
         }
      }
   }
   
   /// <summary>
   /// Creates a named boss effect after the delay in 782 and continues to Relay_In_1003 on Out. The
   /// effectBody output is only kept in this node's field.
   /// </summary>
   private void Relay_In_784()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_784 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_784.In(logic_uScript_BossBaseCreateBossEffect_bossBase_784, logic_uScript_BossBaseCreateBossEffect_name_784, out logic_uScript_BossBaseCreateBossEffect_effectBody_784);
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_784.Out;
      if ( test == true )
      {
         Relay_In_1003();
         return;
      }
   }
   
   /// <summary>
   /// Delay sized by the endTime in local_789. Immediate goes to 927 and AfterDelay to 788, both
   /// checked without returning.
   /// </summary>
   private void Relay_In_786()
   {
      logic_uScript_DelayFixed_Duration_786 = local_789_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_786.In(logic_uScript_DelayFixed_Duration_786, logic_uScript_DelayFixed_SingleFrame_786, logic_uScript_DelayFixed_StopSignal_786);
      logic_uScript_DelayFixed_DrivenDelay_786 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_786.Immediate;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_786.AfterDelay;
      if ( test_0 == true )
      {
         Relay_In_927();
      }
      if ( test_1 == true )
      {
         Relay_In_788();
      }
   }
   
   /// <summary>
   /// Stop counterpart of Relay_In_786, with the same outputs and flag handling.
   /// </summary>
   private void Relay_Stop_786()
   {
      logic_uScript_DelayFixed_Duration_786 = local_789_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_786.Stop(logic_uScript_DelayFixed_Duration_786, logic_uScript_DelayFixed_SingleFrame_786, logic_uScript_DelayFixed_StopSignal_786);
      logic_uScript_DelayFixed_DrivenDelay_786 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_786.Immediate;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_786.AfterDelay;
      if ( test_0 == true )
      {
         Relay_In_927();
      }
      if ( test_1 == true )
      {
         Relay_In_788();
      }
   }
   
   /// <summary>
   /// Driven check for delay 786. It refreshes the duration from local_789 and follows outputs only
   /// when DrivenDelay() returns true.
   /// </summary>
   private void Relay_DrivenDelay_786()
   {
      logic_uScript_DelayFixed_Duration_786 = local_789_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_786 = logic_uScript_DelayFixed_uScript_DelayFixed_786.DrivenDelay();
      if ( logic_uScript_DelayFixed_DrivenDelay_786 == true )
      {
         bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_786.Immediate;
         bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_786.AfterDelay;
         if ( test_0 == true )
         {
            Relay_In_927();
         }
         if ( test_1 == true )
         {
            Relay_In_788();
         }
      }
   }
   
   /// <summary>
   /// Boss effect fired after delay 786; continues to 1001 on Out.
   /// </summary>
   private void Relay_In_788()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_788 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_788.In(logic_uScript_BossBaseCreateBossEffect_bossBase_788, logic_uScript_BossBaseCreateBossEffect_name_788, out logic_uScript_BossBaseCreateBossEffect_effectBody_788);
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_788.Out;
      if ( test == true )
      {
         Relay_In_1001();
         return;
      }
   }
   
   /// <summary>
   /// Delay sized by local_793. Immediate goes to 928 and AfterDelay to 792, both checked
   /// independently.
   /// </summary>
   private void Relay_In_790()
   {
      logic_uScript_DelayFixed_Duration_790 = local_793_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_790.In(logic_uScript_DelayFixed_Duration_790, logic_uScript_DelayFixed_SingleFrame_790, logic_uScript_DelayFixed_StopSignal_790);
      logic_uScript_DelayFixed_DrivenDelay_790 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_790.Immediate;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_790.AfterDelay;
      if ( test_0 == true )
      {
         Relay_In_928();
      }
      if ( test_1 == true )
      {
         Relay_In_792();
      }
   }
   
   /// <summary>
   /// Stop counterpart of Relay_In_790, with the same outputs and flag handling.
   /// </summary>
   private void Relay_Stop_790()
   {
      logic_uScript_DelayFixed_Duration_790 = local_793_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_790.Stop(logic_uScript_DelayFixed_Duration_790, logic_uScript_DelayFixed_SingleFrame_790, logic_uScript_DelayFixed_StopSignal_790);
      logic_uScript_DelayFixed_DrivenDelay_790 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_790.Immediate;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_790.AfterDelay;
      if ( test_0 == true )
      {
         Relay_In_928();
      }
      if ( test_1 == true )
      {
         Relay_In_792();
      }
   }
   
   /// <summary>
   /// Driven check for delay 790. It refreshes the duration from local_793 and follows outputs only
   /// when DrivenDelay() returns true.
   /// </summary>
   private void Relay_DrivenDelay_790()
   {
      logic_uScript_DelayFixed_Duration_790 = local_793_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_790 = logic_uScript_DelayFixed_uScript_DelayFixed_790.DrivenDelay();
      if ( logic_uScript_DelayFixed_DrivenDelay_790 == true )
      {
         bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_790.Immediate;
         bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_790.AfterDelay;
         if ( test_0 == true )
         {
            Relay_In_928();
         }
         if ( test_1 == true )
         {
            Relay_In_792();
         }
      }
   }
   
   /// <summary>
   /// Boss effect fired after delay 790; continues to 999 on Out.
   /// </summary>
   private void Relay_In_792()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_792 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_792.In(logic_uScript_BossBaseCreateBossEffect_bossBase_792, logic_uScript_BossBaseCreateBossEffect_name_792, out logic_uScript_BossBaseCreateBossEffect_effectBody_792);
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_792.Out;
      if ( test == true )
      {
         Relay_In_999();
         return;
      }
   }
   
   /// <summary>
   /// Boss effect fired after delay 797; continues to 996 on Out.
   /// </summary>
   private void Relay_In_795()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_795 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_795.In(logic_uScript_BossBaseCreateBossEffect_bossBase_795, logic_uScript_BossBaseCreateBossEffect_name_795, out logic_uScript_BossBaseCreateBossEffect_effectBody_795);
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_795.Out;
      if ( test == true )
      {
         Relay_In_996();
         return;
      }
   }
   
   /// <summary>
   /// Delay sized by local_794. Only the AfterDelay output is read here, leading to 795.
   /// </summary>
   private void Relay_In_797()
   {
      logic_uScript_DelayFixed_Duration_797 = local_794_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_797.In(logic_uScript_DelayFixed_Duration_797, logic_uScript_DelayFixed_SingleFrame_797, logic_uScript_DelayFixed_StopSignal_797);
      logic_uScript_DelayFixed_DrivenDelay_797 = true;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_797.AfterDelay;
      if ( test_1 == true )
      {
         Relay_In_795();
      }
   }
   
   /// <summary>
   /// Stop counterpart of Relay_In_797; again only AfterDelay is followed.
   /// </summary>
   private void Relay_Stop_797()
   {
      logic_uScript_DelayFixed_Duration_797 = local_794_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_797.Stop(logic_uScript_DelayFixed_Duration_797, logic_uScript_DelayFixed_SingleFrame_797, logic_uScript_DelayFixed_StopSignal_797);
      logic_uScript_DelayFixed_DrivenDelay_797 = true;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_797.AfterDelay;
      if ( test_1 == true )
      {
         Relay_In_795();
      }
   }
   
   /// <summary>
   /// Driven check for delay 797. It reaches 795 only when DrivenDelay() returns true and
   /// AfterDelay is set.
   /// </summary>
   private void Relay_DrivenDelay_797()
   {
      logic_uScript_DelayFixed_Duration_797 = local_794_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_797 = logic_uScript_DelayFixed_uScript_DelayFixed_797.DrivenDelay();
      if ( logic_uScript_DelayFixed_DrivenDelay_797 == true )
      {
         bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_797.AfterDelay;
         if ( test_1 == true )
         {
            Relay_In_795();
         }
      }
   }
   
   /// <summary>
   /// Spawns a shot effect, keeps its endTime in local_820 and continues to Relay_In_813 on Out.
   /// </summary>
   private void Relay_In_798()
   {
      logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_798 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_798.In(logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_798, logic_uScript_BossBaseCreateShotModelEffectN2N_modelname_798, logic_uScript_BossBaseCreateShotModelEffectN2N_effectname_798, logic_uScript_BossBaseCreateShotModelEffectN2N_startNodeName_798, logic_uScript_BossBaseCreateShotModelEffectN2N_targetNodeName_798, logic_uScript_BossBaseCreateShotModelEffectN2N_speed_798, out logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_798);
      local_820_System_Single = logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_798;
      bool test = logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_798.Out;
      if ( test == true )
      {
         Relay_In_813();
         return;
      }
   }
   
   /// <summary>
   /// Spawns a shot effect, keeps its endTime in local_814 for the delay in Relay_In_801, and
   /// continues there on Out.
   /// </summary>
   private void Relay_In_799()
   {
      logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_799 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_799.In(logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_799, logic_uScript_BossBaseCreateShotModelEffectN2N_modelname_799, logic_uScript_BossBaseCreateShotModelEffectN2N_effectname_799, logic_uScript_BossBaseCreateShotModelEffectN2N_startNodeName_799, logic_uScript_BossBaseCreateShotModelEffectN2N_targetNodeName_799, logic_uScript_BossBaseCreateShotModelEffectN2N_speed_799, out logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_799);
      local_814_System_Single = logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_799;
      bool test = logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_799.Out;
      if ( test == true )
      {
         Relay_In_801();
         return;
      }
   }
   
   /// <summary>
   /// Delay sized by local_814. Immediate goes to 922 and AfterDelay to 812, checked independently
   /// without returning.
   /// </summary>
   private void Relay_In_801()
   {
      logic_uScript_DelayFixed_Duration_801 = local_814_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_801.In(logic_uScript_DelayFixed_Duration_801, logic_uScript_DelayFixed_SingleFrame_801, logic_uScript_DelayFixed_StopSignal_801);
      logic_uScript_DelayFixed_DrivenDelay_801 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_801.Immediate;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_801.AfterDelay;
      if ( test_0 == true )
      {
         Relay_In_922();
      }
      if ( test_1 == true )
      {
         Relay_In_812();
      }
   }
   
   /// <summary>
   /// Stop counterpart of Relay_In_801, with the same outputs and flag handling.
   /// </summary>
   private void Relay_Stop_801()
   {
      logic_uScript_DelayFixed_Duration_801 = local_814_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_801.Stop(logic_uScript_DelayFixed_Duration_801, logic_uScript_DelayFixed_SingleFrame_801, logic_uScript_DelayFixed_StopSignal_801);
      logic_uScript_DelayFixed_DrivenDelay_801 = true;
      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_801.Immediate;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_801.AfterDelay;
      if ( test_0 == true )
      {
         Relay_In_922();
      }
      if ( test_1 == true )
      {
         Relay_In_812();
      }
   }
   
   /// <summary>
   /// Driven check for delay 801. It refreshes the duration from local_814 before reading
   /// DrivenDelay() and the outputs.
   /// </summary>
   private void Relay_DrivenDelay_801()
   {
      logic_uScript_DelayFixed_Duration_801 = local_814_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_801 = logic_uScript_DelayFixed_uScript_DelayFixed_801.DrivenDelay();
      if ( logic_uScript_DelayFixed_DrivenDelay_801 == true )
      {
         bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_801.Immediate;
         bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_801.AfterDelay;
         if ( test_0 == true )
         {
            Relay_In_922();
         }
         if ( test_1 == true )
         {
            Relay_In_812();
         }
      }
   }
   
   /// <summary>
   /// Creates a named boss effect and continues to 1005 on Out.
   /// </summary>
   private void Relay_In_802()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_802 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_802.In(logic_uScript_BossBaseCreateBossEffect_bossBase_802, logic_uScript_BossBaseCreateBossEffect_name_802, out logic_uScript_BossBaseCreateBossEffect_effectBody_802);
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_802.Out;
      if ( test == true )
      {
         Relay_In_1005();
         return;
      }
   }
   
   /// <summary>
   /// Creates a named boss effect and continues to 1007 on Out.
   /// </summary>
   private void Relay_In_805()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_805 = local_BossBase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_805.In(logic_uScript_BossBaseCreateBossEffect_bossBase_805, logic_uScript_BossBaseCreateBossEffect_name_805, out logic_uScript_BossBaseCreateBossEffect_effectBody_805);
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_805.Out;
      if ( test == true )
      {
         Relay_In_1007();
         return;
      }
   }
}
