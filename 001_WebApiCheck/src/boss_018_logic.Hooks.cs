/*
 * Wires this logic graph's handler methods to event components on the parent GameObject, and takes
 * them off again. SyncUnityHooks finds BossBase by name, points each of the six owner connection
 * fields at parentGameObject and subscribes as it goes; RegisterForUnityHooks only subscribes
 * through connections that are already set, and UnregisterEventListeners removes the same
 * handlers. All six fields end up referencing parentGameObject, so every event component sits on
 * that one object and is added if missing. The three methods share the m_RegisteredForEvents flag,
 * which none of them sets here.
 */
using UnityEngine;

public partial class boss_018_logic : uScriptLogic
{
	/// <summary>
	/// Re-resolves BossBase and each connection when its field is null or m_RegisteredForEvents is
	/// false. With the flag true and every field already set, it does nothing beyond the empty
	/// SyncEventListeners call.
	/// </summary>
	private void SyncUnityHooks()
	{
		SyncEventListeners();
		// Unity's overloaded == also treats a destroyed BossBase as null, so a destroyed boss
		// triggers a new lookup here.
		if (null == local_myBoss_BossBase || !m_RegisteredForEvents)
		{
			// GameObject.Find matches the exact name and returns only active objects. If nothing
			// matches, local_myBoss_BossBase keeps its old value. If an object matches but has no
			// BossBase, GetComponent returns null and the field becomes null.
			GameObject bossBaseObject = GameObject.Find("BossBase (BossBase)");
			if (null != bossBaseObject)
			{
				local_myBoss_BossBase = bossBaseObject.GetComponent<BossBase>();
			}
		}
		// Each of the six blocks below follows the same steps: bind the field to parentGameObject,
		// get or add one event component, then subscribe that component's handlers.
		if (null == owner_Connection_3 || !m_RegisteredForEvents)
		{
			// If parentGameObject is null, the field stays null and the block is skipped.
			// RegisterForUnityHooks and UnregisterEventListeners then skip this connection too.
			owner_Connection_3 = parentGameObject;
			if (null != owner_Connection_3)
			{
				uScript_BossBehavourEvents bossEvents = owner_Connection_3.GetComponent<uScript_BossBehavourEvents>();
				if (null == bossEvents)
				{
					// Adding the component when it is absent gives the subscriptions below a
					// target even on an object that has never carried it.
					bossEvents = owner_Connection_3.AddComponent<uScript_BossBehavourEvents>();
				}
				if (null != bossEvents)
				{
					// Each += adds one more subscription. If this block runs twice while
					// m_RegisteredForEvents is false, the handler is attached twice and runs twice
					// per event.
					bossEvents.OnInitializeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnInitializeHandler_2);
					bossEvents.OnFirstContactHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnFirstContactHandler_2);
					bossEvents.OnStartHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnStartHandler_2);
					bossEvents.OnUpdateHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnUpdateHandler_2);
					bossEvents.OnDeadHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnDeadHandler_2);
					bossEvents.OnEndHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnEndHandler_2);
					bossEvents.OnActionInEpisodeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnActionInEpisodeHandler_2);
				}
			}
		}
		// Signal reception goes to Instance_OnReceiveSignal_15, through the same get-or-add
		// pattern.
		if (null == owner_Connection_18 || !m_RegisteredForEvents)
		{
			owner_Connection_18 = parentGameObject;
			if (null != owner_Connection_18)
			{
				uScript_ReceiveSignal receiveSignal = owner_Connection_18.GetComponent<uScript_ReceiveSignal>();
				if (null == receiveSignal)
				{
					receiveSignal = owner_Connection_18.AddComponent<uScript_ReceiveSignal>();
				}
				if (null != receiveSignal)
				{
					receiveSignal.OnReceiveSignal += new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_15);
				}
			}
		}
		// Mecanim state enter and leave both feed the _0 handlers.
		if (null == owner_Connection_21 || !m_RegisteredForEvents)
		{
			owner_Connection_21 = parentGameObject;
			if (null != owner_Connection_21)
			{
				uScript_MecanimEvents mecanimEvents = owner_Connection_21.GetComponent<uScript_MecanimEvents>();
				if (null == mecanimEvents)
				{
					mecanimEvents = owner_Connection_21.AddComponent<uScript_MecanimEvents>();
				}
				if (null != mecanimEvents)
				{
					mecanimEvents.OnEnterHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_0);
					mecanimEvents.OnLeaveHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_0);
				}
			}
		}
		// The break, down and reaction damage events feed the _147 handlers.
		if (null == owner_Connection_148 || !m_RegisteredForEvents)
		{
			owner_Connection_148 = parentGameObject;
			if (null != owner_Connection_148)
			{
				uScript_BossBehavourDamageEvents damageEvents = owner_Connection_148.GetComponent<uScript_BossBehavourDamageEvents>();
				if (null == damageEvents)
				{
					damageEvents = owner_Connection_148.AddComponent<uScript_BossBehavourDamageEvents>();
				}
				if (null != damageEvents)
				{
					damageEvents.OnBreakHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_147);
					damageEvents.OnDownHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_147);
					damageEvents.OnReactionHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_147);
				}
			}
		}
		// Only the became-host co-op event is subscribed.
		if (null == owner_Connection_189 || !m_RegisteredForEvents)
		{
			owner_Connection_189 = parentGameObject;
			if (null != owner_Connection_189)
			{
				uScript_BossBehaviourCoopEvents coopEvents = owner_Connection_189.GetComponent<uScript_BossBehaviourCoopEvents>();
				if (null == coopEvents)
				{
					coopEvents = owner_Connection_189.AddComponent<uScript_BossBehaviourCoopEvents>();
				}
				if (null != coopEvents)
				{
					coopEvents.OnBecameHostHandler += new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_190);
				}
			}
		}
		// The debug component's onGUIHandler goes to Instance_onGUIHandler_620.
		if (null == owner_Connection_621 || !m_RegisteredForEvents)
		{
			owner_Connection_621 = parentGameObject;
			if (null != owner_Connection_621)
			{
				uScript_BossBehavourDebugEvents debugEvents = owner_Connection_621.GetComponent<uScript_BossBehavourDebugEvents>();
				if (null == debugEvents)
				{
					debugEvents = owner_Connection_621.AddComponent<uScript_BossBehavourDebugEvents>();
				}
				if (null != debugEvents)
				{
					debugEvents.onGUIHandler += new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_620);
				}
			}
		}
	}

	/// <summary>
	/// Subscribes through connection fields that already hold an object. Unlike SyncUnityHooks, it
	/// neither reassigns those fields nor looks up BossBase. A null field, or a flag already set to
	/// true, skips that block. When both methods run while the flag is false, each handler is
	/// subscribed once by each method.
	/// </summary>
	private void RegisterForUnityHooks()
	{
		SyncEventListeners();
		// The flag is tested again in every block. Each block is independent, so one null
		// connection does not stop the others from subscribing.
		if (!m_RegisteredForEvents && null != owner_Connection_3)
		{
			uScript_BossBehavourEvents bossEvents = owner_Connection_3.GetComponent<uScript_BossBehavourEvents>();
			if (null == bossEvents)
			{
				// The component is added here too, in case it was removed from the object since
				// SyncUnityHooks ran.
				bossEvents = owner_Connection_3.AddComponent<uScript_BossBehavourEvents>();
			}
			if (null != bossEvents)
			{
				bossEvents.OnInitializeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnInitializeHandler_2);
				bossEvents.OnFirstContactHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnFirstContactHandler_2);
				bossEvents.OnStartHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnStartHandler_2);
				bossEvents.OnUpdateHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnUpdateHandler_2);
				bossEvents.OnDeadHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnDeadHandler_2);
				bossEvents.OnEndHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnEndHandler_2);
				bossEvents.OnActionInEpisodeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnActionInEpisodeHandler_2);
			}
		}
		// Same pattern as the block above, for the signal receiver.
		if (!m_RegisteredForEvents && null != owner_Connection_18)
		{
			uScript_ReceiveSignal receiveSignal = owner_Connection_18.GetComponent<uScript_ReceiveSignal>();
			if (null == receiveSignal)
			{
				receiveSignal = owner_Connection_18.AddComponent<uScript_ReceiveSignal>();
			}
			if (null != receiveSignal)
			{
				receiveSignal.OnReceiveSignal += new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_15);
			}
		}
		// Mecanim enter and leave subscriptions are made the same way.
		if (!m_RegisteredForEvents && null != owner_Connection_21)
		{
			uScript_MecanimEvents mecanimEvents = owner_Connection_21.GetComponent<uScript_MecanimEvents>();
			if (null == mecanimEvents)
			{
				mecanimEvents = owner_Connection_21.AddComponent<uScript_MecanimEvents>();
			}
			if (null != mecanimEvents)
			{
				mecanimEvents.OnEnterHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_0);
				mecanimEvents.OnLeaveHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_0);
			}
		}
		// Damage event subscriptions are made the same way.
		if (!m_RegisteredForEvents && null != owner_Connection_148)
		{
			uScript_BossBehavourDamageEvents damageEvents = owner_Connection_148.GetComponent<uScript_BossBehavourDamageEvents>();
			if (null == damageEvents)
			{
				damageEvents = owner_Connection_148.AddComponent<uScript_BossBehavourDamageEvents>();
			}
			if (null != damageEvents)
			{
				damageEvents.OnBreakHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_147);
				damageEvents.OnDownHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_147);
				damageEvents.OnReactionHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_147);
			}
		}
		// Co-op host event subscription is made the same way.
		if (!m_RegisteredForEvents && null != owner_Connection_189)
		{
			uScript_BossBehaviourCoopEvents coopEvents = owner_Connection_189.GetComponent<uScript_BossBehaviourCoopEvents>();
			if (null == coopEvents)
			{
				coopEvents = owner_Connection_189.AddComponent<uScript_BossBehaviourCoopEvents>();
			}
			if (null != coopEvents)
			{
				coopEvents.OnBecameHostHandler += new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_190);
			}
		}
		// Debug GUI event subscription is made the same way.
		if (!m_RegisteredForEvents && null != owner_Connection_621)
		{
			uScript_BossBehavourDebugEvents debugEvents = owner_Connection_621.GetComponent<uScript_BossBehavourDebugEvents>();
			if (null == debugEvents)
			{
				debugEvents = owner_Connection_621.AddComponent<uScript_BossBehavourDebugEvents>();
			}
			if (null != debugEvents)
			{
				debugEvents.onGUIHandler += new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_620);
			}
		}
	}

	/// <summary>
	/// The body is empty, so the calls at the start of SyncUnityHooks and RegisterForUnityHooks
	/// have no effect.
	/// </summary>
	private void SyncEventListeners()
	{
	}

	/// <summary>
	/// Detaches every handler the two methods above attach. It only calls GetComponent and never
	/// adds a component, so a missing component or null connection just skips that block. The
	/// connection fields and m_RegisteredForEvents are left unchanged.
	/// </summary>
	private void UnregisterEventListeners()
	{
		if (null != owner_Connection_3)
		{
			uScript_BossBehavourEvents bossEvents = owner_Connection_3.GetComponent<uScript_BossBehavourEvents>();
			if (null != bossEvents)
			{
				// Removal works with a freshly built delegate because delegate equality compares
				// target and method. Each -= removes one matching subscription, so a handler
				// subscribed twice still fires once after this.
				bossEvents.OnInitializeHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnInitializeHandler_2);
				bossEvents.OnFirstContactHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnFirstContactHandler_2);
				bossEvents.OnStartHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnStartHandler_2);
				bossEvents.OnUpdateHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnUpdateHandler_2);
				bossEvents.OnDeadHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnDeadHandler_2);
				bossEvents.OnEndHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnEndHandler_2);
				bossEvents.OnActionInEpisodeHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnActionInEpisodeHandler_2);
			}
		}
		// The signal receiver is detached only if its component is still on the object.
		if (null != owner_Connection_18)
		{
			uScript_ReceiveSignal receiveSignal = owner_Connection_18.GetComponent<uScript_ReceiveSignal>();
			if (null != receiveSignal)
			{
				receiveSignal.OnReceiveSignal -= new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_15);
			}
		}
		// Both Mecanim handlers come off the same component lookup.
		if (null != owner_Connection_21)
		{
			uScript_MecanimEvents mecanimEvents = owner_Connection_21.GetComponent<uScript_MecanimEvents>();
			if (null != mecanimEvents)
			{
				mecanimEvents.OnEnterHandler -= new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_0);
				mecanimEvents.OnLeaveHandler -= new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_0);
			}
		}
		// The three damage handlers are removed together, mirroring their subscription.
		if (null != owner_Connection_148)
		{
			uScript_BossBehavourDamageEvents damageEvents = owner_Connection_148.GetComponent<uScript_BossBehavourDamageEvents>();
			if (null != damageEvents)
			{
				damageEvents.OnBreakHandler -= new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_147);
				damageEvents.OnDownHandler -= new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_147);
				damageEvents.OnReactionHandler -= new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_147);
			}
		}
		// The co-op host handler is removed the same way.
		if (null != owner_Connection_189)
		{
			uScript_BossBehaviourCoopEvents coopEvents = owner_Connection_189.GetComponent<uScript_BossBehaviourCoopEvents>();
			if (null != coopEvents)
			{
				coopEvents.OnBecameHostHandler -= new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_190);
			}
		}
		// The debug GUI handler is removed last. The order does not matter, since each block
		// touches only its own component.
		if (null != owner_Connection_621)
		{
			uScript_BossBehavourDebugEvents debugEvents = owner_Connection_621.GetComponent<uScript_BossBehavourDebugEvents>();
			if (null != debugEvents)
			{
				debugEvents.onGUIHandler -= new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_620);
			}
		}
	}
}
