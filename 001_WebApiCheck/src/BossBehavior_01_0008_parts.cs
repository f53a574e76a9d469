/*
 * Abstract base for the boss 008 hand parts, which hand their weak-point breaks to the parent
 * body. When a part breaks, it calls the body's breakWeakPoint with moveWeak true only on its
 * first break, then removes its weak point and turns off all its targets. When a part is hidden,
 * its targets are turned off and a 3-second timer starts; updateSyncObj then reactivates the
 * part's first weak point and keeps that point's HP. resurrect reactivates the weak point with a
 * fraction of its maximum HP. Subclasses can start a part as already broken once.
 */
using UnityEngine;

//防衛アビスのボスを制御する動作。
public abstract class BossBehavior_01_0008_parts : BossBehaviorMecanimBase
{
	public BossBehavior_01_0008_parts(BossBase bossBase)
		: base(bossBase,true)
	{
	}



	public override void setup ()
	{
		base.setup ();

		attachTransformParent ();

		//向きの指定
		Vector3 angle = new Vector3(0,225,0);
		bossBase_.transform.eulerAngles = angle;
		bossBase_.isStunDamage_ = false;
		bossBase_.isStunState = false;
		bossBase_.isWallEnable_ = false;
		bossBase_.isShowWeakForefront_ = true;

		//モデルの影は消したい
		bossBase_.Model.ShadowId = -1;

		IsWeakDisplayMultiply = true;
	}

	public override void standby ()
	{
		base.standby ();

		var parentBase = bossBase_.parent_.BossBehavior as BossBehaviorMecanimBase;
		var weakName = parentBase.CurrentMasterWeakName;

		// This flag can start as true through the subclass hook, depending on the parent's current
		// weak name.
		brokenOnceAtLeast = getBrokenOneAtLeastWhenStart (weakName);
	}


	protected override void startBattle ()
	{
		base.startBattle ();

		bossBase_.playWeakMotion("in_init");	//弱点前面への表示

	}
	
	public override void breakWeakPoint (PoliticMonsterTargetNode target)
	{
		if (isBroken_)
		{
			return;
		}

		var parent = bossBase_.parent_.BossBehavior as BossBehavior_01_0008_body;
		// The parent must be a BossBehavior_01_0008_body, and the weak list advances only the
		// first time this part breaks.
		parent.breakWeakPoint (nowWeak, !brokenOnceAtLeast);

		removeWeakPointWithNotify ();
		setValidityTargets (false);

		brokenOnceAtLeast = true;
	}

	private void setValidityTargets(bool flag)
	{
		foreach (var target in bossBase_.TargetManager.TargetPoints)
		{
			if(flag)
			{
				target.Range = PoliticRange.Both;
			}
			else
			{
				target.Range = PoliticRange.None;
			}
			target.IsActive = flag;
		}
	}

	private PoliticMonsterTargetNode activateWeakPoint()
	{
		//各エリア毎に、最初の弱点を取得する。ラウンドの弱点のリスト０番目を処理する。
		PoliticMonsterTargetNode firstWeak = null;
		// Only the first name in the first weak list is taken, so that list needs at least one
		// entry.
		foreach (string name in weakListArray[0].Values) {
			firstWeak = findTargetNode (name);
			break;
		}
		
		// HpL is saved and written back so the node keeps its current health across setWeakPoint.
		long keepHp = firstWeak.HpL;
		setWeakPoint (firstWeak);
		firstWeak.HpL = keepHp;
		return firstWeak;
	}


	public void resurrect(float percentage)
	{
		activateWeakPoint ();

		// Example: MaxHpL 1000 with percentage 0.5 gives 500, and the cast drops any fraction.
		nowWeak.HpL = (long)(nowWeak.MaxHpL*percentage);
		bossBase_.playWeakMotion("in");
		this.isBroken_ = false;
	}

	protected override void onVisible(bool flag)
	{
		setValidityTargets (flag);
		if(!flag)
		{
			// Each time the part is hidden, the reactivation countdown restarts at the full 3
			// seconds.
			weakPointActivateTimer = kWeakPointActivateTime;
		}
	}

	public override void updateSyncObj ()
	{
		base.updateSyncObj ();

		if(weakPointActivateTimer>0.0f)
		{
			weakPointActivateTimer -= Time.fixedDeltaTime;
			if(weakPointActivateTimer <= 0.0f)
			{
				activateWeakPoint();
			}
		}
	}


	/// <summary>
	/// The default is false, so a part counts as never broken until it is first broken.
	/// </summary>
	virtual protected bool getBrokenOneAtLeastWhenStart(string weakName)
	{
		return false;
	}

	private bool brokenOnceAtLeast = false;

	private float weakPointActivateTimer = 0;
	private const float kWeakPointActivateTime = 3.0f;
}
