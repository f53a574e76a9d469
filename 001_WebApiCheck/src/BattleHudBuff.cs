/*
 * Shows the offense side's active buffs and debuffs during battle, with a shared remaining-time
 * gauge. awake builds a buff entry and a debuff entry for each category and loads the particle
 * templates. start then sets up a five-row pool and the gauge, and update runs after both once per
 * frame. update runs a state machine: it shows the HUD when buff time appears and eases each shown
 * rate toward the monster manager's value. It re-sorts and rebinds pooled rows through reflesh
 * when targets change, and hides everything once time runs out and the gauge stops animating.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * バトルHUD：バフ表示系
 */
public class BattleHudBuff : MonoBehaviour
{
	#region Serialize
	[SerializeField]
	private SpriteText restTimeLabelText_;
	[SerializeField]
	private SpriteText restTimeValueText_;
	[SerializeField]
	private GaugeController restTimeGauge_;
	[SerializeField]
	private BattleHudBuffItem buffItemOrig_;
	[SerializeField]
	private BattleHudAlertScreenEffect alertScreenEffect_;
	[SerializeField]
	public int bufHudPosWidth;
	#endregion Serialize

	#region Aggregation or primitive
	#region Nested type
	/// <summary>
	/// awake leaves the state at End. WaitStart lasts until buff time appears, and Start lasts one
	/// frame to lay out rows. WorkNow lasts while time remains, and End lasts until the gauge
	/// animation finishes.
	/// </summary>
	private enum StateEnum
	{
		WaitStart,
		Start,
		WorkNow,
		End,
	}
	/// <summary>
	/// rate_ is the shown value easing toward rateTarget_, item_ is the pooled row while the entry
	/// is displayed, and effectType_ requests a one-shot effect on the next reflesh.
	/// </summary>
	private class BuffItemInfo
	{
		public BuffCategoryData category_;
		public bool isBuff_;
		public float rate_;
		public float rateTarget_;
		public int sortOrder_;
		public BattleHudBuffItem item_;
		public enum EffectTypeEnum
		{
			None,
			Up1,
			Up2,
			Down1,
			Down2,
		}
		public EffectTypeEnum effectType_;
		public bool IsDebuff { get { return !this.isBuff_; } }
		/// <summary>
		/// A buff counts only with a positive target and a debuff only with a negative one; zero
		/// counts for neither.
		/// </summary>
		public bool hasRate { get { return this.isBuff_ ? (this.rateTarget_ > 0.0f) : (this.rateTarget_ < 0.0f); } }

		private static string rateFormat = "+{0:f1}%";
		private static string debuffRateFormat = "{0:f1}%";

		/// <summary>
		/// Entries with a rate sort ahead of those without, then by sortOrder_, so reflesh finds
		/// the rows to show at the front.
		/// </summary>
		public static System.Comparison<BuffItemInfo> comparison_g = (a, b) =>
		{
			var i0 = a.hasRate ? 0 : 1;
			var i1 = b.hasRate ? 0 : 1;
			var sub = i0 - i1;
			if(sub != 0)
				return sub;

			sub = a.sortOrder_ - b.sortOrder_;
			return sub;
		};

		public static BuffItemInfo create(BuffCategoryData category, bool isBuff)
		{
			var item = new BuffItemInfo();
			item.category_ = category;
			item.isBuff_ = isBuff;
			// Debuffs get bit 4 set, so while category Ids stay below 16, buffs sort ahead of
			// debuffs and each group runs by Id. For example, a buff with Id 3 gets 3 and the
			// matching debuff gets 19.
			item.sortOrder_ = (isBuff ? 0 : 1)<<4 | category.Id;
			return item;
		}

		public string ParticleName { get { return this.isBuff_ ? this.category_.BuffParticleName : this.category_.DebuffParticleName; } }
		public int rateToPercent(float rate) { return (int)Mathf.Clamp(rate, 0.0f, 999.0f); }
		/// <summary>
		/// Buff text carries a leading plus, while debuff text relies on the negative value's own
		/// sign.
		/// </summary>
		public string rateToPercentString(float rate)
		{
			var rateText = (float)rate;
			return this.isBuff_ ? StringUtil.format(rateFormat, rateText) : StringUtil.format(debuffRateFormat, rateText);
		}
	}
	#endregion Nested type
	#endregion Aggregation or primitive

	#region Field
	/// <summary>
	/// When set, the next WorkNow frame fills the gauge to the current time and treats every entry
	/// as changed.
	/// </summary>
	public void setAccumulatedSync(bool sync) { this.isAccumulated_ = sync; }
	public void setGaugeCount(int cnt) {
		restTimeGauge_.Value = PoliticUtil.fframe2Sec(cnt);
	}

