public partial class boss_021_logic : uScriptLogic
{
   /// <summary>
   /// Checks whether the animator state matches a stored hash. A match runs Relay_In_27 and a miss
   /// runs Relay_In_637.
   /// </summary>
   private void Relay_In_29()
   {
      {
         // The shared local_hash_System_Int32 is copied into this node's own input just before the
         // test. A hash stored by another relay since the last call is therefore the one compared.
         logic_uScript_MecanimStateIs_hash_29 = local_hash_System_Int32;
      }
      // The node is evaluated first. Its Yes and No flags are read only after In returns, so they
      // always reflect this call.
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_29.In(logic_uScript_MecanimStateIs_hash_29, logic_uScript_MecanimStateIs_name_29, logic_uScript_MecanimStateIs_hostOnly_29);
      // Both flags are captured before either branch runs. The branches then see the result of
      // this test, even if the called relays reuse the node.
      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_29.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_29.No;
      // The two branches are separate ifs, not if/else. If both flags were set, Relay_In_27 would
      // run first and then Relay_In_637.
      if ( test_0 == true )
      {
         Relay_In_27();
      }
      if ( test_1 == true )
      {
         Relay_In_637();
      }
   }
   
   /// <summary>
   /// Fires a trigger on the shared boss object. If the node reports Out, it continues to
   /// Relay_In_633.
   /// </summary>
   private void Relay_In_32()
   {
      {
         // The boss reference is read from the shared local on every call. A boss assigned after
         // setup is the one the trigger reaches.
         logic_uScript_BossBaseStateSetTrigger_bossBase_32 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_32.In(logic_uScript_BossBaseStateSetTrigger_bossBase_32, logic_uScript_BossBaseStateSetTrigger_name_32, logic_uScript_BossBaseStateSetTrigger_hostOnly_32);
      {
         // Only the Out path is followed. If Out is false, the chain stops here with the trigger
         // already fired.
         bool test_0 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_32.Out;
         if ( test_0 == true )
         {
            Relay_In_633();
         }
      }
   }
   
   /// <summary>
   /// A click on button 34 starts the state transition in Relay_In_47.
   /// </summary>
   private void Relay_OnButtonClicked_34()
   {
      Relay_In_47();
   }
   
   /// <summary>
   /// Down, held and up events for this button lead to no relay; only the click continues.
   /// </summary>
   private void Relay_OnButtonDown_34()
   {
   }
   
   private void Relay_OnButtonHeld_34()
   {
   }
   
   private void Relay_OnButtonUp_34()
   {
   }
   
   /// <summary>
   /// Draws button 34 with its stored text, texture, tooltip, style, options and identifier. The
   /// OnButton relays above are the ones that react to it.
   /// </summary>
   private void Relay_In_34()
   {
      {
      }
      // Draws the button only. Nothing here checks for a press; the click reaches
      // Relay_OnButtonClicked_34 on its own path.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.In(logic_uScriptAct_GUILayoutButton_Text_34, logic_uScriptAct_GUILayoutButton_Texture_34, logic_uScriptAct_GUILayoutButton_Tooltip_34, logic_uScriptAct_GUILayoutButton_Style_34, logic_uScriptAct_GUILayoutButton_Options_34, logic_uScriptAct_GUILayoutButton_identifier_34);
      {
      }
   }
   
   /// <summary>
   /// A click on button 36 goes to Relay_In_48, another state transition on the boss.
   /// </summary>
   private void Relay_OnButtonClicked_36()
   {
      Relay_In_48();
   }
   
   private void Relay_OnButtonDown_36()
   {
   }
   
   private void Relay_OnButtonHeld_36()
   {
   }
   
   private void Relay_OnButtonUp_36()
   {
   }
   
   /// <summary>
   /// Draws button 36; the click is routed to Relay_In_48 through Relay_OnButtonClicked_36.
   /// </summary>
   private void Relay_In_36()
   {
      {
      }
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.In(logic_uScriptAct_GUILayoutButton_Text_36, logic_uScriptAct_GUILayoutButton_Texture_36, logic_uScriptAct_GUILayoutButton_Tooltip_36, logic_uScriptAct_GUILayoutButton_Style_36, logic_uScriptAct_GUILayoutButton_Options_36, logic_uScriptAct_GUILayoutButton_identifier_36);
      {
      }
   }
   
   /// <summary>
   /// A click on button 37 goes to Relay_In_971.
   /// </summary>
   private void Relay_OnButtonClicked_37()
   {
      Relay_In_971();
   }
   
   private void Relay_OnButtonDown_37()
   {
   }
   
   private void Relay_OnButtonHeld_37()
   {
   }
   
   private void Relay_OnButtonUp_37()
   {
   }
   
   /// <summary>
   /// Draws button 37, whose click leads to Relay_In_971.
   /// </summary>
   private void Relay_In_37()
   {
      {
      }
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.In(logic_uScriptAct_GUILayoutButton_Text_37, logic_uScriptAct_GUILayoutButton_Texture_37, logic_uScriptAct_GUILayoutButton_Tooltip_37, logic_uScriptAct_GUILayoutButton_Style_37, logic_uScriptAct_GUILayoutButton_Options_37, logic_uScriptAct_GUILayoutButton_identifier_37);
      {
      }
   }
   
   /// <summary>
   /// A click on button 38 fires the trigger in Relay_In_50 directly, with no transition step.
   /// </summary>
   private void Relay_OnButtonClicked_38()
   {
      Relay_In_50();
   }
   
   private void Relay_OnButtonDown_38()
   {
   }
   
   private void Relay_OnButtonHeld_38()
   {
   }
   
   private void Relay_OnButtonUp_38()
   {
   }
   
   /// <summary>
   /// Draws button 38, whose click leads to the trigger in Relay_In_50.
   /// </summary>
   private void Relay_In_38()
   {
      {
      }
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.In(logic_uScriptAct_GUILayoutButton_Text_38, logic_uScriptAct_GUILayoutButton_Texture_38, logic_uScriptAct_GUILayoutButton_Tooltip_38, logic_uScriptAct_GUILayoutButton_Style_38, logic_uScriptAct_GUILayoutButton_Options_38, logic_uScriptAct_GUILayoutButton_identifier_38);
      {
      }
   }
   
   /// <summary>
   /// Tests the animator state against the stored hash. Only a match is acted on; a miss ends the
   /// chain silently.
   /// </summary>
   private void Relay_In_40()
   {
      {
         logic_uScript_MecanimStateIs_hash_40 = local_hash_System_Int32;
      }
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_40.In(logic_uScript_MecanimStateIs_hash_40, logic_uScript_MecanimStateIs_name_40, logic_uScript_MecanimStateIs_hostOnly_40);
      {
         bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_40.Yes;
         // There is no No branch, so the wait below starts only when the state matches.
         if ( test_0 == true )
         {
            // The wait starts first. If its AfterDelay flag is already set on this call,
            // Relay_In_41 fires its trigger before the hide below runs.
            Relay_In_44();
            // Hiding runs after the wait has been started, not after the wait has ended.
            Relay_Hide_1197();
         }
      }
   }
   
   /// <summary>
   /// Fires a trigger on the shared boss and follows no output. It is reached only from the three
   /// delay 44 relays below.
   /// </summary>
   private void Relay_In_41()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_41 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_41.In(logic_uScript_BossBaseStateSetTrigger_bossBase_41, logic_uScript_BossBaseStateSetTrigger_name_41, logic_uScript_BossBaseStateSetTrigger_hostOnly_41);
   }
   
