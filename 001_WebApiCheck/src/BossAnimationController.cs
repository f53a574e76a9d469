/*
 * Drives a legacy Animation frame by frame instead of letting Unity play it. play looks up the
 * clip name, fade, blend mode, speed, loop flag and wait times in the table, starts the clip, then
 * sets the state speed to 0 and keeps the speed in playSpeed. update adds playSpeed to a
 * fractional frame counter, either once per call or once per frame the battle operator has
 * advanced. It writes the counter back as the clip time and passes the covered time range to the
 * model's BossAnimationCallback. setup, directly or through a constructor, must run before play,
 * update or any property that reads anim_.
 */
using UnityEngine;

public class BossAnimationController {
	private GameObject model_;

	private string motionName_ = string.Empty;

	private string animationName_ = string.Empty;

	private float timeScale_ =  1.0f;

	private Boss_animation_TableAccessor table_;

	private BossBase bossBase_;

	private Animation anim_;

	/// <summary>
	/// Frames per second of the fixed timestep, truncated to int; a fixedDeltaTime of 0.02 gives
	/// 50, and every frame count here uses it.
	/// </summary>
	protected readonly int	FRAME_RATE = (int)(1.0f/Time.fixedDeltaTime);

	private bool isPause_ = false;
	public bool isPause {
		get {
			return isPause_;
		}
		set {
			isPause_ = value;
		}
	}

	private bool enabled	= true;

	/// <summary>
	/// Set by reSetup so the next play keeps the clip time taken from playCount_ and replays the
	/// clip even when the same name is playing; play clears it.
	/// </summary>
	private bool isReSetup = false;

	// ボスアニメーション用コールバッククラス.
	private BossAnimationCallback animationCallback_;

	// オペレータのフレームに関係なく更新する
	public bool ForceUpdate;

	// オペレータのフレーム同期用
	private int elapseCount_;
	/// <summary>
	/// Operator frame count when play ran; together with elapseCount_ it tracks how many operator
	/// frames update has already turned into steps.
	/// </summary>
	private int elapseStart_;
	private PoliticBattleMonsterOperator mo_;
	
	//！再生回数
	protected int PlayCount_ {set {playCount_ = value;}}
	/// <summary>
	/// Whole frames played, which is playFrame_ truncated; the wait, end and position checks all
	/// compare against it.
	/// </summary>
	private int 	playCount_	= 0;

	//！再生位置(小数時間を含む)
	protected float	PlayFrame {
		get {return playFrame_;}
		set {playFrame_ = value;}
	}
	/// <summary>
	/// Fractional frames, so a playSpeed below 1 still builds up to whole frames over several
	/// steps.
	/// </summary>
	private float	playFrame_	= 0;

	//！アクション待ち発動カウント元(tableに入っているアニメーション再生秒数)
	private int actionWaitCount_;
	/// <summary>
	/// Number of option thresholds the table gave for the current animation.
	/// </summary>
	public int ActionWaitOptNum { get; private set; }
	/// <summary>
	/// Option thresholds in frames, allocated once in setup.
	/// </summary>
	private int[] actionWaitOptCnt_;

	//！モーションの長さ
	private int 	motionLength_;
	
	//！フェードにかかる時間(tableから取ってくる)
	private int 	fadeCount_;
	
    //！ループするかどうか
    public bool isLoop { get {return isLoop_;} }
    private bool	isLoop_ = false;

	public string PlayingAnimation { get{return animationName_; }}

	//！ループした回数
	public int 	loopTimes {get { 
		// Example: a time of 2.5 on a 1 s clip gives 2.
		int lt = (int)(anim_[motionName_].time/anim_[motionName_].length);
		// Before the first loop ends, the play counts as looped once the frames plus the fade
		// reach the motion length: motionLength_ 50, fadeCount_ 10 and playCount_ 40 give 1.
		if (lt==0 && playCount_+fadeCount_>=motionLength_)
		{
			return 1;
		}
		return lt;
	}}

	//！アクション待ち受付中かどうか
	public bool		isActionWaitDone { get { return playCount_ >= actionWaitCount_; } }

    //! 指定Indexのアクション待ち受付中かどうか
    public int      isActionWaitOptDone {
        get {
            for (int i=0; i<actionWaitOptCnt_.Length; ++i) {
                if (playCount_ < actionWaitOptCnt_[i]) {
                    // This returns the highest option index already passed, or -1 before the
                    // first. If every threshold has been passed, it returns the last index.
                    return i - 1;
                }
            }
            return actionWaitOptCnt_.Length - 1;
        }
    }
    public bool     isActionWaitOptDone_(int index) {
        // An index at or past the array length, or an array that was never allocated, gives false.
        if (null == actionWaitOptCnt_ || actionWaitOptCnt_.Length <= index) return false;
        return playCount_ >= actionWaitOptCnt_[index];
    }