	private StateEnum state_;
	private List<BuffItemInfo> buffItemInfos_;
	private Vector3 itemPos0_;
	/// <summary>
	/// Holds five rows cloned from buffItemOrig_; entries borrow them in reflesh and return them in
	/// reflesh and clearItems.
	/// </summary>
	private GameObjectPool<BattleHudBuffItem> buffItems_;
	private Coroutines coroutines_;
	private Dictionary<string, ParticleEmitter> hudParticles_;
	private int buffItemsCountMax_ = 5;
	private HudPositionAnimationCollection.HudWrapper hudWrapper_;
	/// <summary>
	/// Holds the last clip started on any row; Up1 uses it to restart the clip and clearItems uses
	/// it to rewind.
	/// </summary>
	private string playAnimationName_;
	private bool isAccumulated_;
	#endregion Field

	#region MonoBehaviour
	// Use this for initialization
	public void awake()
	{
		state_ = StateEnum.End;
		coroutines_ = new Coroutines();

		buffItemInfos_ = new List<BuffItemInfo>();
		var categories = BuffCategoryData.Values;
		for(int i = 0, iEnd = categories.Count; i < iEnd; ++i)
		{
			var category = categories[i];
			buffItemInfos_.Add(BuffItemInfo.create(category, true));
			buffItemInfos_.Add(BuffItemInfo.create(category, false));
		}

		itemPos0_ = this.buffItemOrig_.transform.localPosition;

		// エフェクトの準備
		var hudParticles = SceneResources.load<GameObject>("battleHudParticles");
		hudParticles_ = new Dictionary<string, ParticleEmitter>();
		// Each child is keyed by its emitter's name, so a later child with the same name replaces
		// an earlier one.
		for(int i = 0, iEnd=hudParticles.transform.childCount; i<iEnd; ++i)
		{
			var t = hudParticles.transform.GetChild(i);
			var pe = t.GetComponent<ParticleEmitter>();
			hudParticles_[pe.name] = pe;
		}
	}

	/// <summary>
	/// Slots run rightward from the template; with a width of 60, index 2 sits 120 units to the
	/// right.
	/// </summary>
	private Vector3 getItemPos(int idx)
	{
		return (this.itemPos0_ + (Vector3.right * this.bufHudPosWidth * (float)(idx)));
	}

	// Use this for initialization
	public void start()
	{
		// update reads this wrapper every frame, so start must have run before update.
		hudWrapper_ = ServiceLocator<HudRoot>.Instance.PositionAnimationCollection.get(this.name);

		buffItems_ = new GameObjectPool<BattleHudBuffItem>();
		buffItems_.setup(this.buffItemsCountMax_, this.buffItemOrig_.gameObject, this.buffItemOrig_.transform.parent);
		this.buffItemOrig_.gameObject.SetActive(false);

		var messageTable = Singleton<MessageTableAccessor>.Instance;
		// 残り時間
		this.restTimeLabelText_.Text = messageTable.getMessage("SystemMsg_SkillBuffDuration");
		this.restTimeValueText_.Text = "0:00";
		this.restTimeGauge_.Min = 0.0f;
		this.restTimeGauge_.Max = 1000.0f;
		this.restTimeGauge_.Value = 0.0f;
	}

	/// <summary>
	/// Writes only values that differ, so frames without a change touch neither the label nor the
	/// gauge.
	/// </summary>
	private void updateRestTime(float restTime, float restTimeMax)
	{
		var restTimeStr = TimeFormatter.Instance.formatTimeSpan_MS(System.TimeSpan.FromSeconds(restTime));
		if(restTimeStr != this.restTimeValueText_.Text)
		{
			this.restTimeValueText_.Text = restTimeStr;
		}
		if(this.restTimeGauge_.Max != restTimeMax)
		{
			this.restTimeGauge_.Max = restTimeMax;
		}
		if(this.restTimeGauge_.Value != restTime)
		{
			this.restTimeGauge_.Value = restTime;
		}
	}