   /// <summary>
   /// Starts a fixed wait of local_action_end_wait_time_System_Single. When the node reports
   /// AfterDelay, it fires the trigger in Relay_In_41.
   /// </summary>
   private void Relay_In_44()
   {
      {
         // The duration comes from the shared local at the moment the wait starts. Changing that
         // local later does not alter a wait already passed to In.
         logic_uScript_DelayFixed_Duration_44 = local_action_end_wait_time_System_Single;
      }
      // The duration, single-frame setting and stop signal are all passed to In in one call.
      logic_uScript_DelayFixed_uScript_DelayFixed_44.In(logic_uScript_DelayFixed_Duration_44, logic_uScript_DelayFixed_SingleFrame_44, logic_uScript_DelayFixed_StopSignal_44);
      // The flag is set right after In so that Relay_DrivenDelay_44 can keep asking the node
      // whether the wait has ended.
      logic_uScript_DelayFixed_DrivenDelay_44 = true;
      {
         // AfterDelay is checked straight away, so a wait already complete on this call moves on
         // without waiting for Relay_DrivenDelay_44.
         bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_44.AfterDelay;
         if ( test_0 == true )
         {
            Relay_In_41();
         }
      }
   }
   
   /// <summary>
   /// Stops the wait through Stop, which takes the same three inputs as In. It sets the driven flag
   /// and checks AfterDelay in the same way.
   /// </summary>
   private void Relay_Stop_44()
   {
      {
         logic_uScript_DelayFixed_Duration_44 = local_action_end_wait_time_System_Single;
      }
      // Stop receives a freshly copied duration, in step with what In was given.
      logic_uScript_DelayFixed_uScript_DelayFixed_44.Stop(logic_uScript_DelayFixed_Duration_44, logic_uScript_DelayFixed_SingleFrame_44, logic_uScript_DelayFixed_StopSignal_44);
      // The driven flag is still set to true after a stop. Any later end of the wait is then
      // handled by Relay_DrivenDelay_44.
      logic_uScript_DelayFixed_DrivenDelay_44 = true;
      {
         bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_44.AfterDelay;
         if ( test_0 == true )
         {
            Relay_In_41();
         }
      }
   }
   
