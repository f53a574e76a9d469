// Callbacks waiting to run one per frame; a scene change drops every request still waiting.
using System;
using System.Collections.Generic;
using UnityEngine;

public class CallbackQueue : MonoBehaviour
{
	private readonly Queue<Action> requests_ = new Queue<Action>();

	void Update()
	{
		if (0 < requests_.Count)
		{
			requests_.Dequeue()();
		}
	}

	public void dropAllRequests()
	{
		requests_.Clear();
	}
}
