// MD5 of a name's UTF-8 bytes as 32 lower-case hex digits: the key of the asset and table file lists and the stored file names.
using System.Text;

public static class MD5
{
	public static string Compute(string text)
	{
		byte[] hash;
		using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
		{
			hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
		}
		StringBuilder builder = new StringBuilder(hash.Length * 2);
		foreach (byte b in hash)
		{
			builder.Append(b.ToString("x2"));
		}
		return builder.ToString();
	}
}
