/*
 * Drives a one-shot trap building through idle, ready, firing, fired and waiting-for-repair
 * states, using its trap table row for vertical offsets and movement. routineFire is the firing
 * coroutine: fireReady raises the model, a blink delay runs, fire launches the bullet, and the
 * coroutine waits for the bullet's end callback before lowering the model and setting FireEnd.
 * Every state change through setTrapState also resets HP and refreshes the animation that
 * onUpdateAnimation picks. IsUsed and repair map the saved used flag onto WaitRepair or Idle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PoliticBuildingTrap : PoliticBuildingComponent {
	private enum MoveTypes {
		None = 0,
		Line,	// ドラゴン火炎砲のような移動方法
		Trace,	// ドラゴン爆弾のような移動方法
	}
	
	private enum TrapStates {
		Idle = 0,	// なにもしない
		Ready, 		// 発射前
		Fire, 		// 発射中
		FireEnd, 	// 発射終了
		WaitRepair,	// 修理完了待ち
	}
	
	private class TrapRecord {
		public float startY_;
		public float endY_;
		public MoveTypes moveType_;
		
		public void load(string buildingId) {
			TrapTableAccessor ta = Singleton<TrapTableAccessor>.Instance;
			startY_ = ta.getStartY(buildingId);
			endY_ = ta.getEndY(buildingId);
			moveType_ = getMoveTypeBy(ta.getMoveType(buildingId));
		}
	}
	
	private TrapStates trapState_;
	private TrapRecord trapRecord_ = new TrapRecord();
	
	public PoliticBuilding Building {get; private set;}
	/// <summary>
	/// True in every state except Idle, so a trap that has only been made ready already counts as
	/// used.
	/// </summary>
	public bool IsUsed {
		get {
			return TrapStates.Idle != trapState_;
		}
		set {
			if (value) {
				setTrapState(TrapStates.WaitRepair);
			} else {
				setTrapState(TrapStates.Idle);
			}
		}
	}

	/// <summary>
	/// True only for Ready, Fire and FireEnd, the states that routineFire and cancelFire move
	/// through.
	/// </summary>
	public bool IsUsedBattle() {
		return TrapStates.Idle != trapState_ && TrapStates.WaitRepair != trapState_;
	}

	const string DragonBombId_g = "bld1_042";
	
	static readonly Func<PoliticTargetPoint, bool> targetFilter_g = (tp) => {
		PoliticMonster monster = tp.Parent as PoliticMonster;
		return null != monster && !monster.IsDisableTrap;
	};
	
	/// <summary>
	/// Keeps the general filter's trap check and narrows it to dragons. TargetFilter hands it out
	/// only for the dragon bomb id.
	/// </summary>
	static readonly Func<PoliticTargetPoint, bool> targetFilterForDragon_g = (tp) => {
		PoliticMonster monster = tp.Parent as PoliticMonster;
		return null != monster && targetFilter_g(tp) && monster.isDragon;
	};

	public PoliticBuildingTrap() {}
	
	public bool isDragonBomb () {
		return Building.BuildingId == DragonBombId_g;
	}

	public void setup(PoliticBuilding building) {
		Building = building;
		
		Building.brain_ = PoliticBrains.Trap.createInstance(Building);
		Building.Handlers.UpdateAnimationHandler += onUpdateAnimation;
		
		Building.OptionRoot.IsRender = building.IsRender;
		IsUsed = false;
		
		trapRecord_.load(building.BuildingId);
	}
	
	public override void destroy() {
		if (null == Building) {
			return;
		}
		
		Building.Handlers.UpdateAnimationHandler -= onUpdateAnimation;
		
		base.destroy();
	}
	
	private void setTrapState(TrapStates trapState) {
		trapState_ = trapState;
		// FireEnd and WaitRepair both come after Fire in the enum, so those two states show zero
		// HP and every earlier state shows full HP.
		Building.HpL = (TrapStates.FireEnd <= trapState_) ? 0 : Building.MaxHpL;
		Building.updateAnimation();
	}
	
	private void onUpdateAnimation() {
		switch (trapState_) {
		case TrapStates.Idle:
			Building.MotionTypeId = 1;
			break;
		case TrapStates.Fire:
			Building.MotionTypeId = 5;
			break;
		case TrapStates.FireEnd:
			Building.MotionTypeId = 6;
			break;
		case TrapStates.WaitRepair:
			Building.MotionTypeId = 0;
			break;
		}
	}
	
	public PoliticMoney CostForRepair {
		get {
			TrapTableAccessor ta = Singleton<TrapTableAccessor>.Instance;
			int baseAmount = (int)ta.getRepairBaseCostAmount(Building.BuildingId);
			int upAmount = (int)ta.getRepairUpCostAmount(Building.BuildingId);
			// Cost grows by upAmount for each grade above 1: base 100 and up 50 at grade 3 give
			// 200. The money type comes from the grade 1 row.
			int cost = baseAmount + upAmount * (Building.CurGrade - 1);
			PoliticMoney moneyAmount = PoliticMoney.getByBuilding_gradeTable(Building.getBuildingGradeId(1));
			return new PoliticMoney() { moneyType_ = moneyAmount.moneyType_, amount_ = cost };
		}
	}
	
	public void loadByHash(HashAccessor ha) {
		IsUsed = ha.getBool("is_used");
	}
	
	public void repair() {
		IsUsed = false;
	}
	
	public void repairEffect() {
		Building.Decoration.playParticle(PoliticDecoration.Purpose.BuildComplete, Building.Position);
		ServiceLocator<SoundPlayer>.Instance.sePlaySolo(Building.Decoration.getSound(PoliticDecoration.Purpose.BuildComplete));
	}
	
	/// <summary>
	/// Does nothing if the trap is already used. Otherwise the trap moves to WaitRepair through
	/// IsUsed, and trapState_ is then set to FireEnd directly, so HP and animation keep what the
	/// WaitRepair change set.
	/// </summary>
	public void cancelFire() {
		// これから発射する
		if (IsUsed) {
			return;
		}
		
		Building.Model.IsRender = true;
		IsUsed = true;
		Building.Decoration.playParticle(PoliticDecoration.Purpose.BuildComplete, Building.Position);
		ServiceLocator<SoundPlayer>.Instance.sePlaySolo(Building.Decoration.getSound(PoliticDecoration.Purpose.BuildComplete));
		trapState_ = TrapStates.FireEnd;
	}
	
	public Func<PoliticTargetPoint, bool> TargetFilter {
		get {
			switch (Building.BuildingId) {
			case DragonBombId_g:
				return targetFilterForDragon_g;
			default:
				return targetFilter_g;
			}
		}
	}
	
	public IEnumerator routineFire (IPoliticTarget target, int targetIndex) {
		bool isGoNext = false;
		int targetMid = ((PoliticMonster)target).mapMonsterId_;
		Vector3 targetPos = target.getTargetPoints()[targetIndex].WorldPosition;
		
		fireReady();
		
		// ドラゴン砲台の発射演出を流用しています。
		for (int frameI = 0, frameNum = (int)PoliticUtil.sec2FFrame(Building.DamageParameter.base_.attackWait_); frameI < frameNum; ++frameI) {
			// 演出用で遊んでいます。
			Building.Model.IsRender = (!(frameI < frameNum * 0.5f)) || ((frameI & ((1 << 3) - 1)) < 4);
			yield return null;
		}
		
		// 弾丸発射
		isGoNext = false;
		// The callback is the bullet's end signal, and the loop below yields until it runs.
		fire(target, targetIndex, targetMid, ref targetPos, () => isGoNext = true);
		while (!isGoNext) {
			yield return null;
		}
		
		// 罠がmonsterを追跡する挙動はY軸を無視する。下に残る挙動はY軸で調整する
		Vector3 pos = Building.Position;
		// Setting y to 0 drops the model from the startY_ height that fireReady added.
		pos.y = 0;
		Building.Position = pos;
		setTrapState(TrapStates.FireEnd);
	}
	
	private void fireReady() {
		setTrapState(TrapStates.Ready);
		Building.Position += new Vector3(0, trapRecord_.startY_, 0);
	}
	
	private void fire(IPoliticTarget target, int targetIndex, int targetMapId, ref Vector3 targetPos, Action onFireEnd) {
		setTrapState(TrapStates.Fire);
		Building.Model.IsRender = true;
		DamageParameter dmgParam = Building.DamageParameter;
		PoliticDecoration dec = Building.Decoration;
		
		// ダメージパラメータの更新
		dmgParam.event_.resetDecoration();
		dmgParam.event_.hitParticle_ = dec.getParticle(PoliticDecoration.Purpose.Hit);
		dmgParam.event_.hitCriticalParticle_ = dec.getParticle(PoliticDecoration.Purpose.HitCritical);
		dmgParam.event_.hitSound_ = dec.getSound(PoliticDecoration.Purpose.Hit);

				
		Vector3 startPos = Building.Position;
		Vector3 endPos = startPos;
		switch (trapRecord_.moveType_) {
		case MoveTypes.None:
			endPos = Building.Position;
			break;
		case MoveTypes.Line:
			endPos = Building.Position;
			endPos.y = trapRecord_.endY_;
			break;
		case MoveTypes.Trace:
			// lineLogicで用いるので空白に
			break;
		}
		
		// 発射
		if (!string.IsNullOrEmpty(Building.BulletId)) {
			PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
			if (trapRecord_.moveType_ == MoveTypes.Trace) {
				var monster = target as PoliticMonster;
				// If the target's map monster id no longer matches the one captured when
				// routineFire started, the bullet flies to the stored position instead of
				// following the target.
				if (null != monster && monster.mapMonsterId_ != targetMapId) {
					map.EffectPlayer.play(Building.BulletId, startPos, Quaternion.identity, 
						targetPos, dmgParam, onFireEnd);
				} else {
					map.EffectPlayer.play(Building.BulletId, startPos, Quaternion.identity, 
						target, targetIndex, dmgParam, onFireEnd);				
				}
			} else {
				map.EffectPlayer.play(Building.BulletId, startPos, Quaternion.identity, 
					endPos, dmgParam, onFireEnd);
			}
		}
		// 発射時の演出
		dec.playSound(PoliticDecoration.Purpose.Fire);
		dec.playParticle(PoliticDecoration.Purpose.Fire, startPos);
	}
	
	private static MoveTypes getMoveTypeBy(string str) {
		switch (str) {
		case "line":
			return MoveTypes.Line;
		case "trace" :
			return MoveTypes.Trace;
		case "none":
			return MoveTypes.None;
		default:
			return MoveTypes.None;
		}
	}
}
