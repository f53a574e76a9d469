public partial class CommonMonster
{
	/// <summary>
	/// Adapts a monster to MagnetManager. Position and key are read live from the monster; offense
	/// monsters register one in setup, and clear invalidates it.
	/// </summary>
	public class MagnetNode : MagnetManager.Node
	{
		private CommonMonster monster_;

		public MagnetNode(MagnetManager manager, CommonMonster monster)
			: base(manager)
		{
			monster_ = monster;
		}

		public CommonMonster getMonster()
		{
			return monster_;
		}

		public override global::UnityEngine.Vector3 getPosition()
		{
			return monster_.Position;
		}

		public override string getKey()
		{
			return monster_.MonsterId;
		}
	}
}
