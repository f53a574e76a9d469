using UnityEngine;

[FriendlyName("Delay Fixed", "固定フレーム時間で待つ。停止シグナルで中断する")]
[NodePath("Nest/Actions")]
public class uScript_DelayFixed : uScriptInterruptionAccepter
{
	private bool running_;
	private bool singleFrame_;
	private float remaining_;
	private bool stopRequested_;

	public bool Immediate { get; private set; }
	public bool AfterDelay { get; private set; }
	public bool Stopped { get; private set; }

	/// <summary>
	/// Counts Duration seconds in fixed steps, so the wait is the same on every device. A stop
	/// signal listed in StopSignal ends the wait through Stopped instead of AfterDelay.
	/// </summary>
	public void In(float Duration, bool SingleFrame, [SocketState(false, false)] string[] StopSignal)
	{
		Immediate = true;
		AfterDelay = false;
		Stopped = false;
		stopRequested_ = false;
		running_ = true;
		singleFrame_ = SingleFrame;
		remaining_ = Duration;
		if (StopSignal != null) {
			RegisterSignal(StopSignal);
		}
	}

	public void Stop(float Duration, bool SingleFrame, [SocketState(false, false)] string[] StopSignal)
	{
		Immediate = true;
		AfterDelay = false;
		Stopped = running_;
		running_ = false;
		UnregisterSignal();
	}

	[Driven]
	public bool DrivenDelay()
	{
		Immediate = false;
		AfterDelay = false;
		Stopped = false;
		if (stopRequested_) {
			// The stop is reported on the next step, outside the signal sender's call.
			stopRequested_ = false;
			Stopped = true;
			return true;
		}
		if (!running_) {
			return false;
		}
		if (!singleFrame_) {
			remaining_ -= Time.fixedDeltaTime;
		}
		if (singleFrame_ || remaining_ <= 0f) {
			running_ = false;
			AfterDelay = true;
			UnregisterSignal();
		}
		return true;
	}

	protected override void Interrupt(string signal)
	{
		if (running_) {
			running_ = false;
			stopRequested_ = true;
			UnregisterSignal();
		}
	}
}