	//！再生終了
    public bool 	isPlayEnd { get; private set;}


	//！アニメーション終了 loopのあるアニメーションはずっとfalseのまま、ここで拘束するのは間違い
	public bool 	isMotionEnd { get { return (playCount_ >= motionLength_) && (anim_[motionName_].time > anim_[motionName_].length); } }

	//! アニメーション中かどうか
	public bool		isPlaying {
		get
		{
			// anim_ stays null until setup or play finds an Animation under the model.
			if( anim_ == null )	return false;
			return anim_.isPlaying;
		}
	}


	// OperatorからSetupされる場合は初期化されていない
	public BossAnimationController(BossBase bossBase) {
		bossBase_ = bossBase;
		setup(bossBase_.BodyModel, bossBase_.AnimationTable);
        Speed = 0.0f;
	}
	
	public BossAnimationController(PoliticMonsterModel monster) {
		setup(monster.BodyModel, monster.AnimationTable);
        Speed = 0.0f;
    }

    /// <summary>
    /// Leaves model, table and anim_ unset, so setup must be called before play or update.
    /// </summary>
    public BossAnimationController()
    {
        Speed = 0.0f;
    }

	public int[] ActionWaitOptCnt { get { return this.actionWaitOptCnt_; } }

	protected Animation Anim	{ get { return this.anim_; }}

	//！有効無効セッター
	public bool Enabled {get{return enabled;}set{enabled = value;}}

	public void setup( GameObject model, Boss_animation_TableAccessor table ) {
		model_ = model;
		table_ = table;
		// Sized from the table's largest option count; play writes the thresholds for each
		// animation into this array.
		actionWaitOptCnt_ = new int[table.getAction_wait_optMax()];
		// Until play sets it, playSpeed is one frame per step.
		playSpeed = 1.0f;

		if( model != null ) {
			anim_ = model_.GetComponentInChildren<Animation>();
			if( anim_ != null ) {
				// AlwaysAnimate keeps the Animation evaluated when its renderer is off screen,
				// since the clip time is set by hand each step.
				anim_.cullingType = AnimationCullingType.AlwaysAnimate;
			}
		}
	}

	public void setup( PoliticMonsterModel monster ) {
		setup(monster.BodyModel, monster.AnimationTable);
		Speed = 0.0f;
	}

	/// <summary>
	/// Precondition: anim_ and motionName_ must come from an earlier play, because the old time and
	/// speed are read before anim_ is switched; actionWaitOptCnt_ is not resized.
	/// </summary>
	public void reSetup(GameObject model, Boss_animation_TableAccessor table) {
		model_ = model;
		table_ = table;
		playSpeed = 1.0f;
		if( model != null ) {
			var animationName = table_.getAnimation( PlayingAnimation );
			
			float nowTime 	 = anim_[ motionName_ ].time;
			float nowSpeed = anim_[ motionName_ ].speed;
			
			anim_ = model_.GetComponentInChildren<Animation>();
			anim_.Play(motionName_);
			
			// The new model resumes at the same frame: playCount_ 75 at 50 frames per second gives
			// 1.5 s.
			anim_[ motionName_ ].time = (float)playCount_ / (float)FRAME_RATE;

			// The old state speed carries over; after play it is 0, so the new clip also stays
			// still until update sets its time.
			anim_[ motionName_ ].speed = nowSpeed;
			
			// フラグ立てておいてpausedとかできるようにしておく
			isReSetup = true;
			
			// ボスアニメーション側.
			animationCallback_  = model_.GetComponent<BossAnimationCallback>();
		}
	}

	// 各パーツのアニメーション
	public void findAnimation(string name) {
		// Takes the first child Animation whose GameObject name matches; with no match, anim_
		// keeps its previous Animation.
		var animations = model_.GetComponentsInChildren<Animation>();
		foreach( var item in animations ) {
			if( item.name == name ) {
				anim_ = item;
				break;
			}
		}
	}
	//！指定アニメーションの秒数を取得する
	public float getAnimLength(string name)
	{
		if(anim_ == null) anim_ = model_.GetComponentInChildren<Animation>();
		return anim_[table_.getAnimation(name)].length;
	}

