using System.Collections.Generic;
using UnityEngine;

// A queue of timed steps run one frame at a time for its target: delays, and moves and scalings of a model wrapper with an easing.
public class PoliticTimeLine
{
	private enum Kind { Delay, Move, Scale }

	private class Step
	{
		public Kind kind;
		public Vector3 to;
		public float frames;
		public Easing.Delegate ease;
		public Vector3 from;
		public float elapsed;
		public bool started;
	}

	private readonly IPoliticTimeLineTarget target_;
	private readonly Queue<Step> steps_ = new Queue<Step>();
	private Step current_;

	public PoliticTimeLine(IPoliticTimeLineTarget target)
	{
		target_ = target;
	}

	public bool IsEmpty
	{
		get { return current_ == null && steps_.Count == 0; }
	}

	public PoliticTimeLine clear()
	{
		steps_.Clear();
		current_ = null;
		return this;
	}

	// Waits frames frames before the next step.
	public PoliticTimeLine delay(float frames)
	{
		steps_.Enqueue(new Step { kind = Kind.Delay, frames = frames });
		return this;
	}

	// Moves the target's position to pos over frames frames (linear without an easing).
	public PoliticTimeLine moveTo(Vector3 pos, float frames, Easing.Delegate ease = null)
	{
		steps_.Enqueue(new Step { kind = Kind.Move, to = pos, frames = frames, ease = ease });
		return this;
	}

	// Scales the target to scale over frames frames (linear without an easing).
	public PoliticTimeLine scaleTo(Vector3 scale, float frames, Easing.Delegate ease = null)
	{
		steps_.Enqueue(new Step { kind = Kind.Scale, to = scale, frames = frames, ease = ease });
		return this;
	}

	public void step()
	{
		if (current_ == null)
		{
			if (steps_.Count == 0)
			{
				return;
			}
			current_ = steps_.Dequeue();
		}
		Step s = current_;
		// Moves and scalings act on a model wrapper, the only target that queues them.
		LannoriaModelWrapper wrapper = target_ as LannoriaModelWrapper;
		if (!s.started)
		{
			s.started = true;
			if (wrapper != null)
			{
				s.from = s.kind == Kind.Scale ? wrapper.Scale : s.kind == Kind.Move ? wrapper.Position : Vector3.zero;
			}
		}
		s.elapsed += 1f;
		if (s.kind != Kind.Delay && wrapper != null)
		{
			float t = s.frames <= 0f ? 1f : Mathf.Min(s.elapsed / s.frames, 1f);
			if (s.ease != null)
			{
				t = s.ease(t, 0f, 1f, 1f);
			}
			Vector3 v = s.from + (s.to - s.from) * t;
			if (s.kind == Kind.Move)
			{
				wrapper.Position = v;
			}
			else
			{
				wrapper.Scale = v;
			}
		}
		if (s.elapsed >= s.frames)
		{
			current_ = null;
		}
	}
}
