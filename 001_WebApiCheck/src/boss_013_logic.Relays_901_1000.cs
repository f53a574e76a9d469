/*
 * Drives part of a boss encounter as chains of relay methods. Each relay copies shared locals such
 * as local_BossBase_BossBase, effect positions or wait durations into its node's input fields,
 * calls the node, reads the node's output flags, and calls the next relay for each flag that is
 * set. The chains send signals, test an animator state hash, set boss ints, triggers, transitions
 * and animation speed, draw GUILayout buttons whose clicks start their own chains, compare a
 * signal string, and spawn and destroy effect bodies. Effect bodies spawned at the north, south,
 * east and west positions are held in local_rod_* fields so that a later relay, reached through a
 * DelayFixed timer, can destroy them. Each timer has three entry points: In starts it, Stop halts
 * it and DrivenDelay polls it. Each continuation runs inside its caller, and when several flags
 * are set their targets run in the order the checks appear.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

public partial class boss_013_logic : uScriptLogic
{
   /// <summary>
   /// Both the target object and the signal name come from this node's own fields, not from shared
   /// locals, so this relay reads nothing that other relays write. Relay_In_1528 runs only if Out
   /// reads true once SendSignal has returned.
   /// </summary>
   private void Relay_SendSignal_901()
   {
      {
         logic_uScriptAct_SendSignal_uScriptAct_SendSignal_901.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_901, logic_uScriptAct_SendSignal_signalName_901 );
         bool
         test_0 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_901.Out;
         if ( test_0 == true )
         {
            Relay_In_1528();
         }
      }
   }

   /// <summary>
   /// This relay is reached when Relay_In_905 gets a Yes. The signal is sent before Relay_In_912
   /// starts the wait, so in this chain the first signal always goes out before the delay begins.
   /// </summary>
   private void Relay_SendSignal_904()
   {
      {
         logic_uScriptAct_SendSignal_uScriptAct_SendSignal_904.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_904, logic_uScriptAct_SendSignal_signalName_904 );
         bool
         test_0 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_904.Out;
         if ( test_0 == true )
         {
            Relay_In_912();
         }
      }
   }

   /// <summary>
   /// Tests the animator state against local_statehash_System_Int32, with name_905 and hostOnly_905
   /// taken from the node's fields. The hash is copied just before In, so the test uses the shared
   /// local's value at this moment, not the value from an earlier call.
   /// </summary>
   private void Relay_In_905()
   {
      {
         logic_uScript_MecanimStateIs_hash_905 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_905.In( logic_uScript_MecanimStateIs_hash_905, logic_uScript_MecanimStateIs_name_905, logic_uScript_MecanimStateIs_hostOnly_905 );
         bool
         test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_905.Yes;
         bool
         test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_905.No;
         // Yes and No are checked in two separate ifs, not as if/else. If the node ever reported
         // both, SendSignal_904 and its whole chain would finish before Relay_In_1656 began.
         if ( test_0 == true )
         {
            // The Yes path runs SendSignal_904, then the Relay_In_912 wait for
            // local_act_wait_System_Single, then SendSignal_909, Relay_In_911 (set int),
            // Relay_In_914 (trigger) and finally SendSignal_1017.
            Relay_SendSignal_904();
         }
         if ( test_1 == true )
         {
            Relay_In_1656();
         }
      }
   }

   /// <summary>
   /// The Relay_In_912 timer is the only entry into this relay in the shown code. Its signal goes
   /// out before the boss int is set in Relay_In_911.
   /// </summary>
   private void Relay_SendSignal_909()
   {
      {
         logic_uScriptAct_SendSignal_uScriptAct_SendSignal_909.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_909, logic_uScriptAct_SendSignal_signalName_909 );
         bool
         test_0 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_909.Out;
         if ( test_0 == true )
         {
            Relay_In_911();
         }
      }
   }

   private void Relay_In_911()
   {
      {
         // The boss reference is copied again on every call. If local_BossBase_BossBase is
         // replaced, the next run acts on the new boss without any further change.
         logic_uScript_BossBaseStateSetInt_bossBase_911 = local_BossBase_BossBase;
         logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_911.In( logic_uScript_BossBaseStateSetInt_bossBase_911, logic_uScript_BossBaseStateSetInt_name_911, logic_uScript_BossBaseStateSetInt_value_911, logic_uScript_BossBaseStateSetInt_hostOnly_911 );
         bool
         test_0 = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_911.Out;
         if ( test_0 == true )
         {
            Relay_In_914();
         }
      }
   }

   /// <summary>
   /// Starts the wait for the duration held in local_act_wait_System_Single. If that local is 2,
   /// then Duration_912 becomes 2 before In receives it.
   /// </summary>
   private void Relay_In_912()
   {
      {
         logic_uScript_DelayFixed_Duration_912 = local_act_wait_System_Single;
         logic_uScript_DelayFixed_uScript_DelayFixed_912.In( logic_uScript_DelayFixed_Duration_912, logic_uScript_DelayFixed_SingleFrame_912, logic_uScript_DelayFixed_StopSignal_912 );
         // The flag is set to true after In returns. Relay_DrivenDelay_912 later overwrites it
         // with the poll result, so this true value only lasts until the next poll.
         logic_uScript_DelayFixed_DrivenDelay_912 = true;
         bool
         test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_912.AfterDelay;
         // If the node already reports AfterDelay on the In call itself, SendSignal_909 runs right
         // away. Otherwise the chain continues only from a later poll in Relay_DrivenDelay_912.
         if ( test_0 == true )
         {
            Relay_SendSignal_909();
         }
      }
   }

   /// <summary>
   /// Stop takes the same three arguments as In. Afterwards AfterDelay is still checked, so calling
   /// Stop does not by itself block the continuation to SendSignal_909 if the node reports that
   /// flag.
   /// </summary>
   private void Relay_Stop_912()
   {
      {
         logic_uScript_DelayFixed_Duration_912 = local_act_wait_System_Single;
         logic_uScript_DelayFixed_uScript_DelayFixed_912.Stop( logic_uScript_DelayFixed_Duration_912, logic_uScript_DelayFixed_SingleFrame_912, logic_uScript_DelayFixed_StopSignal_912 );
         logic_uScript_DelayFixed_DrivenDelay_912 = true;
         bool
         test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_912.AfterDelay;
         if ( test_0 == true )
         {
            Relay_SendSignal_909();
         }
      }
   }

   /// <summary>
   /// Duration_912 is copied again so the node's field matches the shared local, even though
   /// DrivenDelay() takes no arguments.
   /// </summary>
   private void Relay_DrivenDelay_912()
   {
      {
         logic_uScript_DelayFixed_Duration_912 = local_act_wait_System_Single;
         logic_uScript_DelayFixed_DrivenDelay_912 = logic_uScript_DelayFixed_uScript_DelayFixed_912.DrivenDelay(  );
         // Both conditions must hold. Example: if the poll returns true but AfterDelay is false,
         // nothing happens; if both are true, SendSignal_909 runs. This relay folds the two tests
         // into one if, while the other timers in this class nest them.
         if ( ( logic_uScript_DelayFixed_DrivenDelay_912 == true ) 
              && ( logic_uScript_DelayFixed_uScript_DelayFixed_912.AfterDelay == true ) )
         {
            Relay_SendSignal_909();
         }
      }
   }

   private void Relay_In_914()
   {
      {
         // This is the trigger step of the Relay_In_905 Yes chain. Relay_SendSignal_1017 runs only
         // after the node reports Out.
         logic_uScript_BossBaseStateSetTrigger_bossBase_914 = local_BossBase_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_914.In( logic_uScript_BossBaseStateSetTrigger_bossBase_914, logic_uScript_BossBaseStateSetTrigger_name_914, logic_uScript_BossBaseStateSetTrigger_hostOnly_914 );
         bool
         test_0 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_914.Out;
         if ( test_0 == true )
         {
            Relay_SendSignal_1017();
         }
      }
   }

   /// <summary>
   /// A click on button 916 stores true in local_change_on_System_Boolean through Relay_True_919,
   /// then sets the animation speed (Relay_In_920), fires a trigger (Relay_In_923) and continues to
   /// Relay_In_1313.
   /// </summary>
   private void Relay_OnButtonClicked_916()
   {
      {
         Relay_True_919();
      }
   }

   /// <summary>
   /// The down, held and up handlers for this button are empty, so only a click has an effect.
   /// </summary>
   private void Relay_OnButtonDown_916()
   {
      {
      }
   }

   private void Relay_OnButtonHeld_916()
   {
      {
      }
   }

   private void Relay_OnButtonUp_916()
   {
      {
      }
   }

   /// <summary>
   /// GUILayout calls only work during an OnGUI pass, so this chain must be entered from one. On
   /// Out it draws the next button through Relay_In_934, so the layout order follows the chain
   /// (916, 934, 1317) and not the relay numbers.
   /// </summary>
   private void Relay_In_916()
   {
      {
         logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_916.In( logic_uScriptAct_GUILayoutButton_Text_916, logic_uScriptAct_GUILayoutButton_Texture_916, logic_uScriptAct_GUILayoutButton_Tooltip_916, logic_uScriptAct_GUILayoutButton_Style_916, logic_uScriptAct_GUILayoutButton_Options_916, logic_uScriptAct_GUILayoutButton_identifier_916 );
         bool
         test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_916.Out;
         if ( test_0 == true )
         {
            Relay_In_934();
         }
      }
   }

   private void Relay_True_919()
   {
      {
         // The value is returned through an out parameter into the node's Target field and then
         // copied into the shared local. Relay_True_926 and Relay_False_926 write the same local,
         // so whichever of them runs last sets its value.
         logic_uScriptAct_SetBool_uScriptAct_SetBool_919.True( out logic_uScriptAct_SetBool_Target_919 );
         local_change_on_System_Boolean = logic_uScriptAct_SetBool_Target_919;
         bool
         test_1 = logic_uScriptAct_SetBool_uScriptAct_SetBool_919.Out;
         if ( test_1 == true )
         {
            Relay_In_920();
         }
      }
   }

   /// <summary>
   /// The value false follows the same path as in Relay_True_919 and also continues to
   /// Relay_In_920. The speed change therefore happens whichever value was stored, because
   /// Relay_In_920 passes speed_920 and not this bool.
   /// </summary>
   private void Relay_False_919()
   {
      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_919.False( out logic_uScriptAct_SetBool_Target_919 );
         local_change_on_System_Boolean = logic_uScriptAct_SetBool_Target_919;
         bool
         test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_919.Out;
         if ( test_0 == true )
         {
            Relay_In_920();
         }
      }
   }

   /// <summary>
   /// Sets the boss animation speed to speed_920, which comes from the node's field and not from
   /// any shared local. On Out it continues to the trigger in Relay_In_923.
   /// </summary>
   private void Relay_In_920()
   {
      {
         logic_uScript_BossBaseSetAnimSpeed_bossBase_920 = local_BossBase_BossBase;
         logic_uScript_BossBaseSetAnimSpeed_uScript_BossBaseSetAnimSpeed_920.In( logic_uScript_BossBaseSetAnimSpeed_bossBase_920, logic_uScript_BossBaseSetAnimSpeed_speed_920 );
         bool
         test_0 = logic_uScript_BossBaseSetAnimSpeed_uScript_BossBaseSetAnimSpeed_920.Out;
         if ( test_0 == true )
         {
            Relay_In_923();
         }
      }
   }

   /// <summary>
   /// Fires trigger name_923 on the current boss and, on Out, continues to Relay_In_1313.
   /// </summary>
   private void Relay_In_923()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_923 = local_BossBase_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_923.In( logic_uScript_BossBaseStateSetTrigger_bossBase_923, logic_uScript_BossBaseStateSetTrigger_name_923, logic_uScript_BossBaseStateSetTrigger_hostOnly_923 );
         bool
         test_0 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_923.Out;
         if ( test_0 == true )
         {
            Relay_In_1313();
         }
      }
   }

   /// <summary>
   /// Writes the same shared bool as Relay_True_919 and Relay_False_919 but continues to a
   /// different speed node, Relay_In_929, and from there to Relay_In_1332.
   /// </summary>
   private void Relay_True_926()
   {
      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_926.True( out logic_uScriptAct_SetBool_Target_926 );
         local_change_on_System_Boolean = logic_uScriptAct_SetBool_Target_926;
         bool
         test_1 = logic_uScriptAct_SetBool_uScriptAct_SetBool_926.Out;
         if ( test_1 == true )
         {
            Relay_In_929();
         }
      }
   }

   /// <summary>
   /// The false branch also continues to Relay_In_929, so the speed change in that relay does not
   /// depend on which value was stored.
   /// </summary>
   private void Relay_False_926()
   {
      {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_926.False( out logic_uScriptAct_SetBool_Target_926 );
         local_change_on_System_Boolean = logic_uScriptAct_SetBool_Target_926;
         bool
         test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_926.Out;
         if ( test_0 == true )
         {
            Relay_In_929();
         }
      }
   }

   private void Relay_In_929()
   {
      {
         // Applies speed_929 to the current boss. It continues to Relay_In_1332 only when the node
         // reports Out.
         logic_uScript_BossBaseSetAnimSpeed_bossBase_929 = local_BossBase_BossBase;
         logic_uScript_BossBaseSetAnimSpeed_uScript_BossBaseSetAnimSpeed_929.In( logic_uScript_BossBaseSetAnimSpeed_bossBase_929, logic_uScript_BossBaseSetAnimSpeed_speed_929 );
         bool
         test_0 = logic_uScript_BossBaseSetAnimSpeed_uScript_BossBaseSetAnimSpeed_929.Out;
         if ( test_0 == true )
         {
            Relay_In_1332();
         }
      }
   }

   /// <summary>
   /// The transition's Out flag is never read here, so the chain ends after In returns.
   /// </summary>
   private void Relay_In_931()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_931 = local_BossBase_BossBase;
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_931.In( logic_uScript_BossBaseStateTransition_bossBase_931, logic_uScript_BossBaseStateTransition_name_931, logic_uScript_BossBaseStateTransition_hostOnly_931 );
      }
   }

   /// <summary>
   /// A click on button 934 requests the transition in Relay_In_935. The button's down, held and up
   /// handlers below do nothing.
   /// </summary>
   private void Relay_OnButtonClicked_934()
   {
      {
         Relay_In_935();
      }
   }

   private void Relay_OnButtonDown_934()
   {
      {
      }
   }

   private void Relay_OnButtonHeld_934()
   {
      {
      }
   }

   private void Relay_OnButtonUp_934()
   {
      {
      }
   }

   /// <summary>
   /// Draws button 934 and on Out continues the drawing chain to Relay_In_1317.
   /// </summary>
   private void Relay_In_934()
   {
      {
         logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_934.In( logic_uScriptAct_GUILayoutButton_Text_934, logic_uScriptAct_GUILayoutButton_Texture_934, logic_uScriptAct_GUILayoutButton_Tooltip_934, logic_uScriptAct_GUILayoutButton_Style_934, logic_uScriptAct_GUILayoutButton_Options_934, logic_uScriptAct_GUILayoutButton_identifier_934 );
         bool
         test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_934.Out;
         if ( test_0 == true )
         {
            Relay_In_1317();
         }
      }
   }

   /// <summary>
   /// Requests the transition name_935 on the current boss. No output is checked, so nothing
   /// follows it in this chain.
   /// </summary>
   private void Relay_In_935()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_935 = local_BossBase_BossBase;
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_935.In( logic_uScript_BossBaseStateTransition_bossBase_935, logic_uScript_BossBaseStateTransition_name_935, logic_uScript_BossBaseStateTransition_hostOnly_935 );
      }
   }

   /// <summary>
   /// A click on button 937 goes to the transition in Relay_In_938, which ends its chain there.
   /// </summary>
   private void Relay_OnButtonClicked_937()
   {
      {
         Relay_In_938();
      }
   }

   private void Relay_OnButtonDown_937()
   {
      {
      }
   }

   private void Relay_OnButtonHeld_937()
   {
      {
      }
   }

   private void Relay_OnButtonUp_937()
   {
      {
      }
   }

   private void Relay_In_937()
   {
      {
         // Draws button 937 and on Out draws button 942 next. This fixes the layout order 937 then
         // 942.
         logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_937.In( logic_uScriptAct_GUILayoutButton_Text_937, logic_uScriptAct_GUILayoutButton_Texture_937, logic_uScriptAct_GUILayoutButton_Tooltip_937, logic_uScriptAct_GUILayoutButton_Style_937, logic_uScriptAct_GUILayoutButton_Options_937, logic_uScriptAct_GUILayoutButton_identifier_937 );
         bool
         test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_937.Out;
         if ( test_0 == true )
         {
            Relay_In_942();
         }
      }
   }

   /// <summary>
   /// Requests transition name_938 on the current boss and does not continue afterwards.
   /// </summary>
   private void Relay_In_938()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_938 = local_BossBase_BossBase;
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_938.In( logic_uScript_BossBaseStateTransition_bossBase_938, logic_uScript_BossBaseStateTransition_name_938, logic_uScript_BossBaseStateTransition_hostOnly_938 );
      }
   }

   /// <summary>
   /// A click on button 942 continues to Relay_In_1325.
   /// </summary>
   private void Relay_OnButtonClicked_942()
   {
      {
         Relay_In_1325();
      }
   }

   private void Relay_OnButtonDown_942()
   {
      {
      }
   }

   private void Relay_OnButtonHeld_942()
   {
      {
      }
   }

   private void Relay_OnButtonUp_942()
   {
      {
      }
   }

   private void Relay_In_942()
   {
      {
         // Draws button 942 and on Out continues the drawing chain to Relay_In_1323.
         logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_942.In( logic_uScriptAct_GUILayoutButton_Text_942, logic_uScriptAct_GUILayoutButton_Texture_942, logic_uScriptAct_GUILayoutButton_Tooltip_942, logic_uScriptAct_GUILayoutButton_Style_942, logic_uScriptAct_GUILayoutButton_Options_942, logic_uScriptAct_GUILayoutButton_identifier_942 );
         bool
         test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_942.Out;
         if ( test_0 == true )
         {
            Relay_In_1323();
         }
      }
   }

   /// <summary>
   /// Requests transition name_943 on the current boss. With no output check, the chain ends here.
   /// </summary>
   private void Relay_In_943()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_943 = local_BossBase_BossBase;
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_943.In( logic_uScript_BossBaseStateTransition_bossBase_943, logic_uScript_BossBaseStateTransition_name_943, logic_uScript_BossBaseStateTransition_hostOnly_943 );
      }
   }

   /// <summary>
   /// A click on button 945 continues to Relay_In_1347.
   /// </summary>
   private void Relay_OnButtonClicked_945()
   {
      {
         Relay_In_1347();
      }
   }

   private void Relay_OnButtonDown_945()
   {
      {
      }
   }

   private void Relay_OnButtonHeld_945()
   {
      {
      }
   }

   private void Relay_OnButtonUp_945()
   {
      {
      }
   }

   private void Relay_In_945()
   {
      {
         // Draws button 945 and on Out continues to Relay_In_1339.
         logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_945.In( logic_uScriptAct_GUILayoutButton_Text_945, logic_uScriptAct_GUILayoutButton_Texture_945, logic_uScriptAct_GUILayoutButton_Tooltip_945, logic_uScriptAct_GUILayoutButton_Style_945, logic_uScriptAct_GUILayoutButton_Options_945, logic_uScriptAct_GUILayoutButton_identifier_945 );
         bool
         test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_945.Out;
         if ( test_0 == true )
         {
            Relay_In_1339();
         }
      }
   }

   /// <summary>
   /// Requests transition name_946 and stops; no flag is read afterwards.
   /// </summary>
   private void Relay_In_946()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_946 = local_BossBase_BossBase;
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_946.In( logic_uScript_BossBaseStateTransition_bossBase_946, logic_uScript_BossBaseStateTransition_name_946, logic_uScript_BossBaseStateTransition_hostOnly_946 );
      }
   }

   /// <summary>
   /// A click on button 948 goes to Relay_True_1358.
   /// </summary>
   private void Relay_OnButtonClicked_948()
   {
      {
         Relay_True_1358();
      }
   }

   private void Relay_OnButtonDown_948()
   {
      {
      }
   }

   private void Relay_OnButtonHeld_948()
   {
      {
      }
   }

   private void Relay_OnButtonUp_948()
   {
      {
      }
   }

   private void Relay_In_948()
   {
      {
         // Draws button 948 and on Out continues to Relay_In_1374.
         logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_948.In( logic_uScriptAct_GUILayoutButton_Text_948, logic_uScriptAct_GUILayoutButton_Texture_948, logic_uScriptAct_GUILayoutButton_Tooltip_948, logic_uScriptAct_GUILayoutButton_Style_948, logic_uScriptAct_GUILayoutButton_Options_948, logic_uScriptAct_GUILayoutButton_identifier_948 );
         bool
         test_0 = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_948.Out;
         if ( test_0 == true )
         {
            Relay_In_1374();
         }
      }
   }

   /// <summary>
   /// Unlike the transitions in relays 931, 935, 938, 943 and 946, this one reads Out and continues
   /// to Relay_False_1368. Anything placed after it therefore depends on the node reporting Out.
   /// </summary>
   private void Relay_In_950()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_950 = local_BossBase_BossBase;
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_950.In( logic_uScript_BossBaseStateTransition_bossBase_950, logic_uScript_BossBaseStateTransition_name_950, logic_uScript_BossBaseStateTransition_hostOnly_950 );
         bool
         test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_950.Out;
         if ( test_0 == true )
         {
            Relay_False_1368();
         }
      }
   }

   private void Relay_In_954()
   {
      {
         // Compares local_signal_System_String, copied fresh on each call, with B_954 from the
         // node's field.
         logic_uScriptCon_CompareString_A_954 = local_signal_System_String;
         logic_uScriptCon_CompareString_uScriptCon_CompareString_954.In( logic_uScriptCon_CompareString_A_954, logic_uScriptCon_CompareString_B_954 );
         bool
         test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_954.Same;
         bool
         test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_954.Different;
         // Same leads to Relay_In_1419 and Different leads to Relay_In_1460. They are two separate
         // ifs, so the Same branch is checked and run first.
         if ( test_0 == true )
         {
            Relay_In_1419();
         }
         if ( test_1 == true )
         {
            Relay_In_1460();
         }
      }
   }

   /// <summary>
   /// Spawns effect name_956 at local_move_north_position_UnityEngine_Vector3. This is the first
   /// step of the chain north herald, south herald, then the Relay_In_968 timer.
   /// </summary>
   private void Relay_In_956()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_956 = local_BossBase_BossBase;
         logic_uScript_BossBaseCreateEffect_position_956 = local_move_north_position_UnityEngine_Vector3;
         logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_956.In( logic_uScript_BossBaseCreateEffect_bossBase_956, logic_uScript_BossBaseCreateEffect_name_956, logic_uScript_BossBaseCreateEffect_position_956, out logic_uScript_BossBaseCreateEffect_effectBody_956 );
         // This overwrites the body held in local_rod_herald_11_BossEffectBody. If the chain runs
         // twice before Relay_In_991, only the newest body is still referenced and only that one
         // is destroyed there.
         local_rod_herald_11_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_956;
         bool
         test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_956.Out;
         if ( test_0 == true )
         {
            Relay_In_959();
         }
      }
   }

   /// <summary>
   /// Spawns the south herald into local_rod_herald_22_BossEffectBody and on Out starts the
   /// Relay_In_968 timer. Both northern and southern bodies exist before the wait begins.
   /// </summary>
   private void Relay_In_959()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_959 = local_BossBase_BossBase;
         logic_uScript_BossBaseCreateEffect_position_959 = local_move_south_position_UnityEngine_Vector3;
         logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_959.In( logic_uScript_BossBaseCreateEffect_bossBase_959, logic_uScript_BossBaseCreateEffect_name_959, logic_uScript_BossBaseCreateEffect_position_959, out logic_uScript_BossBaseCreateEffect_effectBody_959 );
         local_rod_herald_22_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_959;
         bool
         test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_959.Out;
         if ( test_0 == true )
         {
            Relay_In_968();
         }
      }
   }

   /// <summary>
   /// Spawns effect name_964 at the east position into local_rod_herald_33_BossEffectBody, then
   /// spawns the west one through Relay_In_967.
   /// </summary>
   private void Relay_In_964()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_964 = local_BossBase_BossBase;
         logic_uScript_BossBaseCreateEffect_position_964 = local_move_east_position_UnityEngine_Vector3;
         logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_964.In( logic_uScript_BossBaseCreateEffect_bossBase_964, logic_uScript_BossBaseCreateEffect_name_964, logic_uScript_BossBaseCreateEffect_position_964, out logic_uScript_BossBaseCreateEffect_effectBody_964 );
         local_rod_herald_33_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_964;
         bool
         test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_964.Out;
         if ( test_0 == true )
         {
            Relay_In_967();
         }
      }
   }

   /// <summary>
   /// Stores the west body in local_rod_herald_44_BossEffectBody and on Out starts the Relay_In_996
   /// timer, which has the same duration source as Relay_In_968.
   /// </summary>
   private void Relay_In_967()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_967 = local_BossBase_BossBase;
         logic_uScript_BossBaseCreateEffect_position_967 = local_move_west_position_UnityEngine_Vector3;
         logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_967.In( logic_uScript_BossBaseCreateEffect_bossBase_967, logic_uScript_BossBaseCreateEffect_name_967, logic_uScript_BossBaseCreateEffect_position_967, out logic_uScript_BossBaseCreateEffect_effectBody_967 );
         local_rod_herald_44_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_967;
         bool
         test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_967.Out;
         if ( test_0 == true )
         {
            Relay_In_996();
         }
      }
   }

   /// <summary>
   /// Waits for local_lighting_rod_act_time_System_Single. AfterDelay leads to Relay_In_1427, while
   /// Stopped leads to Relay_In_991, which destroys the north and then the south herald bodies.
   /// </summary>
   private void Relay_In_968()
   {
      {
         logic_uScript_DelayFixed_Duration_968 = local_lighting_rod_act_time_System_Single;
         logic_uScript_DelayFixed_uScript_DelayFixed_968.In( logic_uScript_DelayFixed_Duration_968, logic_uScript_DelayFixed_SingleFrame_968, logic_uScript_DelayFixed_StopSignal_968 );
         logic_uScript_DelayFixed_DrivenDelay_968 = true;
         bool
         test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_968.AfterDelay;
         bool
         test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_968.Stopped;
         // Both flags are checked on the starting call itself, in this order. If the node reports
         // both, Relay_In_1427 finishes before the heralds are destroyed.
         if ( test_0 == true )
         {
            Relay_In_1427();
         }
         if ( test_1 == true )
         {
            Relay_In_991();
         }
      }
   }

   /// <summary>
   /// Passes the same arguments as In, then forwards whatever flags the node reports in exactly the
   /// same way as Relay_In_968.
   /// </summary>
   private void Relay_Stop_968()
   {
      {
         logic_uScript_DelayFixed_Duration_968 = local_lighting_rod_act_time_System_Single;
         logic_uScript_DelayFixed_uScript_DelayFixed_968.Stop( logic_uScript_DelayFixed_Duration_968, logic_uScript_DelayFixed_SingleFrame_968, logic_uScript_DelayFixed_StopSignal_968 );
         logic_uScript_DelayFixed_DrivenDelay_968 = true;
         bool
         test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_968.AfterDelay;
         bool
         test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_968.Stopped;
         if ( test_0 == true )
         {
            Relay_In_1427();
         }
         if ( test_1 == true )
         {
            Relay_In_991();
         }
      }
   }

   /// <summary>
   /// Each flag is checked in its own block, but only when the poll returns true. Example: if the
   /// poll returns false while Stopped is true, the heralds are not destroyed on this call.
   /// </summary>
   private void Relay_DrivenDelay_968()
   {
      {
         logic_uScript_DelayFixed_Duration_968 = local_lighting_rod_act_time_System_Single;
         logic_uScript_DelayFixed_DrivenDelay_968 = logic_uScript_DelayFixed_uScript_DelayFixed_968.DrivenDelay(  );
         if ( logic_uScript_DelayFixed_DrivenDelay_968 == true )
         {
            {
               bool
               test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_968.AfterDelay;
               if ( test_1 == true )
               {
                  Relay_In_1427();
               }
            }
            {
               bool
               test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_968.Stopped;
               if ( test_1 == true )
               {
                  Relay_In_991();
               }
            }
         }
      }
   }

   /// <summary>
   /// Spawns rod effect name_972 at the north position into local_rod_1_1_BossEffectBody.
   /// Relay_In_987 later destroys whatever body this local holds at that time.
   /// </summary>
   private void Relay_In_972()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_972 = local_BossBase_BossBase;
         logic_uScript_BossBaseCreateEffect_position_972 = local_move_north_position_UnityEngine_Vector3;
         logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_972.In( logic_uScript_BossBaseCreateEffect_bossBase_972, logic_uScript_BossBaseCreateEffect_name_972, logic_uScript_BossBaseCreateEffect_position_972, out logic_uScript_BossBaseCreateEffect_effectBody_972 );
         local_rod_1_1_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_972;
         bool
         test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_972.Out;
         if ( test_0 == true )
         {
            Relay_In_975();
         }
      }
   }

   /// <summary>
   /// Stores the south rod in local_rod_2_1_BossEffectBody and on Out continues to the model effect
   /// in Relay_In_976.
   /// </summary>
   private void Relay_In_975()
   {
      {
         logic_uScript_BossBaseCreateEffect_bossBase_975 = local_BossBase_BossBase;
         logic_uScript_BossBaseCreateEffect_position_975 = local_move_south_position_UnityEngine_Vector3;
         logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_975.In( logic_uScript_BossBaseCreateEffect_bossBase_975, logic_uScript_BossBaseCreateEffect_name_975, logic_uScript_BossBaseCreateEffect_position_975, out logic_uScript_BossBaseCreateEffect_effectBody_975 );
         local_rod_2_1_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_975;
         bool
         test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_975.Out;
         if ( test_0 == true )
         {
            Relay_In_976();
         }
      }
   }

   private void Relay_In_976()
   {
      {
         // The model effect is placed at local_center_UnityEngine_Vector3. Its out body is kept
         // only in the node's own field and is not copied to a shared local in this relay. On Out
         // it continues to Relay_In_1698.
         logic_uScript_BossBaseCreateModelEffect_bossBase_976 = local_BossBase_BossBase;
         logic_uScript_BossBaseCreateModelEffect_position_976 = local_center_UnityEngine_Vector3;
         logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_976.In( logic_uScript_BossBaseCreateModelEffect_bossBase_976, logic_uScript_BossBaseCreateModelEffect_name_976, logic_uScript_BossBaseCreateModelEffect_position_976, out logic_uScript_BossBaseCreateModelEffect_effectBody_976 );
         bool
         test_0 = logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_976.Out;
         if ( test_0 == true )
         {
            Relay_In_1698();
         }
      }
   }

   /// <summary>
   /// Waits for local_rod_time_System_Single and is the only timer in this class with three
   /// outputs. Immediate goes to Relay_In_1590, AfterDelay to Relay_In_987, which destroys both
   /// rods, and Stopped to Relay_In_1432.
   /// </summary>
   private void Relay_In_979()
   {
      {
         logic_uScript_DelayFixed_Duration_979 = local_rod_time_System_Single;
         logic_uScript_DelayFixed_uScript_DelayFixed_979.In( logic_uScript_DelayFixed_Duration_979, logic_uScript_DelayFixed_SingleFrame_979, logic_uScript_DelayFixed_StopSignal_979 );
         logic_uScript_DelayFixed_DrivenDelay_979 = true;
         bool
         test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_979.Immediate;
         bool
         test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_979.AfterDelay;
         bool
         test_2 = logic_uScript_DelayFixed_uScript_DelayFixed_979.Stopped;
         // The checks run in the order Immediate, AfterDelay, Stopped. If one call reports
         // Immediate and AfterDelay together, Relay_In_1590 finishes before the rods are
         // destroyed.
         if ( test_0 == true )
         {
            Relay_In_1590();
         }
         if ( test_1 == true )
         {
            Relay_In_987();
         }
         if ( test_2 == true )
         {
            Relay_In_1432();
         }
      }
   }

   /// <summary>
   /// Stop takes the same arguments as In and then dispatches all three flags in the same order.
   /// </summary>
   private void Relay_Stop_979()
   {
      {
         logic_uScript_DelayFixed_Duration_979 = local_rod_time_System_Single;
         logic_uScript_DelayFixed_uScript_DelayFixed_979.Stop( logic_uScript_DelayFixed_Duration_979, logic_uScript_DelayFixed_SingleFrame_979, logic_uScript_DelayFixed_StopSignal_979 );
         logic_uScript_DelayFixed_DrivenDelay_979 = true;
         bool
         test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_979.Immediate;
         bool
         test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_979.AfterDelay;
         bool
         test_2 = logic_uScript_DelayFixed_uScript_DelayFixed_979.Stopped;
         if ( test_0 == true )
         {
            Relay_In_1590();
         }
         if ( test_1 == true )
         {
            Relay_In_987();
         }
         if ( test_2 == true )
         {
            Relay_In_1432();
         }
      }
   }

   /// <summary>
   /// Polls the timer. When the poll returns true, each of the three flags is checked in its own
   /// block in the fixed order Immediate, AfterDelay, Stopped.
   /// </summary>
   private void Relay_DrivenDelay_979()
   {
      {
         logic_uScript_DelayFixed_Duration_979 = local_rod_time_System_Single;
         logic_uScript_DelayFixed_DrivenDelay_979 = logic_uScript_DelayFixed_uScript_DelayFixed_979.DrivenDelay(  );
         if ( logic_uScript_DelayFixed_DrivenDelay_979 == true )
         {
            {
               bool
               test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_979.Immediate;
               if ( test_1 == true )
               {
                  Relay_In_1590();
               }
            }
            {
               bool
               test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_979.AfterDelay;
               if ( test_1 == true )
               {
                  Relay_In_987();
               }
            }
            {
               bool
               test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_979.Stopped;
               if ( test_1 == true )
               {
                  Relay_In_1432();
               }
            }
         }
      }
   }

   private void Relay_In_987()
   {
      {
         // The body is read from the shared local at call time, so this destroys whatever
         // Relay_In_972 stored last. On Out it continues to the south rod in Relay_In_988.
         logic_uScript_BossBaseDestroyBossEffect_effectBody_987 = local_rod_1_1_BossEffectBody;
         logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_987.In( logic_uScript_BossBaseDestroyBossEffect_effectBody_987 );
         bool
         test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_987.Out;
         if ( test_0 == true )
         {
            Relay_In_988();
         }
      }
   }

   private void Relay_In_988()
   {
      {
         // Destroys the body in local_rod_2_1_BossEffectBody. Out is not read, so the rod teardown
         // chain ends here.
         logic_uScript_BossBaseDestroyBossEffect_effectBody_988 = local_rod_2_1_BossEffectBody;
         logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_988.In( logic_uScript_BossBaseDestroyBossEffect_effectBody_988 );
      }
   }

   private void Relay_In_991()
   {
      {
         // Reached from the Stopped output of the Relay_In_968 timer. It destroys the north herald
         // first and, on Out, the south herald in Relay_In_992.
         logic_uScript_BossBaseDestroyBossEffect_effectBody_991 = local_rod_herald_11_BossEffectBody;
         logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_991.In( logic_uScript_BossBaseDestroyBossEffect_effectBody_991 );
         bool
         test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_991.Out;
         if ( test_0 == true )
         {
            Relay_In_992();
         }
      }
   }

   private void Relay_In_992()
   {
      {
         // Destroys the body held in local_rod_herald_22_BossEffectBody and ends the chain, since
         // no flag is read.
         logic_uScript_BossBaseDestroyBossEffect_effectBody_992 = local_rod_herald_22_BossEffectBody;
         logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_992.In( logic_uScript_BossBaseDestroyBossEffect_effectBody_992 );
      }
   }

   /// <summary>
   /// Uses the same duration local as Relay_In_968 but serves the east and west heralds. AfterDelay
   /// goes to Relay_In_1015 and Stopped to Relay_In_1436; both flags are checked on this call in
   /// that order.
   /// </summary>
   private void Relay_In_996()
   {
      {
         logic_uScript_DelayFixed_Duration_996 = local_lighting_rod_act_time_System_Single;
         logic_uScript_DelayFixed_uScript_DelayFixed_996.In( logic_uScript_DelayFixed_Duration_996, logic_uScript_DelayFixed_SingleFrame_996, logic_uScript_DelayFixed_StopSignal_996 );
         logic_uScript_DelayFixed_DrivenDelay_996 = true;
         bool
         test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_996.AfterDelay;
         bool
         test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_996.Stopped;
         if ( test_0 == true )
         {
            Relay_In_1015();
         }
         if ( test_1 == true )
         {
            Relay_In_1436();
         }
      }
   }

   /// <summary>
   /// Stops the timer with the same arguments as In and dispatches AfterDelay and then Stopped, as
   /// Relay_In_996 does.
   /// </summary>
   private void Relay_Stop_996()
   {
      {
         logic_uScript_DelayFixed_Duration_996 = local_lighting_rod_act_time_System_Single;
         logic_uScript_DelayFixed_uScript_DelayFixed_996.Stop( logic_uScript_DelayFixed_Duration_996, logic_uScript_DelayFixed_SingleFrame_996, logic_uScript_DelayFixed_StopSignal_996 );
         logic_uScript_DelayFixed_DrivenDelay_996 = true;
         bool
         test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_996.AfterDelay;
         bool
         test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_996.Stopped;
         if ( test_0 == true )
         {
            Relay_In_1015();
         }
         if ( test_1 == true )
         {
            Relay_In_1436();
         }
      }
   }

   /// <summary>
   /// Polls the timer. If the poll returns false, neither flag is forwarded, even if the node has
   /// already set one.
   /// </summary>
   private void Relay_DrivenDelay_996()
   {
      {
         logic_uScript_DelayFixed_Duration_996 = local_lighting_rod_act_time_System_Single;
         logic_uScript_DelayFixed_DrivenDelay_996 = logic_uScript_DelayFixed_uScript_DelayFixed_996.DrivenDelay(  );
         if ( logic_uScript_DelayFixed_DrivenDelay_996 == true )
         {
            {
               bool
               test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_996.AfterDelay;
               if ( test_1 == true )
               {
                  Relay_In_1015();
               }
            }
            {
               bool
               test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_996.Stopped;
               if ( test_1 == true )
               {
                  Relay_In_1436();
               }
            }
         }
      }
   }

   private void Relay_In_1000()
   {
      {
         // Places a second model effect at local_center_UnityEngine_Vector3, like Relay_In_976.
         // Its body stays only in the node's out field, and on Out the chain continues to
         // Relay_In_1699 instead of Relay_In_1698.
         logic_uScript_BossBaseCreateModelEffect_bossBase_1000 = local_BossBase_BossBase;
         logic_uScript_BossBaseCreateModelEffect_position_1000 = local_center_UnityEngine_Vector3;
         logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1000.In( logic_uScript_BossBaseCreateModelEffect_bossBase_1000, logic_uScript_BossBaseCreateModelEffect_name_1000, logic_uScript_BossBaseCreateModelEffect_position_1000, out logic_uScript_BossBaseCreateModelEffect_effectBody_1000 );
         bool
         test_0 = logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1000.Out;
         if ( test_0 == true )
         {
            Relay_In_1699();
         }
      }
   }
}
