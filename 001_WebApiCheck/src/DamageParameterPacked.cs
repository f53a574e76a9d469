/// <summary>
/// ダメージパラメータ
/// </summary>
public class DamageParameterPacked
{
	/// <summary>
	/// These are slot indices into tFloat. Max is the slot count, 12, so new entries belong before
	/// it.
	/// </summary>
	public enum TFloat
	{
		BpMoveSpeed = 0,
		BpAttackWait,
		BpAttackNear,
		BpAttackFar,
		BpDamageArea,
		ApAttack,
		ApNockbackRatio,
		ApNockbackForce,
		ApCritical,
		DpDefense,
		DpNockbackRatio,
		DpNockbackForce,

		Max,
	};

	public uint hitPointLow;
	public short hitPointHigh;

	/// <summary>
	/// TFloat
	/// </summary>
	public float[] tFloat = new float[(int)TFloat.Max];

	/// <summary>
	/// These are slot indices into tByte. Max is the array length, 7, and new entries belong before
	/// it.
	/// </summary>
	public enum TByte
	{
		ApIsPenetrable = 0,
		ApAttackOption,
		DpIsInvalidCritical,
		Belong,
		BpRange,
		Et1,
		Et2,

		Max,
	};

	/// <summary>
	/// TByte
	/// </summary>
	public byte[] tByte = new byte[(int)TByte.Max];
}
