/// <summary>
/// Attacks the remembered revenge target by moving it into the assault target, clearing it, then
/// running the shared attack setup.
/// </summary>
public class CommonRevengeState : CommonAttackState
{
	public CommonRevengeState( CommonMonster monster ) : base( monster )
	{
	}

	protected override void enter()
	{
		monster_.AILogic.AssaultTarget.watch( monster_.AILogic.RevengeTarget.Target, monster_.AILogic.RevengeTarget.TargetPointId );
		monster_.AILogic.RevengeTarget.unwatch();

		// 攻撃対象確定後の初期化処理を通常攻撃と共通化させたい為、サブルーチンコールする
		base.enter();
	}
}
