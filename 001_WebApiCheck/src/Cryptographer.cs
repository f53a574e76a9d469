// Request signature: WebApiClient sends, with each request body, a hash of "/" + api + body that the server checks (lowercase hex SHA-256 of the UTF-8 text).
using System.Security.Cryptography;
using System.Text;

public static class Cryptographer
{
	public static string ComputeHash(string text)
	{
		using (SHA256 sha = SHA256.Create()) {
			byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
			StringBuilder hex = new StringBuilder(hash.Length * 2);
			foreach (byte b in hash) {
				hex.Append(b.ToString("x2"));
			}
			return hex.ToString();
		}
	}
}
