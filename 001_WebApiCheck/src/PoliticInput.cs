/*
 * Turns mouse button 0 and up to five touch fingers into per-frame gesture queries: press, hold,
 * release, click, double click, long and middle presses, swipe and multi-touch. Update runs first
 * each frame, recording the start position on a press and the largest squared drag distance while
 * held. LateUpdate then advances the per-finger release grace, the press timers and the latched
 * press state. A press is latched in isButtonDowned_, so it keeps counting as held even when UI
 * later blocks input, and its release is only reported while latched. Swipe thresholds are static
 * and shared by every instance.
 */
using UnityEngine;

public class PoliticInput : MonoBehaviour {
	// タップの判定する時間
	private const float buttonMiddleDownElapsedSecThreshold_g = 0.25f;
	// ダブルクリックの時間
	private const float doubleClickThreshold_g = 0.5f;

	private const int FingerNumMax = 5;

	/// <summary>
	/// Fixed at 26 pixels squared (676); IsSingleSwipe uses it for single touches, and
	/// setSwipeThreshold does not change it.
	/// </summary>
	static float singleSwipeThreshold2_g = 26 * 26;
	// スワイプの閾値　2Dなので2乗値
	static float swipeThreshold_g = 26.0f;
	static float swipeThreshold2_g = swipeThreshold_g * swipeThreshold_g;
	// 1からのタップの判定する時間
	public static float buttonDownElapsedSecThreshold_g = 0.30f;

	/// <summary>
	/// Compares the given distance against the plain, unsquared threshold, so 30 marks a swipe at
	/// the default 26 while 20 leaves isSwiped_ as it is.
	/// </summary>
	public void setAlreadySwipe(int dst) {
		if (dst > swipeThreshold_g) {
			isSwiped_ = true;
		}
	}

	public float Distance2Max {
		get {
			return distance2Max_;
		}
	}

	public float ButtonDownElapsedSecThreshold {
		get { return buttonDownElapsedSecThreshold_g; }
	}


	public static float SwipeThreshold {
		get {
			return swipeThreshold_g;
		}

		set {
			setSwipeThreshold(value);
		}
	}
	
	/// <summary>
	/// Grace frames after a press before drag distance is tracked or a swipe can be reported;
	/// LateUpdate counts it down to zero.
	/// </summary>
	public int firstTouchCount_ = 0;
	public int firstTouchStartCount_ = 0;
	
	public bool isSwiped_ = false;
	/// <summary>
	/// Largest squared drag distance since the last press; IsSwipe, IsClick and getSwipeDst compare
	/// it against squared thresholds.
	/// </summary>
	private float distance2Max_ = 0;
	private Vector3 startPos_;
	private Vector3 curPos_;

	/// <summary>
	/// ボタンが押され続けている経過時間
	/// </summary>
	private float buttonDownElapsedSec_;
	private float preButtonDownElapsedSec_;

	private int buttonDownElapsedFrame_;
	private float doubleClick_;

	private bool isButtonDowned_ = false;
	private bool isButtonUpped_ = false;

	private bool hasCameraControllableEvent_ = false;

	private int pinchCancelCnt_ = 0;

	private EZInputDelegate onCameraControlableEvent_ = null;

	/// <summary>
	/// Keeps the squared copy in step; e.g. 30 stores 900, so a later drag must reach 30 pixels to
	/// count as a swipe.
	/// </summary>
	public static void setSwipeThreshold(float swipeSpan) {
		swipeThreshold_g = swipeSpan;
		swipeThreshold2_g = swipeThreshold_g * swipeThreshold_g;
	}
	
	public static void resetSwipeThreshold() {
		setSwipeThreshold(26);
	}
	

	public int longFrame_ = 0;
	public int longSwipeFrame_ = 0;

	private bool isIdle() {
		PoliticCameraSimpleOperator op = BattleShare.Map.MapCamera.cameraOperator_ as PoliticCameraSimpleOperator;
		return op.isIdle;
	}

	Vector2[] firstFingerPos_ = new Vector2[FingerNumMax];

