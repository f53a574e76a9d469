public partial class boss_015_logic : uScriptLogic
{
    /// <summary>
    /// Makes sure each event-source field refers to a live object and that this logic's handlers
    /// are attached to that source's event component. Each block runs again when its field is null,
    /// or is a destroyed Unity object, or when m_RegisteredForEvents is false. With the flag false,
    /// every block runs. With the flag true, only blocks whose field has gone null run. Example:
    /// flag true, owner_Connection_1 valid, owner_Connection_43 destroyed; only the
    /// owner_Connection_43 block reassigns its field and subscribes.
    /// </summary>
    private void SyncUnityHooks()
    {
        // This is called first, but its body is empty, so it changes no state before the checks
        // below.
        SyncEventListeners();

        // Casting to UnityEngine.Object makes == use Unity's overloaded comparison. That
        // comparison also treats destroyed objects as null. The same cast is used in every null
        // check in this file.
        if (null == (UnityEngine.Object)local_BossBase_BossBase || m_RegisteredForEvents == false)
        {
            // GameObject.Find looks up an active object by its exact name. If none exists, find is
            // null and local_BossBase_BossBase keeps its previous value.
            UnityEngine.GameObject find = UnityEngine.GameObject.Find("BossBase (BossBase)");
            // GetComponent returns null if the found object has no BossBase. The field then stays
            // null and is looked up again on the next pass.
            if (null != (UnityEngine.Object)find) 
                local_BossBase_BossBase = find.GetComponent<BossBase>();
        }

        if (null == (UnityEngine.Object)owner_Connection_1 || m_RegisteredForEvents == false)
        {
            // Every listener field in this method is set to parentGameObject, so all the event
            // components below live on that one object.
            owner_Connection_1 = parentGameObject;
            if (null != (UnityEngine.Object)owner_Connection_1)
            {
                // The existing component is looked up first, and one is added only when it is
                // absent. Repeated passes therefore reuse a single component per object instead of
                // stacking copies.
                uScript_BossBehavourEvents component = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
                if (null == (UnityEngine.Object)component) 
                    component = owner_Connection_1.AddComponent<uScript_BossBehavourEvents>();
                // If no component is available here, no handler is attached, but
                // owner_Connection_1 stays set. A later pass with the flag true will then skip
                // this block.
                if (null != (UnityEngine.Object)component)
                {
                    // Each += appends one invocation entry. A method attached twice runs twice per
                    // event, and one matching -= removes only one of those entries.
                    component.OnInitializeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnInitializeHandler_0);
                    component.OnFirstContactHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnFirstContactHandler_0);
                    component.OnStartHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnStartHandler_0);
                    component.OnUpdateHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnUpdateHandler_0);
                    component.OnDeadHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnDeadHandler_0);
                    component.OnEndHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnEndHandler_0);
                    component.OnActionInEpisodeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnActionInEpisodeHandler_0);
            		}
        		}
    		}
     
        // Debug events use the same find-or-add pattern. This GUI handler is attached here and in
        // RegisterForUnityHooks, and it is removed in UnregisterEventListeners.
        if (null == (UnityEngine.Object)owner_Connection_43 || m_RegisteredForEvents == false)
        {
            owner_Connection_43 = parentGameObject;
            if (null != (UnityEngine.Object)owner_Connection_43)
            {
                // A new local named component is declared in each block. That is allowed because
                // each declaration is scoped to its own if body.
                uScript_BossBehavourDebugEvents component = owner_Connection_43.GetComponent<uScript_BossBehavourDebugEvents>();
                if (null == (UnityEngine.Object)component) 
                    component = owner_Connection_43.AddComponent<uScript_BossBehavourDebugEvents>();
                if (null != (UnityEngine.Object)component)
                {
                    component.onGUIHandler += new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_42);
                }
            }
        }
    	// Mecanim state events: the enter and leave handlers share one component on
    	// parentGameObject.
    	if (null == (UnityEngine.Object)owner_Connection_44 || m_RegisteredForEvents == false){
    		owner_Connection_44 = parentGameObject;
    		if (null != (UnityEngine.Object)owner_Connection_44){
    			uScript_MecanimEvents component = owner_Connection_44.GetComponent<uScript_MecanimEvents>();
    			if ( null == (UnityEngine.Object)component )
    				component = owner_Connection_44.AddComponent<uScript_MecanimEvents>();
    			if ( null != (UnityEngine.Object)component ) 
    			{
    				component.OnEnterHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_45);
    				component.OnLeaveHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_45);
    			}
    			}
    		}
    	// Damage events: the break, down and reaction handlers share one component.
    	if (null == (UnityEngine.Object)owner_Connection_63 || m_RegisteredForEvents == false){
    		owner_Connection_63 = parentGameObject;
    		if (null != (UnityEngine.Object)owner_Connection_63){
    			uScript_BossBehavourDamageEvents component = owner_Connection_63.GetComponent<uScript_BossBehavourDamageEvents>();
    			if ( null == (UnityEngine.Object)component )
    				component = owner_Connection_63.AddComponent<uScript_BossBehavourDamageEvents>();
    			if ( null != (UnityEngine.Object)component ) 
    			{
    				component.OnBreakHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_64);
    				component.OnDownHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_64);
    				component.OnReactionHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_64);
    			}
    			}
    		}
    	// Co-op events: only the host-change handler is attached.
    	if (null == (UnityEngine.Object)owner_Connection_167 || m_RegisteredForEvents == false){
    		owner_Connection_167 = parentGameObject;
    		if (null != (UnityEngine.Object)owner_Connection_167){
    			uScript_BossBehaviourCoopEvents component = owner_Connection_167.GetComponent<uScript_BossBehaviourCoopEvents>();
    			if ( null == (UnityEngine.Object)component )
    				component = owner_Connection_167.AddComponent<uScript_BossBehaviourCoopEvents>();
    			if ( null != (UnityEngine.Object)component ) 
    			{
    				component.OnBecameHostHandler += new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_168);
    			}
    			}
    		}
    	// Signal receiver: a single handler, Instance_OnReceiveSignal_179, is attached to
    	// OnReceiveSignal.
    	if (null == (UnityEngine.Object)owner_Connection_178 || m_RegisteredForEvents == false){
    		owner_Connection_178 = parentGameObject;
    		if (null != (UnityEngine.Object)owner_Connection_178){
    			uScript_ReceiveSignal component = owner_Connection_178.GetComponent<uScript_ReceiveSignal>();
    			if ( null == (UnityEngine.Object)component )
    				component = owner_Connection_178.AddComponent<uScript_ReceiveSignal>();
    			if ( null != (UnityEngine.Object)component ) 
    			{
    				component.OnReceiveSignal += new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_179);
    			}
    			}
    		}
    	// Utility events: a single handler is attached to OnEventHandler.
    	if (null == (UnityEngine.Object)owner_Connection_516 || m_RegisteredForEvents == false){
    		owner_Connection_516 = parentGameObject;
    		if (null != (UnityEngine.Object)owner_Connection_516){
    			uScript_UtilEvents component = owner_Connection_516.GetComponent<uScript_UtilEvents>();
    			if ( null == (UnityEngine.Object)component )
    				component = owner_Connection_516.AddComponent<uScript_UtilEvents>();
    			if ( null != (UnityEngine.Object)component ) 
    			{
    				component.OnEventHandler += new uScript_UtilEvents.uScriptEventHandler(Instance_OnEventHandler_515);
    			}
    			}
    		}
    	}
 	
    /// <summary>
    /// Attaches handlers only while m_RegisteredForEvents is false, using the owner fields as they
    /// already stand. It never assigns those fields, so it relies on them having been set earlier,
    /// for example by SyncUnityHooks. Any source that is still null is skipped. This method does
    /// not change m_RegisteredForEvents itself.
    /// </summary>
    private void RegisterForUnityHooks()
    {
        // This call has an empty body, so it has no effect on the checks that follow.
        SyncEventListeners();

        // When the flag is true, nothing below runs, and the method returns without touching any
        // component.
        if ( m_RegisteredForEvents == false )
        {
            // If owner_Connection_1 is null, this whole group is skipped silently, and those seven
            // events stay unhandled until a later registration.
            if (null != (UnityEngine.Object)owner_Connection_1){
            	uScript_BossBehavourEvents component = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
            	if ( null == (UnityEngine.Object)component )
            		component = owner_Connection_1.AddComponent<uScript_BossBehavourEvents>();
            	if ( null != (UnityEngine.Object)component ) 
            	{
            		// These seven subscriptions are the same as the ones in SyncUnityHooks.
            		// Running both methods with the flag false attaches each handler twice.
            		component.OnInitializeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnInitializeHandler_0);
            		component.OnFirstContactHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnFirstContactHandler_0);
            		component.OnStartHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnStartHandler_0);
            		component.OnUpdateHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnUpdateHandler_0);
            		component.OnDeadHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnDeadHandler_0);
            		component.OnEndHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnEndHandler_0);
            		component.OnActionInEpisodeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnActionInEpisodeHandler_0);
            	}
            	}
            // Debug GUI events follow the same get-or-add-then-subscribe steps.
            if (null != (UnityEngine.Object)owner_Connection_43){
            	uScript_BossBehavourDebugEvents component = owner_Connection_43.GetComponent<uScript_BossBehavourDebugEvents>();
            	if ( null == (UnityEngine.Object)component )
            		component = owner_Connection_43.AddComponent<uScript_BossBehavourDebugEvents>();
            	if ( null != (UnityEngine.Object)component ) 
            	{
            		component.onGUIHandler += new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_42);
            	}
            	}
            // Mecanim enter and leave handlers.
            if (null != (UnityEngine.Object)owner_Connection_44){
            	uScript_MecanimEvents component = owner_Connection_44.GetComponent<uScript_MecanimEvents>();
            	if ( null == (UnityEngine.Object)component )
            		component = owner_Connection_44.AddComponent<uScript_MecanimEvents>();
            	if ( null != (UnityEngine.Object)component ) 
            	{
            		component.OnEnterHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_45);
            		component.OnLeaveHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_45);
            	}
            	}
            // Damage handlers for break, down and reaction.
            if (null != (UnityEngine.Object)owner_Connection_63){
            	uScript_BossBehavourDamageEvents component = owner_Connection_63.GetComponent<uScript_BossBehavourDamageEvents>();
            	if ( null == (UnityEngine.Object)component )
            		component = owner_Connection_63.AddComponent<uScript_BossBehavourDamageEvents>();
            	if ( null != (UnityEngine.Object)component ) 
            	{
            		component.OnBreakHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_64);
            		component.OnDownHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_64);
            		component.OnReactionHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_64);
            	}
            	}
            // Co-op host-change handler.
            if (null != (UnityEngine.Object)owner_Connection_167){
            	uScript_BossBehaviourCoopEvents component = owner_Connection_167.GetComponent<uScript_BossBehaviourCoopEvents>();
            	if ( null == (UnityEngine.Object)component )
            		component = owner_Connection_167.AddComponent<uScript_BossBehaviourCoopEvents>();
            	if ( null != (UnityEngine.Object)component ) 
            	{
            		component.OnBecameHostHandler += new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_168);
            	}
            	}
            // Signal handler.
            if (null != (UnityEngine.Object)owner_Connection_178){
            	uScript_ReceiveSignal component = owner_Connection_178.GetComponent<uScript_ReceiveSignal>();
            	if ( null == (UnityEngine.Object)component )
            		component = owner_Connection_178.AddComponent<uScript_ReceiveSignal>();
            	if ( null != (UnityEngine.Object)component ) 
            	{
            		component.OnReceiveSignal += new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_179);
            	}
            	}
            // Utility event handler; this is the last source in the fixed order used across all
            // three methods.
            if (null != (UnityEngine.Object)owner_Connection_516){
            	uScript_UtilEvents component = owner_Connection_516.GetComponent<uScript_UtilEvents>();
            	if ( null == (UnityEngine.Object)component )
            		component = owner_Connection_516.AddComponent<uScript_UtilEvents>();
            	if ( null != (UnityEngine.Object)component ) 
            	{
            		component.OnEventHandler += new uScript_UtilEvents.uScriptEventHandler(Instance_OnEventHandler_515);
            	}
            	}
            }
        }
    /// <summary>
    /// Has no statements. Both registration methods call it first.
    /// </summary>
    private void SyncEventListeners()
        {

        }

    /// <summary>
    /// Detaches every handler that the registration methods attach, source by source, in the same
    /// order. It uses GetComponent only, never AddComponent: a missing component has no handlers to
    /// remove, and adding one here would leave an extra component behind. The owner fields are not
    /// cleared, so a later SyncUnityHooks pass with the flag true sees them as valid.
    /// </summary>
    private void UnregisterEventListeners()
        {
        // A null or destroyed owner skips its group, so teardown after the object is gone does
        // nothing for that source.
        if (null != (UnityEngine.Object)owner_Connection_1){
		uScript_BossBehavourEvents component = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
		if ( null != (UnityEngine.Object)component ) {
			// Removal works with a freshly built delegate because delegate equality compares the
			// target instance and the method. That makes it match the entry added with +=.
			// Removing an entry that is not present leaves the list unchanged.
			component.OnInitializeHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnInitializeHandler_0);
			component.OnFirstContactHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnFirstContactHandler_0);
			component.OnStartHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnStartHandler_0);
			component.OnUpdateHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnUpdateHandler_0);
			component.OnDeadHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnDeadHandler_0);
			component.OnEndHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnEndHandler_0);
			// If this handler was attached twice, once by each registration method, one removal
			// leaves one entry still subscribed.
			component.OnActionInEpisodeHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnActionInEpisodeHandler_0);
		}
		}
        // Debug GUI handler removal.
        if (null != (UnityEngine.Object)owner_Connection_43){
		uScript_BossBehavourDebugEvents component = owner_Connection_43.GetComponent<uScript_BossBehavourDebugEvents>();
		if ( null != (UnityEngine.Object)component ) {
			component.onGUIHandler -= new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_42);
		}
		}
        // Mecanim enter and leave removal.
        if (null != (UnityEngine.Object)owner_Connection_44){
		uScript_MecanimEvents component = owner_Connection_44.GetComponent<uScript_MecanimEvents>();
		if ( null != (UnityEngine.Object)component ) {
			component.OnEnterHandler -= new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_45);
			component.OnLeaveHandler -= new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_45);
		}
		}
        // Damage handler removal for break, down and reaction.
        if (null != (UnityEngine.Object)owner_Connection_63){
		uScript_BossBehavourDamageEvents component = owner_Connection_63.GetComponent<uScript_BossBehavourDamageEvents>();
		if ( null != (UnityEngine.Object)component ) {
			component.OnBreakHandler -= new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_64);
			component.OnDownHandler -= new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_64);
			component.OnReactionHandler -= new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_64);
		}
		}
        // Co-op host-change removal.
        if (null != (UnityEngine.Object)owner_Connection_167){
		uScript_BossBehaviourCoopEvents component = owner_Connection_167.GetComponent<uScript_BossBehaviourCoopEvents>();
		if ( null != (UnityEngine.Object)component ) {
			component.OnBecameHostHandler -= new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_168);
		}
		}
        // Signal handler removal.
        if (null != (UnityEngine.Object)owner_Connection_178){
		uScript_ReceiveSignal component = owner_Connection_178.GetComponent<uScript_ReceiveSignal>();
		if ( null != (UnityEngine.Object)component ) {
			component.OnReceiveSignal -= new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_179);
		}
		}
        // Utility event removal, the last of the seven sources.
        if (null != (UnityEngine.Object)owner_Connection_516){
		uScript_UtilEvents component = owner_Connection_516.GetComponent<uScript_UtilEvents>();
		if ( null != (UnityEngine.Object)component ) {
			component.OnEventHandler -= new uScript_UtilEvents.uScriptEventHandler(Instance_OnEventHandler_515);
		}
		}
        }
        	}
