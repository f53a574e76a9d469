/*
 * Relay methods for a uScript node graph. Each Relay_* method copies graph locals into a node's
 * input fields, calls the node, copies its outputs back into locals and then calls further relays
 * according to which output flags the node raised. The largest block is a synchronous chain
 * started at Relay_In_755. It destroys three down smoke effects and then checks eight weak parts
 * one after another, reading each part's activity from local_bossbase_BossBase. When a part's
 * CompareBool reports true, the chain writes false to the matching *_break flag and destroys that
 * part's smoke before moving on. All state is held in the class's local_* and logic_* fields, so a
 * relay's result depends on which relays ran before it.
 */
using UnityEngine;

// uScript Class
public partial class boss_021_logic : uScriptLogic
{
   /// <summary>
   /// Logs the seventh part's activity that Relay_In_692 stored in local_719_System_Boolean, after
   /// Relay_In_742 has already run its whole branch.
   /// </summary>
   private void Relay_In_687()
   {
      {
         int index0 = 0;
         // An empty Target array would make the write to slot 0 throw IndexOutOfRangeException, so
         // it is grown to exactly one slot first. A longer array is left at its length and only
         // slot 0 is overwritten, so any later slots are logged with whatever they already held.
         if( logic_uScriptAct_Log_Target_687.Length <= 0 )
         {
            System.Array.Resize<object>( ref logic_uScriptAct_Log_Target_687, index0 + 1 );
         }
         // The bool is boxed into the object array. index0 ends at 1 but is not read again.
         logic_uScriptAct_Log_Target_687[index0++] = local_719_System_Boolean;
         logic_uScriptAct_Log_uScriptAct_Log_687.In( logic_uScriptAct_Log_Prefix_687, logic_uScriptAct_Log_Target_687, logic_uScriptAct_Log_Postfix_687 );
      }
   }
   
   /// <summary>
   /// Seventh weak-part check. It reads the activity of the part named by
   /// logic_uScript_BossBase014GetWeakActivity_name_692 into local_719. It runs only when the node
   /// raises Out, and it is reached from both branches of Relay_In_707 and from Relay_In_751.
   /// </summary>
   private void Relay_In_692()
   {

      logic_uScript_BossBase014GetWeakActivity_bossBase_692 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_692.In(logic_uScript_BossBase014GetWeakActivity_bossBase_692, logic_uScript_BossBase014GetWeakActivity_name_692, out logic_uScript_BossBase014GetWeakActivity_active_692);
      local_719_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_692;

      bool test_0 = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_692.Out;
      if (test_0 == true)
      {
         // The order matters. Relay_In_742 descends synchronously through the eighth check and its
         // logging, so Relay_In_687 writes its log only after all of that returns. local_719 is
         // not reassigned on that path, so the logged value is still this part's.
         Relay_In_742();
         Relay_In_687();
      }
   }
   
   /// <summary>
   /// Branches on the second part's value that Relay_In_726 stored in local_722. True clears
   /// local_Lleft_cannon_break through Relay_False_736 and destroys that smoke, then reaches
   /// Relay_In_703. False goes straight to Relay_In_703, so both outcomes converge on the third
   /// check.
   /// </summary>
   private void Relay_In_694()
   {

      logic_uScriptCon_CompareBool_Bool_694 = local_722_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_694.In(logic_uScriptCon_CompareBool_Bool_694);

      bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_694.True;
      bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_694.False;
      if (test_0 == true)
      {
         Relay_False_736();
      }
      
      // The false flag is tested separately rather than with else. If the node ever raised both
      // flags, Relay_In_703 and the rest of the chain would run twice, first after the smoke step
      // and then again from here.
      if (test_1 == true)
      {
         Relay_In_703();
      }
   }
   
   /// <summary>
   /// Eighth and last weak-part check. It is reached from Relay_In_742 directly or after the right
   /// rapid-gun smoke is destroyed by Relay_In_752. The value goes to local_743, is compared in
   /// Relay_In_721 and is then logged by Relay_In_716, in that order.
   /// </summary>
   private void Relay_In_697()
   {

      logic_uScript_BossBase014GetWeakActivity_bossBase_697 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_697.In(logic_uScript_BossBase014GetWeakActivity_bossBase_697, logic_uScript_BossBase014GetWeakActivity_name_697, out logic_uScript_BossBase014GetWeakActivity_active_697);
      local_743_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_697;

      bool test_0 = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_697.Out;
      if (test_0 == true)
      {
         Relay_In_721();
         Relay_In_716();
      }
   }
   
