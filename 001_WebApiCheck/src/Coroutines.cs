// A coroutine runner that its owner advances by calling step() once a frame (HudMain, PoliticMapEdit and others).
// Yielding an IEnumerator runs it nested; the value startCoroutine returns can be yielded to wait for that routine.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Coroutines
{
	private sealed class Routine
	{
		public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		public bool finished;
	}

	private readonly List<Routine> routines_ = new List<Routine>();

	public IEnumerator startCoroutine(IEnumerator routine)
	{
		object handle;
		return startCoroutine(routine, out handle);
	}

	public IEnumerator startCoroutine(IEnumerator routine, out object handle)
	{
		Routine r = new Routine();
		if (null == routine)
		{
			r.finished = true;
		}
		else
		{
			r.stack.Push(routine);
			routines_.Add(r);
		}
		handle = r;
		return waitFinish(r);
	}

	public void stopCoroutine(object handle)
	{
		Routine r = handle as Routine;
		if (null == r)
		{
			return;
		}
		r.finished = true;
		r.stack.Clear();
		routines_.Remove(r);
	}

	// Advances every running routine up to its next yield.
	public void step()
	{
		Routine[] routines = routines_.ToArray();
		foreach (Routine r in routines)
		{
			if (!r.finished)
			{
				advance(r);
			}
			if (r.finished)
			{
				routines_.Remove(r);
			}
		}
	}

	private static void advance(Routine r)
	{
		while (0 < r.stack.Count)
		{
			IEnumerator top = r.stack.Peek();
			if (!top.MoveNext())
			{
				r.stack.Pop();
				continue;
			}
			IEnumerator nested = top.Current as IEnumerator;
			if (null == nested)
			{
				return;
			}
			r.stack.Push(nested);
		}
		r.finished = true;
	}

	private static IEnumerator waitFinish(Routine r)
	{
		while (!r.finished)
		{
			yield return null;
		}
	}

	// Waits sec seconds of game time.
	public static IEnumerator waitSec(float sec)
	{
		float passed = 0f;
		while (passed < sec)
		{
			yield return null;
			passed += Time.deltaTime;
		}
	}

	// For StartCoroutine: steps whatever runner the getter gives, once a frame, for as long as it runs.
	public static IEnumerator loopStep(Func<Coroutines> getter)
	{
		while (true)
		{
			Coroutines coroutines = getter();
			if (null != coroutines)
			{
				coroutines.step();
			}
			yield return null;
		}
	}
}