	// 再生
	/*
	アニメーション名にはTableの定数.
	再生速度は0が通常で、前進すると正値、後退すると負値.
	callbackを与えるとone_shotのコールバックとする.
	ワンショット再生のときはloopがfalseでも強制ループ扱いとする.
	eventTimeはコールバック再生の指定が0～ループ指定再生時間.省略した場合は最後でコールバック.
	timeScaleは再生速度に影響する、1.0で等速で0.5で半分など.
	オペレータからの再生スピードと乗算される、結果的にはモンスターファイルの挙動と合わさる.
	*/
	public void play( string name, float timeScale, float fadeTime, float eventTime, System.Action callback ) {
		
		var animationName = table_.getAnimation( name );
		// Names the table does not know give an empty string, and play then does nothing.
		if( string.Empty == animationName ) {
			return ;
		}
		
		var animation = anim_;
		if( animation == null ) {
			if( model_==null ) return; // モンスター側で何かあったっぽい
			anim_ = model_.GetComponentInChildren<Animation>();
			animation = anim_;
		}
		if( animation != null ) {
			animation.cullingType = AnimationCullingType.AlwaysAnimate;
		}
		else {
			return ;
		}
		
		timeScale_ = timeScale;

		var animationState = animation[animationName];
		if( null == animationState ) {
			return ;
		}

		// When the same table name is already playing, the clip restarts only if getSameRewind is
		// set; otherwise play returns and the clip keeps running, unless reSetup asked for a
		// replay.
		if( ( animationName_ == name )
		 && ( animation.isPlaying ) ) {
			if( table_.getSameRewind(name) ) {
				animation.Stop();
			}
			else if( !isReSetup ) {
				return ;
			}
		}

		motionName_ = animationName;
		animationName_ = name;
		
		float blendTime	= fadeTime;
		int blendType = table_.getBlendType(name);
		float blendWeight = table_.getBlendWeight(name);
		
		// fadeTime負値はDefault.
		if( fadeTime < 0 ) {
			blendTime = table_.getFade(name);
		}
		
		// A blendType of 0 or less replaces the clip with Play or CrossFade; 1 and 2 set the blend
		// mode and blend in with the table weight over blendTime.
		if( blendType <= 0 ) {
			
			if( blendTime == 0 ) {
				animation.Play(motionName_);
			}
			else {
				animation.CrossFade(motionName_, blendTime);
			}
		}
		else {
			switch( blendType ) {
			case 1: // 置き換え
				animation[animationName].blendMode = AnimationBlendMode.Blend;
				break;
			case 2: // 加算
				animation[animationName].blendMode = AnimationBlendMode.Additive;
				break;
			}

			animation.Blend(animationName, blendWeight, blendTime);
		}

		// Example: a 0.2 s fade at 50 frames per second is 10 frames, which loopTimes uses.
		fadeCount_ = (int)(blendTime * FRAME_RATE);
		
		// アクション待ち設定
		var actionWait	= table_.getAction_wait( name );
		if(actionWait==0)
		{
			// 未設定のときはアニメーションの長さを使用する
			actionWait = animation[ animationName ].length;
		}
		// Example: a 1.5 s wait becomes 75 frames, so isActionWaitDone turns true at playCount_
		// 75.
		actionWaitCount_	= (int)(actionWait * FRAME_RATE);
		
		ActionWaitOptNum = 0;
		if (actionWaitOptCnt_ != null) {
			var optArray = table_.getAction_wait_opt(name);
			if (optArray != null) {
				ActionWaitOptNum = optArray.Count;
				for (int i=0; i<optArray.Count; ++i) {
					// Precondition: the table's option list for this name must not be longer than
					// the array allocated in setup.
					actionWaitOptCnt_[i] = (int)((double)optArray[i]*FRAME_RATE);
				}
			}
		}

		// Rounded up so a partial last frame counts: 1.01 s at 50 frames per second gives 51.
		motionLength_	= Mathf.CeilToInt(animation[ animationName ].length * FRAME_RATE);

		var loop = table_.getLoop(name);

		// loop指定
		if( callback != null ) {
			// ワンショットコールバックはアニメーションの入れ替えが起きたときには呼ばれない事にしたい.
			// 短いアニメーションで入れ替えが起きるとループしてしまう.falseに指定していてもループしてしまう.
			loop = false;
			// Registered under the clip's real name, which is also the motionName_ that update
			// passes to CallFixed; eventTime -1 means the clip end.
			BossAnimationCallback.addOneShot( model_, animationName, eventTime, callback );
		}
		
		// ClampForever holds the last pose after the time passes the length, which isMotionEnd
		// relies on.
		animationState.wrapMode = ( loop == false ) ? WrapMode.ClampForever : WrapMode.Loop;
		isLoop_ = loop;
		animationState.speed = table_.getAnimation_speed(name) * timeScale_;
		
		Speed = table_.getSpeed(name) * timeScale_;
		isPause_ = false;
		
		// 異常な速度を防ぐ
		playSpeed = animationState.speed;
		animation[ motionName_ ].speed = 0.0f;

		if( !isReSetup ) {
			animation[ motionName_ ].time = 0.0f;
		}
		// The counters come from the current clip time: 0 on a normal play, or the kept position
		// after reSetup.
		playCount_ = (int)(animation[ motionName_ ].time * FRAME_RATE);
		playFrame_ = (animation[ motionName_ ].time * FRAME_RATE);
		isReSetup = false;
		
		isPlayEnd = false;
		
		// ボスアニメーション用コールバック設定
		animationCallback_ = model_.GetComponent<BossAnimationCallback>();

		elapseCount_ = 0;
		var battle = PoliticMap.Instance.Battle;
		if (battle != null && battle.MonsterOperator != null)
		{
			mo_ = battle.MonsterOperator;
            // Baseline so the first update at the same operator frame advances one step.
            elapseStart_ = mo_.FrameCount;
			elapseCount_ = 0;
		}
		else
		{
			mo_ = null;
            elapseStart_ = 0;
			elapseCount_ = 0;
		}
	}
	