	/// <summary>
	/// The delegate is stored once so that removeCameraControlable passes the same instance that
	/// addCameraControlable registered.
	/// </summary>
	void Awake() {
		onCameraControlableEvent_ = onCameraControlableEvent;
		for (int i = 0; i < FingerNumMax; ++i) {
			touches_[i] = new PoliticTouch();
			touches_[i].init();
		}
	}

	void Start() {
		doubleClick_ = doubleClickThreshold_g;
		firstTouchStartCount_ = FingerNumMax;
		firstTouchCount_ = firstTouchStartCount_;
	}

	public int pinchSpan_ = 5;

	void Update() {		
		// A new press uses the tracked finger's position, falling back to the mouse only when
		// fewer than two fingers count as touching; with several fingers and none tracked it
		// starts from zero.
		if (getButtonDown()) {
			Vector3 start = Vector3.zero;
			if (curFingerId_ >= 0) {
				start = touches_[curFingerId_].Position;
			} else if (!IsMultiTouch) {
				start = Input.mousePosition;
			}

			startPos_ = start;
			curPos_ = startPos_;
			distance2Max_ = 0.0f;
			
			for (int i = 0; i < FingerNumMax; ++i) {
				firstFingerPos_[i] = touches_[i].Position;
			}
			
			// Restarting the grace count here keeps the first few frames after the press out of
			// the distance tracking.
			firstTouchCount_ = firstTouchStartCount_;
			isSwiped_ = false;
		}
		
		if (getButton() && firstTouchCount_ == 0) {
			Vector3 cur = Vector3.zero;
			if (curFingerId_ >= 0) {
				cur = touches_[curFingerId_].Position;
			} else if (!IsMultiTouch) {
				cur = Input.mousePosition;
			}

			curPos_ = cur;
			Vector3 dif = curPos_ - startPos_;
			float dst2 = dif.x*dif.x + dif.y*dif.y;
			if (IsMultiTouch) {
				dst2 = 0;
				for (int i = 0; i < FingerNumMax; ++i) {
					if (touches_[i].GetButtonRelease()) {
						continue;
					}
					dif = touches_[i].Position - firstFingerPos_[i];
					float fdst = dif.x*dif.x + dif.y*dif.y;
					if (dst2 > fdst) {
						dst2 = fdst;
					}
				}
			}

			// Only the peak is kept, so dragging away and back still counts as a swipe.
			if (distance2Max_ < dst2) {
				distance2Max_ = dst2;
			}
		}
		
		// A swipe held longer than longSwipeFrame_ frames latches the press.
		if (IsSwipe) {
			if (buttonDownElapsedFrame_ > longSwipeFrame_) {
				isButtonDowned_ = true;
			}
		}
		
		// The double-click timer restarts only on a click that arrives after it has run out: a
		// first click at 0.5 s resets it to 0, and a second click 0.3 s later reads 0.3, is
		// reported by IsDoubleClick and does not restart it.
		if (IsClick) {
			if (doubleClick_ >= doubleClickThreshold_g) {
				doubleClick_ = 0;
			}
		}
		
		if (doubleClick_ < doubleClickThreshold_g) {
			doubleClick_ += Time.deltaTime;
		}

		if (PoliticBattleMonsterOperator.isCanMultiTap) {
			updateMyTouch();
		}
	}
	
	/// <summary>
	/// ピンチ判定
	/// </summary>
	void LateUpdate() {
		// isSwiped_ is cleared once pinchSpan_ frames with no valid touch have been counted; the
		// count also restarts on release below.
		if (isSwiped_) {
			if (getValidTouchCount() == 0) {
				pinchCancelCnt_++;
				if (pinchCancelCnt_ >= pinchSpan_) {
					pinchCancelCnt_ = 0;
					isSwiped_ = false;
				}
			}
		}

		if (multiTouchWait_ > 0) {
			--multiTouchWait_;
		}

		if (firstTouchCount_ > 0) {
			--firstTouchCount_;
		}

		for (int i = 0; i < FingerNumMax; ++i) {
			touches_[i].updateTouchFrame();
		}

		// The tap counters run before isButtonDowned_ is updated, because getButtonUp reports a
		// release only while the press is still latched.
		updateTapFrame();
		updateTapSec();
		
		isButtonUpped_ = false;
		if (getButtonDown()) {
			isButtonDowned_ = true;
		} else if (getButtonUp()) {
			isButtonDowned_ = false;
			isButtonUpped_ = true;
			curFingerId_ = -1;
			pinchCancelCnt_ = 0;
		}

		// The camera-control flag raised by registered UI objects lasts only until the end of the
		// frame it was raised in.
		hasCameraControllableEvent_ = false;
	}
	
