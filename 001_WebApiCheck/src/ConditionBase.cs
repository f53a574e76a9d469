using System.Collections.Generic;

// A condition on a monster (ailment or buff) that lasts while it is available, and the manager that runs a monster's conditions each frame.
public class ConditionBase
{
	private bool invalidated_;

	protected virtual bool isAvailable()
	{
		return true;
	}

	protected virtual void update()
	{
	}

	protected virtual void prepare()
	{
	}

	protected virtual void dispose()
	{
	}

	// Ends the condition at the manager's next update.
	public void invalidate()
	{
		invalidated_ = true;
	}

	public class Manager
	{
		private readonly List<ConditionBase> conditions_ = new List<ConditionBase>();

		public void register(ConditionBase condition)
		{
			conditions_.Add(condition);
			condition.prepare();
		}

		// Runs each condition; one that is invalidated or no longer available is disposed and dropped.
		public void update()
		{
			for (int i = 0; i < conditions_.Count; )
			{
				ConditionBase c = conditions_[i];
				if (c.invalidated_ || !c.isAvailable())
				{
					conditions_.RemoveAt(i);
					c.dispose();
					continue;
				}
				c.update();
				i++;
			}
		}

		public void invalidateAll()
		{
			for (int i = 0; i < conditions_.Count; i++)
			{
				conditions_[i].invalidate();
			}
		}

		public void clear()
		{
			List<ConditionBase> list = new List<ConditionBase>(conditions_);
			conditions_.Clear();
			for (int i = 0; i < list.Count; i++)
			{
				list[i].dispose();
			}
		}

		public int getCount()
		{
			return conditions_.Count;
		}
	}
}
