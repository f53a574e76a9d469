/*
 * Graph node that waits a number of frames at a given rate. It converts the frames to seconds and
 * hands every call to an inner Delay Fixed node, whose outputs it shows.
 */
using UnityEngine;

[FriendlyName("Delay Fixed Frame", "指定フレーム数(fps指定)を固定フレーム時間で待つ。停止シグナルで中断する")]
[NodePath("Nest/Actions")]
public class uScript_DelayFixedFrame : uScriptLogic
{
	private uScript_DelayFixed delay_ = new uScript_DelayFixed();

	public bool Immediate { get { return delay_.Immediate; } }
	public bool AfterDelay { get { return delay_.AfterDelay; } }
	public bool Stopped { get { return delay_.Stopped; } }

	/// <summary>
	/// Duration frames at Fps frames a second, e.g. 45 at 30 waits 1.5 seconds. Fps must be
	/// above zero.
	/// </summary>
	public void In(int Duration, int Fps, bool SingleFrame, [SocketState(false, false)] string[] StopSignal)
	{
		delay_.In((float)Duration / Fps, SingleFrame, StopSignal);
	}

	public void Stop(int Duration, int Fps, bool SingleFrame, [SocketState(false, false)] string[] StopSignal)
	{
		// The inner Stop reads none of its arguments, so the converted duration has no effect
		// here.
		delay_.Stop((float)Duration / Fps, SingleFrame, StopSignal);
	}

	public override void SetParent(GameObject parent)
	{
		base.SetParent(parent);
		// Binds the inner node to the same graph object.
		delay_.SetParent(parent);
	}

	[Driven]
	public bool DrivenDelay()
	{
		return delay_.DrivenDelay();
	}
}
