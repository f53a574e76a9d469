// A WebApiCheck checker: Root.check runs its check on the server reply after the error_reason and 404 tests.
namespace WebApiCheck
{
	public interface IChecker
	{
		void check(CheckedResult cr);
	}
}