	/// <summary>
	/// Maps each Unity touch into touches_ by fingerId, skipping ids of five or more, and tracks
	/// the first held finger in curFingerId_ until it is no longer held.
	/// </summary>
	private void updateMyTouch() {
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			if (touch.fingerId >= FingerNumMax) {
				continue;
			}
			touches_[touch.fingerId].updateTouch(ref touch);
			if (curFingerId_ == -1) {
				if (touches_[touch.fingerId].GetButton()) {
					curFingerId_ = touch.fingerId;
				}
			} else {
				if (touches_[curFingerId_].GetButtonUp()) {
					curFingerId_ = -1;
				}
			}
		}
	}
	
	/// <summary>
	/// preButtonDownElapsedSec_ keeps the time before this frame's addition, so edge queries fire
	/// once: with a 0.30 s threshold, going from 0.29 to 0.31 makes getLongButtonDown true for that
	/// frame only.
	/// </summary>
	private void updateTapSec() {
		if (getButton()) {
			preButtonDownElapsedSec_ = buttonDownElapsedSec_;
			buttonDownElapsedSec_ += Time.deltaTime;
		}
		
		if (getButtonUp()) {
			buttonDownElapsedSec_ = 0;
			preButtonDownElapsedSec_ = buttonDownElapsedSec_;
		}
	}
	private void updateTapFrame() {
		if (getButton()) {
			buttonDownElapsedFrame_ += 1;
		}
		if (getButtonUp()) {
			buttonDownElapsedFrame_ = 0;
		}
	}

	private bool inputEnable = true;
	private bool insertEventInputEnable = true;
	public bool InputEnable { private get { return inputEnable; } set { inputEnable = value; } }
	public bool InsertEventInputEnable { private get { return insertEventInputEnable; } set { insertEventInputEnable = value; } }
	/// <summary>
	/// Without a UIManager all input counts; otherwise the pointer must miss every UI element and
	/// both enable flags must be set.
	/// </summary>
	public bool IsInputValid {
		get {
			if (!UIManager.Exists()) {
				return true;
			}
			return !UIManager.instance.DidAnyPointerHitUI() && InputEnable && InsertEventInputEnable;
		}
	}

	public bool IsCameraControlValid {
		get {
			return this.hasCameraControllableEvent_ || this.IsInputValid;
		}
	}

	public void addCameraControlable(IUIObject btn) {
		btn.AddInputDelegate(onCameraControlableEvent_);
	}

	public void removeCameraControlable(IUIObject btn) {
		btn.RemoveInputDelegate(onCameraControlableEvent_);
	}

	private void onCameraControlableEvent(ref POINTER_INFO ptr) {
		POINTER_INFO.INPUT_EVENT evt = ptr.evt;
		hasCameraControllableEvent_ = true;
	}
	
	
	
	public float ButtonDownElapsedSec {
		get {
			return buttonDownElapsedSec_;
		}
	}
	
	public int ButtonDownElapsedFrame {
		get {
			return buttonDownElapsedFrame_;
		}
	}
	
	public Vector3 StartPos {
		get {
			return startPos_;
		}
	}
	
	public Vector3 CurrentPos {
		get {
			return curPos_;
		}
	}
	
	/// <summary>
	/// multi touch
	/// </summary>
	private PoliticTouch[] touches_ = new PoliticTouch[FingerNumMax]; 
	public PoliticTouch[] Touches {
		get { return touches_; }
	}

	private int curFingerId_ = -1;

	private int multiTouchWait_ = 0;
	public int multiTouchWaitStart_ = 0;
	
	public void setMuitiTouchWait(int wait) {
		multiTouchWaitStart_ = wait;
	}
	
	public bool getButtonDown() {
		if (!IsInputValid) {
			return false;
		}
		return Input.GetMouseButtonDown(0);
	}

	/// <summary>
	/// Once latched, a press counts as held regardless of IsInputValid, so a drag onto UI keeps
	/// going.
	/// </summary>
	public bool getButton() {
		if (isButtonDowned_) {
			return true;
		}
		if (!IsInputValid) {
			return false;
		}
		return Input.GetMouseButton(0);
	}
	
	/// <summary>
	/// Release is reported only for a latched press, so a press that was never latched yields
	/// neither a release nor a click.
	/// </summary>
	public bool getButtonUp() {
		if (isButtonDowned_) {
			return Input.GetMouseButtonUp(0);
		}

		return false;
	}
	
	public bool getButtonUpped() {
		if (!IsInputValid) {
			return false;
		}
		return isButtonUpped_;
	}

	public bool getButtonRepeat()
	{
		// The press itself, then, while the press is long, a pulse every 0.2 s worth of frames.
		var isLong = this.getLongButton() && Time.frameCount % (int)PoliticUtil.sec2UFrame(0.2f) == 0;
		return this.getButtonDown() || isLong;
	}

	public bool IsSwipe {
		get {
			return getButton() && swipeThreshold2_g <= distance2Max_ && firstTouchCount_ == 0;
		}
	}
	
	/// <summary>
	/// The result is in squared pixels: a peak of 800 with a threshold of 26 (676) gives 124.
	/// </summary>
	public int getSwipeDst() {
		return (int)(distance2Max_ - swipeThreshold2_g);
	}
	
	public bool IsSingleSwipe {
		get {
			if (IsMultiTouch) {
				return IsSwipe;
			}
			return getButton () && singleSwipeThreshold2_g <= distance2Max_ && firstTouchCount_ == 0;
		}
	}
	
	// 1回クリックしたかどうか判定 
	public bool IsClick {
		get {
			return getButtonUp () && distance2Max_ < swipeThreshold2_g && IsInputValid;
		}
	}
	
	// 1回クリックしたかどうか判定 
	public bool IsClicked {
		get {
			return isButtonUpped_ && distance2Max_ < swipeThreshold2_g && IsInputValid;
		}
	}
	
	// 短くクリックしたかどうか判定
	public bool IsShortClick {
		get {
			// Also requires the camera operator to be idle and no swipe recorded since the press.
			return this.IsClick && !IsLongButtonTime && this.isIdle() && !isSwiped_;
		}
	}
	
	// 長くクリックしたかどうか判定 
	public bool IsLongClick {
		get {
			return this.IsClick && IsLongButtonTime;
		}
	}
	
	// ダブルクリックかどうか判定
	public bool IsDoubleClick {
		// doubleClick_ counts up from the previous click; Update decides when it restarts.
		get {
			return this.IsClick && 0 <= doubleClick_ && doubleClick_ < doubleClickThreshold_g;
		}
	}
	
	// タップ判定 
	private bool IsLongButtonTime {
		get { return buttonDownElapsedSecThreshold_g <= ButtonDownElapsedSec; }
	}

	private bool IsMiddleButtonTime {
		get { return buttonMiddleDownElapsedSecThreshold_g <= ButtonDownElapsedSec; }
	}

	/// <summary>
	/// True only on the frame the hold time crosses the 0.30 s threshold.
	/// </summary>
	public bool getLongButtonDown() {
		return getLongButton() && preButtonDownElapsedSec_ < buttonDownElapsedSecThreshold_g;
	}
	
	public bool getLongButton() {
		return getButton() && IsLongButtonTime;
	}

	public bool getMiddleButtonDown() {
		return getMiddleButton() && preButtonDownElapsedSec_ < buttonMiddleDownElapsedSecThreshold_g;
	}

	public bool getMiddleButton() {
		return getButton() && IsMiddleButtonTime;
	}
	
	public bool getLongButtonUp() {
		return getButtonUp() && IsLongButtonTime;
	}

	public bool getMiddleButtonUp() {
		return getButtonUp() && IsMiddleButtonTime;
	}

	private int getValidTouchCount() {
		int validCnt = 0;
		for (int i = 0; i < FingerNumMax; ++i) {
			if (touches_[i].GetButtonRelease()) {
				continue;
			}

			++validCnt;
		}

		return validCnt;
	}
	
	/// <summary>
	/// With multi-tap enabled, a finger still counts during its release grace frames; otherwise
	/// only fingers currently held count.
	/// </summary>
	public bool IsMultiTouch {
		get {
			if (PoliticBattleMonsterOperator.isCanMultiTap) {
				int validCnt = getValidTouchCount();
				return 2 <= validCnt;
			} else {
				int validCnt = 0;

				for (int i = 0; i < FingerNumMax; ++i) {
					if (touches_[i].GetButton()) {
						++validCnt;
					}
				}

				return 2 <= validCnt;
			}
		}
	}
	
	public void forceButtonDown() {
		isButtonDowned_ = true;
	}

	/// <summary>
	/// Per-finger state filled from Unity touches; touches_ stores these structs in an array, so
	/// calls through touches_[i] change the stored element.
	/// </summary>
	public struct PoliticTouch {
		private const int InvalidTimeThreshold = 5;

		/// <summary>
		/// Counts down from releaseStartFrame_ after a touch ends; after init it is 0, so a finger
		/// counts as released only from the first LateUpdate onward.
		/// </summary>
		int releaseFrame_;
		int releaseStartFrame_;

		Vector2 position_;
		Vector2 reservedPosition_;
		public TouchPhase phase_;
		public float deltaTime_;
		public float elapsedTime_;
		public bool isValid_;

		public bool GetButtonRelease() {
			if (releaseFrame_ < 0 && !isValid_) {
				return true;
			}

			return false;
		}

		public void updateTouchFrame() {
			if (!GetButton()) {
				--releaseFrame_;
				if (releaseFrame_ < 0) {
					isValid_ = false;
				}
			}
		}

		/// <summary>
		/// Returns the last reported position and marks the finger invalid, after which Position
		/// keeps returning that same point.
		/// </summary>
		public Vector2 pickUp() {
			Vector2 p = reservedPosition_;
			position_ = Vector2.zero;
			invalid();
			return p;
		}

		public Vector2 Position {
			get {
				if (isValid_) {
					return position_;
				} else {
					return reservedPosition_;
				}
			}
		}

		public void init() {
			position_ = Vector2.zero;
			reservedPosition_ = position_;
			phase_ = TouchPhase.Ended;
			deltaTime_ = 0;
			elapsedTime_ = 0;
			isValid_ = false;
			releaseStartFrame_ = 5;
			releaseFrame_ = 0;
		}
		
		public bool GetButtonDown() {
			return isValid_ && phase_ == TouchPhase.Began;
		}

		/// <summary>
		/// Stationary counts as held only while isValid_; Ended, Canceled and invalid touches do
		/// not.
		/// </summary>
		public bool GetButton() {
			if (!isValid_) {
				return false;
			}

			bool b = false;

			switch (phase_) {
			case TouchPhase.Began:
			case TouchPhase.Moved:
				b = true;
				break;
			case TouchPhase.Stationary:
				b = isValid_;
				break;
			default:
				b = false;
				break;
			}

			return b;
		}
		
		/// <summary>
		/// True for any finger not held, including ones that have never touched.
		/// </summary>
		public bool GetButtonUp() {
			return !GetButton();
		}
		
		public void updateTouch(ref Touch touch) {
			position_ = touch.position;
			reservedPosition_ = position_;
			deltaTime_ = touch.deltaTime;
			
			// elapsedTime_ restarts whenever the previous phase was not Stationary, so it measures
			// one unbroken stationary stretch.
			if (phase_ != TouchPhase.Stationary) {
				elapsedTime_ = 0;
			}

			phase_ = touch.phase;

			isValid_ = true;
			
			if (touch.phase == TouchPhase.Stationary) {
				// A finger resting for InvalidTimeThreshold (5) seconds of accumulated frame time
				// stops counting as valid.
				if (InvalidTimeThreshold <= elapsedTime_) {
					isValid_ = false;
				} else {
					elapsedTime_ += Time.deltaTime;
				}
			}

			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
				releaseFrame_ = releaseStartFrame_;
			}
		}

		public void invalid() {
			isValid_ = false;
		}
	}
}
