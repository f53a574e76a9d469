/*
 * Relay handlers for part of a boss's node graph. Each handler copies shared locals such as
 * local_bossbase_BossBase, local_115_System_String, local_signal_System_String and
 * local_is_down_System_Boolean into the input fields of one node, calls that node, reads its
 * output flags and then calls the next relay directly, so control passes through nested
 * synchronous calls. String comparisons form dispatch ladders that pick one boss state trigger.
 * Each of those triggers leads into a break effect, a smoke effect and then a per-cannon break
 * flag. Other handlers run a GUI button, a fixed delay, difficulty and down-state values, a
 * Mecanim state check and a signal send, and each node object is kept in a field and reused every
 * time its relay runs.
 */
using UnityEngine;
public partial class boss_021_logic : uScriptLogic
{

#region Methods

   /// <summary>
   /// Fires the state trigger named by name_120. On Out it starts the Lleft cannon chain:
   /// Relay_In_193 creates the break effect, Relay_In_194 creates the smoke effect, and
   /// Relay_True_195 sets local_Lleft_cannon_break_System_Boolean.
   /// </summary>
   private void Relay_In_120()
   {
      // The boss reference is copied into the node's own input field on every call, so a change to
      // local_bossbase_BossBase takes effect the next time this relay runs. Every relay below that
      // takes the boss follows the same pattern.
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_120 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_120.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_120, this.logic_uScript_BossBaseStateSetTrigger_name_120, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_120);
      // Only Out is read. If the trigger node does not report Out, none of the effects are created
      // and the break flag is left as it was.
      bool test = this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_120.Out;
      if ( test == true )
      {
         Relay_In_193();
      }
      
   }
   
   /// <summary>
   /// Same branch of Relay_In_124. On Out it leads to the Lright break effect in Relay_In_203, then
   /// the Lright smoke in Relay_In_200, then Relay_True_202, which sets
   /// local_Lright_cannon_break_System_Boolean.
   /// </summary>
   private void Relay_In_122()
   {
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_122 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_122.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_122, this.logic_uScript_BossBaseStateSetTrigger_name_122, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_122);
      bool test = this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_122.Out;
      if ( test == true )
      {
         Relay_In_203();
      }
      
   }
   
   /// <summary>
   /// First rung of a dispatch ladder over local_115_System_String. Relays 124, 130, 133 and 132
   /// each compare the string to their own B field, and a Different result hands it to the next
   /// rung until Relay_In_338. Example: if the string matches only B_133, then 124 and 130 take
   /// Different, 133 takes Same, and Relay_In_129 fires its trigger.
   /// </summary>
   private void Relay_In_124()
   {
      this.logic_uScriptCon_CompareString_A_124 = this.local_115_System_String;
      this.logic_uScriptCon_CompareString_uScriptCon_CompareString_124.In(this.logic_uScriptCon_CompareString_A_124, this.logic_uScriptCon_CompareString_B_124);
      bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_124.Same;
      bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_124.Different;
      // Same and Different are tested with two separate ifs rather than if/else. Whatever flags
      // the node sets are each followed in turn, Same first.
      if ( test_0 == true )
      {
         Relay_In_122();
      }
      if ( test_1 == true )
      {
         Relay_In_130();
      }
   }
   
   /// <summary>
   /// Same branch of Relay_In_130. On Out it chains the Rcenter break effect (Relay_In_215), the
   /// Rcenter smoke (Relay_In_216) and Relay_True_218, which sets
   /// local_Rcenter_cannon_break_System_Boolean and continues to Relay_In_439.
   /// </summary>
   private void Relay_In_125()
   {
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_125 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_125.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_125, this.logic_uScript_BossBaseStateSetTrigger_name_125, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_125);
      bool test = this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_125.Out;
      if ( test == true )
      {
         Relay_In_215();
      }
      
   }
   
   /// <summary>
   /// Same branch of Relay_In_132. It leads to the Rright break effect (Relay_In_217), then the
   /// Rright smoke (Relay_In_206), then Relay_True_209, which sets
   /// local_Rright_cannon_break_System_Boolean and continues to Relay_In_466.
   /// </summary>
   private void Relay_In_127()
   {
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_127 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_127.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_127, this.logic_uScript_BossBaseStateSetTrigger_name_127, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_127);
      bool test = this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_127.Out;
      if ( test == true )
      {
         Relay_In_217();
      }
      
   }
   
   /// <summary>
   /// Same branch of Relay_In_133. It leads to the Rleft break effect (Relay_In_222), the Rleft
   /// smoke (Relay_In_212) and Relay_True_221, which sets local_Rleft_cannon_break_System_Boolean
   /// and continues to Relay_In_458.
   /// </summary>
   private void Relay_In_129()
   {
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_129 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_129.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_129, this.logic_uScript_BossBaseStateSetTrigger_name_129, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_129);
      bool test = this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_129.Out;
      if ( test == true )
      {
         Relay_In_222();
      }
      
   }
   
   /// <summary>
   /// Second rung, reached only after Relay_In_124 reported Different. A match with B_130 goes to
   /// Relay_In_125; otherwise Relay_In_133 is tried.
   /// </summary>
   private void Relay_In_130()
   {
      this.logic_uScriptCon_CompareString_A_130 = this.local_115_System_String;
      this.logic_uScriptCon_CompareString_uScriptCon_CompareString_130.In(this.logic_uScriptCon_CompareString_A_130, this.logic_uScriptCon_CompareString_B_130);
      bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_130.Same;
      bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_130.Different;
      if ( test_0 == true )
      {
         Relay_In_125();
      }
      if ( test_1 == true )
      {
         Relay_In_133();
      }
   }
   
   /// <summary>
   /// Fourth rung, reached only after relays 124, 130 and 133 all reported Different. A match with
   /// B_132 goes to Relay_In_127, and a further mismatch leaves the ladder through Relay_In_338.
   /// </summary>
   private void Relay_In_132()
   {
      this.logic_uScriptCon_CompareString_A_132 = this.local_115_System_String;
      this.logic_uScriptCon_CompareString_uScriptCon_CompareString_132.In(this.logic_uScriptCon_CompareString_A_132, this.logic_uScriptCon_CompareString_B_132);
      bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_132.Same;
      bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_132.Different;
      if ( test_0 == true )
      {
         Relay_In_127();
      }
      if ( test_1 == true )
      {
         Relay_In_338();
      }
   }
   
   /// <summary>
   /// Third rung. Its Different branch goes to Relay_In_132, so the comparisons run in the order
   /// 124, 130, 133, 132, not in numeric order.
   /// </summary>
   private void Relay_In_133()
   {
      this.logic_uScriptCon_CompareString_A_133 = this.local_115_System_String;
      this.logic_uScriptCon_CompareString_uScriptCon_CompareString_133.In(this.logic_uScriptCon_CompareString_A_133, this.logic_uScriptCon_CompareString_B_133);
      bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_133.Same;
      bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_133.Different;
      if ( test_0 == true )
      {
         Relay_In_129();
      }
      if ( test_1 == true )
      {
         Relay_In_132();
      }
   }
   
   /// <summary>
   /// Only the click output of button node 134 leads anywhere, to Relay_In_850. The down, held and
   /// up handlers below are empty, so those events stop there.
   /// </summary>
   private void Relay_OnButtonClicked_134()
   {
      Relay_In_850();
   }
   
   private void Relay_OnButtonDown_134()
   {
   }
   
   private void Relay_OnButtonHeld_134()
   {
   }
   
   private void Relay_OnButtonUp_134()
   {
   }
   
   /// <summary>
   /// Draws the layout button from its text, texture, tooltip, style, options and identifier
   /// fields. This relay reads no outputs and calls none of the OnButton relays itself.
   /// </summary>
   private void Relay_In_134()
   {
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.In(this.logic_uScriptAct_GUILayoutButton_Text_134, this.logic_uScriptAct_GUILayoutButton_Texture_134, this.logic_uScriptAct_GUILayoutButton_Tooltip_134, this.logic_uScriptAct_GUILayoutButton_Style_134, this.logic_uScriptAct_GUILayoutButton_Options_134, this.logic_uScriptAct_GUILayoutButton_identifier_134);
   }
   
   /// <summary>
   /// Writes the node's Value into local_spatk_cnt_System_Int32 through the out field, then
   /// continues to Relay_In_362 on Out.
   /// </summary>
   private void Relay_In_135()
   {
      this.logic_uScriptAct_SetInt_uScriptAct_SetInt_135.In(this.logic_uScriptAct_SetInt_Value_135, out this.logic_uScriptAct_SetInt_Target_135);
      // The out field is copied into the shared local straight after the call. Without this copy,
      // local_spatk_cnt_System_Int32 would keep its old value for any relay that reads it.
      this.local_spatk_cnt_System_Int32 = this.logic_uScriptAct_SetInt_Target_135;
      bool test = this.logic_uScriptAct_SetInt_uScriptAct_SetInt_135.Out;
      if ( test == true )
      {
         Relay_In_362();
      }
      
   }
   
   /// <summary>
   /// Creates the wall_l effect and stores the returned body in local_wall_l_eff_BossEffectBody.
   /// The wall_r effect in Relay_In_146 is created only if this node reports Out.
   /// </summary>
   private void Relay_In_145()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_145 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_145.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_145, this.logic_uScript_BossBaseCreateBossEffect_name_145, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_145);
      this.local_wall_l_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_145;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_145.Out;
      if ( test == true )
      {
         Relay_In_146();
      }
      
   }
   
   /// <summary>
   /// Last step of the wall effect pair. It stores the body in local_wall_r_eff_BossEffectBody and
   /// reads no Out, so nothing follows it.
   /// </summary>
   private void Relay_In_146()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_146 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_146.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_146, this.logic_uScript_BossBaseCreateBossEffect_name_146, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_146);
      this.local_wall_r_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_146;
   }
   
   /// <summary>
   /// Dispatches on local_signal_System_String. A match with B_147 creates the wall effects;
   /// otherwise Relay_In_236 compares the same string against B_236.
   /// </summary>
   private void Relay_In_147()
   {
      this.logic_uScriptCon_CompareString_A_147 = this.local_signal_System_String;
      this.logic_uScriptCon_CompareString_uScriptCon_CompareString_147.In(this.logic_uScriptCon_CompareString_A_147, this.logic_uScriptCon_CompareString_B_147);
      bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_147.Same;
      bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_147.Different;
      if ( test_0 == true )
      {
         Relay_In_145();
      }
      if ( test_1 == true )
      {
         Relay_In_236();
      }
   }
   
   /// <summary>
   /// Sends signalName_149 to objectToSignal_149. Neither field is refreshed from a local here, so
   /// both keep whatever values were stored in them before. Out continues to Relay_In_763.
   /// </summary>
   private void Relay_SendSignal_149()
   {
      this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_149.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_149, this.logic_uScriptAct_SendSignal_signalName_149);
      bool test = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_149.Out;
      if ( test == true )
      {
         Relay_In_763();
      }
      
   }
   
   /// <summary>
   /// Checks the Mecanim state against name_151, using the hash copied from
   /// local_hash_System_Int32. Yes sends the signal through Relay_SendSignal_149; No goes to
   /// Relay_In_51.
   /// </summary>
   private void Relay_In_151()
   {
      this.logic_uScript_MecanimStateIs_hash_151 = this.local_hash_System_Int32;
      this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_151.In(this.logic_uScript_MecanimStateIs_hash_151, this.logic_uScript_MecanimStateIs_name_151, this.logic_uScript_MecanimStateIs_hostOnly_151);
      bool test_0 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_151.Yes;
      bool test_1 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_151.No;
      if ( test_0 == true )
      {
         Relay_SendSignal_149();
      }
      if ( test_1 == true )
      {
         Relay_In_51();
      }
   }
   
   /// <summary>
   /// Calls the MoveNextWeak node with the boss and targetName_153, then continues to Relay_In_377
   /// on Out.
   /// </summary>
   private void Relay_In_153()
   {
      this.logic_uScript_BossBaseMoveNextWeak_bossBase_153 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_153.In(this.logic_uScript_BossBaseMoveNextWeak_bossBase_153, this.logic_uScript_BossBaseMoveNextWeak_targetName_153);
      bool test = this.logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_153.Out;
      if ( test == true )
      {
         Relay_In_377();
      }
      
   }
   
   /// <summary>
   /// Starts the fixed delay, using local_down_time_System_Single as the duration. Relay_In_176
   /// runs from here only if AfterDelay is already true when In returns; otherwise it can be
   /// reached later through Relay_DrivenDelay_154 or Relay_Stop_154.
   /// </summary>
   private void Relay_In_154()
   {
      this.logic_uScript_DelayFixed_Duration_154 = this.local_down_time_System_Single;
      this.logic_uScript_DelayFixed_uScript_DelayFixed_154.In(this.logic_uScript_DelayFixed_Duration_154, this.logic_uScript_DelayFixed_SingleFrame_154, this.logic_uScript_DelayFixed_StopSignal_154);
      // The flag is forced to true after In and after Stop. Relay_DrivenDelay_154 replaces it with
      // the value DrivenDelay() returns, and the delay reaches Relay_In_176 there only when that
      // value and AfterDelay are both true.
      this.logic_uScript_DelayFixed_DrivenDelay_154 = true;
      bool test = this.logic_uScript_DelayFixed_uScript_DelayFixed_154.AfterDelay;
      if ( test == true )
      {
         Relay_In_176();
      }
      
   }
   
   /// <summary>
   /// Stop takes the same duration, single-frame and stop-signal fields as In and still checks
   /// AfterDelay, so stopping can itself lead to Relay_In_176 if the node reports AfterDelay.
   /// </summary>
   private void Relay_Stop_154()
   {
      this.logic_uScript_DelayFixed_Duration_154 = this.local_down_time_System_Single;
      this.logic_uScript_DelayFixed_uScript_DelayFixed_154.Stop(this.logic_uScript_DelayFixed_Duration_154, this.logic_uScript_DelayFixed_SingleFrame_154, this.logic_uScript_DelayFixed_StopSignal_154);
      this.logic_uScript_DelayFixed_DrivenDelay_154 = true;
      bool test = this.logic_uScript_DelayFixed_uScript_DelayFixed_154.AfterDelay;
      if ( test == true )
      {
         Relay_In_176();
      }
      
   }
   
   /// <summary>
   /// Driven update for the delay. The duration field is refreshed from
   /// local_down_time_System_Single, but DrivenDelay() takes no arguments, so the new value is only
   /// passed on by the next In or Stop call.
   /// </summary>
   private void Relay_DrivenDelay_154()
   {
      this.logic_uScript_DelayFixed_Duration_154 = this.local_down_time_System_Single;
      this.logic_uScript_DelayFixed_DrivenDelay_154 = this.logic_uScript_DelayFixed_uScript_DelayFixed_154.DrivenDelay();
      // Both conditions are required. For example, DrivenDelay() returning true while AfterDelay
      // is false leaves the delay waiting, and AfterDelay true with DrivenDelay() false also calls
      // nothing.
      if ( this.logic_uScript_DelayFixed_DrivenDelay_154 == true && this.logic_uScript_DelayFixed_uScript_DelayFixed_154.AfterDelay == true )
      {
         Relay_In_176();
      }
   }
   
   /// <summary>
   /// Relays 159 and 160 both write local_difficulty_easy_System_Int32, each from its own Value
   /// field. Whichever ran last decides what Relay_In_163 and Relay_In_164 compare. Neither relay
   /// reads Out, so nothing follows them.
   /// </summary>
   private void Relay_In_159()
   {
      this.logic_uScriptAct_SetInt_uScriptAct_SetInt_159.In(this.logic_uScriptAct_SetInt_Value_159, out this.logic_uScriptAct_SetInt_Target_159);
      this.local_difficulty_easy_System_Int32 = this.logic_uScriptAct_SetInt_Target_159;
   }
   
   private void Relay_In_160()
   {
      this.logic_uScriptAct_SetInt_uScriptAct_SetInt_160.In(this.logic_uScriptAct_SetInt_Value_160, out this.logic_uScriptAct_SetInt_Target_160);
      this.local_difficulty_easy_System_Int32 = this.logic_uScriptAct_SetInt_Target_160;
   }
   
   /// <summary>
   /// Compares local_difficulty_easy_System_Int32 with B_163: equal goes to Relay_In_916, not equal
   /// goes to Relay_In_923. Example: if Relay_In_160 last stored a value equal to B_163, control
   /// goes to Relay_In_916.
   /// </summary>
   private void Relay_In_163()
   {
      this.logic_uScriptCon_CompareInt_A_163 = this.local_difficulty_easy_System_Int32;
      this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_163.In(this.logic_uScriptCon_CompareInt_A_163, this.logic_uScriptCon_CompareInt_B_163);
      bool test_0 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_163.EqualTo;
      bool test_1 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_163.NotEqualTo;
      if ( test_0 == true )
      {
         Relay_In_916();
      }
      if ( test_1 == true )
      {
         Relay_In_923();
      }
   }
   
   /// <summary>
   /// Compares the same local against its own B_164, with its own exits: equal goes to Relay_In_82,
   /// not equal goes to Relay_In_74.
   /// </summary>
   private void Relay_In_164()
   {
      this.logic_uScriptCon_CompareInt_A_164 = this.local_difficulty_easy_System_Int32;
      this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_164.In(this.logic_uScriptCon_CompareInt_A_164, this.logic_uScriptCon_CompareInt_B_164);
      bool test_0 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_164.EqualTo;
      bool test_1 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_164.NotEqualTo;
      if ( test_0 == true )
      {
         Relay_In_82();
      }
      if ( test_1 == true )
      {
         Relay_In_74();
      }
   }
   
   /// <summary>
   /// Relays 167 and 169 fire different trigger names, but both continue to Relay_True_1190 on Out.
   /// Relay_In_179 chooses between them by local_is_down_System_Boolean: 169 when true, 167 when
   /// false.
   /// </summary>
   private void Relay_In_167()
   {
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_167 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_167.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_167, this.logic_uScript_BossBaseStateSetTrigger_name_167, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_167);
      bool test = this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_167.Out;
      if ( test == true )
      {
         Relay_True_1190();
      }
      
   }
   
   private void Relay_In_169()
   {
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_169 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_169.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_169, this.logic_uScript_BossBaseStateSetTrigger_name_169, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_169);
      bool test = this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_169.Out;
      if ( test == true )
      {
         Relay_True_1190();
      }
      
   }
   
   /// <summary>
   /// Sets local_is_down_System_Boolean to true and continues to Relay_In_1087. Relay_False_172
   /// sets it to false and continues to the same relay, so only the stored value differs.
   /// </summary>
   private void Relay_True_172()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_172.True(out this.logic_uScriptAct_SetBool_Target_172);
      this.local_is_down_System_Boolean = this.logic_uScriptAct_SetBool_Target_172;
      bool test = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_172.Out;
      if ( test == true )
      {
         Relay_In_1087();
      }
      
   }
   
   private void Relay_False_172()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_172.False(out this.logic_uScriptAct_SetBool_Target_172);
      this.local_is_down_System_Boolean = this.logic_uScriptAct_SetBool_Target_172;
      bool test = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_172.Out;
      if ( test == true )
      {
         Relay_In_1087();
      }
      
   }
   
   /// <summary>
   /// Fires the trigger named by name_174 and continues to Relay_In_402 on Out.
   /// </summary>
   private void Relay_In_174()
   {
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_174 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_174.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_174, this.logic_uScript_BossBaseStateSetTrigger_name_174, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_174);
      bool test = this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_174.Out;
      if ( test == true )
      {
         Relay_In_402();
      }
      
   }
   
   /// <summary>
   /// Called by all three delay relays of node 154 once AfterDelay holds. It fires the trigger
   /// named by name_176 and continues to Relay_In_383 on Out.
   /// </summary>
   private void Relay_In_176()
   {
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_176 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_176.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_176, this.logic_uScript_BossBaseStateSetTrigger_name_176, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_176);
      bool test = this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_176.Out;
      if ( test == true )
      {
         Relay_In_383();
      }
      
   }
   
   /// <summary>
   /// Works like the 172 pair, but both the True and False versions continue to Relay_False_1091
   /// instead of Relay_In_1087.
   /// </summary>
   private void Relay_True_177()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_177.True(out this.logic_uScriptAct_SetBool_Target_177);
      this.local_is_down_System_Boolean = this.logic_uScriptAct_SetBool_Target_177;
      bool test = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_177.Out;
      if ( test == true )
      {
         Relay_False_1091();
      }
      
   }
   
   private void Relay_False_177()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_177.False(out this.logic_uScriptAct_SetBool_Target_177);
      this.local_is_down_System_Boolean = this.logic_uScriptAct_SetBool_Target_177;
      bool test = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_177.Out;
      if ( test == true )
      {
         Relay_False_1091();
      }
      
   }
   
   /// <summary>
   /// Reads local_is_down_System_Boolean, which the 172 and 177 setters write, so the trigger
   /// chosen here depends on which setter ran last.
   /// </summary>
   private void Relay_In_179()
   {
      this.logic_uScriptCon_CompareBool_Bool_179 = this.local_is_down_System_Boolean;
      this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_179.In(this.logic_uScriptCon_CompareBool_Bool_179);
      bool test_0 = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_179.True;
      bool test_1 = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_179.False;
      if ( test_0 == true )
      {
         Relay_In_169();
      }
      if ( test_1 == true )
      {
         Relay_In_167();
      }
   }
   
   /// <summary>
   /// Start of the Lcenter chain: the break effect is created here, the smoke in Relay_In_187, and
   /// then Relay_True_188 sets local_Lcenter_cannon_break_System_Boolean.
   /// </summary>
   private void Relay_In_182()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_182 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_182.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_182, this.logic_uScript_BossBaseCreateBossEffect_name_182, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_182);
      // The body is stored before Out is checked, so local_cannon_break_Lcenter_eff_BossEffectBody
      // is updated even when the chain stops here. The same order holds in every effect relay.
      this.local_cannon_break_Lcenter_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_182;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_182.Out;
      if ( test == true )
      {
         Relay_In_187();
      }
      
   }
   
   private void Relay_In_187()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_187 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_187.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_187, this.logic_uScript_BossBaseCreateBossEffect_name_187, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_187);
      this.local_cannon_smoke_Lcenter_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_187;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_187.Out;
      if ( test == true )
      {
         Relay_True_188();
      }
      
   }
   
   /// <summary>
   /// Ends the Lcenter chain. The 188, 195 and 202 setters read no Out and call nothing further,
   /// while the right-side setters 209, 218 and 221 each continue to another relay.
   /// </summary>
   private void Relay_True_188()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_188.True(out this.logic_uScriptAct_SetBool_Target_188);
      this.local_Lcenter_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_188;
   }
   
   private void Relay_False_188()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_188.False(out this.logic_uScriptAct_SetBool_Target_188);
      this.local_Lcenter_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_188;
   }
   
   /// <summary>
   /// Lleft break effect, started by Relay_In_120. The body is kept in
   /// local_cannon_break_Lleft_eff_BossEffectBody, and on Out the smoke effect follows.
   /// </summary>
   private void Relay_In_193()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_193 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_193.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_193, this.logic_uScript_BossBaseCreateBossEffect_name_193, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_193);
      this.local_cannon_break_Lleft_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_193;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_193.Out;
      if ( test == true )
      {
         Relay_In_194();
      }
      
   }
   
   /// <summary>
   /// Lleft smoke effect. On Out, Relay_True_195 sets local_Lleft_cannon_break_System_Boolean to
   /// true.
   /// </summary>
   private void Relay_In_194()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_194 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_194.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_194, this.logic_uScript_BossBaseCreateBossEffect_name_194, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_194);
      this.local_cannon_smoke_Lleft_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_194;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_194.Out;
      if ( test == true )
      {
         Relay_True_195();
      }
      
   }
   
   private void Relay_True_195()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_195.True(out this.logic_uScriptAct_SetBool_Target_195);
      this.local_Lleft_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_195;
   }
   
   private void Relay_False_195()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_195.False(out this.logic_uScriptAct_SetBool_Target_195);
      this.local_Lleft_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_195;
   }
   
   /// <summary>
   /// Lright smoke effect, the second step after Relay_In_203. On Out it sets
   /// local_Lright_cannon_break_System_Boolean through Relay_True_202.
   /// </summary>
   private void Relay_In_200()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_200 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_200.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_200, this.logic_uScript_BossBaseCreateBossEffect_name_200, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_200);
      this.local_cannon_smoke_Lright_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_200;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_200.Out;
      if ( test == true )
      {
         Relay_True_202();
      }
      
   }
   
   private void Relay_True_202()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_202.True(out this.logic_uScriptAct_SetBool_Target_202);
      this.local_Lright_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_202;
   }
   
   private void Relay_False_202()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_202.False(out this.logic_uScriptAct_SetBool_Target_202);
      this.local_Lright_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_202;
   }
   
   /// <summary>
   /// Lright break effect, reached from Relay_In_122. On Out it continues to the Lright smoke in
   /// Relay_In_200.
   /// </summary>
   private void Relay_In_203()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_203 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_203.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_203, this.logic_uScript_BossBaseCreateBossEffect_name_203, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_203);
      this.local_cannon_break_Lright_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_203;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_203.Out;
      if ( test == true )
      {
         Relay_In_200();
      }
      
   }
   
   /// <summary>
   /// Rright smoke effect, reached from Relay_In_217. On Out it sets the Rright break flag through
   /// Relay_True_209.
   /// </summary>
   private void Relay_In_206()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_206 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_206.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_206, this.logic_uScript_BossBaseCreateBossEffect_name_206, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_206);
      this.local_cannon_smoke_Rright_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_206;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_206.Out;
      if ( test == true )
      {
         Relay_True_209();
      }
      
   }
   
   /// <summary>
   /// Both the True and False versions continue to Relay_In_466 after the flag is written, so the
   /// next step does not depend on the value stored.
   /// </summary>
   private void Relay_True_209()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_209.True(out this.logic_uScriptAct_SetBool_Target_209);
      this.local_Rright_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_209;
      bool test = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_209.Out;
      if ( test == true )
      {
         Relay_In_466();
      }
      
   }
   
   private void Relay_False_209()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_209.False(out this.logic_uScriptAct_SetBool_Target_209);
      this.local_Rright_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_209;
      bool test = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_209.Out;
      if ( test == true )
      {
         Relay_In_466();
      }
      
   }
   
   /// <summary>
   /// Rleft smoke effect, reached from Relay_In_222. On Out it sets the Rleft break flag through
   /// Relay_True_221.
   /// </summary>
   private void Relay_In_212()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_212 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_212.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_212, this.logic_uScript_BossBaseCreateBossEffect_name_212, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_212);
      this.local_cannon_smoke_Rleft_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_212;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_212.Out;
      if ( test == true )
      {
         Relay_True_221();
      }
      
   }
   
   /// <summary>
   /// Rcenter break effect, reached from Relay_In_125. On Out it continues to the Rcenter smoke in
   /// Relay_In_216.
   /// </summary>
   private void Relay_In_215()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_215 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_215.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_215, this.logic_uScript_BossBaseCreateBossEffect_name_215, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_215);
      this.local_cannon_break_Rcenter_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_215;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_215.Out;
      if ( test == true )
      {
         Relay_In_216();
      }
      
   }
   
   private void Relay_In_216()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_216 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_216.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_216, this.logic_uScript_BossBaseCreateBossEffect_name_216, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_216);
      this.local_cannon_smoke_Rcenter_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_216;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_216.Out;
      if ( test == true )
      {
         Relay_True_218();
      }
      
   }
   
   /// <summary>
   /// Rright break effect, reached from Relay_In_127. On Out it continues to the Rright smoke in
   /// Relay_In_206.
   /// </summary>
   private void Relay_In_217()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_217 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_217.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_217, this.logic_uScript_BossBaseCreateBossEffect_name_217, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_217);
      this.local_cannon_break_Rright_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_217;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_217.Out;
      if ( test == true )
      {
         Relay_In_206();
      }
      
   }
   
   /// <summary>
   /// Both the True and False versions continue to Relay_In_439 once
   /// local_Rcenter_cannon_break_System_Boolean is written.
   /// </summary>
   private void Relay_True_218()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_218.True(out this.logic_uScriptAct_SetBool_Target_218);
      this.local_Rcenter_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_218;
      bool test = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_218.Out;
      if ( test == true )
      {
         Relay_In_439();
      }
      
   }
   
   private void Relay_False_218()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_218.False(out this.logic_uScriptAct_SetBool_Target_218);
      this.local_Rcenter_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_218;
      bool test = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_218.Out;
      if ( test == true )
      {
         Relay_In_439();
      }
      
   }
   
   /// <summary>
   /// Both the True and False versions continue to Relay_In_458 once
   /// local_Rleft_cannon_break_System_Boolean is written.
   /// </summary>
   private void Relay_True_221()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_221.True(out this.logic_uScriptAct_SetBool_Target_221);
      this.local_Rleft_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_221;
      bool test = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_221.Out;
      if ( test == true )
      {
         Relay_In_458();
      }
      
   }
   
   private void Relay_False_221()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_221.False(out this.logic_uScriptAct_SetBool_Target_221);
      this.local_Rleft_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_221;
      bool test = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_221.Out;
      if ( test == true )
      {
         Relay_In_458();
      }
      
   }
   
   /// <summary>
   /// Rleft break effect, reached from Relay_In_129. On Out it continues to the Rleft smoke in
   /// Relay_In_212.
   /// </summary>
   private void Relay_In_222()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_222 = this.local_bossbase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_222.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_222, this.logic_uScript_BossBaseCreateBossEffect_name_222, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_222);
      this.local_cannon_break_Rleft_eff_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_222;
      bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_222.Out;
      if ( test == true )
      {
         Relay_In_212();
      }
      
   }
   
   /// <summary>
   /// Second rung of the signal dispatch, reached only after Relay_In_147 reported Different. A
   /// match with B_236 goes to Relay_In_849; otherwise control goes to Relay_In_922.
   /// </summary>
   private void Relay_In_236()
   {
      this.logic_uScriptCon_CompareString_A_236 = this.local_signal_System_String;
      this.logic_uScriptCon_CompareString_uScriptCon_CompareString_236.In(this.logic_uScriptCon_CompareString_A_236, this.logic_uScriptCon_CompareString_B_236);
      bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_236.Same;
      bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_236.Different;
      if ( test_0 == true )
      {
         Relay_In_849();
      }
      if ( test_1 == true )
      {
         Relay_In_922();
      }
   }
#endregion
}
