public partial class CommonMonster
{
	/// <summary>
	/// Drives the monster's animation clock each update, fires registered timing callbacks, and
	/// fires a one-shot end callback for non-looping clips.
	/// </summary>
	public class AnimationController
	{
		private class EventCallback
		{
			private float timing_;

			private global::System.Action callback_;

			public EventCallback(float timing, global::System.Action callback)
			{
				// The timing is multiplied by fixedDeltaTime, so a timing of 3 fires once three
				// fixed steps of animation time have passed.
				timing_ = global::Rounder.Cutoff(timing * PoliticUtil.fixedDeltaTime);
				callback_ = callback;
			}

			/// <summary>
			/// Fires when timing lies in (old, now]. If time went backwards on a loop wrap, for
			/// example from 0.9 to 0.1, it fires for timings above 0.9 or at most 0.1. Equal times
			/// fire nothing.
			/// </summary>
			public void invoke(float oldTime, float nowTime)
			{
				if (oldTime < nowTime)
				{
					if (oldTime < timing_ && timing_ <= nowTime)
					{
						callback_();
					}
				}
				else if (oldTime > nowTime && (oldTime < timing_ || timing_ <= nowTime))
				{
					callback_();
				}
			}
		}

		private CommonMonster monster_;

		/// <summary>
		/// Time reached by the last processed update; events fire for the span between it and the
		/// model's new time.
		/// </summary>
		private float animationTime_;

		private bool loopFlag_;

		private global::System.Action callback_;

		private global::System.Collections.Generic.List<EventCallback> events_;

		private bool isEndOfAnimation_;

		private bool pauseFlag_;

		private bool interruption_;

		public AnimationController(CommonMonster monster)
		{
			monster_ = monster;
			events_ = new global::System.Collections.Generic.List<EventCallback>();
		}

		public void play(global::PoliticCharacter.Pattern[] patterns, bool loopFlag = true, global::System.Action callback = null)
		{
			monster_.setAnimation(patterns);
			monster_.model_.IsAnimationLoop = loopFlag;
			monster_.model_.AnimationTime = 0f;
			animationTime_ = 0f;
			loopFlag_ = loopFlag;
			callback_ = callback;
			events_.Clear();
			isEndOfAnimation_ = false;
			pauseFlag_ = false;
			// If a callback calls play, updateEvent sees this flag and stops before touching the
			// cleared list. A List enumerator throws once its list has been modified.
			interruption_ = true;
		}

		public void pause()
		{
			pauseFlag_ = true;
		}

		public void resume()
		{
			pauseFlag_ = false;
		}

		public void registerEvent(float timing, global::System.Action callback)
		{
			events_.Add(new EventCallback(timing, callback));
		}

		public void updateEvent()
		{
			monster_.model_.AnimationTime = global::Rounder.Cutoff(monster_.model_.AnimationTime);
			if (pauseFlag_)
			{
				// While paused, the model time is held at the last processed value and no events
				// fire.
				monster_.model_.AnimationTime = animationTime_;
			}
			else
			{
				if (isEndOfAnimation_)
				{
					return;
				}
				float animationTime = monster_.model_.AnimationTime;
				interruption_ = false;
				global::System.Collections.Generic.List<EventCallback>.Enumerator enumerator = events_.GetEnumerator();
				while (enumerator.MoveNext())
				{
					EventCallback current = enumerator.Current;
					current.invoke(animationTime_, animationTime);
					if (interruption_)
					{
						return;
					}
				}
				animationTime_ = animationTime;
				// Looping clips never end. A non-looping clip ends once: it fires callback_ and
				// stops event processing until the next play.
				if (!loopFlag_ && animationTime_ >= global::Rounder.Cutoff(monster_.model_.AnimationEndTime))
				{
					isEndOfAnimation_ = true;
					if (callback_ != null)
					{
						callback_();
					}
				}
			}
		}
	}
}
