using System.Collections;

/// <summary>
/// Boss 06's body: the slave part whose weak points the core (BossBehavior_01_0006_core) breaks
/// open. The core starts the body's actions by name and waits on the body's swings and state.
/// </summary>
public class BossBehavior_01_0006_body : BossBehaviorBase
{
	private bool isInitialized_;
	private string runningCommand_;

	public BossBehavior_01_0006_body(BossBase bossBase) : base(bossBase)
	{
	}

	/// <summary>True once the body has its first weak point set.</summary>
	public bool IsInitialized
	{
		get { return isInitialized_; }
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
		isInitialized_ = true;
	}

	public void setupFirstContact()
	{
		isFirstTime_ = true;
	}

	/// <summary>Starts the body's action command; the running command is cleared when it ends.</summary>
	public void playAction(string command)
	{
		runningCommand_ = command;
		bossBase_.ActivityController.play(command, () =>
		{
			if (runningCommand_ == command)
			{
				runningCommand_ = null;
			}
		});
	}

	/// <summary>Waits while the body's left swing action is still running.</summary>
	public IEnumerator waitForLSwinging()
	{
		while (runningCommand_ == "onAttackLSwing")
		{
			yield return null;
		}
	}

	/// <summary>Waits while the body's right swing action is still running.</summary>
	public IEnumerator waitForRSwinging()
	{
		while (runningCommand_ == "onAttackRSwing")
		{
			yield return null;
		}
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

	/// <summary>Back on its feet after the core's rebuild: the body is no longer broken.</summary>
	public void ForceStand()
	{
		isBroken_ = false;
		bossBase_.isStunDamage_ = true;
		bossBase_.isWallEnable_ = true;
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
		nowWeak.HpL = 1;
		nowWeak.breakClear();
		brokenMotion = nowWeak.brokenMotion_;
		isBroken_ = true;
		removeWeakPoint();
		if (bossBase_.parent_ != null)
		{
			bossBase_.parent_.BossBehavior.setWeakPoint();
		}
	}
}
