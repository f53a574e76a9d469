/*
 * Slides this object along local X between closePosX_ and openPosX_ in response to gestures on a
 * GestureEventButton. Drags move it directly. Taps, flicks and releases start an animated move to
 * one end through a coroutine run on HudMain's HudCoroutines, whose handle is kept so a new press
 * or move can stop it. Every stepped position change passes through setPos, which advances a
 * three-state machine and raises the open and close callbacks. Either end may be the larger value;
 * openDirection records which way is opening.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ボタンでパネルのスライドをコントロールできます.
/// </summary>
public class GesturePanel : MonoBehaviour
{
	// member var.---------------------------------.
	[SerializeField]
	private GestureEventButton button_;

	public float closePosX_;
	public float openPosX_;
	public float autoUpdateTime_;

	/// <summary>
	/// Handle returned by HudCoroutines, needed to stop the running autoMove; null when none was
	/// started since the last stop.
	/// </summary>
	private object routineHandle_;

	private enum State
	{
		Close,
		Open,
		OpenComplete,
	}
	private State state_;
	/// <summary>
	/// State before the last change; in the Open state it tells whether the panel left Close
	/// (opening) or OpenComplete (closing).
	/// </summary>
	private State oldState_;

	private State CurState
	{
		get { return state_; }
		set
		{
			oldState_ = state_;
			state_ = value;
		}
	}

	/// <summary>
	/// 開くボタン押した時.
	/// </summary>
	public System.Action OnOpen_
	{
		private get;set;
	}

	/// <summary>
	/// 開き終わった時.
	/// </summary>
	public System.Action OnOpenComplete_
	{
		private get;set;
	}

	/// <summary>
	/// 閉じる時.
	/// </summary>
	public System.Action OnClose_
	{
		private get;set;
	}

	/// <summary>
	/// 閉じ終わった時.
	/// </summary>
	public System.Action OnCloseComplete_
	{
		private get;set;
	}

	// function.-----------------------------------.
	private void Awake()
	{
		setup();
	}

    /// <summary>
    /// コンポーネントのセットアップをします.
    /// </summary>
	public void setup()
	{
		button_.setup();
		button_.OnTap_ = () => {
            this.onTap(); 
            ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
        };
		button_.OnFlick_ = onFlick;
		button_.OnRelease_ = onRelease;
		button_.OnDrag_ = onDrag;
		button_.onPress = onPress;

		state_ = State.Close;
		oldState_ = State.Close;
	}

	//----------------------------------------------------.
	void onPress()
	{
		// Stopping the automatic move on press lets a drag take over from the current position.
		this.stopAutoMove();
	}

	//----------------------------------------------------.
	void onTap()
	{
		switch( CurState )
		{
		case State.Close:
			autoOpen();
			break;

		case State.Open:
			// A tap mid-way continues the motion that left the previous end: from Close it opens,
			// otherwise it closes.
			if( oldState_ == State.Close )
			{
				autoOpen();
			}
			else
			{
				autoClose();
			}
			break;

		case State.OpenComplete:
			autoClose();
			break;
		}
	}

	//----------------------------------------------------.
	void onFlick( GestureEventButton.GestureData data )
	{
		// A flick toward the open side opens. Example: closePosX_ 0, openPosX_ 300 makes
		// openDirection true, so a rightward (positive) flick opens.
		if( openDirection == ( data.HorizontalFlick > 0 ) )
		{ autoOpen(); }
		else
		{ autoClose(); }
	}

	//----------------------------------------------------.
	void onRelease( GestureEventButton.GestureData data )
	{
		// LastDirection is non-zero once a horizontal move of at least 3 units was seen since the
		// press; the panel follows that direction.
		if( 0 < Mathf.Abs( data.HorizontalLastDirection ) )
		{
			if( openDirection == ( data.HorizontalLastDirection > 0 ) )
			{ autoOpen(); }
			else
			{ autoClose(); }
		}
		else
		{
			// Without a clear direction, a panel left mid-way returns to the end it left, and one
			// still at an end is set there again.
			switch( CurState )
			{
			case State.Close:
				justClose();
				break;

			case State.Open:
				if( oldState_ == State.Close )
				{
					autoClose();
				}else
				{
					autoOpen();
				}
				break;

			case State.OpenComplete:
				justOpen();
				break;
			}
		}
	}

	//----------------------------------------------------.
	void onDrag( GestureEventButton.GestureData data )
	{
		if (Singleton<InsertEventParameter>.Instance.isPlaying) {
			return;
		}

		// Moves by the per-event horizontal delta, not by the distance from the start position.
		updatePos( data.MoveVec.x );
	}

	//----------------------------------------------------.
	void setPos( float val )
	{
		var localPos = transform.localPosition;
		transform.localPosition = new Vector3( val, localPos.y, localPos.z );

		// Leaving Close fires OnOpen_ and leaving OpenComplete fires OnClose_. Reaching an end
		// fires the matching complete callback inside checkCompleteOpen or checkCompleteClose.
		switch( CurState )
		{
		case State.Close:
			if( checkCompleteOpen() )
			{
				CurState = State.OpenComplete;
			}
			else if( !isCompleteClose() )
			{
				CurState = State.Open;
				if( OnOpen_ != null )OnOpen_();
			}
			break;

		case State.Open:
			if( checkCompleteClose() )
			{
				CurState = State.Close;
			}
			if( checkCompleteOpen() )
			{
				CurState = State.OpenComplete;
			}
			break;

		case State.OpenComplete:
			if( checkCompleteClose() )
			{
				CurState = State.Close;
			}
			else if( !isCompleteOpen() )
			{
				CurState = State.Open;
				if( OnClose_ != null )OnClose_();
			}
			break;
		}
	}

	//----------------------------------------------------.
	void updatePos( float val )
	{
		var pos = transform.localPosition;

		// Taking the smaller and larger end is needed because either end can be the smaller one.
		var min = Mathf.Min( closePosX_, openPosX_ );
		var max = Mathf.Max( closePosX_, openPosX_ );
		var posX = Mathf.Clamp( pos.x + val, min, max );
		setPos( posX );
	}

	//----------------------------------------------------.
	/// <summary>
	/// 開く方向
	/// </summary>
	private bool openDirection { get { return openPosX_ > closePosX_; } }

	//----------------------------------------------------.
	bool checkCompleteOpen()
	{
		var isComplete = false;

		if( isCompleteOpen() )
		{
			if( OnOpenComplete_ != null ) OnOpenComplete_();
			isComplete = true;
		}

		return isComplete;
	}

	//----------------------------------------------------.
	bool checkCompleteClose()
	{
		var isComplete = false;

		if( isCompleteClose() )
		{
			if( OnCloseComplete_ != null ) OnCloseComplete_();
			isComplete = true;
		}

		return isComplete;
	}

	//----------------------------------------------------.
	bool isCompleteOpen()
	{
		// True at openPosX_ or beyond it on the opening side. Example: close 0, open 300 gives
		// true for x >= 300; close 0, open -300 gives true for x <= -300.
		return ( openPosX_ == transform.localPosition.x ||
			    ( openDirection == ( openPosX_ < transform.localPosition.x ) ) );
	}

	//----------------------------------------------------.
	bool isCompleteClose()
	{
		// True at closePosX_ or beyond it on the side away from openPosX_: close 0, open 300 gives
		// true for x <= 0.
		return ( closePosX_ == transform.localPosition.x ||
			    ( openDirection == ( closePosX_ > transform.localPosition.x ) ) );
	}

	//----------------------------------------------------.
	IEnumerator autoMove( float target, float updateValueBase, System.Func<bool> checkComplete, System.Action onComplete )
	{
		var basePos = transform.localPosition;

		// With no animation time the panel jumps to the target, sets the end state and calls
		// onComplete itself, bypassing setPos.
		if( 0 >= autoUpdateTime_ || checkComplete == null)
		{
			transform.localPosition = new Vector3( target, basePos.y, basePos.z );
			CurState = ( target == openPosX_ ) ? State.OpenComplete : State.Close;
			if( onComplete != null ) onComplete();
			yield break;
		}

		while( true )
		{
			// updateValueBase is in units per second, so crossing the whole range takes about
			// autoUpdateTime_ seconds. In this stepped path the completion callbacks come from
			// setPos, because checkComplete only tests the position.
			var updateValue = updateValueBase * Time.deltaTime;
			
			updatePos( updateValue );

			if( checkComplete() ) break;

			yield return null;
		}
	}

	// Global.
	//----------------------------------------------------.
	void stopAutoMove()
	{
		if(routineHandle_ != null)
		{
			HudMain.Instance.HudCoroutines.stopCoroutine(this.routineHandle_);
		}
		this.routineHandle_ = null;
	}
	//----------------------------------------------------.
	/// <summary>
	/// 自動で開く処理.
	/// </summary>
	public void autoOpen()
	{
		stopAutoMove();
		// Speed is the signed distance over autoUpdateTime_: close 0, open 300 and a time of 0.5
		// give 600 units per second.
		HudMain.Instance.HudCoroutines.startCoroutine(
			this.autoMove(openPosX_, (openPosX_ - closePosX_) / autoUpdateTime_,
			              isCompleteOpen,
			              this.OnOpenComplete_),
			out this.routineHandle_
		);
	}

	//----------------------------------------------------.
	/// <summary>
	/// 自動で閉める処理.
	/// </summary>
	public void autoClose()
	{
		stopAutoMove();
		HudMain.Instance.HudCoroutines.startCoroutine(
			this.autoMove(closePosX_, (closePosX_ - openPosX_) / autoUpdateTime_,
		              isCompleteClose,
			              this.OnCloseComplete_),
			out this.routineHandle_
		);
	}

	//----------------------------------------------------.
	/// <summary>
	/// すぐ開く.
	/// </summary>
	public void justOpen()
	{
		stopAutoMove();
		// Sets the position without clamping or animation; state and callbacks change as they
		// would for a drag.
		setPos( openPosX_ );
	}

	//----------------------------------------------------.
	/// <summary>
	/// すぐ閉める.
	/// </summary>
	public void justClose()
	{
		stopAutoMove();
		setPos( closePosX_ );
	}

	//----------------------------------------------------.
	/// <summary>
	/// ドラッグ中のボタンをリセットします.
	/// </summary>
	public void forceRelease()
	{
		this.button_.forceRelease();
	}
}
