/*
 * Has no checks of its own and is used by Root.checkSimple.
 */
namespace WebApiCheck.Checkers {
	public class SimpleChecker : IChecker
	{
		public SimpleChecker() {}

		public void load() {}

		public void check( CheckedResult cr ) {}
	}

}
