/*
 * Connects the boss_016_logic graph to Unity event components: it looks up a BossBase component in
 * the scene and, for each group of events it listens to, makes sure the matching uScript event
 * component exists on parentGameObject and subscribes the graph's Instance_* handlers to it.
 * SyncUnityHooks fills the owner_Connection fields from parentGameObject and subscribes.
 * RegisterForUnityHooks only subscribes, and it uses fields that must already be set.
 * UnregisterEventListeners removes the same handlers. All three methods read
 * m_RegisteredForEvents, but none of them changes it. Each += adds one more invocation of a
 * handler, and each -= removes one.
 */
using UnityEngine;

public partial class boss_016_logic : uScriptLogic
{
    /// <summary>
    /// Each group below runs when its cached field is still null or when m_RegisteredForEvents is
    /// false. Once the flag is true and every field is filled, a call does nothing beyond invoking
    /// SyncEventListeners. If parentGameObject is null, every owner field stays null and no handler
    /// is attached, so the next call tries again.
    /// </summary>
    void SyncUnityHooks()
    {
        // SyncEventListeners has an empty body, so this call has no effect.
        SyncEventListeners();
        
        // The lookup runs whenever the cached reference is missing. It also runs on every call
        // while m_RegisteredForEvents is false, even when a reference is already cached.
        if ((null == local_BossBase_BossBase || false == m_RegisteredForEvents))
        {
            {
                // GameObject.Find matches the exact name and returns null if no active object has
                // it. In that case local_BossBase_BossBase keeps its previous value, and if that
                // value is null the outer test repeats the lookup on the next call.
                UnityEngine.GameObject foundObject = UnityEngine.GameObject.Find ("BossBase (BossBase)");
                if (null != foundObject)
                {
                    // GetComponent yields null when the found object has no BossBase, which also
                    // leaves the lookup to be retried next time.
                    local_BossBase_BossBase = foundObject.GetComponent<BossBase>();
                }
            }
        }
        // This first group covers the boss behaviour events. Every owner_Connection field in this
        // method is set to the same parentGameObject, so all the event components below end up on
        // one GameObject.
        if ((null == owner_Connection_1 || false == m_RegisteredForEvents))
        {
            // The field is overwritten with parentGameObject each time this block runs, so a new
            // parent is picked up on the next call made while the flag is false.
            owner_Connection_1 = parentGameObject;
            if (null != owner_Connection_1)
            {
                uScript_BossBehavourEvents component = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
                // The component is created on demand, so the handlers can be attached even when
                // the scene never placed it on the object.
                if (null == component)
                {
                    component = owner_Connection_1.AddComponent<uScript_BossBehavourEvents>();
                }
                // If no component could be obtained, the subscriptions for this group are skipped
                // rather than dereferencing null.
                if (null != component)
                {
                    // Seven handlers are attached to one component. Each += adds a delegate even
                    // if the same handler is already attached, so running this block twice while
                    // the flag is false makes each handler fire twice per event until
                    // UnregisterEventListeners has run twice.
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
        // The debug group attaches a single GUI handler in the same get-or-add way.
        if ((null == owner_Connection_43 || false == m_RegisteredForEvents))
        {
            owner_Connection_43 = parentGameObject;
            if (null != owner_Connection_43)
            {
                uScript_BossBehavourDebugEvents component = owner_Connection_43.GetComponent<uScript_BossBehavourDebugEvents>();
                if (null == component)
                {
                    component = owner_Connection_43.AddComponent<uScript_BossBehavourDebugEvents>();
                }
                if (null != component)
                {
                    component.onGUIHandler += new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_42);
                }
            }
        }
        // The Mecanim enter and leave handlers share one uScript_MecanimEvents component.
        if ((null == owner_Connection_44 || false == m_RegisteredForEvents))
        {
            owner_Connection_44 = parentGameObject;
            if (null != owner_Connection_44)
            {
                uScript_MecanimEvents component = owner_Connection_44.GetComponent<uScript_MecanimEvents>();
                if (null == component)
                {
                    component = owner_Connection_44.AddComponent<uScript_MecanimEvents>();
                }
                if (null != component)
                {
                    component.OnEnterHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_45);
                    component.OnLeaveHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_45);
                }
            }
        }
        // The damage group attaches the break, down and reaction handlers to one component.
        if ((null == owner_Connection_63 || false == m_RegisteredForEvents))
        {
            owner_Connection_63 = parentGameObject;
            if (null != owner_Connection_63)
            {
                uScript_BossBehavourDamageEvents component = owner_Connection_63.GetComponent<uScript_BossBehavourDamageEvents>();
                if (null == component)
                {
                    component = owner_Connection_63.AddComponent<uScript_BossBehavourDamageEvents>();
                }
                if (null != component)
                {
                    component.OnBreakHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_64);
                    component.OnDownHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_64);
                    component.OnReactionHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_64);
                }
            }
        }
        // The co-op group attaches one handler, for becoming host.
        if ((null == owner_Connection_167 || false == m_RegisteredForEvents))
        {
            owner_Connection_167 = parentGameObject;
            if (null != owner_Connection_167)
            {
                uScript_BossBehaviourCoopEvents component = owner_Connection_167.GetComponent<uScript_BossBehaviourCoopEvents>();
                if (null == component)
                {
                    component = owner_Connection_167.AddComponent<uScript_BossBehaviourCoopEvents>();
                }
                if (null != component)
                {
                    component.OnBecameHostHandler += new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_168);
                }
            }
        }
        // The signal group attaches the graph's receive handler to a uScript_ReceiveSignal
        // component on the same object.
        if ((null == owner_Connection_178 || false == m_RegisteredForEvents))
        {
            owner_Connection_178 = parentGameObject;
            if (null != owner_Connection_178)
            {
                uScript_ReceiveSignal component = owner_Connection_178.GetComponent<uScript_ReceiveSignal>();
                if (null == component)
                {
                    component = owner_Connection_178.AddComponent<uScript_ReceiveSignal>();
                }
                if (null != component)
                {
                    component.OnReceiveSignal += new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_179);
                }
            }
        }
        // The utility group attaches a single generic event handler.
        if ((null == owner_Connection_388 || false == m_RegisteredForEvents))
        {
            owner_Connection_388 = parentGameObject;
            if (null != owner_Connection_388)
            {
                uScript_UtilEvents component = owner_Connection_388.GetComponent<uScript_UtilEvents>();
                if (null == component)
                {
                    component = owner_Connection_388.AddComponent<uScript_UtilEvents>();
                }
                if (null != component)
                {
                    component.OnEventHandler += new uScript_UtilEvents.uScriptEventHandler(Instance_OnEventHandler_387);
                }
            }
        }
    }    
    
    /// <summary>
    /// This method subscribes the same handlers as SyncUnityHooks but never assigns the
    /// owner_Connection fields. Any group whose field is still null is skipped, and in this file
    /// only SyncUnityHooks fills those fields. When m_RegisteredForEvents is true, every block is
    /// skipped.
    /// </summary>
    void RegisterForUnityHooks()
    {
        SyncEventListeners();
        
        // Both conditions are needed: the flag stops subscribing once registration is recorded,
        // and the null test avoids calling GetComponent on a missing owner.
        if (false == m_RegisteredForEvents && null != owner_Connection_1)
        {
            // As in SyncUnityHooks, the component is added if it is absent. After this call, each
            // non-null owner carries the event component for its group.
            uScript_BossBehavourEvents component = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
            if (null == component)
            {
                component = owner_Connection_1.AddComponent<uScript_BossBehavourEvents>();
            }
            if (null != component)
            {
                // These lines mirror the subscribe block in SyncUnityHooks and the removals in
                // UnregisterEventListeners. A handler added here must also be added in those two
                // places, or it is missed on one path or stays attached after unregistering.
                component.OnInitializeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnInitializeHandler_0);
                component.OnFirstContactHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnFirstContactHandler_0);
                component.OnStartHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnStartHandler_0);
                component.OnUpdateHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnUpdateHandler_0);
                component.OnDeadHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnDeadHandler_0);
                component.OnEndHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnEndHandler_0);
                component.OnActionInEpisodeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnActionInEpisodeHandler_0);
            }
        }
        if (false == m_RegisteredForEvents && null != owner_Connection_43)
        {
            uScript_BossBehavourDebugEvents component = owner_Connection_43.GetComponent<uScript_BossBehavourDebugEvents>();
            if (null == component)
            {
                component = owner_Connection_43.AddComponent<uScript_BossBehavourDebugEvents>();
            }
            if (null != component)
            {
                component.onGUIHandler += new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_42);
            }
        }
        if (false == m_RegisteredForEvents && null != owner_Connection_44)
        {
            uScript_MecanimEvents component = owner_Connection_44.GetComponent<uScript_MecanimEvents>();
            if (null == component)
            {
                component = owner_Connection_44.AddComponent<uScript_MecanimEvents>();
            }
            if (null != component)
            {
                component.OnEnterHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_45);
                component.OnLeaveHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_45);
            }
        }
        if (false == m_RegisteredForEvents && null != owner_Connection_63)
        {
            uScript_BossBehavourDamageEvents component = owner_Connection_63.GetComponent<uScript_BossBehavourDamageEvents>();
            if (null == component)
            {
                component = owner_Connection_63.AddComponent<uScript_BossBehavourDamageEvents>();
            }
            if (null != component)
            {
                component.OnBreakHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_64);
                component.OnDownHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_64);
                component.OnReactionHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_64);
            }
        }
        if (false == m_RegisteredForEvents && null != owner_Connection_167)
        {
            uScript_BossBehaviourCoopEvents component = owner_Connection_167.GetComponent<uScript_BossBehaviourCoopEvents>();
            if (null == component)
            {
                component = owner_Connection_167.AddComponent<uScript_BossBehaviourCoopEvents>();
            }
            if (null != component)
            {
                component.OnBecameHostHandler += new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_168);
            }
        }
        if (false == m_RegisteredForEvents && null != owner_Connection_178)
        {
            uScript_ReceiveSignal component = owner_Connection_178.GetComponent<uScript_ReceiveSignal>();
            if (null == component)
            {
                component = owner_Connection_178.AddComponent<uScript_ReceiveSignal>();
            }
            if (null != component)
            {
                component.OnReceiveSignal += new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_179);
            }
        }
        if (false == m_RegisteredForEvents && null != owner_Connection_388)
        {
            uScript_UtilEvents component = owner_Connection_388.GetComponent<uScript_UtilEvents>();
            if (null == component)
            {
                component = owner_Connection_388.AddComponent<uScript_UtilEvents>();
            }
            if (null != component)
            {
                component.OnEventHandler += new uScript_UtilEvents.uScriptEventHandler(Instance_OnEventHandler_387);
            }
        }
    }
    
    /// <summary>
    /// The body is empty, so both hook methods call it without any effect on listeners.
    /// </summary>
    void SyncEventListeners()
    {
    }
    
    /// <summary>
    /// Removes the subscriptions for every owner field that is non-null. It uses GetComponent only,
    /// so it never adds components and skips an owner whose component is absent. It leaves the
    /// owner fields, local_BossBase_BossBase and m_RegisteredForEvents unchanged.
    /// </summary>
    void UnregisterEventListeners()
    {
        if (null != owner_Connection_1)
        {
            uScript_BossBehavourEvents component = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
            if (null != component)
            {
                // Removing by method group works because a delegate built from the same instance
                // method compares equal to the one added earlier. Each -= removes one matching
                // subscription and does nothing if none is attached.
                component.OnInitializeHandler -= Instance_OnInitializeHandler_0;
                component.OnFirstContactHandler -= Instance_OnFirstContactHandler_0;
                component.OnStartHandler -= Instance_OnStartHandler_0;
                component.OnUpdateHandler -= Instance_OnUpdateHandler_0;
                component.OnDeadHandler -= Instance_OnDeadHandler_0;
                component.OnEndHandler -= Instance_OnEndHandler_0;
                component.OnActionInEpisodeHandler -= Instance_OnActionInEpisodeHandler_0;
            }
        }
        if (null != owner_Connection_43)
        {
            uScript_BossBehavourDebugEvents component = owner_Connection_43.GetComponent<uScript_BossBehavourDebugEvents>();
            if (null != component)
            {
                component.onGUIHandler -= Instance_onGUIHandler_42;
            }
        }
        if (null != owner_Connection_44)
        {
            uScript_MecanimEvents component = owner_Connection_44.GetComponent<uScript_MecanimEvents>();
            if (null != component)
            {
                component.OnEnterHandler -= Instance_OnEnterHandler_45;
                component.OnLeaveHandler -= Instance_OnLeaveHandler_45;
            }
        }
        if (null != owner_Connection_63)
        {
            uScript_BossBehavourDamageEvents component = owner_Connection_63.GetComponent<uScript_BossBehavourDamageEvents>();
            if (null != component)
            {
                component.OnBreakHandler -= Instance_OnBreakHandler_64;
                component.OnDownHandler -= Instance_OnDownHandler_64;
                component.OnReactionHandler -= Instance_OnReactionHandler_64;
            }
        }
        if (null != owner_Connection_167)
        {
            uScript_BossBehaviourCoopEvents component = owner_Connection_167.GetComponent<uScript_BossBehaviourCoopEvents>();
            if (null != component)
            {
                component.OnBecameHostHandler -= Instance_OnBecameHostHandler_168;
            }
        }
        if (null != owner_Connection_178)
        {
            uScript_ReceiveSignal component = owner_Connection_178.GetComponent<uScript_ReceiveSignal>();
            if (null != component)
            {
                component.OnReceiveSignal -= Instance_OnReceiveSignal_179;
            }
        }
        // Groups can be handled in any order because each one touches only its own component type.
        if (null != owner_Connection_388)
        {
            uScript_UtilEvents component = owner_Connection_388.GetComponent<uScript_UtilEvents>();
            if (null != component)
            {
                component.OnEventHandler -= Instance_OnEventHandler_387;
            }
        }
    }
}
