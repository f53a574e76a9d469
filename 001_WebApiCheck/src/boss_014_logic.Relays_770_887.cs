using UnityEngine;

public partial class boss_014_logic : uScriptLogic
{
      
   /// <summary>
   /// Passes the left front-cannon rapid gun with value_770 to its set-active node. Relay_In_847
   /// passes the same gun field to a separate node instance with its own value field, so changing
   /// value_770 does not affect that path.
   /// </summary>
   private void Relay_In_770()
   {
      logic_uScript_BossBase014SetActiveRapidGun_instance_770 = local_R_frontcannon_left_BossObject_01_0014_RapidGun;
      logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_770.In(logic_uScript_BossBase014SetActiveRapidGun_instance_770, logic_uScript_BossBase014SetActiveRapidGun_value_770);
      //Pass Through Variable.
      
      bool test = logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_770.Out;
      // Out gates the continuation: if the node leaves it false, Relay_In_235 is not reached from
      // this entry.
      if ( true == test )
      {
         Relay_In_235();
      }
   }
   
   /// <summary>
   /// Reads the boss posture into three out fields but keeps only the position in a shared local.
   /// Rotation and forward stay in the node's fields and are not used by this relay.
   /// </summary>
   private void Relay_In_776()
   {
      logic_uScript_BossBaseGetPosture_bossBase_776 = local_bossbase_BossBase;
      logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_776.In(logic_uScript_BossBaseGetPosture_bossBase_776, out logic_uScript_BossBaseGetPosture_position_776, out logic_uScript_BossBaseGetPosture_rotation_776, out logic_uScript_BossBaseGetPosture_forword_776);
      // The position must be in local_780 before Relay_In_777 runs, because 777 reads this local
      // and not the posture node's output field.
      local_780_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_776;
      
      bool test = logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_776.Out;
      if ( true == test )
      {
         Relay_In_777();
      }
   }
   
   /// <summary>
   /// Sends the position saved by Relay_In_776 to the camera focus node, together with the zoom and
   /// smooth fields held for node 777.
   /// </summary>
   private void Relay_In_777()
   {
      logic_uScript_SetCameraFocus_position_777 = local_780_UnityEngine_Vector3;
      logic_uScript_SetCameraFocus_uScript_SetCameraFocus_777.In(logic_uScript_SetCameraFocus_position_777, logic_uScript_SetCameraFocus_zoom_777, logic_uScript_SetCameraFocus_smooth_777);
      //run Immediate.
      bool test = logic_uScript_SetCameraFocus_uScript_SetCameraFocus_777.Immediate;
      // The continuation depends on Immediate instead of Out, so Relay_In_185 runs only when the
      // focus node reports its immediate output.
      if ( true == test )
      {
         Relay_In_185();
      }
   }
   
   /// <summary>
   /// First check of the weak-part chain. It asks the activity node about the part named by
   /// name_781 and stores the answer in local_783 for the comparison in Relay_In_784.
   /// </summary>
   private void Relay_In_781()
   {
      logic_uScript_BossBase014GetWeakActivity_bossBase_781 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_781.In(logic_uScript_BossBase014GetWeakActivity_bossBase_781, logic_uScript_BossBase014GetWeakActivity_name_781, out logic_uScript_BossBase014GetWeakActivity_active_781);
      // The reading is stored before the Out test, so local_783 is updated even if the chain stops
      // here.
      local_783_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_781;
      
      bool test = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_781.Out;
      if ( true == test )
      {
         Relay_In_784();
      }
   }
   
   /// <summary>
   /// Branches on the first part's reading. A true reading skips straight to the second part check;
   /// a false reading takes the break path for that part.
   /// </summary>
   private void Relay_In_784()
   {
      logic_uScriptCon_CompareBool_Bool_784 = local_783_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_784.In(logic_uScriptCon_CompareBool_Bool_784);
      //Branch if False or True.
      bool branchTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_784.True;
      bool inverseTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_784.False;
      // The True and False flags are tested one after the other. If the node ever set both, the
      // true branch and its entire downstream chain would finish before the false branch started.
      if ( true == branchTest )
      {
         Relay_In_790();
      }
      if ( true == inverseTest )
      {
         Relay_True_785();
      }
   }
   
