// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320) of a name's UTF-8 bytes: the hash the tables and asset registers key by.
using System.Text;

public static class CRC32
{
	private static readonly uint[] table_g = makeTable();

	private static uint[] makeTable()
	{
		uint[] table = new uint[256];
		for (uint n = 0; n < 256; ++n)
		{
			uint c = n;
			for (int k = 0; k < 8; ++k)
			{
				c = ((c & 1) != 0) ? (0xEDB88320u ^ (c >> 1)) : (c >> 1);
			}
			table[n] = c;
		}
		return table;
	}

	private static uint Compute(byte[] bytes)
	{
		uint crc = 0xFFFFFFFFu;
		for (int i = 0; i < bytes.Length; ++i)
		{
			crc = table_g[(crc ^ bytes[i]) & 0xFF] ^ (crc >> 8);
		}
		return crc ^ 0xFFFFFFFFu;
	}

	public static uint Compute(string text)
	{
		return Compute(Encoding.UTF8.GetBytes(text));
	}
}
