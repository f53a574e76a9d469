/*
 * Drives a boss logic graph through the Unity component lifecycle. Awake initializes three nested
 * sub-graphs and subscribes this graph's handlers to the events of its switch nodes, its button
 * nodes and two of the sub-graphs. Start and OnEnable register Unity hooks, set
 * m_RegisteredForEvents and then forward the same call to each sub-graph. OnDisable forwards
 * first, then unregisters listeners and clears the flag. Update syncs listeners and ticks the
 * sub-graphs, then polls a fixed list of Driven and DrivenDelay flags. For each flag that is set,
 * it calls the matching relay, so actions that span several frames advance once per frame.
 */
using UnityEngine;

public partial class boss_013_logic : uScriptLogic
{

/// <summary>
/// Unity calls Awake once per instance, before Start and before the first Update. Attaching every
/// handler here means each switch output and button event already has a listener before anything
/// can fire it. This file only adds handlers with += and has no matching removal, so the
/// subscriptions last for the life of the instance.
/// </summary>
public void Awake()
{
// The three sub-graphs are awakened before any subscription is made. Their own Awake runs in the
// order first contact, level param, episode, and the same order is used by Start, OnEnable,
// OnDisable and Update. The Finished and Out events of the first two are subscribed further down
// in this method.
logic_boss_013_first_contact_boss_013_first_contact_753.Awake();
logic_boss_013_level_param_boss_013_level_param_1110.Awake();
logic_boss_013_episode_boss_013_episode_1459.Awake();
// ManualSwitch node 20 exposes six outputs, and each one gets its own handler. The handler's name
// carries the output index and the node number, for example Output3 on node 20 maps to
// uScriptCon_ManualSwitch_Output3_20. Switches 33 and 46 below follow the identical six-output
// pattern.
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_20.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_20);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_20.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_20);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_20.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_20);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_20.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_20);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_20.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_20);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_20.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_20);
// Second switch, node 33: the same six outputs are bound to handlers suffixed _33. Keeping the
// suffix in step with the node number is what ties each handler to its switch.
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_33.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_33);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_33.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_33);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_33.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_33);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_33.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_33);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_33.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_33);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_33.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_33);
// Third switch, node 46: same pattern as the two switches above, with handlers suffixed _46.
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_46.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_46);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_46.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_46);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_46.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_46);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_46.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_46);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_46.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_46);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_46.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_46);
// For each GUILayoutButton node, all four events (OnButtonClicked, OnButtonDown, OnButtonHeld,
// OnButtonUp) are subscribed, each to a handler named after the event and the node number. The
// same four-line block repeats for every button node below, through node 1374.
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_84.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_84);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_84.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_84);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_84.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_84);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_84.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_84);
// Routes the first-contact sub-graph's Finished event into this graph's
// boss_013_first_contact_Finished_753 handler. This lets this graph continue when that sub-graph
// raises Finished.
logic_boss_013_first_contact_boss_013_first_contact_753.Finished += new boss_013_first_contact.uScriptEventHandler(boss_013_first_contact_Finished_753);
// The block of buttons continues here with node 916, after the sub-graph subscription. The order
// of subscription only affects handler lists on different objects, so interleaving them has no
// effect on dispatch.
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_916.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_916);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_916.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_916);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_916.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_916);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_916.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_916);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_934.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_934);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_934.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_934);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_934.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_934);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_934.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_934);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_937.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_937);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_937.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_937);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_937.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_937);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_937.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_937);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_942.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_942);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_942.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_942);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_942.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_942);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_942.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_942);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_945.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_945);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_945.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_945);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_945.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_945);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_945.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_945);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_948.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_948);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_948.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_948);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_948.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_948);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_948.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_948);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1019.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1019);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1019.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1019);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1019.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1019);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1019.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1019);
// Routes the level-param sub-graph's Out event into boss_013_level_param_Out_1110. The episode
// sub-graph, node 1459, gets no event subscription in this method, so this graph does not react to
// it through an event here.
logic_boss_013_level_param_boss_013_level_param_1110.Out += new boss_013_level_param.uScriptEventHandler(boss_013_level_param_Out_1110);
// The remaining button nodes, 1317 through 1374, repeat the four-event block. Each node's handlers
// carry that node's number.
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1317.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1317);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1317.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1317);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1317.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1317);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1317.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1317);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1323.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1323);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1323.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1323);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1323.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1323);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1323.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1323);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1335.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1335);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1335.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1335);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1335.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1335);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1335.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1335);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1339.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1339);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1339.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1339);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1339.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1339);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1339.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1339);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1345.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1345);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1345.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1345);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1345.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1345);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1345.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1345);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1374.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1374);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1374.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1374);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1374.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1374);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1374.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1374);
}

