// Free bytes on the drive that holds the app's files; the asset installer and the map screenshot check it before writing.
using System.IO;

public class StorageFreeSpace
{
	private readonly AndroidPath path_;

	public StorageFreeSpace(AndroidPath path)
	{
		path_ = path;
	}

	public long getFreeSpace()
	{
		string dir = Path.GetFullPath(path_.getDir(AndroidPath.Dir.FILES));
		return new DriveInfo(Path.GetPathRoot(dir)).AvailableFreeSpace;
	}
}
