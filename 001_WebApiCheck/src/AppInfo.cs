// The app's version, as the support screen reports it (Configs.AppVer).
public static class AppInfo
{
	public static System.Version Version { get { return new System.Version(ServiceLocator<Configs>.Instance.AppVer); } }
}
