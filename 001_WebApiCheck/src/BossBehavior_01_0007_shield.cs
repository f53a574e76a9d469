using UnityEngine;

/// <summary>
/// Boss 07's shield: the slave part in front of the core (BossBehavior_01_0007_core). It hands
/// itself to the core at standby; the core then drives it and asks for its press node and centre.
/// </summary>
public class BossBehavior_01_0007_shield : BossBehaviorBase
{
	/// <summary>The node the shield presses down with (the shield's root).</summary>
	public Transform shieldPressNode_;

	public BossBehavior_01_0007_shield(BossBase bossBase) : base(bossBase)
	{
	}

	public override void setup()
	{
		base.setup();
		createBossNode();
	}

	public override void standby()
	{
		base.standby();
		shieldPressNode_ = bossBase_.transform;
		if (bossBase_.parent_ != null)
		{
			BossBehavior_01_0007_core core = bossBase_.parent_.BossBehavior as BossBehavior_01_0007_core;
			if (core != null)
			{
				core.setShield(this);
			}
		}
		if (WeakList.Count > 0)
		{
			setWeakPoint();
		}
	}

	public void setupFirstContact()
	{
		isFirstTime_ = true;
	}

	/// <summary>The centre of the shield: its first target point.</summary>
	public Vector3 getShieldCenter()
	{
		PoliticTargetPoint[] tps = bossBase_.TargetManager.TargetPoints;
		if (tps != null && tps.Length > 0)
		{
			return tps[0].WorldPosition;
		}
		return bossBase_.Position;
	}

	/// <summary>
	/// A broken shield part moves the weak point on to the next part and is reported to the core,
	/// which plays its damage reaction.
	/// </summary>
	public override void breakWeakPoint(PoliticMonsterTargetNode target)
	{
		if (isBroken_ || nowWeak == null)
		{
			return;
		}
		nowWeak.HpL = 1;
		nowWeak.breakClear();
		brokenMotion = nowWeak.brokenMotion_;
		PoliticMonsterTargetNode broken = nowWeak;
		setNextWeakPoint();
		if (bossBase_.parent_ != null)
		{
			bossBase_.parent_.BossBehavior.breakWeakPoint(broken);
		}
	}

	/// <summary>The shield is whole again: it stands, blocks and shows its weak point.</summary>
	public void onRepairShield()
	{
		isBroken_ = false;
		bossBase_.isWallEnable_ = true;
		onRepairShield_light();
	}

	/// <summary>Shows the shield's weak point again without changing its stance.</summary>
	public void onRepairShield_light()
	{
		if (nowWeak != null)
		{
			nowWeak.HpL = nowWeak.MaxHpL;
			nowWeak.breakClear();
			nowWeak.IsWeak = true;
			nowWeak.CurrentWeak = true;
			nowWeak.setNodeChainParam();
		}
		else if (WeakList.Count > 0)
		{
			setWeakPoint();
		}
	}

	// The eye shines and the ground and press events are only seen: the core plays the attacks'
	// effects and damage itself, so a run has nothing to do here.
	public void shineEye_yellow()
	{
	}

	public void shineEye_blue()
	{
	}

	public void shineEye_red()
	{
	}

	public void onTubeGroundEvent()
	{
	}

	public void onAttack5_pressEvent()
	{
	}
}
