/// <summary>
/// Finite state machine. A state is a method that receives a signal (enter, update, exit) and
/// returns a code. A transition takes effect on the next update: the old state gets its exit
/// signal and the new one its enter signal, then the new one gets its first update.
/// </summary>
public class FSMBase
{
	/// <summary>Signal values handed to a state; the capitalised names are the same values.</summary>
	public static class Signal
	{
		public const int Enter = global::Signal.Enter;
		public const int Update = global::Signal.Update;
		public const int Exit = global::Signal.Exit;
		public const int Leave = Exit;
		public const int ENTRY = Enter;
		public const int UPDATE = Update;
		public const int EXIT = Exit;
	}

	/// <summary>The signal values as an enum, for states that cast them to int.</summary>
	public enum signal { Enter = Signal.Enter, Update = Signal.Update, Exit = Signal.Exit }

	/// <summary>The same signal values under the names some states use.</summary>
	public static class Event
	{
		public const int ENTER = Signal.Enter;
		public const int UPDATE = Signal.Update;
		public const int EXIT = Signal.Exit;
	}

	public const int SIGNAL_ENTER = Signal.Enter;
	public const int SIGNAL_UPDATE = Signal.Update;
	public const int SIGNAL_LEAVE = Signal.Exit;
	public const int SIG_SETUP = Signal.Enter;
	public const int SIG_UPDATE = Signal.Update;
	public const int SIG_TEARDOWN = Signal.Exit;

	/// <summary>A state is (re)started: the enter signal.</summary>
	public const int Restart = Signal.Enter;
	/// <summary>A state runs its step: the update signal.</summary>
	public const int Invoke = Signal.Update;

	/// <summary>Code a state returns to stay where it is; the machine itself does not read it.</summary>
	public const int STATE_CONTINUE = 0;

	public delegate int State(int signal);

	public delegate void ExitCallback();

	private State current_;
	private State next_;
	private bool hasNext_;
	private ExitCallback exitCallback_;

	/// <summary>
	/// Asks for state to become the current one at the next update. A later request before that
	/// update replaces this one. A null state just leaves the current one.
	/// </summary>
	public void transition(State state)
	{
		next_ = state;
		hasNext_ = true;
	}

	/// <summary>
	/// Applies a pending transition, then gives the current state its update signal and returns
	/// what it returns (STATE_CONTINUE without a state).
	/// </summary>
	public int update()
	{
		return call(Signal.Update);
	}

	/// <summary>
	/// As update, but the current state gets signal instead of the update signal (e.g. the id of
	/// a pressed button).
	/// </summary>
	public int call(int signal)
	{
		// A state's enter may ask for another transition; it is applied here in the same call.
		while (hasNext_) {
			State next = next_;
			hasNext_ = false;
			next_ = null;
			if (current_ != null) {
				current_(Signal.Exit);
				// A state's exit asks for no transition (EditStateInit's exit falls through to its own).
				hasNext_ = false;
				next_ = null;
			}
			current_ = next;
			if (current_ != null) {
				current_(Signal.Enter);
			}
		}
		if (current_ != null) {
			return current_(signal);
		}
		return STATE_CONTINUE;
	}

	/// <summary>
	/// True when state is the pending state, or the current one when nothing is pending. Two
	/// State delegates of the same method on the same object are equal.
	/// </summary>
	public bool equals(State state)
	{
		State active = hasNext_ ? next_ : current_;
		if (active == null || state == null) {
			return active == null && state == null;
		}
		return active.Equals(state);
	}

	/// <summary>
	/// Leaves the current state (it gets its exit signal) and drops any pending transition; the
	/// registered exit callback then runs.
	/// </summary>
	public void exit()
	{
		hasNext_ = false;
		next_ = null;
		State current = current_;
		current_ = null;
		if (current != null) {
			current(Signal.Exit);
		}
		if (exitCallback_ != null) {
			exitCallback_();
		}
	}

	/// <summary>Null removes the callback.</summary>
	public void registerExitCallback(ExitCallback callback)
	{
		exitCallback_ = callback;
	}
}

/// <summary>
/// The signal values of FSMBase for states outside an FSMBase class (e.g. StateBase's sequences).
/// </summary>
public static class Signal
{
	// The values the edit states spell out (SIGNAL_ENTER = -3 ... SIGNAL_LEAVE = -1).
	public const int Enter = -3;
	public const int Update = -2;
	public const int Exit = -1;
	public const int Leave = Exit;
}
