/*
 * Tears down the boss_021 behaviour graph and turns incoming events into calls on the graph's
 * relay methods. OnDestroy first calls OnDestroy on each nested boss_021 sub-logic object. It then
 * detaches this object's handler methods from the events of the buttons, switches and sub-logic
 * objects listed there. Each handler is paired with its source by a shared numeric suffix: button
 * _8 goes with the _8 handlers, and switch _812 with the _812 outputs. The other methods are event
 * handlers: each ignores its sender, copies any payload field from the event arguments into a
 * member field, and then calls the Relay_ method with the same suffix.
 */
using System;
using UnityEngine;
using RootMotion.FinalIK;

public partial class boss_021_logic : uScriptLogic
{
   /// <summary>
   /// Runs in two phases: the nested sub-logic objects get their own OnDestroy call, then the
   /// handlers are unsubscribed. Every field touched here must be non-null when this runs. A null
   /// field throws NullReferenceException at that statement, and every later call and unsubscribe
   /// in the method is then skipped. For ordinary field-like events, a second run adds nothing on
   /// the unsubscribe lines, because removing a delegate that is not attached leaves the invocation
   /// list unchanged. What a second nested OnDestroy call does depends on those objects.
   /// </summary>
   public void OnDestroy()
   {
      // The first-contact sub-logic is torn down before its Finished handler is detached further
      // down. So an event it raised during its own OnDestroy would still reach
      // boss_021_first_contact_Finished_764.
      logic_boss_021_first_contact_boss_021_first_contact_764.OnDestroy();
      // The six SpreadHeadLaser instances (817, 819, 822, 825, 830, 832) are separate objects and
      // each is destroyed on its own line. Each also has its own Out unsubscribe below, so a new
      // instance needs an entry in both places.
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_817.OnDestroy();
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_819.OnDestroy();
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_822.OnDestroy();
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_825.OnDestroy();
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_830.OnDestroy();
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_832.OnDestroy();
      // FireMissileCustomized appears in two groups: 844, 846 and 848 here, and 903, 907 and 914
      // further down. The same six suffixes come back in the Out unsubscribes, so the two lists
      // have to stay in step.
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_844.OnDestroy();
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_846.OnDestroy();
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_848.OnDestroy();
      // PilotAttack 871 is the only sub-logic in this method whose completion event is named Done
      // rather than Out or Finished. Its unsubscribe below uses that name.
      logic_boss_021_PilotAttack_boss_021_PilotAttack_871.OnDestroy();
      // There are five PilotAttackCharge instances to destroy: 881, 882, 891 and 899 here, and 924
      // after the second missile group. Each one's Out handler is removed later under the same
      // suffix.
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_881.OnDestroy();
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_882.OnDestroy();
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_891.OnDestroy();
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_899.OnDestroy();
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_903.OnDestroy();
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_907.OnDestroy();
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_914.OnDestroy();
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_924.OnDestroy();
      // SelectAttack 1043 has a single Out event, which is detached near the end of this method.
      logic_boss_021_SelectAttack_boss_021_SelectAttack_1043.OnDestroy();
      // Both windblow instances expose two events, Out and Finished. Both events are detached for
      // each instance in the second phase.
      logic_boss_021_windblow_boss_021_windblow_1108.OnDestroy();
      logic_boss_021_windblow_boss_021_windblow_1110.OnDestroy();
      // level_param 1142 is the last nested object destroyed, and its Out handler is the last
      // delegate removed, in the method's final statement.
      logic_boss_021_level_param_boss_021_level_param_1142.OnDestroy();
      // Each GUI layout button has four events (clicked, down, held and up), and all four are
      // removed. A delegate left attached would keep a reference from the button to this object.
      // Removal works with a freshly built delegate because C# delegate equality compares target
      // and method, not instance identity.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_8);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_8);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_8);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_8);
      // Button 34 follows the same four-event pattern. Its handlers are the ones defined at the
      // end of this file.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_34);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_34);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_34);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_34);
      // Buttons 36, 37, 38, 64, 69, 85, 86, 134, 400 and 401 repeat the pattern, and each handler
      // name ends in its button's suffix. For an ordinary field-like event, naming a handler with
      // the wrong suffix removes nothing and leaves the intended handler bound.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_36);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_36);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_36);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_36);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_37);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_37);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_37);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_37);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_38);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_38);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_38);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_38);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_64.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_64);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_64.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_64);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_64.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_64);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_64.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_64);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_69.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_69);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_69.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_69);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_69.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_69);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_69.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_69);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_85.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_85);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_85.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_85);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_85.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_85);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_85.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_85);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_86.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_86);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_86.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_86);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_86.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_86);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_86.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_86);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_134);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_134);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_134);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_134);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_400.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_400);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_400.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_400);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_400.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_400);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_400.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_400);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_401.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_401);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_401.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_401);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_401.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_401);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_401.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_401);
      // Unsubscribes in this method run in ascending suffix order across every node kind, not
      // grouped by type: buttons up to 401, then 764, 812, 814, 817 and so on to 1142. The nested
      // OnDestroy calls above follow the same ascending order.
      logic_boss_021_first_contact_boss_021_first_contact_764.Finished -= new boss_021_first_contact.uScriptEventHandler(boss_021_first_contact_Finished_764);
      // Manual switches 812, 814 and 1001 each have six outputs, Output1 through Output6, each
      // with its own handler to remove. The switches and buttons get no OnDestroy call in the
      // first phase; only their delegates are detached.
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_812.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_812);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_812.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_812);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_812.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_812);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_812.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_812);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_812.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_812);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_812.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_812);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_814.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_814);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_814.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_814);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_814.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_814);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_814.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_814);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_814.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_814);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_814.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_814);
      // Each SpreadHeadLaser's Out handler is removed individually, with the handler suffix
      // matching the instance suffix. For example, instance 822 pairs with
      // boss_021_SpreadHeadLaser_Out_822.
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_817.Out -= new boss_021_SpreadHeadLaser.uScriptEventHandler(boss_021_SpreadHeadLaser_Out_817);
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_819.Out -= new boss_021_SpreadHeadLaser.uScriptEventHandler(boss_021_SpreadHeadLaser_Out_819);
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_822.Out -= new boss_021_SpreadHeadLaser.uScriptEventHandler(boss_021_SpreadHeadLaser_Out_822);
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_825.Out -= new boss_021_SpreadHeadLaser.uScriptEventHandler(boss_021_SpreadHeadLaser_Out_825);
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_830.Out -= new boss_021_SpreadHeadLaser.uScriptEventHandler(boss_021_SpreadHeadLaser_Out_830);
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_832.Out -= new boss_021_SpreadHeadLaser.uScriptEventHandler(boss_021_SpreadHeadLaser_Out_832);
      // The first missile group's Out handlers go here. The second group (903, 907, 914) follows
      // after the first four PilotAttackCharge lines, keeping the ascending suffix order.
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_844.Out -= new boss_021_FireMissileCustomized.uScriptEventHandler(boss_021_FireMissileCustomized_Out_844);
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_846.Out -= new boss_021_FireMissileCustomized.uScriptEventHandler(boss_021_FireMissileCustomized_Out_846);
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_848.Out -= new boss_021_FireMissileCustomized.uScriptEventHandler(boss_021_FireMissileCustomized_Out_848);
      logic_boss_021_PilotAttack_boss_021_PilotAttack_871.Done -= new boss_021_PilotAttack.uScriptEventHandler(boss_021_PilotAttack_Done_871);
      // PilotAttackCharge removals use the Out event, unlike PilotAttack 871 just above, which
      // uses Done.
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_881.Out -= new boss_021_PilotAttackCharge.uScriptEventHandler(boss_021_PilotAttackCharge_Out_881);
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_882.Out -= new boss_021_PilotAttackCharge.uScriptEventHandler(boss_021_PilotAttackCharge_Out_882);
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_891.Out -= new boss_021_PilotAttackCharge.uScriptEventHandler(boss_021_PilotAttackCharge_Out_891);
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_899.Out -= new boss_021_PilotAttackCharge.uScriptEventHandler(boss_021_PilotAttackCharge_Out_899);
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_903.Out -= new boss_021_FireMissileCustomized.uScriptEventHandler(boss_021_FireMissileCustomized_Out_903);
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_907.Out -= new boss_021_FireMissileCustomized.uScriptEventHandler(boss_021_FireMissileCustomized_Out_907);
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_914.Out -= new boss_021_FireMissileCustomized.uScriptEventHandler(boss_021_FireMissileCustomized_Out_914);
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_924.Out -= new boss_021_PilotAttackCharge.uScriptEventHandler(boss_021_PilotAttackCharge_Out_924);
      // Buttons 976 and 978 sit between the sub-logic groups only because of the ascending suffix
      // order. They are handled exactly like the earlier buttons, with four removals each.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_976.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_976);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_976.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_976);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_976.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_976);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_976.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_976);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_978.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_978);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_978.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_978);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_978.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_978);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_978.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_978);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_1001.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_1001);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_1001.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_1001);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_1001.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_1001);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_1001.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_1001);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_1001.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_1001);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_1001.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_1001);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1030.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1030);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1030.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1030);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1030.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1030);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1030.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1030);
      // SelectAttack 1043 loses its single Out handler here. Its nested OnDestroy already ran in
      // the first phase.
      logic_boss_021_SelectAttack_boss_021_SelectAttack_1043.Out -= new boss_021_SelectAttack.uScriptEventHandler(boss_021_SelectAttack_Out_1043);
      // Windblow 1108 needs two removals, Out and Finished. Removing only Out would leave
      // boss_021_windblow_Finished_1108 bound to this object, and the same holds for 1110 below.
      logic_boss_021_windblow_boss_021_windblow_1108.Out -= new boss_021_windblow.uScriptEventHandler(boss_021_windblow_Out_1108);
      logic_boss_021_windblow_boss_021_windblow_1108.Finished -= new boss_021_windblow.uScriptEventHandler(boss_021_windblow_Finished_1108);
      logic_boss_021_windblow_boss_021_windblow_1110.Out -= new boss_021_windblow.uScriptEventHandler(boss_021_windblow_Out_1110);
      logic_boss_021_windblow_boss_021_windblow_1110.Finished -= new boss_021_windblow.uScriptEventHandler(boss_021_windblow_Finished_1110);
      // Buttons 1123 and 1124 are the last buttons in suffix order and follow the same four-event
      // removal.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1123.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1123);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1123.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1123);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1123.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1123);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1123.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1123);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1124.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1124);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1124.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1124);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1124.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1124);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1124.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1124);
      // This final statement finishes the teardown. Nothing else is reset in this method, so
      // member fields such as the stored event payloads keep their last values.
      logic_boss_021_level_param_boss_021_level_param_1142.Out -= new boss_021_level_param.uScriptEventHandler(boss_021_level_param_Out_1142);
   }

   /// <summary>
   /// Forwards the initialize event to its relay without reading the sender or the arguments. It
   /// shares the _0 suffix with the six handlers that follow it.
   /// </summary>
   private void Instance_OnInitializeHandler_0(object o, System.EventArgs e)
   {
      Relay_OnInitializeHandler_0();
   }

   /// <summary>
   /// Like the other _0 handlers, this one receives plain System.EventArgs and stores nothing. The
   /// relay learns only that the event fired.
   /// </summary>
   private void Instance_OnFirstContactHandler_0(object o, System.EventArgs e)
   {
      Relay_OnFirstContactHandler_0();
   }

   private void Instance_OnStartHandler_0(object o, System.EventArgs e)
   {
      Relay_OnStartHandler_0();
   }

   /// <summary>
   /// Relay_OnUpdateHandler_0 runs once for each time this update event fires, so any work added to
   /// that relay is paid on every call.
   /// </summary>
   private void Instance_OnUpdateHandler_0(object o, System.EventArgs e)
   {
      Relay_OnUpdateHandler_0();
   }

   private void Instance_OnDeadHandler_0(object o, System.EventArgs e)
   {
      Relay_OnDeadHandler_0();
   }

   private void Instance_OnEndHandler_0(object o, System.EventArgs e)
   {
      Relay_OnEndHandler_0();
   }

   /// <summary>
   /// This is the last of the seven _0 handlers, and it forwards the same way as the others.
   /// </summary>
   private void Instance_OnActionInEpisodeHandler_0(object o, System.EventArgs e)
   {
      Relay_OnActionInEpisodeHandler_0();
   }

   /// <summary>
   /// The GUI handler carries suffix 6, not 0, and its name keeps the lowercase "on" of
   /// Relay_onGUIHandler_6, which it calls unchanged.
   /// </summary>
   private void Instance_onGUIHandler_6(object o, System.EventArgs e)
   {
      Relay_onGUIHandler_6();
   }

   /// <summary>
   /// On a Mecanim state enter, the StateHash from the arguments is written to
   /// event_UnityEngine_GameObject_StateHash_10 before the relay runs. Anything reading that field
   /// during Relay_OnEnterHandler_10 therefore sees the hash of the state just entered.
   /// </summary>
   private void Instance_OnEnterHandler_10(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_StateHash_10 = e.StateHash;
      Relay_OnEnterHandler_10();
   }

   private void Instance_OnLeaveHandler_10(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      // Enter and leave share one field. After a leave, the field holds the left state's hash and
      // the entered state's hash is gone, so code that needs both must copy the value inside the
      // relay.
      event_UnityEngine_GameObject_StateHash_10 = e.StateHash;
      Relay_OnLeaveHandler_10();
   }

   /// <summary>
   /// The signal arrives in the event arguments and is stored before Relay_OnReceiveSignal_53 runs.
   /// A later signal replaces it, so the field reflects only the most recent one.
   /// </summary>
   private void Instance_OnReceiveSignal_53(object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e)
   {
      event_UnityEngine_GameObject_Signal_53 = e.Signal;
      Relay_OnReceiveSignal_53();
   }

   /// <summary>
   /// Break, down and reaction damage events (suffix 113) all write targetName into the same field,
   /// then call their own relay. The field holds the name from whichever of the three fired last.
   /// For example, a break on one target followed by a reaction on another leaves the second name
   /// in place.
   /// </summary>
   private void Instance_OnBreakHandler_113(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_113 = e.targetName;
      Relay_OnBreakHandler_113();
   }

   /// <summary>
   /// Uses the same store-then-relay order as the break handler. Swapping the two lines would make
   /// Relay_OnDownHandler_113 see the previous event's targetName.
   /// </summary>
   private void Instance_OnDownHandler_113(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_113 = e.targetName;
      Relay_OnDownHandler_113();
   }

   /// <summary>
   /// This is the third writer of event_UnityEngine_GameObject_targetName_113. Each of the three
   /// handlers assigns the field unconditionally, so a null e.targetName is stored as null.
   /// </summary>
   private void Instance_OnReactionHandler_113(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_113 = e.targetName;
      Relay_OnReactionHandler_113();
   }

   /// <summary>
   /// The host-change event carries no payload, so only the relay call happens.
   /// </summary>
   private void Instance_OnBecameHostHandler_589(object o, System.EventArgs e)
   {
      Relay_OnBecameHostHandler_589();
   }

   /// <summary>
   /// This is button 8's clicked handler. It and the next three are the delegates removed from
   /// button 8 in OnDestroy, and each body only forwards into the matching Relay_ method.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_8(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_8();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_8(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_8();
   }

   /// <summary>
   /// Held forwards the same way as down and up. Each time the button raises it,
   /// Relay_OnButtonHeld_8 runs once.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonHeld_8(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_8();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_8(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_8();
   }

   /// <summary>
   /// Button 34's handlers mirror button 8's: four events and four relays, with no arguments read.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_34(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_34();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_34(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_34();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_34(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_34();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_34(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_34();
   }
}
