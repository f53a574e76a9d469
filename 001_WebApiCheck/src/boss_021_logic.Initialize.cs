/*
 * Wires up a boss encounter's logic graph in two phases. Awake first lets the nested graphs for
 * first contact, head lasers, missiles, pilot attacks and charges, attack selection, wind blow and
 * level parameters run their own Awake. It then attaches this class's handler methods to the
 * events of those graphs and of its GUI layout buttons and manual switches, so that a firing node
 * passes control to a named handler. Start calls SyncUnityHooks, sets m_RegisteredForEvents, and
 * then starts the same 23 nested graphs in the same order Awake used. Because all wiring happens
 * in Awake, Awake must run once before Start, and only once per instance.
 */
using UnityEngine;

public partial class boss_021_logic : uScriptLogic
{
      /// <summary>
      /// Runs in two passes: 23 nested Awake calls, then 111 event subscriptions. Each subscription
      /// uses +=, so a second call would attach every handler again, and one event would then run
      /// its handler twice. If this runs as a Unity component, Unity calls Awake before Start. That
      /// ordering means each handler is in place before any nested graph's Start can raise an
      /// event.
      /// </summary>
      public void Awake ()
      {
            // The nested graphs are awakened before anything is subscribed to them, so their setup
            // completes before this class listens to them. The GUI buttons and manual switches
            // wired further down get no Awake call here; they only have handlers attached.
            logic_boss_021_first_contact_boss_021_first_contact_764.Awake();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_817.Awake();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_819.Awake();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_822.Awake();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_825.Awake();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_830.Awake();
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_832.Awake();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_844.Awake();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_846.Awake();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_848.Awake();
            logic_boss_021_PilotAttack_boss_021_PilotAttack_871.Awake();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_881.Awake();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_882.Awake();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_891.Awake();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_899.Awake();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_903.Awake();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_907.Awake();
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_914.Awake();
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_924.Awake();
            logic_boss_021_SelectAttack_boss_021_SelectAttack_1043.Awake();
            logic_boss_021_windblow_boss_021_windblow_1108.Awake();
            logic_boss_021_windblow_boss_021_windblow_1110.Awake();
            logic_boss_021_level_param_boss_021_level_param_1142.Awake();
            // Twelve buttons are wired here, each with four handlers: clicked, down, held and up.
            // That makes 48 subscriptions, and five more buttons further down bring the total to
            // 17 buttons and 68 subscriptions. Each handler carries its button's numeric suffix,
            // for example OnButtonUp_400 for button 400, so a new button needs all four handlers
            // written under the matching suffix.
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_8;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_8;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_8;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_8;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_34;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_34;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_34;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_34;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_36;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_36;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_36;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_36;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_37;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_37;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_37;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_37;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_38;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_38;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_38;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_38;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_64.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_64;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_64.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_64;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_64.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_64;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_64.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_64;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_69.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_69;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_69.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_69;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_69.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_69;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_69.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_69;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_85.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_85;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_85.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_85;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_85.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_85;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_85.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_85;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_86.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_86;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_86.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_86;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_86.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_86;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_86.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_86;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_134;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_134;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_134;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_134;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_400.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_400;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_400.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_400;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_400.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_400;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_400.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_400;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_401.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_401;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_401.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_401;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_401.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_401;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_401.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_401;
            // The first-contact graph reports through its Finished event rather than an Out event,
            // so its handler runs once that graph signals it is done.
            logic_boss_021_first_contact_boss_021_first_contact_764.Finished += boss_021_first_contact_Finished_764;
            // Each manual switch exposes six outputs and gets one handler per output. Together,
            // switches 812, 814 and 1001 account for 18 subscriptions. Whichever output the switch
            // raises determines which handler, and therefore which branch of the graph, runs next.
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_812.Output1 += uScriptCon_ManualSwitch_Output1_812;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_812.Output2 += uScriptCon_ManualSwitch_Output2_812;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_812.Output3 += uScriptCon_ManualSwitch_Output3_812;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_812.Output4 += uScriptCon_ManualSwitch_Output4_812;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_812.Output5 += uScriptCon_ManualSwitch_Output5_812;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_812.Output6 += uScriptCon_ManualSwitch_Output6_812;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_814.Output1 += uScriptCon_ManualSwitch_Output1_814;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_814.Output2 += uScriptCon_ManualSwitch_Output2_814;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_814.Output3 += uScriptCon_ManualSwitch_Output3_814;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_814.Output4 += uScriptCon_ManualSwitch_Output4_814;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_814.Output5 += uScriptCon_ManualSwitch_Output5_814;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_814.Output6 += uScriptCon_ManualSwitch_Output6_814;
            // Six head-laser graph instances each report completion through their own Out handler.
            // That lets each laser step continue the graph along its own path, even though all six
            // are the same node type.
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_817.Out += boss_021_SpreadHeadLaser_Out_817;
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_819.Out += boss_021_SpreadHeadLaser_Out_819;
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_822.Out += boss_021_SpreadHeadLaser_Out_822;
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_825.Out += boss_021_SpreadHeadLaser_Out_825;
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_830.Out += boss_021_SpreadHeadLaser_Out_830;
            logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_832.Out += boss_021_SpreadHeadLaser_Out_832;
            // Three of the six missile graph instances are wired here: 844, 846 and 848. The other
            // three, 903, 907 and 914, are wired after the pilot attack nodes, and each instance
            // again has its own Out handler.
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_844.Out += boss_021_FireMissileCustomized_Out_844;
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_846.Out += boss_021_FireMissileCustomized_Out_846;
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_848.Out += boss_021_FireMissileCustomized_Out_848;
            // This pilot attack graph is the only nested graph here whose completion event is
            // named Done. Its handler must therefore match that event's signature, not the Out
            // events used by the charge nodes below.
            logic_boss_021_PilotAttack_boss_021_PilotAttack_871.Done += boss_021_PilotAttack_Done_871;
            // The four charge instances wired here, 881, 882, 891 and 899, plus instance 924
            // below, each continue through a separate Out handler. Renaming a handler means
            // changing both the method and this subscription line.
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_881.Out += boss_021_PilotAttackCharge_Out_881;
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_882.Out += boss_021_PilotAttackCharge_Out_882;
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_891.Out += boss_021_PilotAttackCharge_Out_891;
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_899.Out += boss_021_PilotAttackCharge_Out_899;
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_903.Out += boss_021_FireMissileCustomized_Out_903;
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_907.Out += boss_021_FireMissileCustomized_Out_907;
            logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_914.Out += boss_021_FireMissileCustomized_Out_914;
            logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_924.Out += boss_021_PilotAttackCharge_Out_924;
            // Buttons 976 and 978 follow the same four-event pattern as the earlier buttons. They
            // add eight subscriptions under their own suffixes.
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_976.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_976;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_976.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_976;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_976.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_976;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_976.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_976;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_978.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_978;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_978.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_978;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_978.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_978;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_978.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_978;
            // Switch 1001 is the third six-output switch. Its handlers are kept separate from
            // those of switches 812 and 814, even where the output numbers are the same.
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_1001.Output1 += uScriptCon_ManualSwitch_Output1_1001;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_1001.Output2 += uScriptCon_ManualSwitch_Output2_1001;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_1001.Output3 += uScriptCon_ManualSwitch_Output3_1001;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_1001.Output4 += uScriptCon_ManualSwitch_Output4_1001;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_1001.Output5 += uScriptCon_ManualSwitch_Output5_1001;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_1001.Output6 += uScriptCon_ManualSwitch_Output6_1001;
            // Button 1030 gets the same four handlers as every other button, under suffix 1030.
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1030.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_1030;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1030.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_1030;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1030.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_1030;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1030.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_1030;
            // The attack-selection graph's Out event is the only exit wired for it. Its handler is
            // where control resumes after that graph finishes choosing.
            logic_boss_021_SelectAttack_boss_021_SelectAttack_1043.Out += boss_021_SelectAttack_Out_1043;
            // Each wind-blow instance has two events, Out and Finished, and both are handled.
            // Instances 1108 and 1110 therefore account for four subscriptions in all.
            logic_boss_021_windblow_boss_021_windblow_1108.Out += boss_021_windblow_Out_1108;
            logic_boss_021_windblow_boss_021_windblow_1108.Finished += boss_021_windblow_Finished_1108;
            logic_boss_021_windblow_boss_021_windblow_1110.Out += boss_021_windblow_Out_1110;
            logic_boss_021_windblow_boss_021_windblow_1110.Finished += boss_021_windblow_Finished_1110;
            // Buttons 1123 and 1124 are the last GUI buttons wired. Each adds four subscriptions,
            // like the earlier buttons.
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1123.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_1123;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1123.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_1123;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1123.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_1123;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1123.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_1123;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1124.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_1124;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1124.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_1124;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1124.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_1124;
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1124.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_1124;
            // The level-parameter graph's Out handler is the final subscription. It completes the
            // wiring before Start runs.
            logic_boss_021_level_param_boss_021_level_param_1142.Out += boss_021_level_param_Out_1142;
      }
      /// <summary>
      /// Runs after Awake has attached all handlers. It syncs hooks first, then raises the
      /// registration flag, then starts each nested graph. Start is called on exactly the 23 graphs
      /// that Awake called Awake on, and in the same order.
      /// </summary>
      public void Start ()
      {
            // SyncUnityHooks runs before m_RegisteredForEvents is set. Any code it reaches
            // therefore still sees the flag's earlier value.
            SyncUnityHooks();
            
            // The flag is set only here. It stays true from this point on, before any nested
            // graph's Start is called.
            m_RegisteredForEvents = true;
      // The nested graphs start in the same order they were awakened, from first contact through
      // the attack nodes to level parameters. Any event one of them raises during its Start
      // reaches a handler that Awake already attached.
      logic_boss_021_first_contact_boss_021_first_contact_764.Start();
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_817.Start();
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_819.Start();
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_822.Start();
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_825.Start();
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_830.Start();
      logic_boss_021_SpreadHeadLaser_boss_021_SpreadHeadLaser_832.Start();
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_844.Start();
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_846.Start();
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_848.Start();
      logic_boss_021_PilotAttack_boss_021_PilotAttack_871.Start();
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_881.Start();
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_882.Start();
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_891.Start();
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_899.Start();
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_903.Start();
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_907.Start();
      logic_boss_021_FireMissileCustomized_boss_021_FireMissileCustomized_914.Start();
      logic_boss_021_PilotAttackCharge_boss_021_PilotAttackCharge_924.Start();
      logic_boss_021_SelectAttack_boss_021_SelectAttack_1043.Start();
      logic_boss_021_windblow_boss_021_windblow_1108.Start();
      logic_boss_021_windblow_boss_021_windblow_1110.Start();
      // The level-parameter graph starts last. Any Out it raises during Start comes after every
      // other nested graph has already started.
      logic_boss_021_level_param_boss_021_level_param_1142.Start();
      }
}