	// 再生. デフォルトアニメーション専用.
	public void play( string name, float timeScale ) {
		play( name, timeScale, -1.0f, 0.0f, null );
	}
	
	// 再生. デフォルトアニメーション専用.
	public void play( string name, float timeScale, System.Action callback ) {
		// eventTime -1 places the callback at the clip end.
		play( name, timeScale, -1.0f, -1.0f, callback );
	}

	// 再生.
    // 再生終了
    public void playIsEnd( string name, float timeScale ) {
        // isPlayEnd turns true once the clip reaches its end, through the one-shot callback.
        play( name, timeScale, (() => { this.isPlayEnd = true ; }));
	}

	public void playAndSet(string name, float timeScale, float fadeTime, float playSec, System.Action callback = null ) {
		play(name, timeScale, fadeTime, 0.0f, callback );
		// Skips ahead playSec seconds scaled by playSpeed: 0.5 s is 25 frames at 50, and a
		// playSpeed of 1.2 lands at frame 30, or 0.6 s.
		var tp = (int)(playSec * FRAME_RATE);
		playFrame_ = playFrame_ + this.playSpeed * tp;
		playCount_ = (int)playFrame_;
		// Callbacks in the skipped range do not fire, because update's next window starts at this
		// new time.
		anim_[ motionName_ ].time = ((float)playCount_/ (float)FRAME_RATE);
	}
	
	public void playAndSet(string name, float timeScale, float playSec, System.Action callback = null ) {
		play(name, timeScale, -1.0f, -1.0f, callback );
		var tp = (int)(playSec * FRAME_RATE);
		playFrame_ = playFrame_ + this.playSpeed * tp;
		playCount_ = (int)playFrame_;
		anim_[ motionName_ ].time = ((float)playCount_/ (float)FRAME_RATE);
	}

	/// <summary>
	/// プレイ速度:エンティティ側で参照する感じ
	/// </summary>
    public float Speed { get; private set; }
	/// <summary>
	/// Frames added to playFrame_ per step, and 0 while paused.
	/// </summary>
	public float playSpeed {get; private set;}

    //! 再生時の更新倍速を指定する
    public void setPlayTimeScale( float scale )
    {
		this.timeScale_ = scale;
		// The Animation speed is kept at 0 here, as in play(), so Unity does not advance the clip
		// on its own.
		anim_[ motionName_ ].speed = 0.0f;
		// Both speeds are scaled again from the table; the pause flag is not changed.
		Speed = table_.getSpeed(PlayingAnimation) * timeScale_;
        playSpeed = table_.getAnimation_speed(PlayingAnimation) * timeScale_;
    }
	
	public string MotionName { get {
		return this.motionName_;
	}}
	
	// 再生位置.
	public float PlayTime { get {
		if( string.Empty == motionName_ ) {
			return -1;
		}
		var animation = anim_;
		var animationState = animation[ motionName_ ];
		return animationState.time;
	}}
	
	// 再生0フレーム位置.
	public int PlayPos { get {
		if( string.Empty == motionName_ ) {
			return -1;
		}
		// Position inside one loop in frames: playCount_ 120 with motionLength_ 50 gives 20.
		return playCount_ % motionLength_;
	}}
	
