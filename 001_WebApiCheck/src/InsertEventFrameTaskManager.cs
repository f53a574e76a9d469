/*
 * Runs deferred work that advances only when an owner calls update(), normally once per frame.
 * Countdown tasks convert a frame count to seconds at 60 fps and subtract Time.deltaTime on each
 * update. They call an optional per-update delegate and then fire their callback once the time
 * reaches zero. IEnumerator routines are stepped once per update until MoveNext returns false.
 * Finished items are collected first and removed after each loop, so neither list changes while it
 * is being indexed. addTask returns its FrameTask so the caller can cancel it later with
 * removeTask.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 指定時間後にイベントを挿入するタスク
/// </summary>
public class InsertEventFrameTaskManager
{
	// ======== クラス変数 ========
	/// <summary>
	/// タスクの途中に指定秒数後の更新処理
	/// </summary>
	public class FrameTask
	{
		public FrameTask( int frame, System.Action<float> update, System.Action callback ){
			Frame_ = frame;
			// For example, 90 frames becomes 1.5 seconds; Frame_ keeps the original count and is
			// never decremented.
			Time_ = convertFrameToSec( frame );
			Update_ = update;
			Callback_ = callback;
		}

		public int Frame_{ get; set; }
		public float Time_{ get; set; }
		public System.Action<float> Update_{ get; set; }
		public System.Action Callback_{ get; private set; }

		private float convertFrameToSec( int frame ){
			return (float)frame / 60.0f;
		}
	}

	// ======== メンバ変数 ========
	private List<FrameTask> frameCallbackTask_;
	private List<IEnumerator> routineTask_;

	// ======== プロパティ ========

	/// <summary>
	/// タスク数 
	/// </summary>
	public int TaskCount_{
		// Counts only the frame tasks; routines are not included.
		get{ return frameCallbackTask_.Count; }
	}

	// ======== 関数 ========

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public InsertEventFrameTaskManager()
	{
		frameCallbackTask_ = new List<FrameTask>();
		routineTask_ = new List<IEnumerator>();
	}
	
	/// <summary>
	/// 更新処理
	/// </summary>
	public void update()
	{
		// 時間が経過したタスクを削除
		List<FrameTask> eraseTasks = new List<FrameTask>();
		for( int i = 0; i < frameCallbackTask_.Count; i++ )
		{
			FrameTask task = frameCallbackTask_[ i ];
			// Every task in one pass subtracts the same frame delta.
			float delta = Time.deltaTime;
			task.Time_ -= delta;

			if( task.Update_ != null ){
				task.Update_( delta );
			}

			// A frame count of 0 or less is due on the first update, after its update delegate has
			// run once. A task added from inside a callback is appended to the list and processed
			// later in the same pass.
			if( 0.0f >= task.Time_ )
			{
				task.Callback_();
				eraseTasks.Add( task );
			}
		}

		// Removal is deferred to this point so the indices in the loop above stay valid.
		for( int i = 0; i < eraseTasks.Count; i++ )
		{
			frameCallbackTask_.Remove( eraseTasks[ i ] );
		}

		// Routineが途中で終わったなら終わったColoutineをタスクから削除する
		List<IEnumerator> eraseRoutineTask = new List<IEnumerator>();
		for( int i = 0; i < routineTask_.Count; i++ )
		{
			IEnumerator task = routineTask_[ i ];
			// Yielded values are never inspected, so a routine moves exactly one step per update
			// whatever it yields.
			if( false == task.MoveNext() )
			{
				eraseRoutineTask.Add( task );
			}
		}

		for( int i = 0; i < eraseRoutineTask.Count; i++ )
		{
			routineTask_.Remove( eraseRoutineTask[ i ] );
		}
	}

	/// <summary>
	/// タスクの追加
	/// </summary>
	public FrameTask addTask( int frame, System.Action<float> update, System.Action callback ){
		FrameTask task = new FrameTask(frame, update, callback);
		frameCallbackTask_.Add( task );

		return task;
	}

	/// <summary>
	/// タスクの追加
	/// </summary>
	public FrameTask addTask( int frame, System.Action callback ){
		// Same as the overload above, but with no per-update delegate.
		return addTask ( frame, null, callback );
	}

	/// <summary>
	/// routineタスクの追加
	/// </summary>
	/// <param name="routine"> タスク </param>
	public void addRoutineTask( IEnumerator routine ){
		routineTask_.Add( routine );
		// The first step runs right away, so the code before the first yield executes during
		// registration. A routine that finishes in this step is dropped on the next update.
		routine.MoveNext();
	}

	/// <summary>
	/// タスクの削除
	/// </summary>
	public void removeTask( FrameTask task ){
		frameCallbackTask_.Remove( task );
	}

	/// <summary>
	/// routineタスクの削除
	/// </summary>
	/// <param name="routine"> タスク </param>
	public void removeRoutineTask( IEnumerator routine ){
		routineTask_.Remove( routine );
	}

	/// <summary>
	/// 作成されているタスクの削除
	/// </summary>
	public void clearTask(){
		// Pending callbacks are discarded and never fire.
		frameCallbackTask_.Clear();
		routineTask_.Clear();
	}
}