/// <summary>
/// Unity calls Start once, after Awake and after the first OnEnable, just before the first Update.
/// At that point RegisterForUnityHooks has already run from OnEnable, and SyncUnityHooks is called
/// on top of it.
/// </summary>
public void Start()
{
SyncUnityHooks();
// The flag is set true here and in OnEnable, and false only in OnDisable. Because Start runs after
// the first OnEnable, the flag is already true when this line runs on a normal first start.
m_RegisteredForEvents = true;
// The sub-graphs are started only after this graph's hooks are synced. Their Start methods see the
// same order as Awake: first contact, level param, episode.
logic_boss_013_first_contact_boss_013_first_contact_753.Start();
logic_boss_013_level_param_boss_013_level_param_1110.Start();
logic_boss_013_episode_boss_013_episode_1459.Start();
}

/// <summary>
/// Unity calls OnEnable on each enable, including the first one before Start. After a
/// disable-then-enable cycle, this method registers the hooks again and re-enables every sub-graph.
/// </summary>
public void OnEnable()
{
// This graph registers its own hooks before forwarding OnEnable. OnDisable below does the reverse:
// the sub-graphs are disabled first and this graph's listeners are removed last.
RegisterForUnityHooks();
m_RegisteredForEvents = true;
logic_boss_013_first_contact_boss_013_first_contact_753.OnEnable();
logic_boss_013_level_param_boss_013_level_param_1110.OnEnable();
logic_boss_013_episode_boss_013_episode_1459.OnEnable();
}

/// <summary>
/// Unity calls OnDisable when the component or its object is disabled, and also before destruction.
/// After this method, Update stops being called until the next OnEnable.
/// </summary>
public void OnDisable()
{
logic_boss_013_first_contact_boss_013_first_contact_753.OnDisable();
logic_boss_013_level_param_boss_013_level_param_1110.OnDisable();
logic_boss_013_episode_boss_013_episode_1459.OnDisable();
// Listeners are unregistered only after every sub-graph has had its OnDisable. Any sub-graph
// teardown that still goes through this graph's listeners therefore happens while they are
// registered.
UnregisterEventListeners();
// Clearing the flag records that this graph is no longer registered. A later OnEnable or Start
// sets it back to true.
m_RegisteredForEvents = false;
}