	//！再生カウント取得
	public int PlayCount {get {
		if(string.Empty == motionName_)
		{
			return -1;
		}
		return playCount_;
	}}

	//！モーションフレーム数取得
	public int 	MotionLength {get {
		if(string.Empty == motionName_)
		{
			return -1;
		}
		return motionLength_;
	}}

	//！モーション秒数取得
	public float 	MotionTime {get {
		return anim_[motionName_].length;
	}}

	// 停止切替.
	public void pause( bool isPause ) {
		var theAnimation = anim_;
		if( null == theAnimation ) {
			return ;
		}
		
		// 何もアニメーションが再生されてないときは, 処理しない.
		// 現状、PlayingAnimationからの情報書き換え操作は禁止してみる
		// そうでないとpause状態の速度:0.0fに時間を付加できないため
		// この状態でplay(AGAIN)すると現状は仕掛かりのisPlayEndが操作されるが上からの処理はそうではない
		// そのためエンティティがisPlayEndで独自の分岐を行っている場合に分岐失敗する
		if (!theAnimation.isPlaying) {
			// If the clip is not playing, pause leaves the flags and speeds unchanged.
			return ;
		}
		
		float playSpeed = 0.0f;
		
		if( !isPause ) {
			playSpeed = table_.getAnimation_speed(animationName_) * timeScale_;
			Speed = table_.getSpeed(animationName_) * timeScale_;
		}
		else {
			playSpeed = 0.0f;
			Speed = 0.0f;
		}
		
		// The speed goes through the state, is copied to playSpeed, and the state is set back to
		// 0, as in play.
		theAnimation[ motionName_ ].speed = playSpeed;
		this.playSpeed = theAnimation[ motionName_ ].speed;
		theAnimation[ motionName_ ].speed = 0.0f;
		
		// This follows the requested state, so update() advances again after a resume.
		isPause_ = isPause;
	}

	// アニメーションイベント処理部分.
	protected void callAnimationCallbackEvent( float oldTime, float nowTime  ) {
		if( animationCallback_ != null ) {
			if( isLoop_ ) {
				// For loops the start is wrapped into one period of motionLength_*fixedDeltaTime,
				// because callback times lie inside one clip while the clip time keeps growing; a
				// period of 1 s, oldTime 2.3 and newTime 2.32 check 0.3 to 0.32.
				animationCallback_.Call( Mathf.Repeat( oldTime, motionLength_*Time.fixedDeltaTime ), nowTime - oldTime, motionName_ );
			} else {
				// Without looping the raw times are used, since the clip time only moves past the
				// length.
				animationCallback_.CallFixed( oldTime, nowTime, motionName_ );
			}
		}
	}

	// 動いている場合は、次のフレームに向けて加算.
	// 後ろ動きの場合は、減算
	public virtual void update() {
		
		if( enabled == false ) {
			return ;
		}
		
		var theAnimation = anim_;
		// Read before advancing, so the callback window starts where the last update ended.
		float oldTime = theAnimation[ motionName_ ].time;
		
		if( !isPause_ ) {
			
			// モンスター本体が止まったら自分もＳＴＯＰする感じでとめよう
			// 通常の自分更新機能を無視してとめる仕様と・・・
			// ワンタイムのみの通常の自分更新＋オペレータ側でアニメーションさせる仕様が？
			// 時々オペレータ側からもアニメーション（現状PixieEater、Snakyはこの処理の模様)・ＳＰ攻撃をダミーで生成してるなら
			if( ForceUpdate == false && mo_ != null ) {
				// Takes one step per operator frame not yet counted: elapseStart_ 100,
				// elapseCount_ 0 and FrameCount 102 give three steps and leave elapseCount_ at 3,
				// so a later call at FrameCount 102 takes none.
				while( mo_.FrameCount >= elapseStart_ + elapseCount_ )
				{
					elapseCount_++;
					playFrame_ = playFrame_ + this.playSpeed;
					playCount_ = (int)playFrame_;
				}
				// While the operator reports IsFinish, each call adds one more step on top of any
				// catch-up.
				if( mo_.IsFinish ) {
					playFrame_ = playFrame_ + this.playSpeed;
					playCount_ = (int)playFrame_;
				}
			}
			else 
			{
				playFrame_ = playFrame_ + this.playSpeed;
				playCount_ = (int)playFrame_;
			}
			
			// Built from whole frames, so the clip time moves in steps of 1/FRAME_RATE.
			var newTime = (float)playCount_ / (float)FRAME_RATE;
			anim_[ motionName_ ].time = newTime;
			callAnimationCallbackEvent(oldTime, newTime);
		}
	}
}
