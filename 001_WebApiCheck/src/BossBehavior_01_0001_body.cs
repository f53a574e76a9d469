/// <summary>
/// Boss 01's body: the slave part whose weak points the core (BossBehavior_01_0001_core) breaks
/// open. The core sets it up, stands it back up after a rebuild and hands the weak point back.
/// </summary>
public class BossBehavior_01_0001_body : BossBehaviorBase
{
	/// <summary>Set by the core when the body is to wait for its rebuild.</summary>
	public bool isNeedRebuild;

	public BossBehavior_01_0001_body(BossBase bossBase) : base(bossBase)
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
		if (WeakList.Count > 0)
		{
			setWeakPoint();
		}
	}

	public void setupFirstContact()
	{
		isFirstTime_ = true;
	}

	public void SetIsBroken(bool isBroken)
	{
		isBroken_ = isBroken;
	}

	/// <summary>Gives the weak point back to the body after the core has dropped its own.</summary>
	public void setForceWeak()
	{
		if (nowWeak == null)
		{
			if (WeakList.Count > 0)
			{
				setWeakPoint();
			}
			return;
		}
		nowWeak.IsWeak = true;
		nowWeak.CurrentWeak = true;
		nowWeak.setNodeChainParam();
	}

	/// <summary>Back on its feet after the rebuild: no longer broken, blocking and stunnable.</summary>
	public void onForceStand()
	{
		onForceStand_light();
		bossBase_.isStunDamage_ = true;
		bossBase_.isWallEnable_ = true;
	}

	/// <summary>Clears the broken and rebuild states only.</summary>
	public void onForceStand_light()
	{
		isBroken_ = false;
		isNeedRebuild = false;
	}

	/// <summary>
	/// Breaking the body's weak point breaks the body open: the core's own weak point is set and
	/// the core plays its broken sequence, after which it hands the next weak point back.
	/// </summary>
	public override void breakWeakPoint(PoliticMonsterTargetNode target)
	{
		if (isBroken_ || nowWeak == null)
		{
			return;
		}
		PoliticMonsterTargetNode broken = nowWeak;
		broken.HpL = 1;
		broken.breakClear();
		brokenMotion = broken.brokenMotion_;
		isBroken_ = true;
		removeWeakPoint();
		if (bossBase_.parent_ != null)
		{
			bossBase_.parent_.BossBehavior.setWeakPoint();
		}
	}
}