   /// <summary>
   /// Sets local_L_rapidgun_break to true and then destroys the left rapid-gun smoke. The weak-part
   /// chain uses only the False variant, but both variants end at Relay_In_753.
   /// </summary>
   private void Relay_True_698()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_698.True(out logic_uScriptAct_SetBool_Target_698);
      local_L_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_698;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_698.Out;
      if (test_0 == true)
      {
         Relay_In_753();
      }
   }
   
   /// <summary>
   /// Reached from Relay_In_721 when the left rapid gun reports true. It writes false to
   /// local_L_rapidgun_break and then destroys local_rapidgun_smoke_left_BossEffectBody.
   /// </summary>
   private void Relay_False_698()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_698.False(out logic_uScriptAct_SetBool_Target_698);
      local_L_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_698;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_698.Out;
      if (test_0 == true)
      {
         Relay_In_753();
      }
   }
   
   /// <summary>
   /// Same pattern for the Lcenter cannon. The flag value differs between the two variants, but
   /// both continue to Relay_In_745, so the smoke is destroyed whichever value is written.
   /// </summary>
   private void Relay_True_699()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_699.True(out logic_uScriptAct_SetBool_Target_699);
      local_Lcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_699;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_699.Out;
      if (test_0 == true)
      {
         Relay_In_745();
      }
   }
   
   /// <summary>
   /// Taken by Relay_In_717 when the first part reports true. It writes false to
   /// local_Lcenter_cannon_break, then Relay_In_745 destroys its smoke and resumes the chain at the
   /// second check.
   /// </summary>
   private void Relay_False_699()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_699.False(out logic_uScriptAct_SetBool_Target_699);
      local_Lcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_699;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_699.Out;
      if (test_0 == true)
      {
         Relay_In_745();
      }
   }
   
   /// <summary>
   /// Third weak-part check, storing into local_710. Like every check in the chain it tests only
   /// Out. If the node does not raise Out, the chain stops here and the remaining parts are neither
   /// compared nor cleaned up.
   /// </summary>
   private void Relay_In_703()
   {

      logic_uScript_BossBase014GetWeakActivity_bossBase_703 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_703.In(logic_uScript_BossBase014GetWeakActivity_bossBase_703, logic_uScript_BossBase014GetWeakActivity_name_703, out logic_uScript_BossBase014GetWeakActivity_active_703);
      local_710_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_703;

      bool test_0 = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_703.Out;
      if (test_0 == true)
      {
         Relay_In_708();
      }
   }
   
   /// <summary>
   /// Compares the sixth part's value (local_727, set by Relay_In_737). True clears
   /// local_Rright_cannon_break through Relay_False_723 and destroys that smoke before the seventh
   /// check. False jumps directly to Relay_In_692.
   /// </summary>
   private void Relay_In_707()
   {

      logic_uScriptCon_CompareBool_Bool_707 = local_727_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_707.In(logic_uScriptCon_CompareBool_Bool_707);

      bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_707.True;
      bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_707.False;
      if (test_0 == true)
      {
         Relay_False_723();
      }
      
      if (test_1 == true)
      {
         Relay_In_692();
      }
   }
   
   /// <summary>
   /// Compares local_710 from Relay_In_703. True runs Relay_False_718, which clears
   /// local_Lright_cannon_break and destroys its smoke through Relay_In_748. False skips to
   /// Relay_In_731. Both paths reach the fourth check.
   /// </summary>
   private void Relay_In_708()
   {

      logic_uScriptCon_CompareBool_Bool_708 = local_710_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_708.In(logic_uScriptCon_CompareBool_Bool_708);

      bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_708.True;
      bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_708.False;
      if (test_0 == true)
      {
         Relay_False_718();
      }
      
      if (test_1 == true)
      {
         Relay_In_731();
      }
   }
   
   /// <summary>
   /// Fifth weak-part check, storing into local_702 for Relay_In_739. It is reached from
   /// Relay_In_720's false branch or after Relay_In_749 destroys the Rcenter smoke.
   /// </summary>
   private void Relay_In_709()
   {

      logic_uScript_BossBase014GetWeakActivity_bossBase_709 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_709.In(logic_uScript_BossBase014GetWeakActivity_bossBase_709, logic_uScript_BossBase014GetWeakActivity_name_709, out logic_uScript_BossBase014GetWeakActivity_active_709);
      local_702_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_709;

      bool test_0 = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_709.Out;
      if (test_0 == true)
      {
         Relay_In_739();
      }
   }
   
   /// <summary>
   /// Writes true to local_Rleft_cannon_break and, like the False variant, continues to destroy the
   /// Rleft smoke in Relay_In_750.
   /// </summary>
   private void Relay_True_711()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_711.True(out logic_uScriptAct_SetBool_Target_711);
      local_Rleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_711;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_711.Out;
      if (test_0 == true)
      {
         Relay_In_750();
      }
   }
   
   /// <summary>
   /// Taken by Relay_In_739 when the fifth part reports true. It clears the Rleft flag, and
   /// Relay_In_750 destroys the smoke and moves on to the sixth check.
   /// </summary>
   private void Relay_False_711()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_711.False(out logic_uScriptAct_SetBool_Target_711);
      local_Rleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_711;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_711.Out;
      if (test_0 == true)
      {
         Relay_In_750();
      }
   }
   
   /// <summary>
   /// Logs local_743 once Relay_In_721 has returned, using the same grow-to-one-slot rule as
   /// Relay_In_687. Because this call sits deeper on the stack, its log is written before the one
   /// from Relay_In_687.
   /// </summary>
   private void Relay_In_716()
   {
      {
         int index0 = 0;
         if( logic_uScriptAct_Log_Target_716.Length <= 0 )
         {
            System.Array.Resize<object>( ref logic_uScriptAct_Log_Target_716, index0 + 1 );
         }
         logic_uScriptAct_Log_Target_716[index0++] = local_743_System_Boolean;
         logic_uScriptAct_Log_uScriptAct_Log_716.In( logic_uScriptAct_Log_Prefix_716, logic_uScriptAct_Log_Target_716, logic_uScriptAct_Log_Postfix_716 );
      }
   }
   
   /// <summary>
   /// First comparison in the weak-part chain, on local_735 from Relay_In_733. For example, if that
   /// part reports true, the path is Relay_False_699, then Relay_In_745, then Relay_In_726. If it
   /// reports false, the path is just Relay_In_726, and the Lcenter flag and smoke are left as they
   /// were.
   /// </summary>
   private void Relay_In_717()
   {

      logic_uScriptCon_CompareBool_Bool_717 = local_735_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_717.In(logic_uScriptCon_CompareBool_Bool_717);

      bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_717.True;
      bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_717.False;
      if (test_0 == true)
      {
         Relay_False_699();
      }
      
      if (test_1 == true)
      {
         Relay_In_726();
      }
   }
   
   /// <summary>
   /// Writes true to local_Lright_cannon_break, then destroys that smoke and continues to the
   /// fourth check, exactly as the False variant does.
   /// </summary>
   private void Relay_True_718()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_718.True(out logic_uScriptAct_SetBool_Target_718);
      local_Lright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_718;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_718.Out;
      if (test_0 == true)
      {
         Relay_In_748();
      }
   }
   
   /// <summary>
   /// Taken by Relay_In_708 when the third part reports true. It clears the Lright flag before
   /// Relay_In_748 destroys local_cannon_smoke_Lright_eff_BossEffectBody.
   /// </summary>
   private void Relay_False_718()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_718.False(out logic_uScriptAct_SetBool_Target_718);
      local_Lright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_718;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_718.Out;
      if (test_0 == true)
      {
         Relay_In_748();
      }
   }
   
   /// <summary>
   /// Fourth comparison, on local_728 from Relay_In_731. True clears local_Rcenter_cannon_break
   /// through Relay_False_729 and destroys its smoke. False goes to the fifth check at
   /// Relay_In_709.
   /// </summary>
   private void Relay_In_720()
   {

      logic_uScriptCon_CompareBool_Bool_720 = local_728_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_720.In(logic_uScriptCon_CompareBool_Bool_720);

      bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_720.True;
      bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_720.False;
      if (test_0 == true)
      {
         Relay_False_729();
      }
      
      if (test_1 == true)
      {
         Relay_In_709();
      }
   }
   
   /// <summary>
   /// Only the True output of this comparison is wired. When the left rapid gun reports false,
   /// nothing is cleared or destroyed, and control returns to Relay_In_697, which still logs the
   /// value.
   /// </summary>
   private void Relay_In_721()
   {

      logic_uScriptCon_CompareBool_Bool_721 = local_743_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_721.In(logic_uScriptCon_CompareBool_Bool_721);

      bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_721.True;
      if (test_0 == true)
      {
         Relay_False_698();
      }
   }
   
   /// <summary>
   /// Writes true to local_Rright_cannon_break and continues to Relay_In_751, which destroys the
   /// smoke and starts the seventh check.
   /// </summary>
   private void Relay_True_723()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_723.True(out logic_uScriptAct_SetBool_Target_723);
      local_Rright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_723;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_723.Out;
      if (test_0 == true)
      {
         Relay_In_751();
      }
   }
   
   /// <summary>
   /// Taken by Relay_In_707 when the sixth part reports true. It writes false to the Rright flag
   /// before Relay_In_751 destroys its smoke.
   /// </summary>
   private void Relay_False_723()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_723.False(out logic_uScriptAct_SetBool_Target_723);
      local_Rright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_723;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_723.Out;
      if (test_0 == true)
      {
         Relay_In_751();
      }
   }
   
   /// <summary>
   /// Writes true to local_R_rapidgun_break and, like the False variant, destroys the right
   /// rapid-gun smoke and then runs the eighth check.
   /// </summary>
   private void Relay_True_724()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_724.True(out logic_uScriptAct_SetBool_Target_724);
      local_R_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_724;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_724.Out;
      if (test_0 == true)
      {
         Relay_In_752();
      }
   }
   
   /// <summary>
   /// Taken by Relay_In_742 when the seventh part reports true. It clears local_R_rapidgun_break,
   /// then Relay_In_752 destroys local_rapidgun_smoke_right_BossEffectBody and continues to
   /// Relay_In_697.
   /// </summary>
   private void Relay_False_724()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_724.False(out logic_uScriptAct_SetBool_Target_724);
      local_R_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_724;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_724.Out;
      if (test_0 == true)
      {
         Relay_In_752();
      }
   }
   
   /// <summary>
   /// Second weak-part check, storing into local_722 for Relay_In_694. It is reached from the false
   /// branch of Relay_In_717 or after Relay_In_745 destroys the Lcenter smoke.
   /// </summary>
   private void Relay_In_726()
   {

      logic_uScript_BossBase014GetWeakActivity_bossBase_726 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_726.In(logic_uScript_BossBase014GetWeakActivity_bossBase_726, logic_uScript_BossBase014GetWeakActivity_name_726, out logic_uScript_BossBase014GetWeakActivity_active_726);
      local_722_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_726;

      bool test_0 = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_726.Out;
      if (test_0 == true)
      {
         Relay_In_694();
      }
   }
   
   /// <summary>
   /// Writes true to local_Rcenter_cannon_break and continues to Relay_In_749, the same destroy
   /// step the False variant uses.
   /// </summary>
   private void Relay_True_729()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_729.True(out logic_uScriptAct_SetBool_Target_729);
      local_Rcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_729;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_729.Out;
      if (test_0 == true)
      {
         Relay_In_749();
      }
   }
   
   /// <summary>
   /// Taken by Relay_In_720 when the fourth part reports true. It clears the Rcenter flag before
   /// the smoke is destroyed and the fifth check runs.
   /// </summary>
   private void Relay_False_729()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_729.False(out logic_uScriptAct_SetBool_Target_729);
      local_Rcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_729;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_729.Out;
      if (test_0 == true)
      {
         Relay_In_749();
      }
   }
   
   /// <summary>
   /// Fourth weak-part check, storing into local_728. It is reached from Relay_In_708's false
   /// branch or after Relay_In_748.
   /// </summary>
   private void Relay_In_731()
   {

      logic_uScript_BossBase014GetWeakActivity_bossBase_731 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_731.In(logic_uScript_BossBase014GetWeakActivity_bossBase_731, logic_uScript_BossBase014GetWeakActivity_name_731, out logic_uScript_BossBase014GetWeakActivity_active_731);
      local_728_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_731;

      bool test_0 = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_731.Out;
      if (test_0 == true)
      {
         Relay_In_720();
      }
   }
   
   /// <summary>
   /// First weak-part check. It is entered from Relay_In_758 once the three down smokes have been
   /// destroyed, and it stores the part's activity in local_735 for Relay_In_717.
   /// </summary>
   private void Relay_In_733()
   {

      logic_uScript_BossBase014GetWeakActivity_bossBase_733 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_733.In(logic_uScript_BossBase014GetWeakActivity_bossBase_733, logic_uScript_BossBase014GetWeakActivity_name_733, out logic_uScript_BossBase014GetWeakActivity_active_733);
      local_735_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_733;

      bool test_0 = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_733.Out;
      if (test_0 == true)
      {
         Relay_In_717();
      }
   }
   
   /// <summary>
   /// Writes true to local_Lleft_cannon_break and still destroys that smoke through Relay_In_746
   /// before the third check.
   /// </summary>
   private void Relay_True_736()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_736.True(out logic_uScriptAct_SetBool_Target_736);
      local_Lleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_736;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_736.Out;
      if (test_0 == true)
      {
         Relay_In_746();
      }
   }
   
   /// <summary>
   /// Taken by Relay_In_694 when the second part reports true. It clears the Lleft flag, destroys
   /// its smoke and resumes at Relay_In_703.
   /// </summary>
   private void Relay_False_736()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_736.False(out logic_uScriptAct_SetBool_Target_736);
      local_Lleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_736;


      bool test_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_736.Out;
      if (test_0 == true)
      {
         Relay_In_746();
      }
   }
   
   /// <summary>
   /// Sixth weak-part check, storing into local_727 for Relay_In_707. It is reached from
   /// Relay_In_739's false branch or after Relay_In_750.
   /// </summary>
   private void Relay_In_737()
   {

      logic_uScript_BossBase014GetWeakActivity_bossBase_737 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_737.In(logic_uScript_BossBase014GetWeakActivity_bossBase_737, logic_uScript_BossBase014GetWeakActivity_name_737, out logic_uScript_BossBase014GetWeakActivity_active_737);
      local_727_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_737;

      bool test_0 = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_737.Out;
      if (test_0 == true)
      {
         Relay_In_707();
      }
   }
   
   /// <summary>
   /// Compares local_702 from Relay_In_709. True clears local_Rleft_cannon_break and destroys its
   /// smoke before the sixth check. False goes directly to Relay_In_737.
   /// </summary>
   private void Relay_In_739()
   {

      logic_uScriptCon_CompareBool_Bool_739 = local_702_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_739.In(logic_uScriptCon_CompareBool_Bool_739);

      bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_739.True;
      bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_739.False;
      if (test_0 == true)
      {
         Relay_False_711();
      }
      
      if (test_1 == true)
      {
         Relay_In_737();
      }
   }
   
   /// <summary>
   /// Compares the seventh part's value in local_719. True clears local_R_rapidgun_break and
   /// destroys the right rapid-gun smoke before the eighth check. False goes straight to
   /// Relay_In_697. Either way, the whole eighth check finishes before this relay returns.
   /// </summary>
   private void Relay_In_742()
   {

      logic_uScriptCon_CompareBool_Bool_742 = local_719_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_742.In(logic_uScriptCon_CompareBool_Bool_742);

      bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_742.True;
      bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_742.False;
      if (test_0 == true)
      {
         Relay_False_724();
      }
      
      if (test_1 == true)
      {
         Relay_In_697();
      }
   }
   
   /// <summary>
   /// Cannon smoke destroy step. It passes the stored effect body to the destroy node and, on Out,
   /// resumes at the next weak-part check. Relays 745 to 751 all follow this pattern, each resuming
   /// at a different check.
   /// </summary>
   private void Relay_In_745()
   {

      // The body is taken from the class field at call time, so it is whatever reference was last
      // stored there.
      logic_uScript_BossBaseDestroyBossEffect_effectBody_745 = local_cannon_smoke_Lcenter_eff_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_745.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_745);

      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_745.Out;
      if (test_0 == true)
      {
         Relay_In_726();
      }
   }
   
   /// <summary>
   /// Destroys the Lleft cannon smoke and resumes at the third check, Relay_In_703.
   /// </summary>
   private void Relay_In_746()
   {

      logic_uScript_BossBaseDestroyBossEffect_effectBody_746 = local_cannon_smoke_Lleft_eff_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_746.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_746);

      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_746.Out;
      if (test_0 == true)
      {
         Relay_In_703();
      }
   }
   
   /// <summary>
   /// Destroys the Lright cannon smoke and resumes at the fourth check, Relay_In_731.
   /// </summary>
   private void Relay_In_748()
   {

      logic_uScript_BossBaseDestroyBossEffect_effectBody_748 = local_cannon_smoke_Lright_eff_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_748.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_748);

      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_748.Out;
      if (test_0 == true)
      {
         Relay_In_731();
      }
   }
   
   /// <summary>
   /// Destroys the Rcenter cannon smoke and resumes at the fifth check, Relay_In_709.
   /// </summary>
   private void Relay_In_749()
   {

      logic_uScript_BossBaseDestroyBossEffect_effectBody_749 = local_cannon_smoke_Rcenter_eff_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_749.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_749);

      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_749.Out;
      if (test_0 == true)
      {
         Relay_In_709();
      }
   }
   
   /// <summary>
   /// Destroys the Rleft cannon smoke and resumes at the sixth check, Relay_In_737.
   /// </summary>
   private void Relay_In_750()
   {

      logic_uScript_BossBaseDestroyBossEffect_effectBody_750 = local_cannon_smoke_Rleft_eff_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_750.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_750);

      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_750.Out;
      if (test_0 == true)
      {
         Relay_In_737();
      }
   }
   
   /// <summary>
   /// Destroys the Rright cannon smoke and resumes at the seventh check, Relay_In_692.
   /// </summary>
   private void Relay_In_751()
   {

      logic_uScript_BossBaseDestroyBossEffect_effectBody_751 = local_cannon_smoke_Rright_eff_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_751.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_751);

      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_751.Out;
      if (test_0 == true)
      {
         Relay_In_692();
      }
   }
   
   /// <summary>
   /// Destroys the right rapid-gun smoke and resumes at the eighth check, Relay_In_697.
   /// </summary>
   private void Relay_In_752()
   {

      logic_uScript_BossBaseDestroyBossEffect_effectBody_752 = local_rapidgun_smoke_right_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_752.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_752);

      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_752.Out;
      if (test_0 == true)
      {
         Relay_In_697();
      }
   }
   
   /// <summary>
   /// Last step of the weak-part chain. It destroys the left rapid-gun smoke and tests no output,
   /// so control unwinds back up the call stack, letting Relay_In_716 and then Relay_In_687 write
   /// their logs.
   /// </summary>
   private void Relay_In_753()
   {

      logic_uScript_BossBaseDestroyBossEffect_effectBody_753 = local_rapidgun_smoke_left_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_753.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_753);


   }
   
   /// <summary>
   /// Starts the smoke teardown chain. Three destroy relays run in sequence for local_down_smoke_1,
   /// 2 and 3, each gated on the previous node's Out, before the first weak-part check at
   /// Relay_In_733.
   /// </summary>
   private void Relay_In_755()
   {

      logic_uScript_BossBaseDestroyBossEffect_effectBody_755 = local_down_smoke_1_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_755.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_755);

      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_755.Out;
      if (test_0 == true)
      {
         Relay_In_757();
      }
   }
   
   private void Relay_In_757()
   {

      logic_uScript_BossBaseDestroyBossEffect_effectBody_757 = local_down_smoke_2_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_757.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_757);

      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_757.Out;
      if (test_0 == true)
      {
         Relay_In_758();
      }
   }
   
   private void Relay_In_758()
   {

      logic_uScript_BossBaseDestroyBossEffect_effectBody_758 = local_down_smoke_3_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_758.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_758);

      bool test_0 = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_758.Out;
      if (test_0 == true)
      {
         Relay_In_733();
      }
   }
   
   /// <summary>
   /// Tests whether the Mecanim state identified by local_hash_System_Int32 matches the state named
   /// in logic_uScript_MecanimStateIs_name_760. Yes logs through Relay_In_762 and No continues at
   /// Relay_In_151. The two flags are tested independently.
   /// </summary>
   private void Relay_In_760()
   {

      logic_uScript_MecanimStateIs_hash_760 = local_hash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_760.In(logic_uScript_MecanimStateIs_hash_760, logic_uScript_MecanimStateIs_name_760, logic_uScript_MecanimStateIs_hostOnly_760);

      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_760.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_760.No;
      if (test_0 == true)
      {
         Relay_In_762();
      }
      
      if (test_1 == true)
      {
         Relay_In_151();
      }
   }
   
   /// <summary>
   /// Logs the fixed Prefix, Target and Postfix fields as they are. Unlike Relay_In_687, it copies
   /// no graph local into Target first.
   /// </summary>
   private void Relay_In_762()
   {
      logic_uScriptAct_Log_uScriptAct_Log_762.In( logic_uScriptAct_Log_Prefix_762, logic_uScriptAct_Log_Target_762, logic_uScriptAct_Log_Postfix_762 );
   }
   
   /// <summary>
   /// Same fixed-field log as Relay_In_762, using the fields numbered 763.
   /// </summary>
   private void Relay_In_763()
   {
      logic_uScriptAct_Log_uScriptAct_Log_763.In( logic_uScriptAct_Log_Prefix_763, logic_uScriptAct_Log_Target_763, logic_uScriptAct_Log_Postfix_763 );
   }
   
   /// <summary>
   /// Follow-up for node 764. It calls Relay_In_1 and then Relay_SendSignal_1125, in that order.
   /// </summary>
   private void Relay_Finished_764()
   {
      Relay_In_1();
      Relay_SendSignal_1125();
   }
   
   /// <summary>
   /// Hands the current local_bossbase_BossBase to the nested boss_021_first_contact graph and
   /// calls its _Start. No output is tested here.
   /// </summary>
   private void Relay__Start_764()
   {

      logic_boss_021_first_contact_bossBase_764 = local_bossbase_BossBase;
      logic_boss_021_first_contact_boss_021_first_contact_764._Start(logic_boss_021_first_contact_bossBase_764);
   }
   
   /// <summary>
   /// Writes true to local_R_rapidgun_break and stops there. Unlike Relay_True_724, it destroys no
   /// smoke and runs no check.
   /// </summary>
   private void Relay_True_765()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_765.True(out logic_uScriptAct_SetBool_Target_765);
      local_R_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_765;


   }
   
   /// <summary>
   /// Writes false to local_R_rapidgun_break with no follow-up relay.
   /// </summary>
   private void Relay_False_765()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_765.False(out logic_uScriptAct_SetBool_Target_765);
      local_R_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_765;


   }
   
   /// <summary>
   /// Writes true to local_L_rapidgun_break with no follow-up. The smoke is left alone, unlike
   /// Relay_True_698.
   /// </summary>
   private void Relay_True_766()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_766.True(out logic_uScriptAct_SetBool_Target_766);
      local_L_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_766;


   }
   
   /// <summary>
   /// Writes false to local_L_rapidgun_break with no follow-up relay.
   /// </summary>
   private void Relay_False_766()
   {

      logic_uScriptAct_SetBool_uScriptAct_SetBool_766.False(out logic_uScriptAct_SetBool_Target_766);
      local_L_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_766;


   }
   
   /// <summary>
   /// Another Mecanim state test on local_hash_System_Int32. Yes continues at Relay_In_1133 and No
   /// at Relay_In_40.
   /// </summary>
   private void Relay_In_769()
   {

      logic_uScript_MecanimStateIs_hash_769 = local_hash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_769.In(logic_uScript_MecanimStateIs_hash_769, logic_uScript_MecanimStateIs_name_769, logic_uScript_MecanimStateIs_hostOnly_769);

      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_769.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_769.No;
      if (test_0 == true)
      {
         Relay_In_1133();
      }
      
      if (test_1 == true)
      {
         Relay_In_40();
      }
   }
   
   /// <summary>
   /// Sends the signal named in signalName_771 to objectToSignal_771. Both come from node fields
   /// rather than graph locals, and nothing follows.
   /// </summary>
   private void Relay_SendSignal_771()
   {

      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_771.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_771, logic_uScriptAct_SendSignal_signalName_771);
   }
   
   /// <summary>
   /// Draws a random int between Min_772 and Max_772 into local_773_System_Int32, then continues at
   /// Relay_In_1025 when Out is raised.
   /// </summary>
   private void Relay_In_772()
   {

      logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_772.In(logic_uScriptAct_SetRandomInt_Min_772, logic_uScriptAct_SetRandomInt_Max_772, out logic_uScriptAct_SetRandomInt_TargetInt_772);
      local_773_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_772;

      bool test_0 = logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_772.Out;
      if (test_0 == true)
      {
         Relay_In_1025();
      }
   }
   
   /// <summary>
   /// Creates the boss effect named by name_776 on local_bossbase_BossBase and stores the returned
   /// body in local_HeadLaserCharge_BossEffectBody, overwriting any body held there before. It then
   /// continues at Relay_In_1127 on Out.
   /// </summary>
   private void Relay_In_776()
   {

      logic_uScript_BossBaseCreateBossEffect_bossBase_776 = local_bossbase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_776.In(logic_uScript_BossBaseCreateBossEffect_bossBase_776, logic_uScript_BossBaseCreateBossEffect_name_776, out logic_uScript_BossBaseCreateBossEffect_effectBody_776);
      local_HeadLaserCharge_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_776;

      bool test_0 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_776.Out;
      if (test_0 == true)
      {
         Relay_In_1127();
      }
   }
   
   /// <summary>
   /// Asks the boss for a random target point. Found continues at Relay_In_791 and NotFound at
   /// Relay_In_792.
   /// </summary>
   private void Relay_In_780()
   {

      logic_uScript_BossBaseFindTargetRandom_bossBase_780 = local_bossbase_BossBase;
      // The ref point is seeded from local_793 and copied back after the call. If the node leaves
      // it untouched, local_793 keeps its previous value.
      logic_uScript_BossBaseFindTargetRandom_point_780 = local_793_UnityEngine_Vector3;
      logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_780.In(logic_uScript_BossBaseFindTargetRandom_bossBase_780, logic_uScript_BossBaseFindTargetRandom_hostOnly_780, ref logic_uScript_BossBaseFindTargetRandom_point_780);
      local_793_UnityEngine_Vector3 = logic_uScript_BossBaseFindTargetRandom_point_780;

      bool test_0 = logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_780.Found;
      bool test_1 = logic_uScript_BossBaseFindTargetRandom_uScript_BossBaseFindTargetRandom_780.NotFound;
      if (test_0 == true)
      {
         Relay_In_791();
      }
      
      if (test_1 == true)
      {
         Relay_In_792();
      }
   }
   
   /// <summary>
   /// First of two chained state tests on local_hash_System_Int32. Yes goes to Relay_In_967. No
   /// falls through to Relay_In_786, where Yes goes to Relay_In_805 and No to Relay_In_327, so
   /// three different outcomes are possible.
   /// </summary>
   private void Relay_In_782()
   {

      logic_uScript_MecanimStateIs_hash_782 = local_hash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_782.In(logic_uScript_MecanimStateIs_hash_782, logic_uScript_MecanimStateIs_name_782, logic_uScript_MecanimStateIs_hostOnly_782);

      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_782.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_782.No;
      if (test_0 == true)
      {
         Relay_In_967();
      }
      
      if (test_1 == true)
      {
         Relay_In_786();
      }
   }
   
   private void Relay_In_786()
   {

      logic_uScript_MecanimStateIs_hash_786 = local_hash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_786.In(logic_uScript_MecanimStateIs_hash_786, logic_uScript_MecanimStateIs_name_786, logic_uScript_MecanimStateIs_hostOnly_786);

      bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_786.Yes;
      bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_786.No;
      if (test_0 == true)
      {
         Relay_In_805();
      }
      
      if (test_1 == true)
      {
         Relay_In_327();
      }
   }
   
   /// <summary>
   /// Drives the fixed delay node with its stored Duration, SingleFrame and StopSignal. AfterDelay
   /// continues at Relay_In_795, while Stopped runs Relay_In_1022 and then Relay_In_1023.
   /// </summary>
   private void Relay_In_788()
   {

      logic_uScript_DelayFixed_uScript_DelayFixed_788.In(logic_uScript_DelayFixed_Duration_788, logic_uScript_DelayFixed_SingleFrame_788, logic_uScript_DelayFixed_StopSignal_788);
      // Set after every call, regardless of which output the node raised.
      logic_uScript_DelayFixed_DrivenDelay_788 = true;

      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_788.AfterDelay;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_788.Stopped;
      if (test_0 == true)
      {
         Relay_In_795();
      }
      
      if (test_1 == true)
      {
         Relay_In_1022();
         Relay_In_1023();
      }
   }
   
   /// <summary>
   /// Stops the same delay node with the same arguments and handles its outputs exactly as
   /// Relay_In_788 does. A Stopped result therefore runs Relay_In_1022 and Relay_In_1023 from here
   /// as well.
   /// </summary>
   private void Relay_Stop_788()
   {

      logic_uScript_DelayFixed_uScript_DelayFixed_788.Stop(logic_uScript_DelayFixed_Duration_788, logic_uScript_DelayFixed_SingleFrame_788, logic_uScript_DelayFixed_StopSignal_788);
      logic_uScript_DelayFixed_DrivenDelay_788 = true;

      bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_788.AfterDelay;
      bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_788.Stopped;
      if (test_0 == true)
      {
         Relay_In_795();
      }
      
      if (test_1 == true)
      {
         Relay_In_1022();
         Relay_In_1023();
      }
   }
}
