// One recorded battle command (a monster put down, a state change, an ailment, an active skill ...) kept for replays.
using System.IO;
using UnityEngine;

public class PoliticBattleReplayLog
{
	public enum CommandType
	{
		addMonster,
		destroyMonster,
		activeAct,
		stateAttack,
		stateAttackNewly,
		stateAttackSecondary,
		stateRevenge,
		stateBlown,
		stateParalyze,
		alimentBurn,
		alimentIce,
		alimentWind,
		alimentSlow,
		alimentDamage,
		alimentBarrier,
	}

	public int frame_;
	public int commandType_;
	// Numeric monster id (id_num of the monster table), side and belong of a put-down monster.
	public int id_;
	public int side_;
	public int belong_;
	public int level_;
	public int viewerId_;
	public int slotId_;
	// The monster the command is about, and the target it names (-1 none; building targets by map short id).
	public int mapMonsterId_ = -1;
	public int targetMapMonsterId_ = -1;
	public int targetBuildingId_ = -1;
	public int targetPointId_;
	public Vector2 position_;
	public int value_;
	public string monsterId_ = string.Empty;
	// A put-down monster's skills (written with the log, so a replay's units have them too), and its damage parameter
	// while the battle is live (a replay's units take theirs from the monster table at their level).
	public summonMonsterStatus.Skill[] skills_;
	public DamageParameter damageParameter_;

	public void write(BinaryWriter w)
	{
		w.Write(frame_);
		w.Write(commandType_);
		w.Write(id_);
		w.Write(side_);
		w.Write(belong_);
		w.Write(level_);
		w.Write(viewerId_);
		w.Write(slotId_);
		w.Write(mapMonsterId_);
		w.Write(targetMapMonsterId_);
		w.Write(targetBuildingId_);
		w.Write(targetPointId_);
		w.Write(position_.x);
		w.Write(position_.y);
		w.Write(value_);
		w.Write(monsterId_ ?? string.Empty);
		w.Write(skills_ == null ? 0 : skills_.Length);
		for (int i = 0; skills_ != null && i < skills_.Length; i++)
		{
			w.Write(skills_[i].skillId__);
			w.Write(skills_[i].level_);
		}
	}

	public static PoliticBattleReplayLog read(BinaryReader r)
	{
		PoliticBattleReplayLog log = new PoliticBattleReplayLog();
		log.frame_ = r.ReadInt32();
		log.commandType_ = r.ReadInt32();
		log.id_ = r.ReadInt32();
		log.side_ = r.ReadInt32();
		log.belong_ = r.ReadInt32();
		log.level_ = r.ReadInt32();
		log.viewerId_ = r.ReadInt32();
		log.slotId_ = r.ReadInt32();
		log.mapMonsterId_ = r.ReadInt32();
		log.targetMapMonsterId_ = r.ReadInt32();
		log.targetBuildingId_ = r.ReadInt32();
		log.targetPointId_ = r.ReadInt32();
		log.position_.x = r.ReadSingle();
		log.position_.y = r.ReadSingle();
		log.value_ = r.ReadInt32();
		log.monsterId_ = r.ReadString();
		int skillCount = r.ReadInt32();
		if (skillCount > 0)
		{
			log.skills_ = new summonMonsterStatus.Skill[skillCount];
			for (int i = 0; i < skillCount; i++)
			{
				log.skills_[i].skillId__ = r.ReadInt32();
				log.skills_[i].level_ = r.ReadInt32();
			}
		}
		return log;
	}
}