   /// <summary>
   /// Asks the delay node whether it is still running. Relay_In_41 fires only when the node both
   /// returns true and reports AfterDelay.
   /// </summary>
   private void Relay_DrivenDelay_44()
   {
      {
         // The duration field is refreshed here, but DrivenDelay() takes no arguments, so this
         // value is not passed on by this call.
         logic_uScript_DelayFixed_Duration_44 = local_action_end_wait_time_System_Single;
      }
      // The return value replaces the flag, so a false result clears it until In or Stop sets it
      // to true again.
      logic_uScript_DelayFixed_DrivenDelay_44 = logic_uScript_DelayFixed_uScript_DelayFixed_44.DrivenDelay();
      {
         // Both conditions must hold. A node still driving without AfterDelay, or one that has
         // stopped driving, does not fire the trigger.
         if ( logic_uScript_DelayFixed_DrivenDelay_44 && logic_uScript_DelayFixed_uScript_DelayFixed_44.AfterDelay )
         {
            Relay_In_41();
         }
      }
   }
   
   /// <summary>
   /// Fires a trigger on the boss, then continues to Relay_In_611 when the node reports Out.
   /// </summary>
   private void Relay_In_45()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_45 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_45.In(logic_uScript_BossBaseStateSetTrigger_bossBase_45, logic_uScript_BossBaseStateSetTrigger_name_45, logic_uScript_BossBaseStateSetTrigger_hostOnly_45);
      {
         bool test_0 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_45.Out;
         if ( test_0 == true )
         {
            Relay_In_611();
         }
      }
   }
   
   /// <summary>
   /// Asks the boss for a state transition with node 46's stored name and hostOnly setting. No
   /// output is followed.
   /// </summary>
   private void Relay_In_46()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_46 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_46.In(logic_uScript_BossBaseStateTransition_bossBase_46, logic_uScript_BossBaseStateTransition_name_46, logic_uScript_BossBaseStateTransition_hostOnly_46);
   }
   
   /// <summary>
   /// The transition reached from the button 34 click. Like the others it refreshes the boss
   /// reference first.
   /// </summary>
   private void Relay_In_47()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_47 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_47.In(logic_uScript_BossBaseStateTransition_bossBase_47, logic_uScript_BossBaseStateTransition_name_47, logic_uScript_BossBaseStateTransition_hostOnly_47);
   }
   
   /// <summary>
   /// The transition reached from the button 36 click.
   /// </summary>
   private void Relay_In_48()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_48 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_48.In(logic_uScript_BossBaseStateTransition_bossBase_48, logic_uScript_BossBaseStateTransition_name_48, logic_uScript_BossBaseStateTransition_hostOnly_48);
   }
   
   /// <summary>
   /// The trigger reached from the button 38 click. It ends the chain.
   /// </summary>
   private void Relay_In_50()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_50 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_50.In(logic_uScript_BossBaseStateSetTrigger_bossBase_50, logic_uScript_BossBaseStateSetTrigger_name_50, logic_uScript_BossBaseStateSetTrigger_hostOnly_50);
   }
   
   /// <summary>
   /// Tests the animator state. A match sends a signal through Relay_SendSignal_55 and a miss goes
   /// to Relay_In_606.
   /// </summary>
   private void Relay_In_51()
   {
      {
         logic_uScript_MecanimStateIs_hash_51 = local_hash_System_Int32;
      }
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_51.In(logic_uScript_MecanimStateIs_hash_51, logic_uScript_MecanimStateIs_name_51, logic_uScript_MecanimStateIs_hostOnly_51);
      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_51.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_51.No;
      // Yes and No are tested separately, in that order, as in Relay_In_29.
      if ( test_0 == true )
      {
         Relay_SendSignal_55();
      }
      if ( test_1 == true )
      {
         Relay_In_606();
      }
   }
   
   /// <summary>
   /// Handles a received signal. The incoming string is stored in the shared local read by the
   /// string comparisons in Relay_In_57, Relay_In_62, Relay_In_95 and Relay_In_98.
   /// </summary>
   private void Relay_OnReceiveSignal_53()
   {
      // The string must be stored before Relay_In_57 runs, because every comparison reads
      // local_signal_System_String, not the event field.
      local_signal_System_String = event_UnityEngine_GameObject_Signal_53;
      // Matching starts with comparison 57. A mismatch there goes to Relay_In_364, not to the 95,
      // 98, 62 cascade below.
      Relay_In_57();
   }
   
   /// <summary>
   /// Sends the signal name stored for node 55 to the object stored for node 55. Nothing follows
   /// the send.
   /// </summary>
   private void Relay_SendSignal_55()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_55.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_55, logic_uScriptAct_SendSignal_signalName_55 );
   }
   
   /// <summary>
   /// Compares the last received signal with node 57's stored string. Same goes to Relay_In_1045
   /// and Different goes to Relay_In_364.
   /// </summary>
   private void Relay_In_57()
   {
      {
         logic_uScriptCon_CompareString_A_57 = local_signal_System_String;
      }
      // A and B are compared inside the node; only its Same and Different flags decide the branch.
      logic_uScriptCon_CompareString_uScriptCon_CompareString_57.In(logic_uScriptCon_CompareString_A_57, logic_uScriptCon_CompareString_B_57);
      bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_57.Same;
      bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_57.Different;
      if ( test_0 == true )
      {
         Relay_In_1045();
      }
      if ( test_1 == true )
      {
         Relay_In_364();
      }
   }
   
   /// <summary>
   /// Fires a trigger and ends the chain. It is the GreaterThan outcome of the random choice in
   /// Relay_In_101.
   /// </summary>
   private void Relay_In_59()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_59 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_59.In(logic_uScript_BossBaseStateSetTrigger_bossBase_59, logic_uScript_BossBaseStateSetTrigger_name_59, logic_uScript_BossBaseStateSetTrigger_hostOnly_59);
   }
   
   /// <summary>
   /// Fires a trigger and ends the chain. It is the GreaterThan outcome of the random choice in
   /// Relay_In_108.
   /// </summary>
   private void Relay_In_60()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_60 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_60.In(logic_uScript_BossBaseStateSetTrigger_bossBase_60, logic_uScript_BossBaseStateSetTrigger_name_60, logic_uScript_BossBaseStateSetTrigger_hostOnly_60);
   }
   
   /// <summary>
   /// The last step of the 95, 98, 62 cascade. Same runs Relay_In_1015 and Different runs
   /// Relay_In_988.
   /// </summary>
   private void Relay_In_62()
   {
      {
         logic_uScriptCon_CompareString_A_62 = local_signal_System_String;
      }
      logic_uScriptCon_CompareString_uScriptCon_CompareString_62.In(logic_uScriptCon_CompareString_A_62, logic_uScriptCon_CompareString_B_62);
      bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_62.Same;
      bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_62.Different;
      if ( test_0 == true )
      {
         Relay_In_1015();
      }
      if ( test_1 == true )
      {
         Relay_In_988();
      }
   }
   
   /// <summary>
   /// A click on button 64 starts the transition in Relay_In_66.
   /// </summary>
   private void Relay_OnButtonClicked_64()
   {
      Relay_In_66();
   }
   
   private void Relay_OnButtonDown_64()
   {
   }
   
   private void Relay_OnButtonHeld_64()
   {
   }
   
   private void Relay_OnButtonUp_64()
   {
   }
   
   /// <summary>
   /// Draws button 64; its click is routed through Relay_OnButtonClicked_64.
   /// </summary>
   private void Relay_In_64()
   {
      {
      }
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_64.In(logic_uScriptAct_GUILayoutButton_Text_64, logic_uScriptAct_GUILayoutButton_Texture_64, logic_uScriptAct_GUILayoutButton_Tooltip_64, logic_uScriptAct_GUILayoutButton_Style_64, logic_uScriptAct_GUILayoutButton_Options_64, logic_uScriptAct_GUILayoutButton_identifier_64);
      {
      }
   }
   
   /// <summary>
   /// The transition reached from the button 64 click. Its target is node 66's stored name.
   /// </summary>
   private void Relay_In_66()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_66 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_66.In(logic_uScript_BossBaseStateTransition_bossBase_66, logic_uScript_BossBaseStateTransition_name_66, logic_uScript_BossBaseStateTransition_hostOnly_66);
   }
   
   /// <summary>
   /// The transition reached from the button 69 click.
   /// </summary>
   private void Relay_In_68()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_68 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_68.In(logic_uScript_BossBaseStateTransition_bossBase_68, logic_uScript_BossBaseStateTransition_name_68, logic_uScript_BossBaseStateTransition_hostOnly_68);
   }
   
   /// <summary>
   /// A click on button 69 leads to Relay_In_68; the other button events are ignored.
   /// </summary>
   private void Relay_OnButtonClicked_69()
   {
      Relay_In_68();
   }
   
   private void Relay_OnButtonDown_69()
   {
   }
   
   private void Relay_OnButtonHeld_69()
   {
   }
   
   private void Relay_OnButtonUp_69()
   {
   }
   
   /// <summary>
   /// Draws button 69.
   /// </summary>
   private void Relay_In_69()
   {
      {
      }
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_69.In(logic_uScriptAct_GUILayoutButton_Text_69, logic_uScriptAct_GUILayoutButton_Texture_69, logic_uScriptAct_GUILayoutButton_Tooltip_69, logic_uScriptAct_GUILayoutButton_Style_69, logic_uScriptAct_GUILayoutButton_Options_69, logic_uScriptAct_GUILayoutButton_identifier_69);
      {
      }
   }
   
   /// <summary>
   /// Tests the animator state. A match goes to Relay_In_433 and a miss goes to Relay_In_596.
   /// </summary>
   private void Relay_In_70()
   {
      {
         logic_uScript_MecanimStateIs_hash_70 = local_hash_System_Int32;
      }
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_70.In(logic_uScript_MecanimStateIs_hash_70, logic_uScript_MecanimStateIs_name_70, logic_uScript_MecanimStateIs_hostOnly_70);
      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_70.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_70.No;
      if ( test_0 == true )
      {
         Relay_In_433();
      }
      if ( test_1 == true )
      {
         Relay_In_596();
      }
   }
   
   /// <summary>
   /// Starts a wait of local_atk02_chg_time_System_Single. When AfterDelay is reported, it
   /// continues to Relay_In_164. It follows the same In, Stop and DrivenDelay pattern as delay 44.
   /// </summary>
   private void Relay_In_72()
   {
      {
         // The wait length is read from the shared local each time, so different values can be
         // used on different passes.
         logic_uScript_DelayFixed_Duration_72 = local_atk02_chg_time_System_Single;
      }
      logic_uScript_DelayFixed_uScript_DelayFixed_72.In(logic_uScript_DelayFixed_Duration_72, logic_uScript_DelayFixed_SingleFrame_72, logic_uScript_DelayFixed_StopSignal_72);
      // Sets the driven flag so that later polling through Relay_DrivenDelay_72 can complete the
      // wait.
      logic_uScript_DelayFixed_DrivenDelay_72 = true;
      {
         bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_72.AfterDelay;
         if ( test_0 == true )
         {
            Relay_In_164();
         }
      }
   }
   
   /// <summary>
   /// Stops delay 72. The driven flag is still set and AfterDelay is still checked, so Relay_In_164
   /// can fire from here.
   /// </summary>
   private void Relay_Stop_72()
   {
      {
         logic_uScript_DelayFixed_Duration_72 = local_atk02_chg_time_System_Single;
      }
      logic_uScript_DelayFixed_uScript_DelayFixed_72.Stop(logic_uScript_DelayFixed_Duration_72, logic_uScript_DelayFixed_SingleFrame_72, logic_uScript_DelayFixed_StopSignal_72);
      logic_uScript_DelayFixed_DrivenDelay_72 = true;
      {
         bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_72.AfterDelay;
         if ( test_0 == true )
         {
            Relay_In_164();
         }
      }
   }
   
   /// <summary>
   /// Polls delay 72. Relay_In_164 runs only when the node is still driving and AfterDelay is set.
   /// </summary>
   private void Relay_DrivenDelay_72()
   {
      {
         logic_uScript_DelayFixed_Duration_72 = local_atk02_chg_time_System_Single;
      }
      // A false return clears the flag, and it stays cleared until In or Stop runs again.
      logic_uScript_DelayFixed_DrivenDelay_72 = logic_uScript_DelayFixed_uScript_DelayFixed_72.DrivenDelay();
      {
         if ( logic_uScript_DelayFixed_DrivenDelay_72 && logic_uScript_DelayFixed_uScript_DelayFixed_72.AfterDelay )
         {
            Relay_In_164();
         }
      }
   }
   
   /// <summary>
   /// Fires a trigger on the boss and follows no output.
   /// </summary>
   private void Relay_In_74()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_74 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_74.In(logic_uScript_BossBaseStateSetTrigger_bossBase_74, logic_uScript_BossBaseStateSetTrigger_name_74, logic_uScript_BossBaseStateSetTrigger_hostOnly_74);
   }
   
   /// <summary>
   /// Tests the animator state. A match starts the wait in Relay_In_78 and a miss goes to
   /// Relay_In_601.
   /// </summary>
   private void Relay_In_76()
   {
      {
         logic_uScript_MecanimStateIs_hash_76 = local_hash_System_Int32;
      }
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_76.In(logic_uScript_MecanimStateIs_hash_76, logic_uScript_MecanimStateIs_name_76, logic_uScript_MecanimStateIs_hostOnly_76);
      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_76.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_76.No;
      if ( test_0 == true )
      {
         // Only the matching state starts the wait of local_atk03_chg_time_System_Single.
         Relay_In_78();
      }
      if ( test_1 == true )
      {
         Relay_In_601();
      }
   }
   
   /// <summary>
   /// Starts a wait of local_atk03_chg_time_System_Single. When AfterDelay is reported, it fires
   /// the trigger in Relay_In_94.
   /// </summary>
   private void Relay_In_78()
   {
      {
         logic_uScript_DelayFixed_Duration_78 = local_atk03_chg_time_System_Single;
      }
      logic_uScript_DelayFixed_uScript_DelayFixed_78.In(logic_uScript_DelayFixed_Duration_78, logic_uScript_DelayFixed_SingleFrame_78, logic_uScript_DelayFixed_StopSignal_78);
      logic_uScript_DelayFixed_DrivenDelay_78 = true;
      {
         bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_78.AfterDelay;
         if ( test_0 == true )
         {
            Relay_In_94();
         }
      }
   }
   
   /// <summary>
   /// Stops delay 78 and, as with the other delays, can still fire Relay_In_94 if AfterDelay is
   /// set.
   /// </summary>
   private void Relay_Stop_78()
   {
      {
         logic_uScript_DelayFixed_Duration_78 = local_atk03_chg_time_System_Single;
      }
      logic_uScript_DelayFixed_uScript_DelayFixed_78.Stop(logic_uScript_DelayFixed_Duration_78, logic_uScript_DelayFixed_SingleFrame_78, logic_uScript_DelayFixed_StopSignal_78);
      logic_uScript_DelayFixed_DrivenDelay_78 = true;
      {
         bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_78.AfterDelay;
         if ( test_0 == true )
         {
            Relay_In_94();
         }
      }
   }
   
   /// <summary>
   /// Polls delay 78. The trigger in Relay_In_94 fires only when the node still drives the wait and
   /// reports AfterDelay.
   /// </summary>
   private void Relay_DrivenDelay_78()
   {
      {
         logic_uScript_DelayFixed_Duration_78 = local_atk03_chg_time_System_Single;
      }
      logic_uScript_DelayFixed_DrivenDelay_78 = logic_uScript_DelayFixed_uScript_DelayFixed_78.DrivenDelay();
      {
         if ( logic_uScript_DelayFixed_DrivenDelay_78 && logic_uScript_DelayFixed_uScript_DelayFixed_78.AfterDelay )
         {
            Relay_In_94();
         }
      }
   }
   
   /// <summary>
   /// Fires a trigger on the boss and ends the chain.
   /// </summary>
   private void Relay_In_82()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_82 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_82.In(logic_uScript_BossBaseStateSetTrigger_bossBase_82, logic_uScript_BossBaseStateSetTrigger_name_82, logic_uScript_BossBaseStateSetTrigger_hostOnly_82);
   }
   
   /// <summary>
   /// Sets one boolean to true and copies it into local_is_down_System_Boolean and all eight cannon
   /// and rapidgun break flags, then continues to Relay_In_135.
   /// </summary>
   private void Relay_True_84()
   {
      {
      }
      // The node writes its result through the out parameter; that single value feeds every
      // assignment below.
      logic_uScriptAct_SetBool_uScriptAct_SetBool_84.True( out logic_uScriptAct_SetBool_Target_84 );
      {
         // All nine locals receive the same value, so after this call they always agree until
         // another relay changes one of them.
         local_is_down_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_Lright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_Lcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_Rright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_Rcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_R_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_Lleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_L_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_Rleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
         // Relay_In_135 runs only when the node reports Out, after all nine locals are already
         // written.
         bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_84.Out;
         if ( test_0 == true )
         {
            Relay_In_135();
         }
      }
   }
   
   /// <summary>
   /// The same fan-out as Relay_True_84 but with false, so the down flag and every break flag are
   /// cleared together before Relay_In_135.
   /// </summary>
   private void Relay_False_84()
   {
      {
      }
      // False writes the shared target through the same out parameter that True uses.
      logic_uScriptAct_SetBool_uScriptAct_SetBool_84.False( out logic_uScriptAct_SetBool_Target_84 );
      {
         local_is_down_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_Lright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_Lcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_Rright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_Rcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_R_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_Lleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_L_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
            local_Rleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_84;
      }
      {
         // The continuation is the same as in the True path, so Relay_In_135 cannot tell from this
         // call which value was set.
         bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_84.Out;
         if ( test_0 == true )
         {
            Relay_In_135();
         }
      }
   }
   
   /// <summary>
   /// A click on button 85 goes to Relay_In_159.
   /// </summary>
   private void Relay_OnButtonClicked_85()
   {
      Relay_In_159();
   }
   
   private void Relay_OnButtonDown_85()
   {
   }
   
   private void Relay_OnButtonHeld_85()
   {
   }
   
   private void Relay_OnButtonUp_85()
   {
   }
   
   private void Relay_In_85()
   {
      {
      }
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_85.In(logic_uScriptAct_GUILayoutButton_Text_85, logic_uScriptAct_GUILayoutButton_Texture_85, logic_uScriptAct_GUILayoutButton_Tooltip_85, logic_uScriptAct_GUILayoutButton_Style_85, logic_uScriptAct_GUILayoutButton_Options_85, logic_uScriptAct_GUILayoutButton_identifier_85);
      {
      }
   }
   
   /// <summary>
   /// A click on button 86 goes to Relay_In_160.
   /// </summary>
   private void Relay_OnButtonClicked_86()
   {
      Relay_In_160();
   }
   
   private void Relay_OnButtonDown_86()
   {
   }
   
   private void Relay_OnButtonHeld_86()
   {
   }
   
   private void Relay_OnButtonUp_86()
   {
   }
   
   private void Relay_In_86()
   {
      {
      }
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_86.In(logic_uScriptAct_GUILayoutButton_Text_86, logic_uScriptAct_GUILayoutButton_Texture_86, logic_uScriptAct_GUILayoutButton_Tooltip_86, logic_uScriptAct_GUILayoutButton_Style_86, logic_uScriptAct_GUILayoutButton_Options_86, logic_uScriptAct_GUILayoutButton_identifier_86);
      {
      }
   }
   
   /// <summary>
   /// Fires a trigger on the boss. It is the end point of the three delay 78 relays.
   /// </summary>
   private void Relay_In_94()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_94 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_94.In(logic_uScript_BossBaseStateSetTrigger_bossBase_94, logic_uScript_BossBaseStateSetTrigger_name_94, logic_uScript_BossBaseStateSetTrigger_hostOnly_94);
   }
   
   /// <summary>
   /// The first of a three-step signal cascade. Same runs Relay_In_403; Different hands the same
   /// signal to comparison 98.
   /// </summary>
   private void Relay_In_95()
   {
      {
         logic_uScriptCon_CompareString_A_95 = local_signal_System_String;
      }
      logic_uScriptCon_CompareString_uScriptCon_CompareString_95.In(logic_uScriptCon_CompareString_A_95, logic_uScriptCon_CompareString_B_95);
      bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_95.Same;
      bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_95.Different;
      // A match stops the cascade here; comparisons 98 and 62 are not evaluated.
      if ( test_0 == true )
      {
         Relay_In_403();
      }
      // On a mismatch the next comparison re-reads local_signal_System_String, which still holds
      // the same received value.
      if ( test_1 == true )
      {
         Relay_In_98();
      }
   }
   
   /// <summary>
   /// The second step of the cascade. Same runs Relay_In_409 and Different goes on to comparison
   /// 62.
   /// </summary>
   private void Relay_In_98()
   {
      {
         logic_uScriptCon_CompareString_A_98 = local_signal_System_String;
      }
      logic_uScriptCon_CompareString_uScriptCon_CompareString_98.In(logic_uScriptCon_CompareString_A_98, logic_uScriptCon_CompareString_B_98);
      bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_98.Same;
      bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_98.Different;
      if ( test_0 == true )
      {
         Relay_In_409();
      }
      if ( test_1 == true )
      {
         Relay_In_62();
      }
   }
   
   /// <summary>
   /// Draws a random integer between node 99's stored Min and Max, stores it in
   /// local_100_System_Int32, and then compares it in Relay_In_101.
   /// </summary>
   private void Relay_In_99()
   {
      // The result arrives through the out parameter and is copied to the shared local before the
      // comparison reads it.
      logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_99.In(logic_uScriptAct_SetRandomInt_Min_99, logic_uScriptAct_SetRandomInt_Max_99, out logic_uScriptAct_SetRandomInt_TargetInt_99 );
      {
         local_100_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_99;
      }
      {
         // The comparison runs only when the node reports Out. Otherwise the stored value stays
         // unused until the next draw.
         bool test_0 = logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_99.Out;
         if ( test_0 == true )
         {
            Relay_In_101();
         }
      }
   }
   
   /// <summary>
   /// Branches on the random value. Greater than node 101's B fires Relay_In_59; equal or lower
   /// fires Relay_In_103. If B_101 held 50, a draw of 73 would go to 59 and a draw of 50 to 103.
   /// </summary>
   private void Relay_In_101()
   {
      {
         logic_uScriptCon_CompareInt_A_101 = local_100_System_Int32;
      }
      // Ties fall on the LessThanOrEqualTo side, so the value of B alone sets how the draw range
      // is split.
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_101.In(logic_uScriptCon_CompareInt_A_101, logic_uScriptCon_CompareInt_B_101);
      bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_101.GreaterThan;
      bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_101.LessThanOrEqualTo;
      if ( test_0 == true )
      {
         Relay_In_59();
      }
      if ( test_1 == true )
      {
         Relay_In_103();
      }
   }
   
   /// <summary>
   /// Fires a trigger and ends the chain. It is the LessThanOrEqualTo outcome of Relay_In_101.
   /// </summary>
   private void Relay_In_103()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_103 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_103.In(logic_uScript_BossBaseStateSetTrigger_bossBase_103, logic_uScript_BossBaseStateSetTrigger_name_103, logic_uScript_BossBaseStateSetTrigger_hostOnly_103);
   }
   
   /// <summary>
   /// Fires a trigger and ends the chain. It is the LessThanOrEqualTo outcome of Relay_In_108.
   /// </summary>
   private void Relay_In_105()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_105 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_105.In(logic_uScript_BossBaseStateSetTrigger_bossBase_105, logic_uScript_BossBaseStateSetTrigger_name_105, logic_uScript_BossBaseStateSetTrigger_hostOnly_105);
   }
   
   /// <summary>
   /// A second random draw with its own Min and Max. The result is stored in local_107_System_Int32
   /// and then tested in Relay_In_108.
   /// </summary>
   private void Relay_In_106()
   {
      logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_106.In(logic_uScriptAct_SetRandomInt_Min_106, logic_uScriptAct_SetRandomInt_Max_106, out logic_uScriptAct_SetRandomInt_TargetInt_106 );
      {
         local_107_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_106;
      }
      {
         bool test_0 = logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_106.Out;
         if ( test_0 == true )
         {
            Relay_In_108();
         }
      }
   }
   
   /// <summary>
   /// Greater than node 108's B fires Relay_In_60; equal or lower fires Relay_In_105, in the same
   /// way as Relay_In_101.
   /// </summary>
   private void Relay_In_108()
   {
      {
         logic_uScriptCon_CompareInt_A_108 = local_107_System_Int32;
      }
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_108.In(logic_uScriptCon_CompareInt_A_108, logic_uScriptCon_CompareInt_B_108);
      bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_108.GreaterThan;
      bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_108.LessThanOrEqualTo;
      if ( test_0 == true )
      {
         Relay_In_60();
      }
      if ( test_1 == true )
      {
         Relay_In_105();
      }
   }
   
   /// <summary>
   /// Moves the boss to node 111's stored position. When the node reports Out, it continues to
   /// Relay_In_491.
   /// </summary>
   private void Relay_In_111()
   {
      {
         logic_uScript_BossBaseSetPosition_bossBase_111 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseSetPosition_uScript_BossBaseSetPosition_111.In(logic_uScript_BossBaseSetPosition_bossBase_111, logic_uScript_BossBaseSetPosition_position_111);
      {
         bool test_0 = logic_uScript_BossBaseSetPosition_uScript_BossBaseSetPosition_111.Out;
         if ( test_0 == true )
         {
            Relay_In_491();
         }
      }
   }
   
   /// <summary>
   /// Stores the event's target name, then starts Relay_In_1096. The name must be stored first,
   /// because the string comparisons read local_115_System_String.
   /// </summary>
   private void Relay_OnBreakHandler_113()
   {
      {
         local_115_System_String = event_UnityEngine_GameObject_targetName_113;
      }
      Relay_In_1096();
   }
   
   /// <summary>
   /// Stores the same target name but continues to Relay_In_583 instead, so a down event and a
   /// break event share the name and take different chains.
   /// </summary>
   private void Relay_OnDownHandler_113()
   {
      {
         local_115_System_String = event_UnityEngine_GameObject_targetName_113;
      }
      Relay_In_583();
   }
   
   /// <summary>
   /// Only updates the stored target name. No relay follows, but comparisons run later will see
   /// this newer name.
   /// </summary>
   private void Relay_OnReactionHandler_113()
   {
      {
         local_115_System_String = event_UnityEngine_GameObject_targetName_113;
      }
   }
   
   /// <summary>
   /// Fires a trigger and continues to Relay_In_182 when Out is reported. It is the match branch of
   /// Relay_In_118.
   /// </summary>
   private void Relay_In_116()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_116 = local_bossbase_BossBase;
      }
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_116.In(logic_uScript_BossBaseStateSetTrigger_bossBase_116, logic_uScript_BossBaseStateSetTrigger_name_116, logic_uScript_BossBaseStateSetTrigger_hostOnly_116);
      {
         bool test_0 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_116.Out;
         if ( test_0 == true )
         {
            Relay_In_182();
         }
      }
   }
   
   /// <summary>
   /// Compares the stored target name with node 118's string. Same fires Relay_In_116 and Different
   /// passes the name on to comparison 119.
   /// </summary>
   private void Relay_In_118()
   {
      {
         // The name is whatever the most recent break, down or reaction event stored, whichever of
         // them ran last.
         logic_uScriptCon_CompareString_A_118 = local_115_System_String;
      }
      logic_uScriptCon_CompareString_uScriptCon_CompareString_118.In(logic_uScriptCon_CompareString_A_118, logic_uScriptCon_CompareString_B_118);
      bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_118.Same;
      bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_118.Different;
      if ( test_0 == true )
      {
         Relay_In_116();
      }
      if ( test_1 == true )
      {
         Relay_In_119();
      }
   }
   
   /// <summary>
   /// The next step for the target name. Same runs Relay_In_120 and Different continues the chain
   /// at Relay_In_124.
   /// </summary>
   private void Relay_In_119()
   {
      {
         logic_uScriptCon_CompareString_A_119 = local_115_System_String;
      }
      logic_uScriptCon_CompareString_uScriptCon_CompareString_119.In(logic_uScriptCon_CompareString_A_119, logic_uScriptCon_CompareString_B_119);
      bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_119.Same;
      bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_119.Different;
      if ( test_0 == true )
      {
         Relay_In_120();
      }
      if ( test_1 == true )
      {
         Relay_In_124();
      }
   }
}
