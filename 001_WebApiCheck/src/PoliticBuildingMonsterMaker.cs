/*
 * Runs a monster-making building. It shows a production timer from summonMonsterCache as a
 * time-gauge icon, a boost particle and a completion balloon, and it steps a cover animation
 * through the PowerupMotionState sequence. setup must run first. It stores the building and hooks
 * the building's update, animation and grade handlers. In USER map mode it also reads the cache,
 * applies the timer and records the grade. Fire checks and notifications go to a
 * PoliticBuildingDefenseMonster created in setup, which is also handed to the building's brain,
 * and destroy unhooks the handlers that setup added.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PoliticBuildingMonsterMaker : PoliticBuildingComponent {
	/**
	 * 状態.
	 */
	public enum PowerupMotionState {
		/// <summary>
		/// The numeric values double as indexes into PoliticBuildingMotion.monsterEffPatterns_g, so
		/// the order matters: onCoverOpenCloseWait moves Opening to Open and Closing to Close by
		/// adding one to the value.
		/// </summary>
		None = 0,
		Opening,
		Open,
		Closing,
		Close,
		Shake,
	}
	
	/**
	 * ビルド開始必要グレード.
	 */
	public const int NeedGrade = 2;

	/**
	 * エフェクトの再生状態.
	 */
	private PowerupMotionState state_;

	/**
	 * エフェクト用キャラクター.
	 */
	private List<PoliticCharacter> effCharacters_;

	/**
	 * 製造タイマー.
	 */
	private PoliticBuildingMagicTimer timer_;

	/**
	 * モンスター召喚キャッシュ.
	 */
	private summonMonsterCache cache_;
	
	/**
	 * プロパティ. 親.
	 */
	public PoliticBuilding Building { get; private set; }

	/**
	 * プロパティ. 防衛モンスター.
	 */
	public PoliticBuildingDefenseMonster DefenseMonster { get; private set; }

	/**
	 *　モンスター射出可能か.
	 */
	public override bool beforeFire() {
		// DefenseMonster is assigned only in setup, so this and fired need setup to have run.
		return this.DefenseMonster.beforeFire();
	}
	
	/**
	 *　射出した.
	 */
	public override void fired() {
		this.DefenseMonster.fired();
	}

	/**
	 * プロパティ. エフェクトの再生状態.
	 */
	public PowerupMotionState State { get { return this.state_; } }
	
	/**
	 * CharacterGenerater
	 */
	public void addEffChara(PoliticCharacter chara)
	{
		if (this.effCharacters_ == null)
			this.effCharacters_ = new List<PoliticCharacter>();
		
		// Characters added here are ticked each frame by update, which is hooked to the building's
		// UpdateHandler in setup.
		this.effCharacters_.Add(chara);
	}
	/**
	 * CharacterGenerater
	 */
	public void clearEffChara()
	{
		// Skips the clear if no character was ever added, because the list is created lazily in addEffChara
		// and dropped here.
		if (this.effCharacters_ != null)
			this.effCharacters_.Clear();
		this.effCharacters_ = null;
	}
	/**
	 * モンスター制作完了使用可能か.
	 */
	public bool CanFinishIncrease { get; set; }
	
	/**
	 * 更新.
	 */
	private void update() {
		// The list stays null until addEffChara runs, so there is nothing to tick until then.
		if (this.effCharacters_ == null)
			return;
			
		for (int i = 0; i < this.effCharacters_.Count; ++i) {
			this.effCharacters_[i].update();
		}
	}
	
	/**
	 * タイマーの設定.
	 */
	public void setTimer(summonMonsterCache.IncreaseData[] increaseList) {
		// Any balloon is freed first, so a completion balloon from an earlier run is removed
		// whenever the timer is applied again.
		if (this.Building.OptionRoot.Balloon.Instance != null) {
			this.Building.OptionRoot.Balloon.free();
		}

		summonMonsterCache.IncreaseData currentTimer = this.cache_.getRecentTimeIncrease();
		
		// With no TimeCharge on the most recent increase, no production is running: the gauge is
		// released, timer_ is cleared and the boost particle is stopped.
		if (currentTimer.TimeCharge == null)
		{
			if (this.timer_ != null)
			{
				this.Building.OptionRoot.IconTimeGauge.free();
				this.timer_ = null;
			}

			this.Building.Decoration.stopParticle(PoliticDecoration.Purpose.Boost);

			return;
		}
		
		// The gauge is allocated once and then reused on later calls while timer_ stays set.
		if (this.timer_ == null) {
			this.Building.OptionRoot.IconTimeGauge.alloc();
			this.timer_ = this.Building.OptionRoot.IconTimeGauge.Instance;
		}

		// The gauge is set up again only when it tracks a different time level, so repeated calls
		// with the same TimeCharge leave it as it is.
		if (timer_.TimeLevel != currentTimer.TimeCharge)
		{
			this.timer_.setup(this.cache_.getMonsterStatus(currentTimer.Monster).MonsterId, currentTimer.TimeCharge, endIncreaseUpgrade);
		}

		// A charge that has already ended is finished at once through endIncreaseUpgrade with its
		// last end event. Otherwise the boost particle is started or kept running.
		if (this.timer_.TimeLevel.IsEndUpgrade) {
			this.endIncreaseUpgrade(currentTimer.TimeCharge.LastEndUpgradeEvent);
		}
		else
		{
			this.playEffect();
		}
	}
	
	/**
	 * セットアップ.
	 */
	public void setup(PoliticBuilding building) {
		this.CanFinishIncrease = false;
		this.Building = building;
		this.Building.Handlers.UpdateAnimationHandler += onUpdateAnimation;
		this.Building.Handlers.UpdateHandler += this.update;
		this.Building.Handlers.LoadGradeHandler += this.playEffect;
		
		// A timer left from an earlier setup is detached from its end handler and freed before the
		// state is reset.
		if (this.timer_ != null) {
			timer_.TimeLevel.EndUpgradeHandler -= this.endIncreaseUpgrade;
			this.Building.OptionRoot.IconTimeGauge.free();
			this.timer_ = null;
		}
		
		state_ = PowerupMotionState.None;
		// Only USER mode reads the cache, shows the timer and tracks the grade; other modes go
		// straight to creating the defense monster.
		switch (PoliticMap.Instance.Mode) {
		case PoliticMap.MapMode.USER:
			this.cache_ = ServiceLocator<summonMonsterCache>.Instance;
			this.setTimer(this.cache_.IncreaseList);


			// After these hooks, both grade loads and finished upgrades copy CurGrade into the
			// viewer's HomeMap.MonsterMakerGrade, and the direct call below stores it right away.
			this.Building.Handlers.LoadGradeHandler += onLoadGrade;
			this.Building.Handlers.EndUpgradeHandler += onEndUpgrade;
			onLoadGrade();
			break;
		}

		this.DefenseMonster = new PoliticBuildingDefenseMonster();
		this.DefenseMonster.setup(building, PoliticMonster.Belong.MonsterMaker);
		
		// The brain is built from the building and the defense monster, so the defense monster
		// must be created first.
		this.Building.brain_ = PoliticBrains.FriendGate.createInstance(this.Building, this.DefenseMonster);
	}

	/**
	 * 状態の変更.
	 */
	public void setPowerupMotionState(PowerupMotionState state) {
		
		// Setting the same state again does nothing, so the building's animation is refreshed only
		// on a real change.
		if (state == this.state_){
			return;
		}
		
		this.state_ = state;
		this.Building.updateAnimation();
	}
	
	/**
	 * モーションの更新.
	 */
	private void onUpdateAnimation() {
		// None stops any pending wait but leaves the model's current animation in place.
		if (this.state_ == PowerupMotionState.None) {
			this.StopCoroutine("onCoverOpenCloseWait");
			return;
		}
		
		int[] patternIds = PoliticBuildingMotion.monsterEffPatterns_g;
		// The pattern table needs more than one entry before any state is applied.
		if (patternIds.Length <= 1) {
			return;
		}
		
		if (null != this.Building && this.Building.Model != null) {
			// The state value is the table index; for example, Opening (1) picks
			// monsterEffPatterns_g[1]. Unity stops by name only coroutines that were started by
			// name, so both calls use the same string, and the stop keeps a single wait running.
			this.Building.Model.AnimationId = patternIds[(int)this.state_];
			this.StopCoroutine("onCoverOpenCloseWait");
			this.StartCoroutine("onCoverOpenCloseWait");
		}
	}
	
	/**
	 * モーションの更新.
	 */
	private IEnumerator onCoverOpenCloseWait() {
		
		// Only the transitional states Opening and Closing continue past these checks. None, Shake
		// and the resting states Open and Close end here.
		if (this.state_ == PowerupMotionState.None ||
		    this.state_ == PowerupMotionState.Shake) {
			yield break;
		}
		
		// 遷移中
		if (this.state_ == PowerupMotionState.Close ||
		    this.state_ == PowerupMotionState.Open){
			
			yield break;
		}
		
		var count = this.Building.Model.AnimationLoopCount;
		// The coroutine waits one frame at a time until the model's AnimationLoopCount becomes
		// nonzero.
		while(count == 0){
			yield return null;
			count = this.Building.Model.AnimationLoopCount;
		}
		
		// Example: from Closing (3) the model switches to pattern index 4 and the state becomes
		// Close (4), which ends the next run at once. The state is written directly, not through
		// setPowerupMotionState, so updateAnimation is not called here.
		this.Building.Model.AnimationId = PoliticBuildingMotion.monsterEffPatterns_g[(int)this.state_+1];
		
		this.state_ = (PowerupMotionState)((int)this.state_+1);
	}

	/**
	 * 削除.
	 */
	public override void destroy() {
		// The handlers are removed only if setup stored a building.
		if (null != this.Building) {
			this.Building.Handlers.UpdateAnimationHandler -= this.onUpdateAnimation;
			this.Building.Handlers.UpdateHandler -= this.update;
			this.Building.Handlers.LoadGradeHandler -= this.playEffect;
			this.Building.Handlers.LoadGradeHandler -= onLoadGrade;
			this.Building.Handlers.EndUpgradeHandler -= onEndUpgrade;
		}

		base.destroy();
	}
	
	/**
	 * 製造時間終了通知.
	 */
	private void endIncreaseUpgrade(PoliticTimeLevel.EndUpgradeEvent obj) {

		// The callback is ignored if setup has not stored a building.
		if (this.Building == null)
		{
			return;
		}
	
		if (this.Building.OptionRoot.FeatureBalloon.Instance != null) {
			this.Building.OptionRoot.FeatureBalloon.free();
		}
		// Any feature balloon is replaced with a completion balloon, and CanFinishIncrease stays
		// true until it is set again or the next setup resets it.
		this.Building.OptionRoot.Balloon.alloc(PoliticBalloon.BalloonType.CompleteIncrease, string.Empty);

		this.CanFinishIncrease = true;
		
		this.Building.Decoration.stopParticle(PoliticDecoration.Purpose.Boost);
		this.Building.OptionRoot.IconTimeGauge.free();
		this.timer_ = null;
	}
	
	/**
	 * エフェクト再生.
	 */
	private void playEffect() {
		// The boost particle runs only while a timer exists. It is started only when missing or
		// inactive, so repeated calls, including one on each grade load, do not restart it.
		if (this.timer_ != null) {
			if (this.Building.Decoration.getLannoriaParticle(PoliticDecoration.Purpose.Boost) == null
				|| this.Building.Decoration.getLannoriaParticle(PoliticDecoration.Purpose.Boost).IsActive == false) {
				this.Building.Decoration.playParticle(PoliticDecoration.Purpose.Boost, this.Building.Position);
			}
		}
		else
		{
			this.Building.Decoration.stopParticle(PoliticDecoration.Purpose.Boost);
		}
	}

	/*
	 * 防衛モンスターセットが可能かどうか.
	 */
	public static bool isEnableSetDefenseMonster() {
		// Reads the grade that onLoadGrade keeps up to date; grade 2 or higher passes.
		return PoliticMap.Instance.ViewerUser.HomeMap.MonsterMakerGrade >= NeedGrade;
	}

	/*
	 * グレード更新ハンドラ.
	 */
	private void onLoadGrade() {
		PoliticMap.Instance.ViewerUser.HomeMap.MonsterMakerGrade = this.Building.CurGrade;
	}

	/*
	 * 建設/強化終了ハンドラ.
	 */
	private void onEndUpgrade() {
		// A finished build or upgrade records the grade the same way a grade load does.
		onLoadGrade();
	}
}
