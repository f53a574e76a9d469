// The build's source revision that login sends to the server; the client revision Configs.setup names.
namespace Rev.Android
{
	public static class Revision
	{
		public static readonly string name_g = "20652";
	}
}
