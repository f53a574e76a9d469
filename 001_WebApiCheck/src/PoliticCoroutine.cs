using System.Collections;
using System.Collections.Generic;

// Runs a coroutine by hand one step a call (units and magic that step with the battle's frames, not the engine's): a yielded coroutine is run inside it first.
public static class PoliticCoroutine
{
	private sealed class Nested : IEnumerator
	{
		private readonly Stack<IEnumerator> stack_ = new Stack<IEnumerator>();

		public Nested(IEnumerator root)
		{
			stack_.Push(root);
		}

		public object Current
		{
			get { return stack_.Count > 0 ? stack_.Peek().Current : null; }
		}

		public bool MoveNext()
		{
			while (stack_.Count > 0)
			{
				IEnumerator top = stack_.Peek();
				if (!top.MoveNext())
				{
					stack_.Pop();
					continue;
				}
				IEnumerator inner = top.Current as IEnumerator;
				if (inner != null)
				{
					stack_.Push(inner);
					continue;
				}
				return true;
			}
			return false;
		}

		public void Reset()
		{
		}
	}

	// Steps e once; returns what to step next time, or null when it has ended.
	public static IEnumerator SelfMoveNext(IEnumerator e)
	{
		if (e == null)
		{
			return null;
		}
		Nested nested = e as Nested;
		if (nested == null)
		{
			nested = new Nested(e);
		}
		return nested.MoveNext() ? nested : null;
	}
}
