// Stand-in for the Unity engine: SystemInfo and DeviceType, describing the machine the program runs on.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum DeviceType
    {
        Desktop = 3
    }

    public static class SystemInfo
    {
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }

        public static string deviceName { get { return Environment.MachineName; } }

        public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }

        // The board's product name where the system tells it, else the processor architecture.
        public static string deviceModel
        {
            get
            {
                string name = ReadFirstLine("/sys/class/dmi/id/product_name");
                return string.IsNullOrEmpty(name) ? "PC (" + RuntimeInformation.OSArchitecture + ")" : name;
            }
        }

        // Hex SHA-1 of the machine id (or of the machine name where there is none): stable for this machine.
        public static string deviceUniqueIdentifier
        {
            get
            {
                string id = ReadFirstLine("/etc/machine-id");
                if (string.IsNullOrEmpty(id)) id = Environment.MachineName;
                using (SHA1 sha = SHA1.Create())
                {
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(id));
                    StringBuilder sb = new StringBuilder(hash.Length * 2);
                    foreach (byte b in hash) sb.Append(b.ToString("x2"));
                    return sb.ToString();
                }
            }
        }

        // Memory in megabytes that the runtime sees.
        public static int systemMemorySize
        {
            get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024L * 1024L)); }
        }

        private static string ReadFirstLine(string path)
        {
            try
            {
                if (!File.Exists(path)) return null;
                using (StreamReader r = new StreamReader(path)) { string line = r.ReadLine(); return line == null ? null : line.Trim(); }
            }
            catch (IOException) { return null; }
            catch (UnauthorizedAccessException) { return null; }
        }
    }
}
