/*
 * Drives a uScript graph through Unity's component lifecycle, forwarding each callback to the
 * graph's twelve nested logic nodes and polling its driven nodes every frame. Awake wakes the
 * nested nodes and then attaches this class's handlers to their events and to the events of the
 * button and switch nodes. Unity then calls OnEnable before Start, so both register the Unity
 * hooks and set m_RegisteredForEvents to true, and OnDisable sets it back to false. Update first
 * syncs the event listeners, then ticks each nested node, and then runs the relay of every driven
 * node whose flag is set.
 */
using UnityEngine;

public partial class boss_020_logic : uScriptLogic
{
    /// <summary>
    /// Unity calls Awake once for each component instance, before OnEnable and Start, so every
    /// subscription below is made exactly once for this instance. The handlers go on in a fixed
    /// order: nested node Awake calls first, then the event wiring. As a result, no handler is
    /// attached while a nested node is still uninitialised. The handler methods themselves are
    /// defined elsewhere in this partial class.
    /// </summary>
    public void Awake()
    {
        // The same twelve nested nodes receive Awake here and Start, OnEnable, OnDisable and
        // Update below, always in this order. A node added to the graph must be added to all five
        // lists, or it will miss part of its lifecycle.
        logic_boss_020_first_contact_boss_020_first_contact_47.Awake();
        logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_176.Awake();
        logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_178.Awake();
        logic_GetBossNodePosture_GetBossNodePosture_183.Awake();
        logic_ConvertPositionToXZ_ConvertPositionToXZ_187.Awake();
        logic_boss_020_SelectAttack_boss_020_SelectAttack_275.Awake();
        logic_boss_020_level_param_boss_020_level_param_355.Awake();
        logic_boss_020_CreateIcePillar_Breath_boss_020_CreateIcePillar_Breath_413.Awake();
        logic_CheckBossOnCorner_CheckBossOnCorner_470.Awake();
        logic_boss_020_CheckBeforeAttack_boss_020_CheckBeforeAttack_522.Awake();
        logic_BossMoveEasyEaseInOut_BossMoveEasyEaseInOut_733.Awake();
        logic_BossMoveBackEasyEaseInOut_BossMoveBackEasyEaseInOut_751.Awake();
        // Each GUI layout button node gets four handlers, one per press phase. The handlers are
        // named with the node's number, so button 14 routes to the handlers ending in _14. Eleven
        // button instances are wired this way: 14, 15, 16, 38, 41, 42, 43, 79, 188, 194 and 678.
        // None of them gets Awake or Start calls in this file; they only have their events hooked.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_14.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_14);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_14.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_14);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_14.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_14);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_14.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_14);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_15.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_15);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_15.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_15);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_15.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_15);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_15.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_15);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_16.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_16);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_16.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_16);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_16.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_16);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_16.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_16);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_38);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_38);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_38);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_38.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_38);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_41.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_41);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_41.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_41);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_41.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_41);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_41.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_41);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_42.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_42);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_42.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_42);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_42.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_42);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_42.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_42);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_43.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_43);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_43.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_43);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_43.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_43);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_43.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_43);
        // Only the Finished event of the first-contact node is hooked. Completion of that node is
        // the only way it can hand control back to this graph.
        logic_boss_020_first_contact_boss_020_first_contact_47.Finished += new boss_020_first_contact.uScriptEventHandler(boss_020_first_contact_Finished_47);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_79.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_79);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_79.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_79);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_79.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_79);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_79.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_79);
        // Each manual switch node exposes six outputs, and every one is bound to its own handler,
        // even where the graph may use fewer. The six switch instances are 149, 152, 239, 473, 493
        // and 699. Like the buttons, they get no lifecycle calls here.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_149);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_149);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_149);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_149);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_149);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_149);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_152);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_152);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_152);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_152);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_152);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_152);
        // The two ice pillar nodes, 176 and 178, are separate instances of one type. Each gets its
        // own Out handler, so the graph can tell which one finished.
        logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_176.Out += new boss_020_CreateIcePillar_Boss.uScriptEventHandler(boss_020_CreateIcePillar_Boss_Out_176);
        logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_178.Out += new boss_020_CreateIcePillar_Boss.uScriptEventHandler(boss_020_CreateIcePillar_Boss_Out_178);
        // The posture lookup and the XZ conversion each report through a single Out event. Their
        // handlers are where their results re-enter this graph.
        logic_GetBossNodePosture_GetBossNodePosture_183.Out += new GetBossNodePosture.uScriptEventHandler(GetBossNodePosture_Out_183);
        logic_ConvertPositionToXZ_ConvertPositionToXZ_187.Out += new ConvertPositionToXZ.uScriptEventHandler(ConvertPositionToXZ_Out_187);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_188.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_188);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_188.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_188);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_188.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_188);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_188.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_188);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_194.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_194);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_194.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_194);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_194.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_194);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_194.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_194);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_239);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_239);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_239);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_239);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_239);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_239);
        // Attack selection branches on Success or Failed. Both handlers must stay attached, or one
        // branch of the graph would simply stop when it is taken.
        logic_boss_020_SelectAttack_boss_020_SelectAttack_275.Success += new boss_020_SelectAttack.uScriptEventHandler(boss_020_SelectAttack_Success_275);
        logic_boss_020_SelectAttack_boss_020_SelectAttack_275.Failed += new boss_020_SelectAttack.uScriptEventHandler(boss_020_SelectAttack_Failed_275);
        // Node 413 is woken, started, enabled and updated like the other nested nodes, but it has
        // no event subscription in this method. Nothing it raises is routed back through handlers
        // attached here.
        logic_boss_020_level_param_boss_020_level_param_355.Out += new boss_020_level_param.uScriptEventHandler(boss_020_level_param_Out_355);
        logic_CheckBossOnCorner_CheckBossOnCorner_470.Out += new CheckBossOnCorner.uScriptEventHandler(CheckBossOnCorner_Out_470);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_473);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_473);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_473);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_473);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_473);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_473.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_473);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_493);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_493);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_493);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_493);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_493);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_493.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_493);
        // The pre-attack check also splits into Success and Failed, and each outcome is handled
        // separately.
        logic_boss_020_CheckBeforeAttack_boss_020_CheckBeforeAttack_522.Success += new boss_020_CheckBeforeAttack.uScriptEventHandler(boss_020_CheckBeforeAttack_Success_522);
        logic_boss_020_CheckBeforeAttack_boss_020_CheckBeforeAttack_522.Failed += new boss_020_CheckBeforeAttack.uScriptEventHandler(boss_020_CheckBeforeAttack_Failed_522);
        // Button 678 is wired with the same four press-phase handlers as the other buttons.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_678.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_678);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_678.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_678);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_678.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_678);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_678.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_678);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_699);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_699);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_699);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_699);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_699);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_699.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_699);
        // Both move nodes raise Immediate as well as Finished. A handler can therefore act as soon
        // as the move is issued and again when it completes.
        logic_BossMoveEasyEaseInOut_BossMoveEasyEaseInOut_733.Immediate += new BossMoveEasyEaseInOut.uScriptEventHandler(BossMoveEasyEaseInOut_Immediate_733);
        logic_BossMoveEasyEaseInOut_BossMoveEasyEaseInOut_733.Finished += new BossMoveEasyEaseInOut.uScriptEventHandler(BossMoveEasyEaseInOut_Finished_733);
        logic_BossMoveBackEasyEaseInOut_BossMoveBackEasyEaseInOut_751.Immediate += new BossMoveBackEasyEaseInOut.uScriptEventHandler(BossMoveBackEasyEaseInOut_Immediate_751);
        logic_BossMoveBackEasyEaseInOut_BossMoveBackEasyEaseInOut_751.Finished += new BossMoveBackEasyEaseInOut.uScriptEventHandler(BossMoveBackEasyEaseInOut_Finished_751);
    }
    /// <summary>
    /// Start runs after OnEnable in Unity's lifecycle, so by this point RegisterForUnityHooks has
    /// already run once for the current enable.
    /// </summary>
    public void Start()
    {
        // Syncing the hooks here, rather than registering them again, keeps the state set up in
        // OnEnable. It sets the flag to true even if Start is reached on a path where OnEnable did
        // not.
        SyncUnityHooks();
        m_RegisteredForEvents = true;

        // Nested node Start calls run after the hooks are synced and the flag is set, in the same
        // order as Awake.
        logic_boss_020_first_contact_boss_020_first_contact_47.Start();
        logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_176.Start();
        logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_178.Start();
        logic_GetBossNodePosture_GetBossNodePosture_183.Start();
        logic_ConvertPositionToXZ_ConvertPositionToXZ_187.Start();
        logic_boss_020_SelectAttack_boss_020_SelectAttack_275.Start();
        logic_boss_020_level_param_boss_020_level_param_355.Start();
        logic_boss_020_CreateIcePillar_Breath_boss_020_CreateIcePillar_Breath_413.Start();
        logic_CheckBossOnCorner_CheckBossOnCorner_470.Start();
        logic_boss_020_CheckBeforeAttack_boss_020_CheckBeforeAttack_522.Start();
        logic_BossMoveEasyEaseInOut_BossMoveEasyEaseInOut_733.Start();
        logic_BossMoveBackEasyEaseInOut_BossMoveBackEasyEaseInOut_751.Start();
    }
    /// <summary>
    /// OnEnable runs on the first activation and again each time the component is re-enabled after
    /// OnDisable. It therefore restores the hook registration that OnDisable removed.
    /// </summary>
    public void OnEnable()
    {
        // The hooks are registered and the flag is set before the nested nodes are enabled. Any
        // node reacting in its own OnEnable then finds this graph already registered.
        RegisterForUnityHooks();
        m_RegisteredForEvents = true;

        logic_boss_020_first_contact_boss_020_first_contact_47.OnEnable();
        logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_176.OnEnable();
        logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_178.OnEnable();
        logic_GetBossNodePosture_GetBossNodePosture_183.OnEnable();
        logic_ConvertPositionToXZ_ConvertPositionToXZ_187.OnEnable();
        logic_boss_020_SelectAttack_boss_020_SelectAttack_275.OnEnable();
        logic_boss_020_level_param_boss_020_level_param_355.OnEnable();
        logic_boss_020_CreateIcePillar_Breath_boss_020_CreateIcePillar_Breath_413.OnEnable();
        logic_CheckBossOnCorner_CheckBossOnCorner_470.OnEnable();
        logic_boss_020_CheckBeforeAttack_boss_020_CheckBeforeAttack_522.OnEnable();
        logic_BossMoveEasyEaseInOut_BossMoveEasyEaseInOut_733.OnEnable();
        logic_BossMoveBackEasyEaseInOut_BossMoveBackEasyEaseInOut_751.OnEnable();
    }
    /// <summary>
    /// Teardown runs in the opposite order to OnEnable. The nested nodes are disabled first, while
    /// this graph's listeners are still attached.
    /// </summary>
    public void OnDisable()
    {
        logic_boss_020_first_contact_boss_020_first_contact_47.OnDisable();
        logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_176.OnDisable();
        logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_178.OnDisable();
        logic_GetBossNodePosture_GetBossNodePosture_183.OnDisable();
        logic_ConvertPositionToXZ_ConvertPositionToXZ_187.OnDisable();
        logic_boss_020_SelectAttack_boss_020_SelectAttack_275.OnDisable();
        logic_boss_020_level_param_boss_020_level_param_355.OnDisable();
        logic_boss_020_CreateIcePillar_Breath_boss_020_CreateIcePillar_Breath_413.OnDisable();
        logic_CheckBossOnCorner_CheckBossOnCorner_470.OnDisable();
        logic_boss_020_CheckBeforeAttack_boss_020_CheckBeforeAttack_522.OnDisable();
        logic_BossMoveEasyEaseInOut_BossMoveEasyEaseInOut_733.OnDisable();
        logic_BossMoveBackEasyEaseInOut_BossMoveBackEasyEaseInOut_751.OnDisable();
        // The flag is cleared only after the listeners are removed. It records that the graph is
        // no longer registered until OnEnable or Start sets it again.
        UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }

    /// <summary>
    /// Unity calls Update once per frame while the component is enabled. The steps in each frame
    /// are fixed: sync the listeners, update the twelve nested nodes, then poll the driven flags.
    /// </summary>
    public void Update()
    {
        // Listener sync runs before any node is ticked. Everything below in this frame then sees
        // the current registration state.
        SyncEventListeners();
        // Nested node Update calls run before the driven flags are checked. Any change those
        // updates make to a flag is therefore seen in the same frame.
        logic_boss_020_first_contact_boss_020_first_contact_47.Update();
        logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_176.Update();
        logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_178.Update();
        logic_GetBossNodePosture_GetBossNodePosture_183.Update();
        logic_ConvertPositionToXZ_ConvertPositionToXZ_187.Update();
        logic_boss_020_SelectAttack_boss_020_SelectAttack_275.Update();
        logic_boss_020_level_param_boss_020_level_param_355.Update();
        logic_boss_020_CreateIcePillar_Breath_boss_020_CreateIcePillar_Breath_413.Update();
        logic_CheckBossOnCorner_CheckBossOnCorner_470.Update();
        logic_boss_020_CheckBeforeAttack_boss_020_CheckBeforeAttack_522.Update();
        logic_BossMoveEasyEaseInOut_BossMoveEasyEaseInOut_733.Update();
        logic_BossMoveBackEasyEaseInOut_BossMoveBackEasyEaseInOut_751.Update();

        // Each field in this chain is a flag marking a driven node as active. Its relay runs on
        // every frame the flag is true. The twenty checks are independent `if` statements, not an
        // `else` chain, so several relays can run in one frame. For example, if flags 87 and 98
        // are both set, relay 87 runs first and relay 98 runs after it in the same Update.
        if ( logic_uScript_DelayFixed_DrivenDelay_87 )
        {
            Relay_DrivenDelay_87();
        }

        // This is the only frame-based delay in the chain; the other delay flags belong to fixed
        // delays.
        if ( logic_uScript_DelayFixedFrame_DrivenDelay_98 )
        {
            Relay_DrivenDelay_98();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_137 )
        {
            Relay_DrivenDelay_137();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_166 )
        {
            Relay_DrivenDelay_166();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_186 )
        {
            Relay_DrivenDelay_186();
        }

        // The barrier node is polled between the delay nodes, in numeric order, and it does not
        // run before them.
        if ( logic_uScript_BossBase020Barrior_Driven_204 )
        {
            Relay_Driven_204();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_212 )
        {
            Relay_DrivenDelay_212();
        }

        // Both rotation nodes, 237 and 423, are polled while their flags stay true. Each relay
        // therefore repeats once per frame for as long as its rotation node stays active.
        if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_237 )
        {
            Relay_Driven_237();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_323 )
        {
            Relay_DrivenDelay_323();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_382 )
        {
            Relay_DrivenDelay_382();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_417 )
        {
            Relay_DrivenDelay_417();
        }

        if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_423 )
        {
            Relay_Driven_423();
        }

        // The delay flags 670 through 731 are checked in ascending numeric order. When several of
        // them are set in the same frame, that is the order in which their relays run.
        if ( logic_uScript_DelayFixed_DrivenDelay_670 )
        {
            Relay_DrivenDelay_670();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_711 )
        {
            Relay_DrivenDelay_711();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_712 )
        {
            Relay_DrivenDelay_712();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_713 )
        {
            Relay_DrivenDelay_713();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_715 )
        {
            Relay_DrivenDelay_715();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_717 )
        {
            Relay_DrivenDelay_717();
        }

        if ( logic_uScript_DelayFixed_DrivenDelay_729 )
        {
            Relay_DrivenDelay_729();
        }

        // This is the last check in the chain. A new driven node must be given its own `if` here,
        // or its relay will never run.
        if ( logic_uScript_DelayFixed_DrivenDelay_731 )
        {
            Relay_DrivenDelay_731();
        }
    }
}
