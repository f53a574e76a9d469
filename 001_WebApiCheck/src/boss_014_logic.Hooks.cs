public partial class boss_014_logic : uScriptLogic
{
    #region Register Events
    
    // Assign Owner and Register for Events
    private void SyncUnityHooks() {
        
        SyncEventListeners();
        
        // The test reads as (owner is null) OR (owner is set AND not yet registered), because &&
        // binds tighter than ||. For example, with owner_Connection_5 already set and
        // m_RegisteredForEvents true, both sides are false and the block is skipped. With
        // owner_Connection_5 null, the block runs even when m_RegisteredForEvents is true.
        if (null == owner_Connection_5 || null != owner_Connection_5 && false == m_RegisteredForEvents) {
            // Save a reference to the connected game object for later comparison
            owner_Connection_5 = parentGameObject;
            // parentGameObject can itself be null. In that case the owner field stays null and no
            // component is looked up or added.
            if (null != owner_Connection_5) {
                // Get a reference to the proper uScriptAct instance.
                uScript_BossBehavourEvents proxy = owner_Connection_5.GetComponent<uScript_BossBehavourEvents>();
                // The null test is made on a second GetComponent call, not on proxy. It gives the
                // same answer as testing proxy, and when it is true proxy is replaced by the newly
                // added component.
                if (null == owner_Connection_5.GetComponent<uScript_BossBehavourEvents>()) {
                    proxy = owner_Connection_5.AddComponent<uScript_BossBehavourEvents>();
                }
                // Reached with a component that was either found on the object or just added. All
                // seven boss behaviour events are wired to this graph's handlers in one step.
                if (null != proxy) {
                    proxy.OnInitializeHandler += Instance_OnInitializeHandler_0;
                    proxy.OnFirstContactHandler += Instance_OnFirstContactHandler_0;
                    proxy.OnStartHandler += Instance_OnStartHandler_0;
                    proxy.OnUpdateHandler += Instance_OnUpdateHandler_0;
                    proxy.OnDeadHandler += Instance_OnDeadHandler_0;
                    proxy.OnEndHandler += Instance_OnEndHandler_0;
                    proxy.OnActionInEpisodeHandler += Instance_OnActionInEpisodeHandler_0;
                }
            }
        }

        // Same pattern as the block above, for the debug-events component. Its owner is also set
        // to parentGameObject, so all six owner fields end up pointing at the same object after
        // this method.
        if (null == owner_Connection_7 || null != owner_Connection_7 && false == m_RegisteredForEvents) {
            // Save a reference to the connected game object for later comparison
            owner_Connection_7 = parentGameObject;
            if (null != owner_Connection_7) {
                // Get a reference to the proper uScriptAct instance.
                uScript_BossBehavourDebugEvents proxy = owner_Connection_7.GetComponent<uScript_BossBehavourDebugEvents>();
                if (null == owner_Connection_7.GetComponent<uScript_BossBehavourDebugEvents>()) {
                    proxy = owner_Connection_7.AddComponent<uScript_BossBehavourDebugEvents>();
                }
                if (null != proxy) {
                    // This component exposes only the GUI callback, so this is its only
                    // subscription.
                    proxy.onGUIHandler += Instance_onGUIHandler_6;
                }
            }
        }

        // The Mecanim events component is looked up or added on parentGameObject the same way as
        // the other components.
        if (null == owner_Connection_12 || null != owner_Connection_12 && false == m_RegisteredForEvents) {
            // Save a reference to the connected game object for later comparison
            owner_Connection_12 = parentGameObject;
            if (null != owner_Connection_12) {
                // Get a reference to the proper uScriptAct instance.
                uScript_MecanimEvents proxy = owner_Connection_12.GetComponent<uScript_MecanimEvents>();
                if (null == owner_Connection_12.GetComponent<uScript_MecanimEvents>()) {
                    proxy = owner_Connection_12.AddComponent<uScript_MecanimEvents>();
                }
                if (null != proxy) {
                    // Both the enter and the leave callbacks go to handlers with the same numeric
                    // suffix, so they form one event node pair.
                    proxy.OnEnterHandler += Instance_OnEnterHandler_10;
                    proxy.OnLeaveHandler += Instance_OnLeaveHandler_10;
                }
            }
        }
        
        
        // The signal receiver is registered the same way. Its owner is reassigned only when it is
        // null or not yet registered.
        if (null == owner_Connection_56 || null != owner_Connection_56 && false == m_RegisteredForEvents) {
            // Save a reference to the connected game object for later comparison
            owner_Connection_56 = parentGameObject;
            if (null != owner_Connection_56) {
                // Get a reference to the proper uScriptAct instance.
                uScript_ReceiveSignal proxy = owner_Connection_56.GetComponent<uScript_ReceiveSignal>();
                if (null == owner_Connection_56.GetComponent<uScript_ReceiveSignal>()) {
                    proxy = owner_Connection_56.AddComponent<uScript_ReceiveSignal>();
                }
                if (null != proxy) {
                    // One handler per receiver component. Each OnReceiveSignal raised by the
                    // component on parentGameObject reaches Instance_OnReceiveSignal_55.
                    proxy.OnReceiveSignal += Instance_OnReceiveSignal_55;
                }
            }
        }

        // The damage events block wires three reactions (break, down and reaction) that share the
        // suffix 148.
        if (null == owner_Connection_149 || null != owner_Connection_149 && false == m_RegisteredForEvents) {
            // Save a reference to the connected game object for later comparison
            owner_Connection_149 = parentGameObject;
            if (null != owner_Connection_149) {
                // Get a reference to the proper uScriptAct instance.
                uScript_BossBehavourDamageEvents proxy = owner_Connection_149.GetComponent<uScript_BossBehavourDamageEvents>();
                if (null == owner_Connection_149.GetComponent<uScript_BossBehavourDamageEvents>()) {
                    proxy = owner_Connection_149.AddComponent<uScript_BossBehavourDamageEvents>();
                }
                if (null != proxy) {
                    // These three subscriptions are added together and removed together in
                    // UnregisterEventListeners, so the two lists must stay matched when one
                    // changes.
                    proxy.OnBreakHandler += Instance_OnBreakHandler_148;
                    proxy.OnDownHandler += Instance_OnDownHandler_148;
                    proxy.OnReactionHandler += Instance_OnReactionHandler_148;
                }
            }
        }
        
        // The last block covers the co-op component, with the same condition and the same owner
        // assignment as the earlier blocks.
        if (null == owner_Connection_875 || null != owner_Connection_875 && false == m_RegisteredForEvents) {
            // Save a reference to the connected game object for later comparison
            owner_Connection_875 = parentGameObject;
            if (null != owner_Connection_875) {
                // Get a reference to the proper uScriptAct instance.
                uScript_BossBehaviourCoopEvents proxy = owner_Connection_875.GetComponent<uScript_BossBehaviourCoopEvents>();
                if (null == owner_Connection_875.GetComponent<uScript_BossBehaviourCoopEvents>()) {
                    proxy = owner_Connection_875.AddComponent<uScript_BossBehaviourCoopEvents>();
                }
                if (null != proxy) {
                    // Only the became-host event is subscribed on the co-op component.
                    proxy.OnBecameHostHandler += Instance_OnBecameHostHandler_874;
                }
            }
        }
        

    }
    
    // Use 'this' (for proxy scripts) or the owner (for Logic graphs) to register a method for Unity events.
    private void RegisterForUnityHooks() {
        
        // This is the same empty hook called at the start of SyncUnityHooks, so it does not affect
        // what follows.
        SyncEventListeners();
        
        // Unlike SyncUnityHooks, this never assigns the owner fields. In the code here those
        // fields are set only by SyncUnityHooks, so while they are still null every block in this
        // method is skipped.
        if (false == m_RegisteredForEvents && null != owner_Connection_5) {
            // Get a reference to the proper uScriptAct instance.
            uScript_BossBehavourEvents proxy = owner_Connection_5.GetComponent<uScript_BossBehavourEvents>();
            // Here the null test is on proxy itself. A missing component is added before
            // subscribing, so the event source always exists when the handlers attach.
            if (null == proxy) {
                proxy = owner_Connection_5.AddComponent<uScript_BossBehavourEvents>();
            }
            // These subscriptions repeat the set in SyncUnityHooks for the same owner and
            // component. Each handler added here has a matching removal in
            // UnregisterEventListeners.
            if (null != proxy) {
                proxy.OnInitializeHandler += Instance_OnInitializeHandler_0;
                proxy.OnFirstContactHandler += Instance_OnFirstContactHandler_0;
                proxy.OnStartHandler += Instance_OnStartHandler_0;
                proxy.OnUpdateHandler += Instance_OnUpdateHandler_0;
                proxy.OnDeadHandler += Instance_OnDeadHandler_0;
                proxy.OnEndHandler += Instance_OnEndHandler_0;
                proxy.OnActionInEpisodeHandler += Instance_OnActionInEpisodeHandler_0;
            }
        }

        // Each block checks m_RegisteredForEvents again. The method does not change the flag, so
        // all six blocks see the same value.
        if (false == m_RegisteredForEvents && null != owner_Connection_7) {
            // Get a reference to the proper uScriptAct instance.
            uScript_BossBehavourDebugEvents proxy = owner_Connection_7.GetComponent<uScript_BossBehavourDebugEvents>();
            if (null == proxy) {
                proxy = owner_Connection_7.AddComponent<uScript_BossBehavourDebugEvents>();
            }
            if (null != proxy) {
                proxy.onGUIHandler += Instance_onGUIHandler_6;
            }
        }

        // The Mecanim enter and leave handlers are attached in the same order as in
        // SyncUnityHooks.
        if (false == m_RegisteredForEvents && null != owner_Connection_12) {
            // Get a reference to the proper uScriptAct instance.
            uScript_MecanimEvents proxy = owner_Connection_12.GetComponent<uScript_MecanimEvents>();
            if (null == proxy) {
                proxy = owner_Connection_12.AddComponent<uScript_MecanimEvents>();
            }
            if (null != proxy) {
                proxy.OnEnterHandler += Instance_OnEnterHandler_10;
                proxy.OnLeaveHandler += Instance_OnLeaveHandler_10;
            }
        }
        
        
        // The signal receiver is added to the owner if absent, then its single handler is
        // attached.
        if (false == m_RegisteredForEvents && null != owner_Connection_56) {
            // Get a reference to the proper uScriptAct instance.
            uScript_ReceiveSignal proxy = owner_Connection_56.GetComponent<uScript_ReceiveSignal>();
            if (null == proxy) {
                proxy = owner_Connection_56.AddComponent<uScript_ReceiveSignal>();
            }
            if (null != proxy) {
                proxy.OnReceiveSignal += Instance_OnReceiveSignal_55;
            }
        }

        // The three damage handlers are attached here as well.
        if (false == m_RegisteredForEvents && null != owner_Connection_149) {
            // Get a reference to the proper uScriptAct instance.
            uScript_BossBehavourDamageEvents proxy = owner_Connection_149.GetComponent<uScript_BossBehavourDamageEvents>();
            if (null == proxy) {
                proxy = owner_Connection_149.AddComponent<uScript_BossBehavourDamageEvents>();
            }
            if (null != proxy) {
                proxy.OnBreakHandler += Instance_OnBreakHandler_148;
                proxy.OnDownHandler += Instance_OnDownHandler_148;
                proxy.OnReactionHandler += Instance_OnReactionHandler_148;
            }
        }
        
        // The co-op became-host handler is attached the same way.
        if (false == m_RegisteredForEvents && null != owner_Connection_875) {
            // Get a reference to the proper uScriptAct instance.
            uScript_BossBehaviourCoopEvents proxy = owner_Connection_875.GetComponent<uScript_BossBehaviourCoopEvents>();
            if (null == proxy) {
                proxy = owner_Connection_875.AddComponent<uScript_BossBehaviourCoopEvents>();
            }
            if (null != proxy) {
                proxy.OnBecameHostHandler += Instance_OnBecameHostHandler_874;
            }
        }
        

    }
    
    /// <summary>
    /// This method has an empty body, so both calls to it do nothing.
    /// </summary>
    private void SyncEventListeners() {
    }
    
    /// <summary>
    /// Detaches every handler attached above from components on the stored owners. It neither adds
    /// components nor clears the owner fields or m_RegisteredForEvents.
    /// </summary>
    private void UnregisterEventListeners() {
        
        // A null owner means its block was never wired, so there is nothing to detach.
        if (null != owner_Connection_5) {
            // Get a reference to the proper uScriptAct instance.
            uScript_BossBehavourEvents proxy = owner_Connection_5.GetComponent<uScript_BossBehavourEvents>();
            // The removal runs only when the component is still present. Components are never
            // added here, so unregistering cannot create one.
            if (null != owner_Connection_5.GetComponent<uScript_BossBehavourEvents>()) {
                proxy.OnInitializeHandler -= Instance_OnInitializeHandler_0;
                proxy.OnFirstContactHandler -= Instance_OnFirstContactHandler_0;
                proxy.OnStartHandler -= Instance_OnStartHandler_0;
                proxy.OnUpdateHandler -= Instance_OnUpdateHandler_0;
                proxy.OnDeadHandler -= Instance_OnDeadHandler_0;
                proxy.OnEndHandler -= Instance_OnEndHandler_0;
                proxy.OnActionInEpisodeHandler -= Instance_OnActionInEpisodeHandler_0;
            }
        }
        
        // The debug component is detached under the same presence check.
        if (null != owner_Connection_7) {
            // Get a reference to the proper uScriptAct instance.
            uScript_BossBehavourDebugEvents proxy = owner_Connection_7.GetComponent<uScript_BossBehavourDebugEvents>();
            if (null != owner_Connection_7.GetComponent<uScript_BossBehavourDebugEvents>()) {
                proxy.onGUIHandler -= Instance_onGUIHandler_6;
            }
        }
        
        // Both Mecanim handlers are removed together, mirroring how they were added.
        if (null != owner_Connection_12) {
            // Get a reference to the proper uScriptAct instance.
            uScript_MecanimEvents proxy = owner_Connection_12.GetComponent<uScript_MecanimEvents>();
            if (null != owner_Connection_12.GetComponent<uScript_MecanimEvents>()) {
                proxy.OnEnterHandler -= Instance_OnEnterHandler_10;
                proxy.OnLeaveHandler -= Instance_OnLeaveHandler_10;
            }
        }
        
        // The signal handler is removed only if the receiver component is still on the owner.
        if (null != owner_Connection_56) {
            // Get a reference to the proper uScriptAct instance.
            uScript_ReceiveSignal proxy = owner_Connection_56.GetComponent<uScript_ReceiveSignal>();
            if (null != owner_Connection_56.GetComponent<uScript_ReceiveSignal>()) {
                proxy.OnReceiveSignal -= Instance_OnReceiveSignal_55;
            }
        }
        
        // All three damage handlers are removed in the same order they were added.
        if (null != owner_Connection_149) {
            // Get a reference to the proper uScriptAct instance.
            uScript_BossBehavourDamageEvents proxy = owner_Connection_149.GetComponent<uScript_BossBehavourDamageEvents>();
            if (null != owner_Connection_149.GetComponent<uScript_BossBehavourDamageEvents>()) {
                proxy.OnBreakHandler -= Instance_OnBreakHandler_148;
                proxy.OnDownHandler -= Instance_OnDownHandler_148;
                proxy.OnReactionHandler -= Instance_OnReactionHandler_148;
            }
        }
        
        // The co-op handler is the last one removed, under the same owner and component checks.
        if (null != owner_Connection_875) {
            // Get a reference to the proper uScriptAct instance.
            uScript_BossBehaviourCoopEvents proxy = owner_Connection_875.GetComponent<uScript_BossBehaviourCoopEvents>();
            if (null != owner_Connection_875.GetComponent<uScript_BossBehaviourCoopEvents>()) {
                proxy.OnBecameHostHandler -= Instance_OnBecameHostHandler_874;
            }
        }
        

    }
  #endregion
}
