/*
 * Turns pointer events from the UIButton on the same object into press, drag, tap, flick and
 * release callbacks. A PRESS resets a GestureData to the pointer's original position. While
 * pressed, every later event feeds the device position into it and raises OnDrag_, and the first
 * release-type event then classifies the gesture from the recorded positions. GestureData keeps
 * the start, previous and current positions, a short position log and the last clear movement
 * direction per axis.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// まとめて、ジェスチャー情報を提供するクラスだよ.
/// </summary>
[RequireComponent(typeof(UIButton))]
public class GestureEventButton : MonoBehaviour
{
	/// <summary>
	/// ボタンの状態
	/// </summary>.
	private enum State
	{
		Press,
		Release,
	}

	/// <summary>
	/// タップ・フリック・ドラッグをイベントで通知する
	/// </summary>
	public class GestureData
	{
		private Vector2 currentPos_;
		private Vector2 lastDirection_;

		/// <summary>
		/// PosLog holds at most this many positions, so FlickVec spans up to the last four moves.
		/// </summary>
		private readonly int maxLogCount_ = 5;
		/// <summary>
		/// IsTap holds while the pointer is no more than 10 units from the start position.
		/// </summary>
		private readonly float tapMagnitude_ = 10f;
		private readonly float flickMagnitude_ = 50f;
		/// <summary>
		/// Per-axis moves smaller than this leave lastDirection_ unchanged, so LastDirection
		/// remembers the last deliberate movement rather than small jitter just before release.
		/// </summary>
		private readonly float lastDirectionMagnitude_ = 3f;

		public GestureData()
		{
			clear();
		}

		public Vector2 StartPos { get; set; }

		public Vector2 OldPos { get; private set; }

		/// <summary>
		/// 0:Old, 1:Current
		/// </summary>
		public Queue<Vector2> PosLog { get; set; }

		public Vector2 CurrentPos
		{
			get { return currentPos_; }
			set
			{
				// Shifting the old position before writing the new one is what MoveVec relies on.
				OldPos = currentPos_;
				currentPos_ = value;

				addPosLog( currentPos_ );

				updateLastDirection( MoveVec );
			}
		}

		// calcurate.---------------------.
		public Vector2 Start2Current { get { return CurrentPos - StartPos; } }
		public float HorizontalStart2Current { get { return Start2Current.x; } }
		public float VerticalStart2Current { get { return Start2Current.y; } }


		// caluculate.---------------------.
		public Vector2 MoveVec { get { return currentPos_ - OldPos; } }
		public float HorizontalMove { get { return MoveVec.x; } }
		public float VerticalMove { get { return MoveVec.y; } }


		// caluculate.---------------------.
		public Vector2 FlickVec
		{
			get
			{
				// 移動したログが存在する場合のみ処理する.
				var currentPosList = new Vector2();
				// With one or no logged position the vector stays zero, so IsFlick is false.
				if( PosLog.Count > 1 )
				{
					// 初めの位置と一番新しい位置を引く.
					currentPosList = CurrentPos - PosLog.Peek();
				}
				return currentPosList;
			}
		}
		// caluculate.---------------------.
		public float HorizontalFlick { get { return FlickVec.x; } }
		public float VerticalFlick { get { return FlickVec.y; } }


		// caluculate.---------------------.
		public Vector2 LastDirection { get { return lastDirection_; } }
		public float HorizontalLastDirection { get { return lastDirection_.x; } }
		public float VerticalLastDirection { get { return lastDirection_.y; } }
		private void updateLastDirection( Vector2 vec )
		{
			if( lastDirectionMagnitude_ <= Mathf.Abs( vec.x ) ) lastDirection_.x = vec.x;
			if( lastDirectionMagnitude_ <= Mathf.Abs( vec.y ) ) lastDirection_.y = vec.y;
		}


		// caluculate.---------------------.
		public bool IsTap { get { return tapMagnitude_ >= Start2Current.magnitude; } }
		public bool IsFlick { get { return flickMagnitude_ <= FlickVec.magnitude; } }


		public void setup( Vector2 startPos )
		{
			clear();
			StartPos = startPos;
			CurrentPos = startPos;
			// Resets OldPos and LastDirection after the CurrentPos setter copied the cleared
			// position into OldPos.
			OldPos = startPos;
			lastDirection_ = Vector2.zero;
		}

		public void clear()
		{
			StartPos = Vector2.zero;
			OldPos = Vector2.zero;
			PosLog = new Queue<Vector2>();

			currentPos_ = Vector2.zero;
			lastDirection_ = Vector2.zero;
		}

		private void addPosLog( Vector2 vec )
		{
			if( maxLogCount_ <= PosLog.Count )PosLog.Dequeue();
			PosLog.Enqueue( vec );
		}
	}
	//------------------------------.
	//------------------------------.
	//------------------------------.
	private UIButton button_;
	private GestureData gestureData_;
	private State state_;
	private bool isSetup_;


	//------------------------------.
	// event.
	//------------------------------.
	public System.Action<GestureData> OnDrag_
	{
		private get;set;
	}
	public System.Action<GestureData> OnRelease_
	{
		private get;set;
	}
	public System.Action<GestureData> OnFlick_
	{
		private get;set;
	}
	public System.Action OnTap_
	{
		private get;set;
	}

	//------------------------------.
	public System.Action onPress
	{
		private get;set;
	}

	//------------------------------.
	private void Awake() 
	{
		setup();
	}


	/// <summary>
	/// ジェスチャー取得用ボタンのセットアップ
	/// </summary>
	public void setup()
	{
		// setup can be reached both from Awake and from other components such as GesturePanel; the
		// flag keeps inputEvent from being registered twice.
		if( isSetup_ )return;
		isSetup_ = true;

		gestureData_ = new GestureData();
		state_ = State.Release;

		button_ = gameObject.GetComponent<UIButton>();
		button_.AddInputDelegate( inputEvent );
	}

	/// <summary>
	/// ドラッグ中のボタンをリセットします.
	/// </summary>
	public void forceRelease() {
		// Later events are neither tracked as drags nor classified until the next PRESS.
		this.state_ = State.Release;
	}

	private void inputEvent( ref POINTER_INFO ptr )
	{
		// Runs before the switch, so the position carried by a release event is recorded before
		// the gesture is classified.
		if( ( int )state_ == ( int )State.Press ){
			gestureData_.CurrentPos = ( Vector2 )ptr.devicePos;
			if( OnDrag_ != null ) OnDrag_( gestureData_ );
		}

		var manager = Singleton<HudButtonManager>.Instance;
		switch( ptr.evt )
		{
		case POINTER_INFO.INPUT_EVENT.PRESS:
			state_ = State.Press;

			gestureData_.setup( ( Vector2 )ptr.origPos );

			// Recorded so that a tap only counts when this button is still the last one pressed.
			manager.informPressButton( button_ );

			if( onPress != null ) this.onPress();
			break;

		case POINTER_INFO.INPUT_EVENT.TAP:
		case POINTER_INFO.INPUT_EVENT.RELEASE:
		case POINTER_INFO.INPUT_EVENT.MOVE_OFF:
		case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
			// Only the first release-type event after a press is classified; later ones return
			// here.
			if( ( int )state_ != ( int )State.Press ) return;
			state_ = State.Release;

			// Priority is tap, then flick, then plain release. A short touch on a button that is
			// no longer the last pressed falls through to the flick and release checks.
			if( gestureData_.IsTap && manager.isLastPressButton( button_ ) )
			{
				if( OnTap_ != null ) OnTap_();
			}
			else if( gestureData_.IsFlick )
			{
				if( OnFlick_ != null ) OnFlick_( gestureData_ );
			}
			else
			{
				if( OnRelease_ != null ) OnRelease_( gestureData_ );
			}
			break;
		}
	}
}
