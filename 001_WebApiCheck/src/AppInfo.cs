// The app's version, as the support screen reports it: the text of Configs.AppVer (which may be empty).
public static class AppInfo
{
	public static string Version { get { return ServiceLocator<Configs>.Instance.AppVer; } }
}