   /// <summary>
   /// Break path for the first part. The SetBool node writes true into Target_785, the value is
   /// copied into local_Lcenter_cannon_break, and Relay_In_801 then creates the smoke effect.
   /// </summary>
   private void Relay_True_785()
   {
      // The target is an out field shared with Relay_False_785, so whichever entry runs last
      // decides the flag's value.
      logic_uScriptAct_SetBool_uScriptAct_SetBool_785.True(out logic_uScriptAct_SetBool_Target_785);
      local_Lcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_785;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_785.Out;
      if ( true == test )
      {
         Relay_In_801();
      }
   }
   
   /// <summary>
   /// Uses the same SetBool node and target field as Relay_True_785 but writes false. It continues
   /// into the same effect creation at Relay_In_801, so the smoke effect is created whichever value
   /// was written.
   /// </summary>
   private void Relay_False_785()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_785.False(out logic_uScriptAct_SetBool_Target_785);
      local_Lcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_785;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_785.Out;
      if ( true == test )
      {
         Relay_In_801();
      }
   }
   
   /// <summary>
   /// Branches on the second part's reading in local_791. True moves on to the third check at
   /// Relay_In_797; false marks the left part broken through Relay_True_792.
   /// </summary>
   private void Relay_In_789()
   {
      logic_uScriptCon_CompareBool_Bool_789 = local_791_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_789.In(logic_uScriptCon_CompareBool_Bool_789);
      //Branch if False or True.
      bool branchTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_789.True;
      bool inverseTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_789.False;
      if ( true == branchTest )
      {
         Relay_In_797();
      }
      if ( true == inverseTest )
      {
         Relay_True_792();
      }
   }
   
   /// <summary>
   /// Second part check. It is also where the first part's break path rejoins after its effect is
   /// created, so the next part is checked whatever the first part's result was.
   /// </summary>
   private void Relay_In_790()
   {
      logic_uScript_BossBase014GetWeakActivity_bossBase_790 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_790.In(logic_uScript_BossBase014GetWeakActivity_bossBase_790, logic_uScript_BossBase014GetWeakActivity_name_790, out logic_uScript_BossBase014GetWeakActivity_active_790);
      // Relay_In_789 compares local_791, so this assignment must come before that call.
      local_791_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_790;
      
      bool test = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_790.Out;
      if ( true == test )
      {
         Relay_In_789();
      }
   }
   
   /// <summary>
   /// Sets local_Lleft_cannon_break to true, then creates the matching smoke effect at
   /// Relay_In_804.
   /// </summary>
   private void Relay_True_792()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_792.True(out logic_uScriptAct_SetBool_Target_792);
      local_Lleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_792;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_792.Out;
      if ( true == test )
      {
         Relay_In_804();
      }
   }
   
   /// <summary>
   /// Writes false into the same flag through node 792's shared target field, then still creates
   /// the Lleft smoke effect.
   /// </summary>
   private void Relay_False_792()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_792.False(out logic_uScriptAct_SetBool_Target_792);
      local_Lleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_792;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_792.Out;
      if ( true == test )
      {
         Relay_In_804();
      }
   }
   
   /// <summary>
   /// Branches on the third reading in local_794. True goes to the fourth check at Relay_In_813;
   /// false takes the Lright break path.
   /// </summary>
   private void Relay_In_795()
   {
      logic_uScriptCon_CompareBool_Bool_795 = local_794_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_795.In(logic_uScriptCon_CompareBool_Bool_795);
      //Branch if False or True.
      bool branchTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_795.True;
      bool inverseTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_795.False;
      if ( true == branchTest )
      {
         Relay_In_813();
      }
      if ( true == inverseTest )
      {
         Relay_True_798();
      }
   }
   
   /// <summary>
   /// Third part check. Both the true branch of Relay_In_789 and the Lleft effect creation at
   /// Relay_In_804 arrive here.
   /// </summary>
   private void Relay_In_797()
   {
      logic_uScript_BossBase014GetWeakActivity_bossBase_797 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_797.In(logic_uScript_BossBase014GetWeakActivity_bossBase_797, logic_uScript_BossBase014GetWeakActivity_name_797, out logic_uScript_BossBase014GetWeakActivity_active_797);
      local_794_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_797;
      
      bool test = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_797.Out;
      if ( true == test )
      {
         Relay_In_795();
      }
   }
   
   /// <summary>
   /// Sets local_Lright_cannon_break to true, then creates the Lright smoke effect.
   /// </summary>
   private void Relay_True_798()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_798.True(out logic_uScriptAct_SetBool_Target_798);
      local_Lright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_798;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_798.Out;
      if ( true == test )
      {
         Relay_In_805();
      }
   }
   
   /// <summary>
   /// Writes false into the Lright break flag and still continues to the Lright effect creation.
   /// </summary>
   private void Relay_False_798()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_798.False(out logic_uScriptAct_SetBool_Target_798);
      local_Lright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_798;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_798.Out;
      if ( true == test )
      {
         Relay_In_805();
      }
   }
   
   /// <summary>
   /// Creates the effect named by name_801 on the boss and stores the returned body in the Lcenter
   /// smoke field, replacing any body stored there by an earlier pass. It then rejoins the chain at
   /// the second part check.
   /// </summary>
   private void Relay_In_801()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_801 = local_bossbase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_801.In(logic_uScript_BossBaseCreateBossEffect_bossBase_801, logic_uScript_BossBaseCreateBossEffect_name_801, out logic_uScript_BossBaseCreateBossEffect_effectBody_801);
      local_cannon_smoke_Lcenter_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_801;
      
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_801.Out;
      if ( true == test )
      {
         Relay_In_790();
      }
   }
   
   /// <summary>
   /// Creates the Lleft smoke effect and rejoins the chain at the third part check, Relay_In_797.
   /// </summary>
   private void Relay_In_804()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_804 = local_bossbase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_804.In(logic_uScript_BossBaseCreateBossEffect_bossBase_804, logic_uScript_BossBaseCreateBossEffect_name_804, out logic_uScript_BossBaseCreateBossEffect_effectBody_804);
      local_cannon_smoke_Lleft_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_804;
      
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_804.Out;
      if ( true == test )
      {
         Relay_In_797();
      }
   }
   
   /// <summary>
   /// Stores its effect body in local_cannon_smoke_Lright_eff, the same field that Relay_In_887
   /// later hands to the destroy node. If this relay never runs, 887 destroys whatever that field
   /// held before.
   /// </summary>
   private void Relay_In_805()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_805 = local_bossbase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_805.In(logic_uScript_BossBaseCreateBossEffect_bossBase_805, logic_uScript_BossBaseCreateBossEffect_name_805, out logic_uScript_BossBaseCreateBossEffect_effectBody_805);
      local_cannon_smoke_Lright_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_805;
      
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_805.Out;
      if ( true == test )
      {
         Relay_In_813();
      }
   }
   
   /// <summary>
   /// Branches on the fourth reading in local_814. True goes to the fifth check at Relay_In_822;
   /// false marks the right-center cannon broken.
   /// </summary>
   private void Relay_In_812()
   {
      logic_uScriptCon_CompareBool_Bool_812 = local_814_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_812.In(logic_uScriptCon_CompareBool_Bool_812);
      //Branch if False or True.
      bool branchTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_812.True;
      bool inverseTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_812.False;
      if ( true == branchTest )
      {
         Relay_In_822();
      }
      if ( true == inverseTest )
      {
         Relay_True_815();
      }
   }
   
   /// <summary>
   /// Fourth part check, reached from the true branch of Relay_In_795 or after the Lright effect is
   /// created.
   /// </summary>
   private void Relay_In_813()
   {
      logic_uScript_BossBase014GetWeakActivity_bossBase_813 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_813.In(logic_uScript_BossBase014GetWeakActivity_bossBase_813, logic_uScript_BossBase014GetWeakActivity_name_813, out logic_uScript_BossBase014GetWeakActivity_active_813);
      local_814_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_813;
      
      bool test = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_813.Out;
      if ( true == test )
      {
         Relay_In_812();
      }
   }
   
   /// <summary>
   /// Sets local_Rcenter_cannon_break to true, then creates the Rcenter smoke effect at
   /// Relay_In_816.
   /// </summary>
   private void Relay_True_815()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_815.True(out logic_uScriptAct_SetBool_Target_815);
      local_Rcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_815;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_815.Out;
      if ( true == test )
      {
         Relay_In_816();
      }
   }
   
   /// <summary>
   /// Writes false into the Rcenter break flag through the shared target field, then creates the
   /// same effect.
   /// </summary>
   private void Relay_False_815()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_815.False(out logic_uScriptAct_SetBool_Target_815);
      local_Rcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_815;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_815.Out;
      if ( true == test )
      {
         Relay_In_816();
      }
   }
   
   /// <summary>
   /// Creates the Rcenter smoke effect and rejoins the chain at the fifth part check.
   /// </summary>
   private void Relay_In_816()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_816 = local_bossbase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_816.In(logic_uScript_BossBaseCreateBossEffect_bossBase_816, logic_uScript_BossBaseCreateBossEffect_name_816, out logic_uScript_BossBaseCreateBossEffect_effectBody_816);
      local_cannon_smoke_Rcenter_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_816;
      
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_816.Out;
      if ( true == test )
      {
         Relay_In_822();
      }
   }
   
   /// <summary>
   /// Creates the Rleft smoke effect, then rejoins at the sixth part check, Relay_In_832.
   /// </summary>
   private void Relay_In_817()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_817 = local_bossbase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_817.In(logic_uScript_BossBaseCreateBossEffect_bossBase_817, logic_uScript_BossBaseCreateBossEffect_name_817, out logic_uScript_BossBaseCreateBossEffect_effectBody_817);
      local_cannon_smoke_Rleft_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_817;
      
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_817.Out;
      if ( true == test )
      {
         Relay_In_832();
      }
   }
   
   /// <summary>
   /// Branches on the fifth reading in local_819. True goes to Relay_In_832; false marks the
   /// right-left cannon broken.
   /// </summary>
   private void Relay_In_820()
   {
      logic_uScriptCon_CompareBool_Bool_820 = local_819_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_820.In(logic_uScriptCon_CompareBool_Bool_820);
      //Branch if False or True.
      bool branchTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_820.True;
      bool inverseTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_820.False;
      if ( true == branchTest )
      {
         Relay_In_832();
      }
      if ( true == inverseTest )
      {
         Relay_True_825();
      }
   }
   
   /// <summary>
   /// Fifth part check. Its reading goes into local_819 for the comparison in Relay_In_820.
   /// </summary>
   private void Relay_In_822()
   {
      logic_uScript_BossBase014GetWeakActivity_bossBase_822 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_822.In(logic_uScript_BossBase014GetWeakActivity_bossBase_822, logic_uScript_BossBase014GetWeakActivity_name_822, out logic_uScript_BossBase014GetWeakActivity_active_822);
      local_819_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_822;
      
      bool test = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_822.Out;
      if ( true == test )
      {
         Relay_In_820();
      }
   }
   
   /// <summary>
   /// Sets local_Rleft_cannon_break to true, then creates the Rleft smoke effect.
   /// </summary>
   private void Relay_True_825()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_825.True(out logic_uScriptAct_SetBool_Target_825);
      local_Rleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_825;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_825.Out;
      if ( true == test )
      {
         Relay_In_817();
      }
   }
   
   /// <summary>
   /// Writes false into the Rleft break flag, then still creates the Rleft smoke effect.
   /// </summary>
   private void Relay_False_825()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_825.False(out logic_uScriptAct_SetBool_Target_825);
      local_Rleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_825;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_825.Out;
      if ( true == test )
      {
         Relay_In_817();
      }
   }
   
   /// <summary>
   /// Branches on the sixth reading in local_826. True goes to the seventh check at Relay_In_836;
   /// false marks the right-right cannon broken.
   /// </summary>
   private void Relay_In_830()
   {
      logic_uScriptCon_CompareBool_Bool_830 = local_826_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_830.In(logic_uScriptCon_CompareBool_Bool_830);
      //Branch if False or True.
      bool branchTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_830.True;
      bool inverseTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_830.False;
      if ( true == branchTest )
      {
         Relay_In_836();
      }
      if ( true == inverseTest )
      {
         Relay_True_831();
      }
   }
   
   /// <summary>
   /// Sets local_Rright_cannon_break to true, then creates the Rright smoke effect at Relay_In_834.
   /// </summary>
   private void Relay_True_831()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_831.True(out logic_uScriptAct_SetBool_Target_831);
      local_Rright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_831;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_831.Out;
      if ( true == test )
      {
         Relay_In_834();
      }
   }
   
   /// <summary>
   /// Writes false into the Rright break flag and continues to the same effect creation.
   /// </summary>
   private void Relay_False_831()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_831.False(out logic_uScriptAct_SetBool_Target_831);
      local_Rright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_831;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_831.Out;
      if ( true == test )
      {
         Relay_In_834();
      }
   }
   
   /// <summary>
   /// Sixth part check, reached from the true branch of Relay_In_820 or after the Rleft effect is
   /// created.
   /// </summary>
   private void Relay_In_832()
   {
      logic_uScript_BossBase014GetWeakActivity_bossBase_832 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_832.In(logic_uScript_BossBase014GetWeakActivity_bossBase_832, logic_uScript_BossBase014GetWeakActivity_name_832, out logic_uScript_BossBase014GetWeakActivity_active_832);
      local_826_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_832;
      
      bool test = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_832.Out;
      if ( true == test )
      {
         Relay_In_830();
      }
   }
   
   /// <summary>
   /// Creates the Rright smoke effect and rejoins the chain at the seventh check.
   /// </summary>
   private void Relay_In_834()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_834 = local_bossbase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_834.In(logic_uScript_BossBaseCreateBossEffect_bossBase_834, logic_uScript_BossBaseCreateBossEffect_name_834, out logic_uScript_BossBaseCreateBossEffect_effectBody_834);
      local_cannon_smoke_Rright_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_834;
      
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_834.Out;
      if ( true == test )
      {
         Relay_In_836();
      }
   }
   
   /// <summary>
   /// Seventh check, which covers the right rapid-gun group. After the reading is stored, it fans
   /// out to two relays.
   /// </summary>
   private void Relay_In_836()
   {
      logic_uScript_BossBase014GetWeakActivity_bossBase_836 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_836.In(logic_uScript_BossBase014GetWeakActivity_bossBase_836, logic_uScript_BossBase014GetWeakActivity_name_836, out logic_uScript_BossBase014GetWeakActivity_active_836);
      local_835_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_836;
      
      bool test = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_836.Out;
      if ( true == test )
      {
         // Relay_In_837 runs first and, through Relay_In_851, the whole left group and
         // Relay_In_1027, before Relay_In_1028 starts. For example, with every reading true the
         // call order is 837, 851, 855, 1027, then 1028.
         Relay_In_837();
         Relay_In_1028();
      }
   }
   
   /// <summary>
   /// A true reading for the right rapid-gun group jumps to the last check at Relay_In_851. A false
   /// reading sets the group's break flag, creates its smoke effect and calls set-active on all
   /// three right guns before reaching 851.
   /// </summary>
   private void Relay_In_837()
   {
      logic_uScriptCon_CompareBool_Bool_837 = local_835_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_837.In(logic_uScriptCon_CompareBool_Bool_837);
      //Branch if False or True.
      bool branchTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_837.True;
      bool inverseTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_837.False;
      if ( true == branchTest )
      {
         Relay_In_851();
      }
      if ( true == inverseTest )
      {
         Relay_True_845();
      }
   }
   
   /// <summary>
   /// Second of the three right-group set-active calls, for the center gun with value_840. It
   /// continues to the left gun at Relay_In_847.
   /// </summary>
   private void Relay_In_840()
   {
      logic_uScript_BossBase014SetActiveRapidGun_instance_840 = local_R_frontcannon_center_BossObject_01_0014_RapidGun;
      logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_840.In(logic_uScript_BossBase014SetActiveRapidGun_instance_840, logic_uScript_BossBase014SetActiveRapidGun_value_840);
      //Pass Through Variable.
      
      bool test = logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_840.Out;
      if ( true == test )
      {
         Relay_In_847();
      }
   }
   
   /// <summary>
   /// First right-group set-active call, for the right gun. It is reached only after the
   /// rapidgun_smoke_right effect has been created.
   /// </summary>
   private void Relay_In_844()
   {
      logic_uScript_BossBase014SetActiveRapidGun_instance_844 = local_R_frontcannon_right_BossObject_01_0014_RapidGun;
      logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_844.In(logic_uScript_BossBase014SetActiveRapidGun_instance_844, logic_uScript_BossBase014SetActiveRapidGun_value_844);
      //Pass Through Variable.
      
      bool test = logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_844.Out;
      if ( true == test )
      {
         Relay_In_840();
      }
   }
   
   /// <summary>
   /// Sets local_R_rapidgun_break to true, then creates the right rapid-gun smoke effect.
   /// </summary>
   private void Relay_True_845()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_845.True(out logic_uScriptAct_SetBool_Target_845);
      local_R_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_845;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_845.Out;
      if ( true == test )
      {
         Relay_In_846();
      }
   }
   
   /// <summary>
   /// Writes false into the right rapid-gun break flag through node 845's shared target, then
   /// follows the same effect and set-active path.
   /// </summary>
   private void Relay_False_845()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_845.False(out logic_uScriptAct_SetBool_Target_845);
      local_R_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_845;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_845.Out;
      if ( true == test )
      {
         Relay_In_846();
      }
   }
   
   /// <summary>
   /// Creates the right rapid-gun smoke effect, then starts the set-active sequence in the order
   /// right gun, center gun, left gun.
   /// </summary>
   private void Relay_In_846()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_846 = local_bossbase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_846.In(logic_uScript_BossBaseCreateBossEffect_bossBase_846, logic_uScript_BossBaseCreateBossEffect_name_846, out logic_uScript_BossBaseCreateBossEffect_effectBody_846);
      local_rapidgun_smoke_right_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_846;
      
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_846.Out;
      if ( true == test )
      {
         Relay_In_844();
      }
   }
   
   /// <summary>
   /// Last right-group set-active call. It reuses the left gun field that Relay_In_770 also uses,
   /// but with value_847, then rejoins the chain at the final check.
   /// </summary>
   private void Relay_In_847()
   {
      logic_uScript_BossBase014SetActiveRapidGun_instance_847 = local_R_frontcannon_left_BossObject_01_0014_RapidGun;
      logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_847.In(logic_uScript_BossBase014SetActiveRapidGun_instance_847, logic_uScript_BossBase014SetActiveRapidGun_value_847);
      //Pass Through Variable.
      
      bool test = logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_847.Out;
      if ( true == test )
      {
         Relay_In_851();
      }
   }
   
   
   /// <summary>
   /// Final check, for the left rapid-gun group. It stores the reading in local_861, then calls
   /// Relay_In_855 before Relay_In_1027, so any left-group set-active calls finish before 1027
   /// runs.
   /// </summary>
   private void Relay_In_851()
   {
      logic_uScript_BossBase014GetWeakActivity_bossBase_851 = local_bossbase_BossBase;
      logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_851.In(logic_uScript_BossBase014GetWeakActivity_bossBase_851, logic_uScript_BossBase014GetWeakActivity_name_851, out logic_uScript_BossBase014GetWeakActivity_active_851);
      local_861_System_Boolean = logic_uScript_BossBase014GetWeakActivity_active_851;
      
      bool test = logic_uScript_BossBase014GetWeakActivity_uScript_BossBase014GetWeakActivity_851.Out;
      if ( true == test )
      {
         Relay_In_855();
         Relay_In_1027();
      }
   }
   
   /// <summary>
   /// Creates the left rapid-gun smoke effect, then starts the left set-active sequence at the
   /// right gun.
   /// </summary>
   private void Relay_In_853()
   {
      logic_uScript_BossBaseCreateBossEffect_bossBase_853 = local_bossbase_BossBase;
      logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_853.In(logic_uScript_BossBaseCreateBossEffect_bossBase_853, logic_uScript_BossBaseCreateBossEffect_name_853, out logic_uScript_BossBaseCreateBossEffect_effectBody_853);
      local_rapidgun_smoke_left_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_853;
      
      bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_853.Out;
      if ( true == test )
      {
         Relay_In_864();
      }
   }
   
   /// <summary>
   /// Sets local_L_rapidgun_break to true, then creates the left rapid-gun smoke effect.
   /// </summary>
   private void Relay_True_854()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_854.True(out logic_uScriptAct_SetBool_Target_854);
      local_L_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_854;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_854.Out;
      if ( true == test )
      {
         Relay_In_853();
      }
   }
   
   /// <summary>
   /// Writes false into the left rapid-gun break flag, then follows the same effect and set-active
   /// path.
   /// </summary>
   private void Relay_False_854()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_854.False(out logic_uScriptAct_SetBool_Target_854);
      local_L_rapidgun_break_System_Boolean = logic_uScriptAct_SetBool_Target_854;
      
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_854.Out;
      if ( true == test )
      {
         Relay_In_853();
      }
   }
   
   /// <summary>
   /// Only the False flag is acted on. A true reading ends this path with no further call, and
   /// control returns to Relay_In_851, which goes on to Relay_In_1027.
   /// </summary>
   private void Relay_In_855()
   {
      logic_uScriptCon_CompareBool_Bool_855 = local_861_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_855.In(logic_uScriptCon_CompareBool_Bool_855);
      //Branch if False or True.
      bool inverseTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_855.False;
      if ( true == inverseTest )
      {
         Relay_True_854();
      }
   }
   
   /// <summary>
   /// Center gun of the left group with value_858, reached after the right gun; it continues to the
   /// left gun.
   /// </summary>
   private void Relay_In_858()
   {
      logic_uScript_BossBase014SetActiveRapidGun_instance_858 = local_L_frontcannon_center_BossObject_01_0014_RapidGun;
      logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_858.In(logic_uScript_BossBase014SetActiveRapidGun_instance_858, logic_uScript_BossBase014SetActiveRapidGun_value_858);
      //Pass Through Variable.
      
      bool test = logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_858.Out;
      if ( true == test )
      {
         Relay_In_862();
      }
   }
   
   /// <summary>
   /// End of the left group's sequence. No output is checked here, so control returns back up
   /// through 858, 864, 853, 854 and 855 to Relay_In_851.
   /// </summary>
   private void Relay_In_862()
   {
      logic_uScript_BossBase014SetActiveRapidGun_instance_862 = local_L_frontcannon_left_BossObject_01_0014_RapidGun;
      logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_862.In(logic_uScript_BossBase014SetActiveRapidGun_instance_862, logic_uScript_BossBase014SetActiveRapidGun_value_862);
      //Pass Through Variable.
      
   }
   
   /// <summary>
   /// Right gun of the left group, first in the sequence right, center, left.
   /// </summary>
   private void Relay_In_864()
   {
      logic_uScript_BossBase014SetActiveRapidGun_instance_864 = local_L_frontcannon_right_BossObject_01_0014_RapidGun;
      logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_864.In(logic_uScript_BossBase014SetActiveRapidGun_instance_864, logic_uScript_BossBase014SetActiveRapidGun_value_864);
      //Pass Through Variable.
      
      bool test = logic_uScript_BossBase014SetActiveRapidGun_uScript_BossBase014SetActiveRapidGun_864.Out;
      if ( true == test )
      {
         Relay_In_858();
      }
   }
   
   /// <summary>
   /// Passes the boss with targetName_865 and the ground and air fields to the target-range node,
   /// then continues to Relay_In_489 on Out.
   /// </summary>
   private void Relay_In_865()
   {
      logic_uScript_BossBaseSetTargetRange_bossBase_865 = local_bossbase_BossBase;
      logic_uScript_BossBaseSetTargetRange_uScript_BossBaseSetTargetRange_865.In(logic_uScript_BossBaseSetTargetRange_bossBase_865, logic_uScript_BossBaseSetTargetRange_targetName_865, logic_uScript_BossBaseSetTargetRange_ground_865, logic_uScript_BossBaseSetTargetRange_air_865);
      //Pass Through Variable.
      
      bool test = logic_uScript_BossBaseSetTargetRange_uScript_BossBaseSetTargetRange_865.Out;
      if ( true == test )
      {
         Relay_In_489();
      }
   }
   
   /// <summary>
   /// Same target-range node type with the fields for node 868. On Out it continues to the Rise
   /// entry of node 725 instead of an In entry.
   /// </summary>
   private void Relay_In_868()
   {
      logic_uScript_BossBaseSetTargetRange_bossBase_868 = local_bossbase_BossBase;
      logic_uScript_BossBaseSetTargetRange_uScript_BossBaseSetTargetRange_868.In(logic_uScript_BossBaseSetTargetRange_bossBase_868, logic_uScript_BossBaseSetTargetRange_targetName_868, logic_uScript_BossBaseSetTargetRange_ground_868, logic_uScript_BossBaseSetTargetRange_air_868);
      //Pass Through Variable.
      
      bool test = logic_uScript_BossBaseSetTargetRange_uScript_BossBaseSetTargetRange_868.Out;
      if ( true == test )
      {
         Relay_Rise_725();
      }
   }
   
   /// <summary>
   /// Target-range call with the fields for node 870. On Out it continues to the False entry of
   /// node 233.
   /// </summary>
   private void Relay_In_870()
   {
      logic_uScript_BossBaseSetTargetRange_bossBase_870 = local_bossbase_BossBase;
      logic_uScript_BossBaseSetTargetRange_uScript_BossBaseSetTargetRange_870.In(logic_uScript_BossBaseSetTargetRange_bossBase_870, logic_uScript_BossBaseSetTargetRange_targetName_870, logic_uScript_BossBaseSetTargetRange_ground_870, logic_uScript_BossBaseSetTargetRange_air_870);
      //Pass Through Variable.
      
      bool test = logic_uScript_BossBaseSetTargetRange_uScript_BossBaseSetTargetRange_870.Out;
      if ( true == test )
      {
         Relay_False_233();
      }
   }
   
   
   /// <summary>
   /// Became-host handler. It forwards to the down-flag check at Relay_In_880 without any
   /// condition.
   /// </summary>
   private void Relay_OnBecameHostHandler_874()
   {
      
      Relay_In_880();
   }
   
   /// <summary>
   /// Raises an interruption on objectToSignal_876 with signalName_876. On Out it runs the boss
   /// state transition at Relay_In_877.
   /// </summary>
   private void Relay_Rise_876()
   {
      logic_uScript_RiseInterruption_uScript_RiseInterruption_876.Rise(logic_uScript_RiseInterruption_objectToSignal_876, logic_uScript_RiseInterruption_signalName_876);
      
      bool test = logic_uScript_RiseInterruption_uScript_RiseInterruption_876.Out;
      if ( true == test )
      {
         Relay_In_877();
      }
   }
   
   
   /// <summary>
   /// Requests a boss state transition with name_877 and the hostOnly_877 flag. No output is
   /// checked, so the became-host path ends here.
   /// </summary>
   private void Relay_In_877()
   {
      logic_uScript_BossBaseStateTransition_bossBase_877 = local_bossbase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_877.In(logic_uScript_BossBaseStateTransition_bossBase_877, logic_uScript_BossBaseStateTransition_name_877, logic_uScript_BossBaseStateTransition_hostOnly_877);
      //Pass Through Variable.
      
   }
   
   /// <summary>
   /// Acts only when local_is_down is false. When the flag is true, the became-host event triggers
   /// neither the interruption nor the state transition.
   /// </summary>
   private void Relay_In_880()
   {
      logic_uScriptCon_CompareBool_Bool_880 = local_is_down_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_880.In(logic_uScriptCon_CompareBool_Bool_880);
      //Branch if False or True.
      bool inverseTest = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_880.False;
      if ( true == inverseTest )
      {
         Relay_Rise_876();
      }
   }
   
   /// <summary>
   /// Passes the effect body held in local_cannon_smoke_Lright_eff to the destroy node. That is the
   /// body last stored by Relay_In_805, and the field itself is left unchanged here. On Out it
   /// continues to the False entry of node 934.
   /// </summary>
   private void Relay_In_887()
   {
      logic_uScript_BossBaseDestroyBossEffect_effectBody_887 = local_cannon_smoke_Lright_eff_BossEffectBody;
      logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_887.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_887);
      //Pass Through Variable.
      
      bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_887.Out;
      if ( true == test )
      {
         Relay_False_934();
      }
   }
}
