namespace PoliticBrains
{
	// Base of a building's brain (cannon, gate, trap, wall): it thinks once a frame, and its wait between actions can be stretched for a time.
	public abstract class BuildingBrain
	{
		// Extra frames and percent added to the brain's wait between actions.
		protected int additionalWaitSpan_;
		protected int additionalWaitRate_;

		// Sets the extra wait; with isOverwrite the new values replace the old, else they add to them.
		public void setAdditionalWaitRate(int span, int rate, bool isOverwrite)
		{
			if (isOverwrite)
			{
				additionalWaitSpan_ = span;
				additionalWaitRate_ = rate;
			}
			else
			{
				additionalWaitSpan_ += span;
				additionalWaitRate_ += rate;
			}
		}

		// A wait of frames frames, stretched by the extra wait.
		protected int stretchWait(int frames)
		{
			return frames + additionalWaitSpan_ + frames * additionalWaitRate_ / 100;
		}

		public abstract void step();
	}
}
