// Reads a system file (cpu info, cpu clock) line by line for Configs.CpuLevel; null when it cannot be read.
using System.IO;

public static class AndroidCpu
{
	public static string[] readSystemFile(string path)
	{
		try
		{
			return File.ReadAllLines(path);
		}
		catch (IOException)
		{
			return null;
		}
		catch (System.UnauthorizedAccessException)
		{
			return null;
		}
	}
}
