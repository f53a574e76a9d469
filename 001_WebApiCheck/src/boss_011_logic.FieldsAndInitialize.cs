/*
 * Holds this logic's nodes as fields and forwards lifecycle calls to three of them: two sequence
 * objects and a level-parameter reader. Awake first forwards to those three, then connects every
 * switch output, every button event, both sequences' Finished events and the reader's Out event to
 * this class's handlers. Each handler's name ends in the same number as the field it serves. Start
 * and OnEnable hook this object up, set m_RegisteredForEvents to true and then forward to the
 * three objects, while OnDisable forwards first and only then unregisters and clears the flag.
 * Every field is created with the object, but none of its events reaches this class until Awake
 * has connected it.
 */
using UnityEngine;


public partial class boss_011_logic : uScriptLogic
{
	//event nodes
	boss_011a_first_contact logic_boss_011a_first_contact_boss_011a_first_contact_747 = new boss_011a_first_contact();
	/// <summary>
	/// Second of the two sequence objects; its Finished event is connected in Awake to the handler
	/// whose name ends in 748.
	/// </summary>
	boss_011b_first_contact logic_boss_011b_first_contact_boss_011b_first_contact_748 = new boss_011b_first_contact();
	/// <summary>
	/// In on this object raises Out only when a handler is attached, so values read from a level
	/// row before Awake has connected boss_011_level_param_Out_1397 are dropped instead of
	/// delivered.
	/// </summary>
	boss_011_level_param logic_boss_011_level_param_boss_011_level_param_1397 = new boss_011_level_param();
	//act entry nodes
	uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4 = new uScriptCon_ManualSwitch();
	/// <summary>
	/// Each switch and button is created when this object is constructed, so it already exists by
	/// the time Awake attaches handlers to it.
	/// </summary>
	uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63 = new uScriptCon_ManualSwitch();
	/// <summary>
	/// Like every switch here, all six outputs get their own handler in Awake, numbered 230 to
	/// match this field.
	/// </summary>
	uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230 = new uScriptCon_ManualSwitch();
	/// <summary>
	/// Connected in Awake right after switch 230 and before any button, following the order in
	/// which the fields are declared.
	/// </summary>
	uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251 = new uScriptCon_ManualSwitch();
	/// <summary>
	/// Every button gets all four of its events attached in Awake: clicked, down, held and up.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_264 = new uScriptAct_GUILayoutButton( );
	/// <summary>
	/// Buttons 264 to 312 are declared in one run and connected in Awake in the same order, four
	/// handlers each.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_269 = new uScriptAct_GUILayoutButton( );
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_276 = new uScriptAct_GUILayoutButton( );
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_279 = new uScriptAct_GUILayoutButton( );
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_282 = new uScriptAct_GUILayoutButton( );
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_284 = new uScriptAct_GUILayoutButton( );
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_290 = new uScriptAct_GUILayoutButton( );
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_294 = new uScriptAct_GUILayoutButton( );
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_296 = new uScriptAct_GUILayoutButton( );
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_300 = new uScriptAct_GUILayoutButton( );
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_303 = new uScriptAct_GUILayoutButton( );
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_304 = new uScriptAct_GUILayoutButton( );
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308 = new uScriptAct_GUILayoutButton( );
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_312 = new uScriptAct_GUILayoutButton( );
	/// <summary>
	/// Declared between the button groups, and its outputs are connected at the same point in
	/// Awake, after button 312 and before button 504.
	/// </summary>
	uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348 = new uScriptCon_ManualSwitch();
	/// <summary>
	/// One of the two buttons whose events are connected after switch 348 in Awake.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_504 = new uScriptAct_GUILayoutButton( );
	/// <summary>
	/// Last button connected in Awake; its four handlers end in 700.
	/// </summary>
	uScriptAct_GUILayoutButton logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_700 = new uScriptAct_GUILayoutButton( );
	/// <summary>
	/// Declared last, but its outputs are connected after the two Finished events, so only the
	/// reader's Out event is connected later.
	/// </summary>
	uScriptCon_ManualSwitch logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845 = new uScriptCon_ManualSwitch();
	/// <summary>
	/// Calls each nested object's own Awake first and only then attaches handlers. Anything those
	/// calls raise is therefore not heard here. Handlers are attached with +=, so running Awake
	/// twice on one instance attaches every handler twice, and each would then run twice per event.
	/// </summary>
	public void Awake()
	{
		{
			{
				// The three nested objects are always visited in the same order in every lifecycle
				// method: boss_011a_first_contact, then boss_011b_first_contact, then
				// boss_011_level_param.
				logic_boss_011a_first_contact_boss_011a_first_contact_747.Awake();
			}
		}
		{
			{
				// Runs only after the first sequence's Awake has returned; if that call throws,
				// this call and every subscription below are skipped.
				logic_boss_011b_first_contact_boss_011b_first_contact_748.Awake();
			}
		}
		{
			{
				// Last nested Awake; it runs before any handler of this class is connected,
				// including the reader's Out handler.
				logic_boss_011_level_param_boss_011_level_param_1397.Awake();
			}
		}
		// All six outputs of each switch are attached, so whichever output a switch fires has a
		// handler waiting.
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output1 += uScriptCon_ManualSwitch_Output1_4;
		// Each output is connected to a handler of its own rather than one shared handler, so a
		// change to what one output does stays with that handler.
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output2 += uScriptCon_ManualSwitch_Output2_4;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output3 += uScriptCon_ManualSwitch_Output3_4;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output4 += uScriptCon_ManualSwitch_Output4_4;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output5 += uScriptCon_ManualSwitch_Output5_4;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_4.Output6 += uScriptCon_ManualSwitch_Output6_4;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63.Output1 += uScriptCon_ManualSwitch_Output1_63;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63.Output2 += uScriptCon_ManualSwitch_Output2_63;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63.Output3 += uScriptCon_ManualSwitch_Output3_63;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63.Output4 += uScriptCon_ManualSwitch_Output4_63;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63.Output5 += uScriptCon_ManualSwitch_Output5_63;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_63.Output6 += uScriptCon_ManualSwitch_Output6_63;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230.Output1 += uScriptCon_ManualSwitch_Output1_230;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230.Output2 += uScriptCon_ManualSwitch_Output2_230;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230.Output3 += uScriptCon_ManualSwitch_Output3_230;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230.Output4 += uScriptCon_ManualSwitch_Output4_230;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230.Output5 += uScriptCon_ManualSwitch_Output5_230;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_230.Output6 += uScriptCon_ManualSwitch_Output6_230;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.Output1 += uScriptCon_ManualSwitch_Output1_251;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.Output2 += uScriptCon_ManualSwitch_Output2_251;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.Output3 += uScriptCon_ManualSwitch_Output3_251;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.Output4 += uScriptCon_ManualSwitch_Output4_251;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.Output5 += uScriptCon_ManualSwitch_Output5_251;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_251.Output6 += uScriptCon_ManualSwitch_Output6_251;
		// A button's four events are connected together, so a handler exists for whichever of
		// clicked, down, held or up the button raises.
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_264.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_264;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_264.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_264;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_264.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_264;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_264.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_264;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_269.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_269;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_269.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_269;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_269.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_269;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_269.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_269;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_276.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_276;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_276.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_276;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_276.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_276;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_276.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_276;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_279.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_279;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_279.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_279;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_279.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_279;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_279.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_279;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_282.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_282;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_282.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_282;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_282.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_282;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_282.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_282;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_284.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_284;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_284.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_284;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_284.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_284;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_284.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_284;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_290.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_290;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_290.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_290;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_290.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_290;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_290.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_290;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_294.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_294;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_294.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_294;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_294.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_294;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_294.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_294;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_296.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_296;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_296.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_296;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_296.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_296;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_296.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_296;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_300.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_300;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_300.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_300;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_300.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_300;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_300.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_300;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_303.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_303;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_303.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_303;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_303.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_303;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_303.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_303;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_304.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_304;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_304.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_304;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_304.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_304;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_304.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_304;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_308;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_308;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_308;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_308.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_308;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_312.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_312;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_312.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_312;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_312.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_312;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_312.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_312;
		// Switch 348 is connected only after all fourteen buttons from 264 to 312 have their
		// handlers.
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.Output1 += uScriptCon_ManualSwitch_Output1_348;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.Output2 += uScriptCon_ManualSwitch_Output2_348;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.Output3 += uScriptCon_ManualSwitch_Output3_348;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.Output4 += uScriptCon_ManualSwitch_Output4_348;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.Output5 += uScriptCon_ManualSwitch_Output5_348;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_348.Output6 += uScriptCon_ManualSwitch_Output6_348;
		// Buttons 504 and 700 are connected after switch 348, matching their place among the field
		// declarations.
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_504.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_504;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_504.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_504;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_504.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_504;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_504.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_504;
		// After this button, only the two Finished events, switch 845 and the reader's Out event
		// are left to connect.
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_700.OnButtonClicked += uScriptAct_GUILayoutButton_OnButtonClicked_700;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_700.OnButtonDown += uScriptAct_GUILayoutButton_OnButtonDown_700;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_700.OnButtonHeld += uScriptAct_GUILayoutButton_OnButtonHeld_700;
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_700.OnButtonUp += uScriptAct_GUILayoutButton_OnButtonUp_700;
		// Both sequences' Finished events are attached only after their Awake has returned. A
		// Finished raised during their Awake would not reach these handlers.
		logic_boss_011a_first_contact_boss_011a_first_contact_747.Finished += boss_011a_first_contact_Finished_747;
		// The 748 sequence is connected right after the 747 one; each Finished event has its own
		// handler.
		logic_boss_011b_first_contact_boss_011b_first_contact_748.Finished += boss_011b_first_contact_Finished_748;
		// Switch 845 is connected only after both Finished handlers are in place.
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.Output1 += uScriptCon_ManualSwitch_Output1_845;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.Output2 += uScriptCon_ManualSwitch_Output2_845;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.Output3 += uScriptCon_ManualSwitch_Output3_845;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.Output4 += uScriptCon_ManualSwitch_Output4_845;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.Output5 += uScriptCon_ManualSwitch_Output5_845;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_845.Output6 += uScriptCon_ManualSwitch_Output6_845;
		// This is the last subscription, made after every switch, button and sequence handler is
		// in place.
		logic_boss_011_level_param_boss_011_level_param_1397.Out += boss_011_level_param_Out_1397;
	}
	/// <summary>
	/// The registered flag is set after SyncUnityHooks and before the nested objects start, so it
	/// is already true while their Start runs.
	/// </summary>
	public void Start()
	{
		// Start calls SyncUnityHooks, while OnEnable calls RegisterForUnityHooks; the two
		// lifecycle paths use different hook calls before setting the same flag.
		SyncUnityHooks();
		// If OnEnable has already set the flag, setting it again here leaves it true.
		m_RegisteredForEvents = true;
		{
			// Nested Start calls run in the same order as in Awake, beginning with the 747
			// sequence.
			logic_boss_011a_first_contact_boss_011a_first_contact_747.Start();
		}
		{
			// Runs only if the first sequence's Start returned without throwing.
			logic_boss_011b_first_contact_boss_011b_first_contact_748.Start();
		}
		{
			// The reader starts last; its Out handler was connected in Awake, well before this
			// call.
			logic_boss_011_level_param_boss_011_level_param_1397.Start();
		}
	}
	/// <summary>
	/// Hooks are registered and the flag set before the nested objects are enabled. Start and
	/// OnEnable both set the flag to true, and only OnDisable clears it.
	/// </summary>
	public void OnEnable()
	{
		// Hooks are registered here on every enable, not only the first one.
		RegisterForUnityHooks();
		// Set before the nested objects are enabled, so the flag is already true when their
		// OnEnable runs.
		m_RegisteredForEvents = true;
		{
			// First of the three nested OnEnable calls, in the same order as Awake and Start.
			logic_boss_011a_first_contact_boss_011a_first_contact_747.OnEnable();
		}
		{
			// If the 747 sequence's OnEnable throws, this call and the reader's are skipped.
			logic_boss_011b_first_contact_boss_011b_first_contact_748.OnEnable();
		}
		{
			// The reader is enabled last, after both sequences.
			logic_boss_011_level_param_boss_011_level_param_1397.OnEnable();
		}
	}
	/// <summary>
	/// Teardown runs opposite to OnEnable: the nested objects are disabled first, while this object
	/// still counts as registered, and only then are listeners removed and the flag cleared. The
	/// nested objects themselves are disabled in the same order they were enabled, not in reverse.
	/// </summary>
	public void OnDisable()
	{
		{
			// The 747 sequence is disabled first, while m_RegisteredForEvents is still true.
			logic_boss_011a_first_contact_boss_011a_first_contact_747.OnDisable();
		}
		{
			// Disabled in the same position it had in OnEnable.
			logic_boss_011b_first_contact_boss_011b_first_contact_748.OnDisable();
		}
		{
			// The reader is the last nested object disabled before this object unregisters.
			logic_boss_011_level_param_boss_011_level_param_1397.OnDisable();
		}
		// Runs only after all three nested OnDisable calls have returned; if one of them throws,
		// this call and the flag reset below are skipped, and the flag stays true.
		UnregisterEventListeners();
		// The flag stays false until OnEnable or Start runs again.
		m_RegisteredForEvents = false;
	}
}