/// <summary>
/// Unity calls Update once per frame while the component is enabled. Listener sync comes first, the
/// sub-graph ticks second and the flag polling last. A sub-graph's Update therefore runs before
/// this graph's relays in the same frame.
/// </summary>
public void Update()
{
SyncEventListeners();
logic_boss_013_first_contact_boss_013_first_contact_753.Update();
logic_boss_013_level_param_boss_013_level_param_1110.Update();
logic_boss_013_episode_boss_013_episode_1459.Update();
// Each condition reads a bool field, and when it is true the matching Relay_ method runs this
// frame. The checks are sequential and unconditional of one another, so several relays can run in
// one frame. If a relay early in the list sets a flag that is checked later, that later relay also
// runs in the same frame. A flag set for an earlier entry only takes effect on the next frame. For
// example, a relay for node 143 that sets the flag for node 152 runs both relays this frame, while
// the reverse case waits a frame.
if ( logic_uScript_BossBaseMoveTo_Driven_143 )
{
Relay_Driven_143();
}
if ( logic_uScript_BossBaseMoveTo_Driven_152 )
{
Relay_Driven_152();
}
if ( logic_uScript_BossBaseMoveTo_Driven_203 )
{
Relay_Driven_203();
}
// The DelayFixed and DelayFixedFrame nodes are polled the same way as the move and rotate nodes.
// They are interleaved purely by ascending node number, not grouped by node type.
if ( logic_uScript_DelayFixed_DrivenDelay_378 )
{
Relay_DrivenDelay_378();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_421 )
{
Relay_Driven_421();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_435 )
{
Relay_Driven_435();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_441 )
{
Relay_Driven_441();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_466 )
{
Relay_Driven_466();
}
if ( logic_uScript_DelayFixed_DrivenDelay_474 )
{
Relay_DrivenDelay_474();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_485 )
{
Relay_DrivenDelay_485();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_487 )
{
Relay_DrivenDelay_487();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_488 )
{
Relay_DrivenDelay_488();
}
if ( logic_uScript_DelayFixed_DrivenDelay_503 )
{
Relay_DrivenDelay_503();
}
if ( logic_uScript_DelayFixed_DrivenDelay_521 )
{
Relay_DrivenDelay_521();
}
if ( logic_uScript_DelayFixed_DrivenDelay_527 )
{
Relay_DrivenDelay_527();
}
if ( logic_uScript_DelayFixed_DrivenDelay_570 )
{
Relay_DrivenDelay_570();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_571 )
{
Relay_DrivenDelay_571();
}
if ( logic_uScript_DelayFixed_DrivenDelay_590 )
{
Relay_DrivenDelay_590();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_595 )
{
Relay_DrivenDelay_595();
}
// The BossBaseMoveBack nodes 649, 687, 693 and 698 use the same Driven flag pattern as the MoveTo
// and RotateByDirectionTo nodes.
if ( logic_uScript_BossBaseMoveBack_Driven_649 )
{
Relay_Driven_649();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_659 )
{
Relay_DrivenDelay_659();
}
if ( logic_uScript_BossBaseMoveBack_Driven_687 )
{
Relay_Driven_687();
}
if ( logic_uScript_BossBaseMoveBack_Driven_693 )
{
Relay_Driven_693();
}
if ( logic_uScript_BossBaseMoveBack_Driven_698 )
{
Relay_Driven_698();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_724 )
{
Relay_Driven_724();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_726 )
{
Relay_Driven_726();
}
if ( logic_uScript_BossBaseMoveTo_Driven_734 )
{
Relay_Driven_734();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_746 )
{
Relay_Driven_746();
}
// The MoveToCurb nodes, here 760 and later 1662 and 1669, are polled through the same mechanism.
// Their relays are called on every frame that their flag stays true.
if ( logic_uScript_BossBaseMoveToCurb_Driven_760 )
{
Relay_Driven_760();
}
if ( logic_uScript_BossBaseMoveTo_Driven_803 )
{
Relay_Driven_803();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_811 )
{
Relay_Driven_811();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_817 )
{
Relay_DrivenDelay_817();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_818 )
{
Relay_DrivenDelay_818();
}
if ( logic_uScript_DelayFixed_DrivenDelay_912 )
{
Relay_DrivenDelay_912();
}
if ( logic_uScript_DelayFixed_DrivenDelay_968 )
{
Relay_DrivenDelay_968();
}
if ( logic_uScript_DelayFixed_DrivenDelay_979 )
{
Relay_DrivenDelay_979();
}
if ( logic_uScript_DelayFixed_DrivenDelay_996 )
{
Relay_DrivenDelay_996();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1013 )
{
Relay_DrivenDelay_1013();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1027 )
{
Relay_DrivenDelay_1027();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1040 )
{
Relay_DrivenDelay_1040();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1044 )
{
Relay_DrivenDelay_1044();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1046 )
{
Relay_DrivenDelay_1046();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1092 )
{
Relay_DrivenDelay_1092();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_1095 )
{
Relay_DrivenDelay_1095();
}
// The list keeps ascending node order across all node types. Moving an entry changes which relays
// can see flags set by other relays within the same frame.
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1125 )
{
Relay_Driven_1125();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1215 )
{
Relay_DrivenDelay_1215();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1234 )
{
Relay_DrivenDelay_1234();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1252 )
{
Relay_DrivenDelay_1252();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_1264 )
{
Relay_DrivenDelay_1264();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_1268 )
{
Relay_DrivenDelay_1268();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1271 )
{
Relay_DrivenDelay_1271();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_1298 )
{
Relay_DrivenDelay_1298();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1342 )
{
Relay_Driven_1342();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1347 )
{
Relay_Driven_1347();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1353 )
{
Relay_Driven_1353();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1409 )
{
Relay_DrivenDelay_1409();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1442 )
{
Relay_DrivenDelay_1442();
}
// Delay nodes 1497 through 1501 sit next to each other in node order. When several of their flags
// are true at once, their relays run back to back in this order within one frame.
if ( logic_uScript_DelayFixed_DrivenDelay_1497 )
{
Relay_DrivenDelay_1497();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1498 )
{
Relay_DrivenDelay_1498();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1499 )
{
Relay_DrivenDelay_1499();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1500 )
{
Relay_DrivenDelay_1500();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_1501 )
{
Relay_DrivenDelay_1501();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1571 )
{
Relay_DrivenDelay_1571();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_1654 )
{
Relay_DrivenDelay_1654();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1655 )
{
Relay_Driven_1655();
}
// MoveToCurb and RotateByDirectionTo entries alternate here (1662, 1667, 1669). Each one is still
// checked independently, so any combination of them can run in the same frame.
if ( logic_uScript_BossBaseMoveToCurb_Driven_1662 )
{
Relay_Driven_1662();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1667 )
{
Relay_Driven_1667();
}
if ( logic_uScript_BossBaseMoveToCurb_Driven_1669 )
{
Relay_Driven_1669();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_1672 )
{
Relay_DrivenDelay_1672();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_1709 )
{
Relay_DrivenDelay_1709();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_1710 )
{
Relay_DrivenDelay_1710();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_1711 )
{
Relay_DrivenDelay_1711();
}
if ( logic_uScript_DelayFixedFrame_DrivenDelay_1712 )
{
Relay_DrivenDelay_1712();
}
if ( logic_uScript_DelayFixed_DrivenDelay_1735 )
{
Relay_DrivenDelay_1735();
}
if ( logic_uScript_BossBaseMoveTo_Driven_1770 )
{
Relay_Driven_1770();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1778 )
{
Relay_Driven_1778();
}
if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1795 )
{
Relay_Driven_1795();
}
// The last MoveTo nodes, 1899, 1962 and 1980, are checked at the end of the list. A flag they
// depend on that is set by any earlier relay this frame is therefore already visible to them.
if ( logic_uScript_BossBaseMoveTo_Driven_1899 )
{
Relay_Driven_1899();
}
if ( logic_uScript_BossBaseMoveTo_Driven_1962 )
{
Relay_Driven_1962();
}
if ( logic_uScript_BossBaseMoveTo_Driven_1980 )
{
Relay_Driven_1980();
}
}
}