	// Update is called once per frame
	public void update()
	{
		var map = PoliticMap.Instance;

		// Outside an active battle, the HUD hides once and state returns to WaitStart. Every rate
		// is zeroed on each frame, so the next battle eases up from zero.
		if(null == map || !map.IsSetupFinished || !map.IsInBattle || !PoliticBrains.ClanGate.isStartBattle())
		{
			if(hudWrapper_.IsShowable)
			{
				alertScreenEffect_.hide(false);
				hudWrapper_.IsShowable = false;
				state_ = StateEnum.WaitStart;
			}
			for(var i = buffItemInfos_.Count - 1; 0 <= i; --i)
			{
				var item = buffItemInfos_[i];
				item.rate_ = 0.0f;
				item.rateTarget_ = 0.0f;
			}
			return;
		}
		this.coroutines_.step();

		var monsterMgr = map.MonsterManager;
		var targetType = Side.Type.Offense;
		var restTimeMax = PoliticUtil.fframe2Sec(monsterMgr.getBufMaxTime(targetType));
		var restTime = PoliticUtil.fframe2Sec(monsterMgr.getBufTime(targetType));

		switch(state_)
		{
		case StateEnum.WaitStart:
			if(0.0f < restTime)
			{
				this.updateRestTime(restTime, restTimeMax);
				hudWrapper_.IsShowable = true;
				alertScreenEffect_.show();
				state_ = StateEnum.Start;
			}
			break;
		case StateEnum.Start:
			this.reflesh();
			state_ = StateEnum.WorkNow;
			break;
		case StateEnum.WorkNow:
			// The gauge max only grows here: a longer remaining time raises it, and otherwise the
			// current max is kept instead of the max read above.
			if(restTimeGauge_.Max < restTime)
			{
				restTimeMax = restTime;
			}
			else
			{
				restTimeMax = restTimeGauge_.Max;
			}
			// 累積同期する時は最大値で更新する
			bool accumulated = this.isAccumulated_;
			if(this.isAccumulated_)
			{
				restTimeMax = restTime;
			}
			this.updateRestTime(restTime, restTimeMax);

			bool isChanged = false;
			if(0.0f < restTime)
			{
				for(int i = 0, iEnd = buffItemInfos_.Count; i < iEnd; ++i)
				{
					var info = buffItemInfos_[i];

					var rateTargetOld = info.rateTarget_;

					if(info.isBuff_)
					{
						info.rateTarget_ = monsterMgr.getBufRate(info.category_.IdEnum, targetType);
					}
					else
					{
						info.rateTarget_ = monsterMgr.getDebufRate(info.category_.IdEnum, targetType);
					}
					if(restTime <= 0.0f)
					{
						info.rateTarget_ = 0.0f;
					}

					// An accumulated sync marks every entry as changed, so effects are chosen
					// again even for unchanged targets. The member flag clears on the first
					// changed entry, while the local copy holds for the rest of this pass.
					if(rateTargetOld != info.rateTarget_ || accumulated)
					{
						if(!info.hasRate)
						{
							info.effectType_ = BuffItemInfo.EffectTypeEnum.None;
						}
						else if(info.isBuff_)
						{
							info.effectType_ = BuffItemInfo.EffectTypeEnum.Up1;
						}
						else
						{
							info.effectType_ = BuffItemInfo.EffectTypeEnum.Down1;
						}
						isChanged = true;
						this.isAccumulated_ = false;
					}
					// 割合の即時値
					if(info.rate_ != info.rateTarget_)
					{
						// Moves rate_ toward the target by at most 20 per second and snaps to it
						// once closer. For example, a rate of 0, a target of 30 and a deltaTime of
						// 0.05 give a step of 1, while a remaining gap of 0.5 closes at once.
						var subTarget = info.rateTarget_ - info.rate_;
						var subSign = Mathf.Sign(subTarget);
						var subAbs = Mathf.Abs(subTarget);
						var valueChange = Time.deltaTime * 20.0f;
						var margin = subTarget;
						if(valueChange < subAbs)
						{
							margin = subSign * valueChange;
						}
						info.rate_ += margin;

						if(null != info.item_)
						{
							info.item_.valueText_.Text = info.rateToPercentString(info.rate_);
						}
						if(accumulated)
						{
							// During an accumulated sync, each entry still easing reports its
							// target to the battle HUD.
							PoliticMap.Instance.Battle.BattleHud.eventBattleStartAccumulatedBuffMessage((BuffCategory)info.category_.Id, info.rateTarget_);
						}
					}
				}
				accumulated = false;
			}
			if(isChanged)
			{
				this.reflesh();
			}

			if(restTime <= 0.0f)
			{
				// Rows go back to the pool at once, and End waits for the gauge to finish
				// animating before hiding.
				this.clearItems();
				state_ = StateEnum.End;
			}
			break;
		case StateEnum.End:
			if(!restTimeGauge_.IsAnimating)
			{
				alertScreenEffect_.hide(false);
				hudWrapper_.IsShowable = false;
				state_ = StateEnum.WaitStart;
			}
			break;
		}
	}

