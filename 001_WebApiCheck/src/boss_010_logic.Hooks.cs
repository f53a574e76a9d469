public partial class boss_010_logic : uScriptLogic
{
    /// <summary>
    /// Gets the BossBase reference and attaches this graph's handlers to six event components on
    /// parentGameObject, with one block per component type. Each block runs when its own field is
    /// null or m_RegisteredForEvents is false, so the flag decides whether blocks whose field is
    /// already set run again. This method never sets m_RegisteredForEvents itself.
    /// </summary>
    private void SyncUnityHooks()
    {
        // SyncEventListeners has an empty body, so this call changes nothing; the same call also
        // opens RegisterForUnityHooks.
        SyncEventListeners();

        // While the flag is false the lookup runs again even if a BossBase is already held, and a
        // successful search replaces it. A failed search leaves the old reference as it was.
        if (null == local_BossBase_BossBase || m_RegisteredForEvents == false)
        {
            // GameObject.Find matches the name string exactly, finds only active objects and
            // returns null when none match.
            UnityEngine.GameObject tempGameObject = UnityEngine.GameObject.Find("BossBase (BossBase)");
            if (null != tempGameObject)
            {
                // GetComponent returns null if the found object has no BossBase, so
                // local_BossBase_BossBase can still be null after this block.
                local_BossBase_BossBase = tempGameObject.GetComponent<BossBase>();
            }
        }

        // Every owner_Connection field below gets the same parentGameObject, so all six event
        // components end up on that one object. The separate fields only let each block be checked
        // on its own.
        if (null == owner_Connection_3 || m_RegisteredForEvents == false)
        {
            // If parentGameObject is null the field stays null, and neither this block nor the
            // matching block in RegisterForUnityHooks subscribes anything.
            owner_Connection_3 = parentGameObject;
            if (null != owner_Connection_3)
            {
                uScript_BossBehavourEvents eventHandler;
                // An existing component is reused before a new one is added, so repeated calls do
                // not stack several uScript_BossBehavourEvents components on the object.
                eventHandler = owner_Connection_3.GetComponent<uScript_BossBehavourEvents>();
                if (null == eventHandler)
                {
                    eventHandler = owner_Connection_3.AddComponent<uScript_BossBehavourEvents>();
                }
                // += appends to the event's invocation list without checking for an existing
                // entry. Each run of this block therefore adds one more subscription per handler,
                // and the event then calls that handler once per subscription.
                if (null != eventHandler)
                {
                    // The seven lifecycle events each go to their own handler ending in _2. These
                    // names must stay matched with the removals in UnregisterEventListeners, or
                    // the handlers stay attached.
                    eventHandler.OnInitializeHandler += Instance_OnInitializeHandler_2;
                    eventHandler.OnFirstContactHandler += Instance_OnFirstContactHandler_2;
                    eventHandler.OnStartHandler += Instance_OnStartHandler_2;
                    eventHandler.OnUpdateHandler += Instance_OnUpdateHandler_2;
                    eventHandler.OnDeadHandler += Instance_OnDeadHandler_2;
                    eventHandler.OnEndHandler += Instance_OnEndHandler_2;
                    eventHandler.OnActionInEpisodeHandler += Instance_OnActionInEpisodeHandler_2;
                }
            }
        }

        // Mecanim enter and leave events go to the _0 handlers, using the same get-or-add and
        // subscribe steps as the block above.
        if (null == owner_Connection_9 || m_RegisteredForEvents == false)
        {
            owner_Connection_9 = parentGameObject;
            if (null != owner_Connection_9)
            {
                uScript_MecanimEvents eventHandler;
                eventHandler = owner_Connection_9.GetComponent<uScript_MecanimEvents>();
                if (null == eventHandler)
                {
                    eventHandler = owner_Connection_9.AddComponent<uScript_MecanimEvents>();
                }
                if (null != eventHandler)
                {
                    eventHandler.OnEnterHandler += Instance_OnEnterHandler_0;
                    eventHandler.OnLeaveHandler += Instance_OnLeaveHandler_0;
                }
            }
        }

        // The damage events (break, down and reaction) go to the _21 handlers.
        if (null == owner_Connection_22 || m_RegisteredForEvents == false)
        {
            owner_Connection_22 = parentGameObject;
            if (null != owner_Connection_22)
            {
                uScript_BossBehavourDamageEvents eventHandler;
                eventHandler = owner_Connection_22.GetComponent<uScript_BossBehavourDamageEvents>();
                if (null == eventHandler)
                {
                    eventHandler = owner_Connection_22.AddComponent<uScript_BossBehavourDamageEvents>();
                }
                if (null != eventHandler)
                {
                    eventHandler.OnBreakHandler += Instance_OnBreakHandler_21;
                    eventHandler.OnDownHandler += Instance_OnDownHandler_21;
                    eventHandler.OnReactionHandler += Instance_OnReactionHandler_21;
                }
            }
        }

        // The single signal event goes to Instance_OnReceiveSignal_229.
        if (null == owner_Connection_563 || m_RegisteredForEvents == false)
        {
            owner_Connection_563 = parentGameObject;
            if (null != owner_Connection_563)
            {
                uScript_ReceiveSignal eventHandler;
                eventHandler = owner_Connection_563.GetComponent<uScript_ReceiveSignal>();
                if (null == eventHandler)
                {
                    eventHandler = owner_Connection_563.AddComponent<uScript_ReceiveSignal>();
                }
                if (null != eventHandler)
                {
                    eventHandler.OnReceiveSignal += Instance_OnReceiveSignal_229;
                }
            }
        }

        // Only the debug GUI event is hooked here, and its event and handler names start with a
        // lowercase "on".
        if (null == owner_Connection_581 || m_RegisteredForEvents == false)
        {
            owner_Connection_581 = parentGameObject;
            if (null != owner_Connection_581)
            {
                uScript_BossBehavourDebugEvents eventHandler;
                eventHandler = owner_Connection_581.GetComponent<uScript_BossBehavourDebugEvents>();
                if (null == eventHandler)
                {
                    eventHandler = owner_Connection_581.AddComponent<uScript_BossBehavourDebugEvents>();
                }
                if (null != eventHandler)
                {
                    eventHandler.onGUIHandler += Instance_onGUIHandler_580;
                }
            }
        }

        // The coop component adds one event, OnBecameHostHandler, which is bound to the _858
        // handler.
        if (null == owner_Connection_859 || m_RegisteredForEvents == false)
        {
            owner_Connection_859 = parentGameObject;
            if (null != owner_Connection_859)
            {
                uScript_BossBehaviourCoopEvents eventHandler;
                eventHandler = owner_Connection_859.GetComponent<uScript_BossBehaviourCoopEvents>();
                if (null == eventHandler)
                {
                    eventHandler = owner_Connection_859.AddComponent<uScript_BossBehaviourCoopEvents>();
                }
                if (null != eventHandler)
                {
                    eventHandler.OnBecameHostHandler += Instance_OnBecameHostHandler_858;
                }
            }
        }
    }

    /// <summary>
    /// Subscribes the same handlers as SyncUnityHooks, but only for owner_Connection fields that
    /// are already non-null and only while m_RegisteredForEvents is false. It never assigns the
    /// fields from parentGameObject and never looks up BossBase, so any block whose field
    /// SyncUnityHooks has not filled is skipped. If both methods run while the flag is false, each
    /// handler is subscribed twice.
    /// </summary>
    private void RegisterForUnityHooks()
    {
        SyncEventListeners();

        // When the flag is true every block in this method is skipped, so the call does nothing.
        if (m_RegisteredForEvents == false && null != owner_Connection_3)
        {
            uScript_BossBehavourEvents eventHandler;
            eventHandler = owner_Connection_3.GetComponent<uScript_BossBehavourEvents>();
            if (null == eventHandler)
            {
                eventHandler = owner_Connection_3.AddComponent<uScript_BossBehavourEvents>();
            }
            if (null != eventHandler)
            {
                eventHandler.OnInitializeHandler += Instance_OnInitializeHandler_2;
                eventHandler.OnFirstContactHandler += Instance_OnFirstContactHandler_2;
                eventHandler.OnStartHandler += Instance_OnStartHandler_2;
                eventHandler.OnUpdateHandler += Instance_OnUpdateHandler_2;
                eventHandler.OnDeadHandler += Instance_OnDeadHandler_2;
                eventHandler.OnEndHandler += Instance_OnEndHandler_2;
                eventHandler.OnActionInEpisodeHandler += Instance_OnActionInEpisodeHandler_2;
            }
        }
        // Same rule as the block above: the Mecanim handlers are attached only if
        // owner_Connection_9 was already set.
        if (m_RegisteredForEvents == false && null != owner_Connection_9)
        {
            uScript_MecanimEvents eventHandler;
            eventHandler = owner_Connection_9.GetComponent<uScript_MecanimEvents>();
            if (null == eventHandler)
            {
                eventHandler = owner_Connection_9.AddComponent<uScript_MecanimEvents>();
            }
            if (null != eventHandler)
            {
                eventHandler.OnEnterHandler += Instance_OnEnterHandler_0;
                eventHandler.OnLeaveHandler += Instance_OnLeaveHandler_0;
            }
        }
        // Damage handlers are attached here only when owner_Connection_22 is non-null. A missing
        // component is added before subscribing.
        if (m_RegisteredForEvents == false && null != owner_Connection_22)
        {
            uScript_BossBehavourDamageEvents eventHandler;
            eventHandler = owner_Connection_22.GetComponent<uScript_BossBehavourDamageEvents>();
            if (null == eventHandler)
            {
                eventHandler = owner_Connection_22.AddComponent<uScript_BossBehavourDamageEvents>();
            }
            if (null != eventHandler)
            {
                eventHandler.OnBreakHandler += Instance_OnBreakHandler_21;
                eventHandler.OnDownHandler += Instance_OnDownHandler_21;
                eventHandler.OnReactionHandler += Instance_OnReactionHandler_21;
            }
        }
        // The signal handler is attached only if owner_Connection_563 is already set, using the
        // same get-or-add steps.
        if (m_RegisteredForEvents == false && null != owner_Connection_563)
        {
            uScript_ReceiveSignal eventHandler;
            eventHandler = owner_Connection_563.GetComponent<uScript_ReceiveSignal>();
            if (null == eventHandler)
            {
                eventHandler = owner_Connection_563.AddComponent<uScript_ReceiveSignal>();
            }
            if (null != eventHandler)
            {
                eventHandler.OnReceiveSignal += Instance_OnReceiveSignal_229;
            }
        }
        // The debug GUI handler follows the same guard, based on owner_Connection_581.
        if (m_RegisteredForEvents == false && null != owner_Connection_581)
        {
            uScript_BossBehavourDebugEvents eventHandler;
            eventHandler = owner_Connection_581.GetComponent<uScript_BossBehavourDebugEvents>();
            if (null == eventHandler)
            {
                eventHandler = owner_Connection_581.AddComponent<uScript_BossBehavourDebugEvents>();
            }
            if (null != eventHandler)
            {
                eventHandler.onGUIHandler += Instance_onGUIHandler_580;
            }
        }
        // The coop host handler is attached last, and only if owner_Connection_859 was filled
        // earlier.
        if (m_RegisteredForEvents == false && null != owner_Connection_859)
        {
            uScript_BossBehaviourCoopEvents eventHandler;
            eventHandler = owner_Connection_859.GetComponent<uScript_BossBehaviourCoopEvents>();
            if (null == eventHandler)
            {
                eventHandler = owner_Connection_859.AddComponent<uScript_BossBehaviourCoopEvents>();
            }
            if (null != eventHandler)
            {
                eventHandler.OnBecameHostHandler += Instance_OnBecameHostHandler_858;
            }
        }
    }

    /// <summary>
    /// The body is empty. Both hook methods call it first, and it currently changes no state.
    /// </summary>
    private void SyncEventListeners()
    {
    }

    /// <summary>
    /// Removes the subscriptions made by the two hook methods, with one block per component. It
    /// calls only GetComponent and never AddComponent, so an object that lacks a component is left
    /// unchanged. It clears neither the owner_Connection fields nor m_RegisteredForEvents.
    /// </summary>
    private void UnregisterEventListeners()
    {
        // A null field means this block's hook method never reached the object, so nothing was
        // subscribed through it.
        if (null != owner_Connection_3)
        {
            uScript_BossBehavourEvents eventHandler;
            eventHandler = owner_Connection_3.GetComponent<uScript_BossBehavourEvents>();
            // A null result means the object has no such component, so there is nothing to detach.
            if (null != eventHandler)
            {
                // Each -= removes one matching subscription, so a handler added twice stays
                // attached once. Removing a handler that is not subscribed does nothing.
                eventHandler.OnInitializeHandler -= Instance_OnInitializeHandler_2;
                eventHandler.OnFirstContactHandler -= Instance_OnFirstContactHandler_2;
                eventHandler.OnStartHandler -= Instance_OnStartHandler_2;
                eventHandler.OnUpdateHandler -= Instance_OnUpdateHandler_2;
                eventHandler.OnDeadHandler -= Instance_OnDeadHandler_2;
                eventHandler.OnEndHandler -= Instance_OnEndHandler_2;
                eventHandler.OnActionInEpisodeHandler -= Instance_OnActionInEpisodeHandler_2;
            }
        }
        if (null != owner_Connection_9)
        {
            uScript_MecanimEvents eventHandler;
            eventHandler = owner_Connection_9.GetComponent<uScript_MecanimEvents>();
            if (null != eventHandler)
            {
                // These removals must name the same two _0 handlers that the hook methods added.
                eventHandler.OnEnterHandler -= Instance_OnEnterHandler_0;
                eventHandler.OnLeaveHandler -= Instance_OnLeaveHandler_0;
            }
        }
        if (null != owner_Connection_22)
        {
            uScript_BossBehavourDamageEvents eventHandler;
            eventHandler = owner_Connection_22.GetComponent<uScript_BossBehavourDamageEvents>();
            if (null != eventHandler)
            {
                // The three damage handlers are removed in the same order they were added, one
                // subscription each.
                eventHandler.OnBreakHandler -= Instance_OnBreakHandler_21;
                eventHandler.OnDownHandler -= Instance_OnDownHandler_21;
                eventHandler.OnReactionHandler -= Instance_OnReactionHandler_21;
            }
        }
        if (null != owner_Connection_563)
        {
            uScript_ReceiveSignal eventHandler;
            eventHandler = owner_Connection_563.GetComponent<uScript_ReceiveSignal>();
            if (null != eventHandler)
            {
                // Detaches the single signal handler, if the component is present.
                eventHandler.OnReceiveSignal -= Instance_OnReceiveSignal_229;
            }
        }
        if (null != owner_Connection_581)
        {
            uScript_BossBehavourDebugEvents eventHandler;
            eventHandler = owner_Connection_581.GetComponent<uScript_BossBehavourDebugEvents>();
            if (null != eventHandler)
            {
                // Only the debug GUI handler was attached to this component, so only it is
                // removed.
                eventHandler.onGUIHandler -= Instance_onGUIHandler_580;
            }
        }
        if (null != owner_Connection_859)
        {
            uScript_BossBehaviourCoopEvents eventHandler;
            eventHandler = owner_Connection_859.GetComponent<uScript_BossBehaviourCoopEvents>();
            if (null != eventHandler)
            {
                // The coop host handler is the last removal, and it mirrors the final block of
                // each hook method.
                eventHandler.OnBecameHostHandler -= Instance_OnBecameHostHandler_858;
            }
        }
    }
}
