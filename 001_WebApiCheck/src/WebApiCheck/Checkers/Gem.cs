/*
 * Declares a checker whose load and check do nothing, so a reply passes unless the common checks
 * in Root.check fail, plus three subclasses that only get their own error codes.
 */
namespace WebApiCheck.Checkers {
	public class GemChecker : IChecker
	{
		private const string key_resources_g = "resources";

		public GemChecker() {}

		public void load() {}

		public void check( CheckedResult cr ) {}
	}

	public class AnimaUpgradeFinishChecker : GemChecker
	{
		public AnimaUpgradeFinishChecker() {}
	}

	public class AnimaChargeFinishChecker : GemChecker
	{
		public AnimaChargeFinishChecker() {}
	}

	public class DragonUpgradeSkillFinishChecker : GemChecker
	{
		public DragonUpgradeSkillFinishChecker() {}
	}
}