	/// <summary>
	/// Zeroes every entry and returns its row to the pool. It stops the row's animation and rewinds
	/// the last clip first, so a reused row starts from its first frame.
	/// </summary>
	private void clearItems()
	{
		for(int i = 0, iEnd = this.buffItemInfos_.Count; i < iEnd; ++i)
		{
			var info = this.buffItemInfos_[i];
			info.rate_ = 0.0f;
			info.rateTarget_ = 0.0f;
			if(null != info.item_)
			{
				info.item_.animation_.Stop();
				if(null != playAnimationName_ && 0 < playAnimationName_.Length)
				{
					info.item_.animation_[playAnimationName_].time = 0.0f;
				}
				this.buffItems_.free(info.item_);
				info.item_ = null;
			}
		}
	}

	// 並び替えと再表示
	private void reflesh()
	{
		const bool isUpFirst = true;

		// 表示順の並び替え
		this.buffItemInfos_.Sort(BuffItemInfo.comparison_g);

		// Walking backward frees the trailing rows before the front entries allocate, so the five
		// rows can move between entries in one pass. Entries with a rate beyond the first five
		// slots get no row.
		for(var i = this.buffItemInfos_.Count - 1; 0 <= i; --i)
		{
			var info = this.buffItemInfos_[i];

			if(info.hasRate && i < this.buffItemsCountMax_)
			{
				if(null == info.item_)
				{
					info.item_ = this.buffItems_.alloc();
					// When the pool is exhausted, the entry stays without a row until a later
					// reflesh.
					if(null == info.item_)
					{
						continue;
					}
					var animName = info.isBuff_ ? ("up" + info.category_.Id) : ("down" + info.category_.Id);
					info.item_.effectIcon_.PlayAnim(animName);
					info.item_.upIcon_.gameObject.SetActive(info.isBuff_ == isUpFirst);
					info.item_.downIcon_.gameObject.SetActive(!info.isBuff_);
				}

				info.item_.transform.localPosition = this.getItemPos(i);

				ParticleEmitter effectOrig;
				// A burst plays only for a pending effect whose particle name exists in
				// hudParticles_. It is parented to the value text and offset 10 units along
				// negative z.
				if(BuffItemInfo.EffectTypeEnum.None != info.effectType_ && this.hudParticles_.TryGetValue(info.ParticleName, out effectOrig))
				{
					var effect = GameObjectUtil.instantiate(effectOrig);
					effect.transform.parent = info.item_.valueText_.transform;
					effect.transform.localPosition = new Vector3(0.0f, 0.0f, info.item_.transform.localPosition.z) + (Vector3.back * 10.0f);
					effect.gameObject.SetActive(true);
					effect.Emit();
				}
				switch (info.effectType_)
				{
				case BuffItemInfo.EffectTypeEnum.Up1:
					var nextAnimationName = this.playAnimationName_;
					this.playAnimationName_ = "battleBuffItem_anim_up";
					if (nextAnimationName == this.playAnimationName_)
					{
						// Stopping a clip that is already current rewinds it, so Play starts it
						// again from the beginning.
						info.item_.animation_.Stop();
					}
					info.item_.animation_.Play(this.playAnimationName_);
					info.item_.animation_.wrapMode = WrapMode.Once;
					break;
				case BuffItemInfo.EffectTypeEnum.Up2:
					this.playAnimationName_ = "battleBuffItem_anim_up";
					info.item_.animation_.Play(this.playAnimationName_);
					info.item_.animation_.wrapMode = WrapMode.Loop;
					break;
				case BuffItemInfo.EffectTypeEnum.Down1:
					this.playAnimationName_ = "battleBuffItem_anim_down";
					info.item_.animation_.Play(this.playAnimationName_);
					info.item_.animation_.wrapMode = WrapMode.Once;
					break;
				case BuffItemInfo.EffectTypeEnum.Down2:
					this.playAnimationName_ = "battleBuffItem_anim_down";
					info.item_.animation_.Play(this.playAnimationName_);
					info.item_.animation_.wrapMode = WrapMode.Loop;
					break;
				}
				// Clearing the request makes each change fire its particle and animation only
				// once.
				info.effectType_ = BuffItemInfo.EffectTypeEnum.None;

				info.item_.valueText_.Text = info.rateToPercentString(info.rate_);
			}
			else if(null != info.item_)
			{
				this.buffItems_.free(info.item_);
				info.item_ = null;
			}
		}
	}
	#endregion MonoBehaviour
}
