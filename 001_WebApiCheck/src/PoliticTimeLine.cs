using System.Collections.Generic;

// A queue of timed steps run one frame at a time for its target (delays and the like).
public class PoliticTimeLine
{
	private readonly IPoliticTimeLineTarget target_;
	private readonly Queue<float> delays_ = new Queue<float>();
	private float rest_;

	public PoliticTimeLine(IPoliticTimeLineTarget target)
	{
		target_ = target;
	}

	public bool IsEmpty
	{
		get { return rest_ <= 0f && delays_.Count == 0; }
	}

	public void clear()
	{
		delays_.Clear();
		rest_ = 0f;
	}

	// Waits frames frames before the next step.
	public void delay(float frames)
	{
		delays_.Enqueue(frames);
	}

	public void step()
	{
		if (rest_ <= 0f)
		{
			if (delays_.Count == 0)
			{
				return;
			}
			rest_ = delays_.Dequeue();
		}
		rest_ -= 1f;
	}
}
