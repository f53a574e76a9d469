// The installed package's version name, which Configs gives as the bundle version; the package is this build, so it is the app version.
public class AndroidPackageInfo
{
	public string VersionName { get { return ServiceLocator<Configs>.Instance.AppVer; } }
}
