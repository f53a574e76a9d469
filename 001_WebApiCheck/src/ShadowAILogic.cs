/// <summary>
/// Lets a monster shadow an origin monster: each update destroys it when the origin watcher is
/// invalid or the origin's DoppelgangerData is unavailable, raises a paralyze signal while the
/// origin is paralyzed, and restores following of the origin before the base update. While
/// following, its speed copies the followed monster's, times 1.25 when no guide is active.
/// </summary>
public class ShadowAILogic : CommonAILogic
{
	public ShadowAILogic(CommonMonster monster) : base(monster)
	{
		OriginTarget = new PoliticTargetPointWatcher();
	}

	public PoliticTargetPointWatcher OriginTarget { get; set; }

	public override float getMoveSpeedPerFrame()
	{
		float moveSpeed = 0;
		if (isAvailableFollowTarget())
		{
			CommonMonster followTarget = FollowTarget.Target as CommonMonster;
			moveSpeed = followTarget.AILogic.getMoveSpeedPerFrame();

			/* スピードチェンジ発動中かつ移動先指定(ガイド)がないとき */
			if (!monster_.GuideState.IsWorking)
			{
				moveSpeed *= 1.25f; //スピードチェンジ * 1.25倍
			}
		}
		else
		{
			moveSpeed = base.getMoveSpeedPerFrame();
		}
		return moveSpeed;
	}

	public override void update()
	{
		if (!isAvailableTargetPoint(OriginTarget, false))
		{
			ForcedDestructSignal = true;
			return;
		}

		CommonMonster originTarget = OriginTarget.Target as CommonMonster;
		if (!originTarget.DoppelgangerData.isAvailable())
		{
			ForcedDestructSignal = true;
			return;
		}

		if (originTarget.ParalyzeState.IsWorking)
		{
			ForcedParalyzeSignal = true;
		}

		if (!isAvailableFollowTarget())
		{
			setFollowTarget(OriginTarget, false);
		}

		base.update();
	}
}
