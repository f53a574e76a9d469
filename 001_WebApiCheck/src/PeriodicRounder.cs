// Hands each periodic server reply to the callbacks registered for it; SessionKeeper takes its own off when destroyed.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PeriodicRounder : MonoBehaviour
{
	private readonly List<Action<Hashtable>> callbacks_ = new List<Action<Hashtable>>();

	public void unregist(Action<Hashtable> callback)
	{
		callbacks_.Remove(callback);
	}
}
