// Runs a battle's frames: counts them, puts down the monsters that are asked for (live or from a saved replay), records every command as a replay log and plays such logs back.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class PoliticBattleMonsterOperator
{
	// Cells tried around a spawn cell, nearest first.
	public static readonly Vector2[] RoundOffsetArray =
	{
		new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(0f, 1f), new Vector2(-1f, 0f), new Vector2(0f, -1f),
		new Vector2(1f, 1f), new Vector2(-1f, 1f), new Vector2(1f, -1f), new Vector2(-1f, -1f),
	};

	// Several fingers may tap the field at once.
	public static bool isCanMultiTap;

	private readonly bool isReplay_;
	private readonly int endFrame_;
	private int playIndex_;
	private bool isPlaying_;
	private readonly List<Vector2> pendingTaps_ = new List<Vector2>();

	public int FrameCount { get; private set; }
	public bool IsIgnoreOperation { get; set; }
	public bool isSummonHero_;
	public bool canSummonDragon_ = true;
	public long monsterRandSeed;

	// Logs waiting for their frame (a replay's logs, or commands issued this frame).
	public List<PoliticBattleReplayLog> PlayLog { get; private set; }
	// Every command carried out, in order: what save writes.
	public List<PoliticBattleReplayLog> ReplayLog { get; private set; }

	// True once a replay has played all its frames.
	public bool IsFinish
	{
		get { return isReplay_ && playIndex_ >= PlayLog.Count && FrameCount >= endFrame_; }
	}

	// True while a put-down monster has not appeared yet.
	public bool IsWaitSummon
	{
		get
		{
			for (int i = playIndex_; i < PlayLog.Count; i++)
			{
				if (PlayLog[i].commandType_ == (int)PoliticBattleReplayLog.CommandType.addMonster && PlayLog[i].side_ == (int)Side.Type.Offense)
				{
					return true;
				}
			}
			return false;
		}
	}

	// Monster states follow the simulation directly; logs of them are only kept.
	public bool SyncMonsterStateByLog
	{
		get { return false; }
	}

	public PoliticSimpleDynamics Dynamics
	{
		get { return ServiceLocator<PoliticSimpleDynamics>.Instance; }
	}

	// True once an attacker has been put down in the running battle.
	public bool HasOffenseStarted { get; private set; }

	public PoliticBattleMonsterOperator()
	{
		PlayLog = new List<PoliticBattleReplayLog>();
		ReplayLog = new List<PoliticBattleReplayLog>();
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (map != null)
		{
			monsterRandSeed = map.RandomForRule.Seed;
		}
	}

	public PoliticBattleMonsterOperator(PoliticBattleReplayLogRecoder recoder) : this()
	{
		isReplay_ = true;
		endFrame_ = recoder.EndFrame;
		monsterRandSeed = recoder.RandomSeed;
		PlayLog.AddRange(recoder.Logs);
		ReplayLog.AddRange(recoder.Logs);
	}

	public void play()
	{
		isPlaying_ = true;
	}

	public void stop()
	{
		isPlaying_ = false;
	}

	public void clear()
	{
		isPlaying_ = false;
		PlayLog.Clear();
		ReplayLog.Clear();
		playIndex_ = 0;
		FrameCount = 0;
		HasOffenseStarted = false;
	}

	// One battle frame: carries out the logs due, then counts the frame.
	public void update()
	{
		if (!isPlaying_)
		{
			return;
		}
		while (playIndex_ < PlayLog.Count && PlayLog[playIndex_].frame_ <= FrameCount)
		{
			execute(PlayLog[playIndex_++]);
		}
		if (!isReplay_ && playIndex_ >= PlayLog.Count)
		{
			PlayLog.Clear();
			playIndex_ = 0;
		}
		FrameCount++;
	}

	// A tap on the field puts down the unit chosen in the battle HUD where the tap meets the ground.
	public void manualOperation(Vector2 devicePos)
	{
		pendingTaps_.Add(devicePos);
	}

	// The player's touch on the field (the map's input, not on the HUD and not a camera drag): a press puts down a unit,
	// and a long press keeps putting them down; then every tap waiting is carried out.
	public void updateInput()
	{
		PoliticMap input_map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (input_map != null && input_map.Input != null)
		{
			PoliticInput input = input_map.Input;
			if (input.IsInputValid && input.getButtonRepeat() && !input.IsSwipe && !input.IsMultiTouch)
			{
				manualOperation(Input.mousePosition);
			}
		}
		if (pendingTaps_.Count == 0)
		{
			return;
		}
		List<Vector2> taps = new List<Vector2>(pendingTaps_);
		pendingTaps_.Clear();
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (isReplay_ || IsIgnoreOperation || map == null || map.Battle == null || map.Battle.BattleHud == null || map.MapCamera == null)
		{
			return;
		}
		HudBattle hud = map.Battle.BattleHud;
		Camera camera = map.MapCamera.GetComponent<Camera>();
		Plane ground = new Plane();
		ground.SetNormalAndPosition(Vector3.up, Vector3.zero);
		foreach (Vector2 tap in taps)
		{
			BattleCmdData command = hud.CommandData;
			if (command == null || command.Type != BattleCmdData.CommandType.Monster || command.MonsterStatus == null || !hud.CanSummonMonster)
			{
				return;
			}
			Ray ray = camera.ScreenPointToRay(tap);
			float enter;
			if (!ground.Raycast(ray, out enter))
			{
				continue;
			}
			summonMonsterStatus status = command.MonsterStatus;
			Vector2 gridPos = map.Field.PassingGrid.getWorldToGridPositionSafe(ray.origin + ray.direction * enter);
			PoliticBattleReplayLog log = makeMonsterLog(status.MonsterId, status.Level, status.DamageParameter, status.Skills, Side.Type.Offense, PoliticMonster.Belong.Own, ref gridPos, int.Parse(UserDataHolder.Own.UserId));
			log.slotId_ = command.SlotId;
			post(log);
			hud.informSummonMonster();
		}
	}

	// A seed for a new brain's random, different for each frame.
	public uint calcBrainSeed()
	{
		return (uint)(monsterRandSeed + FrameCount * 7919L);
	}

	// ---- recording ----

	private PoliticBattleReplayLog issue(PoliticBattleReplayLog.CommandType type)
	{
		PoliticBattleReplayLog log = new PoliticBattleReplayLog();
		log.frame_ = FrameCount;
		log.commandType_ = (int)type;
		return log;
	}

	// A live command is kept for the replay and carried out at the start of the next frame.
	private void post(PoliticBattleReplayLog log)
	{
		if (isReplay_ || IsIgnoreOperation)
		{
			return;
		}
		ReplayLog.Add(log);
		PlayLog.Add(log);
	}

	private PoliticBattleReplayLog makeMonsterLog(string monsterId, int level, DamageParameter damageParameter, summonMonsterStatus.Skill[] skills, Side.Type side, PoliticMonster.Belong belong, ref Vector2 gridPos, int viewerId)
	{
		PoliticBattleReplayLog log = issue(PoliticBattleReplayLog.CommandType.addMonster);
		log.monsterId_ = monsterId;
		log.id_ = Singleton<MonsterTableAccessor>.Instance.getId_num(monsterId);
		log.level_ = level;
		log.damageParameter_ = damageParameter;
		log.skills_ = skills;
		log.side_ = (int)side;
		log.belong_ = (int)belong;
		log.position_ = gridPos;
		log.viewerId_ = viewerId;
		return log;
	}

	public void addOffenseMonsterLog(string monsterId, int level, DamageParameter damageParameter, ref Vector2 gridPos, summonMonsterStatus.Skill[] skills)
	{
		post(makeMonsterLog(monsterId, level, damageParameter, skills, Side.Type.Offense, PoliticMonster.Belong.Own, ref gridPos, int.Parse(UserDataHolder.Own.UserId)));
	}

	public void addDefenseMonsterLog(string monsterId, int level, DamageParameter damageParameter, PoliticMonster.Belong belong, ref Vector2 gridPos, summonMonsterStatus.Skill[] skills, int buildingMapShortId)
	{
		PoliticBattleReplayLog log = makeMonsterLog(monsterId, level, damageParameter, skills, Side.Type.Defense, belong, ref gridPos, 0);
		log.targetBuildingId_ = buildingMapShortId;
		post(log);
	}

	// A monster made by another (a double): it stands on its parent's side.
	public void addChildMonsterLog(PoliticMonster parent, string monsterId, int level, summonMonsterStatus.Skill[] skills, ref Vector2 gridPos)
	{
		PoliticBattleReplayLog log = makeMonsterLog(monsterId, level, null, skills, parent.SideType, PoliticMonster.Belong.Own, ref gridPos, 0);
		log.mapMonsterId_ = parent.mapMonsterId_;
		post(log);
	}

	public void addMonsterDestroyLog(int mapMonsterId)
	{
		PoliticBattleReplayLog log = issue(PoliticBattleReplayLog.CommandType.destroyMonster);
		log.mapMonsterId_ = mapMonsterId;
		if (!isReplay_ && !IsIgnoreOperation)
		{
			ReplayLog.Add(log);
		}
	}

	public void addActiveActLog(int playerId, int slotId, summonMonsterStatus status, int validFrame)
	{
		PoliticBattleReplayLog log = issue(PoliticBattleReplayLog.CommandType.activeAct);
		log.viewerId_ = playerId;
		log.slotId_ = slotId;
		log.monsterId_ = status != null ? status.MonsterId : string.Empty;
		log.level_ = status != null ? status.Level : 0;
		log.value_ = validFrame;
		if (!isReplay_ && !IsIgnoreOperation)
		{
			ReplayLog.Add(log);
		}
	}

	public void addMonsterBehaviorLog(PoliticBattleReplayLog.CommandType type, PoliticMonster monster, int value, ref Vector2 position)
	{
		PoliticBattleReplayLog log = issue(type);
		log.mapMonsterId_ = monster.mapMonsterId_;
		log.value_ = value;
		log.position_ = position;
		post(log);
	}

	public void addMonsterSetState(PoliticBattleReplayLog.CommandType type, PoliticMonster monster, int value)
	{
		Vector2 zero = Vector2.zero;
		addMonsterBehaviorLog(type, monster, value, ref zero);
	}

	public void addMonsterSetState(PoliticBattleReplayLog.CommandType type, PoliticMonster monster, int value, ref Vector2 position)
	{
		addMonsterBehaviorLog(type, monster, value, ref position);
	}

	public void addMonsterSetStateWithPoliticTarget(PoliticBattleReplayLog.CommandType type, PoliticMonster monster, IPoliticTarget target, int targetPointId)
	{
		PoliticBattleReplayLog log = issue(type);
		log.mapMonsterId_ = monster.mapMonsterId_;
		log.targetPointId_ = targetPointId;
		PoliticMonster targetMonster = target as PoliticMonster;
		PoliticBuilding targetBuilding = target as PoliticBuilding;
		if (targetMonster != null)
		{
			log.targetMapMonsterId_ = targetMonster.mapMonsterId_;
		}
		else if (targetBuilding != null)
		{
			log.targetBuildingId_ = targetBuilding.MapShortId;
		}
		post(log);
	}

	// The target a log names: a monster by its map id or a building by its map short id.
	public void findPoliticTargetFromLog(PoliticBattleReplayLog log, out IPoliticTarget target, out int targetPointId)
	{
		target = null;
		targetPointId = log.targetPointId_;
		if (log.targetMapMonsterId_ >= 0)
		{
			target = findMonster(log.targetMapMonsterId_);
		}
		else if (log.targetBuildingId_ >= 0)
		{
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			List<PoliticBuilding> buildings = map.BuildingManager.Buildings;
			for (int i = 0; i < buildings.Count; i++)
			{
				if (buildings[i] != null && buildings[i].MapShortId == log.targetBuildingId_)
				{
					target = buildings[i];
					break;
				}
			}
		}
	}

	private static PoliticMonster findMonster(int mapMonsterId)
	{
		PoliticMonsterManager monsters = ServiceLocator<PoliticMap>.Instance.MonsterManager;
		for (int s = 0; s < 2; s++)
		{
			List<PoliticMonster> list = monsters.getMonstersOf(s == 0 ? Side.Type.Offense : Side.Type.Defense);
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i] != null && list[i].mapMonsterId_ == mapMonsterId)
				{
					return list[i];
				}
			}
		}
		return null;
	}

	// ---- playing ----

	private void execute(PoliticBattleReplayLog log)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticBattleReplayLog.CommandType type = (PoliticBattleReplayLog.CommandType)log.commandType_;
		if (type == PoliticBattleReplayLog.CommandType.addMonster)
		{
			Side.Type side = (Side.Type)log.side_;
			Vector3 pos = map.Field.PassingGrid.getGridToWorldPosition(log.position_);
			DamageParameter damageParameter = log.damageParameter_ != null ? log.damageParameter_ : DamageParameter.createFromMonster(log.monsterId_, log.level_);
			map.MonsterManager.addMonster(log.monsterId_, log.viewerId_, ref pos, damageParameter, side, log.slotId_, log.level_, (PoliticMonster.Belong)log.belong_, log.skills_);
			if (side == Side.Type.Offense)
			{
				HasOffenseStarted = true;
			}
			return;
		}
		CommonMonster monster = findMonster(log.mapMonsterId_) as CommonMonster;
		if (monster == null || monster.AILogic == null)
		{
			return;
		}
		switch (type)
		{
		case PoliticBattleReplayLog.CommandType.stateAttack:
		case PoliticBattleReplayLog.CommandType.stateAttackNewly:
			monster.AILogic.allowChangeAttackState(log);
			break;
		case PoliticBattleReplayLog.CommandType.stateRevenge:
			monster.AILogic.allowChangeRevengeState(log);
			break;
		case PoliticBattleReplayLog.CommandType.stateBlown:
			monster.AILogic.allowChangeBlownState(log);
			break;
		case PoliticBattleReplayLog.CommandType.stateParalyze:
			monster.AILogic.allowChangeBlownParalyze(log);
			break;
		case PoliticBattleReplayLog.CommandType.alimentBurn:
		case PoliticBattleReplayLog.CommandType.alimentIce:
		case PoliticBattleReplayLog.CommandType.alimentWind:
		case PoliticBattleReplayLog.CommandType.alimentSlow:
		case PoliticBattleReplayLog.CommandType.alimentDamage:
		case PoliticBattleReplayLog.CommandType.alimentBarrier:
			monster.acceptAilment(log);
			break;
		}
	}

	// ---- saving ----

	// The seed, the last frame and every log, in the layout PoliticBattleReplayLogRecoder.loadBytes reads.
	public byte[] save()
	{
		using (MemoryStream ms = new MemoryStream())
		{
			using (BinaryWriter w = new BinaryWriter(ms))
			{
				w.Write((uint)monsterRandSeed);
				w.Write(FrameCount);
				w.Write(ReplayLog.Count);
				for (int i = 0; i < ReplayLog.Count; i++)
				{
					ReplayLog[i].write(w);
				}
			}
			return ms.ToArray();
		}
	}

	// How many of each monster the player put down: monster id -> count.
	public Hashtable makeUseUnitLogHashtable()
	{
		Hashtable ret = new Hashtable();
		for (int i = 0; i < ReplayLog.Count; i++)
		{
			PoliticBattleReplayLog log = ReplayLog[i];
			if (log.commandType_ != (int)PoliticBattleReplayLog.CommandType.addMonster || log.side_ != (int)Side.Type.Offense || log.mapMonsterId_ >= 0)
			{
				continue;
			}
			ret[log.monsterId_] = (ret.ContainsKey(log.monsterId_) ? (int)ret[log.monsterId_] : 0) + 1;
		}
		return ret;
	}
}
