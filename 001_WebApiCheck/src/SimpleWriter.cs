using System;
using System.IO;

/// <summary>
/// セーブデータ入出力クラス
/// </summary>
public static class SimpleWriter
{
	/// <summary>
	/// ファイルに文字列として保存
	/// </summary>
	/// <returns>
	/// 成功:true, 失敗:false.
	/// </returns>
	public static bool saveText(string path, string buffer)
	{
		bool isOk = false;

		// Every exception, including a missing directory or a null path, is swallowed and reported
		// only as false.
		try
		{
			// Overwrites any existing file in full; a partial write after an error can leave a
			// truncated file.
			File.WriteAllText(path, buffer);
			isOk = true;
		}
		catch (Exception)
		{
		}
		return isOk;
	}

	/// <summary>
	/// ファイルにバイナリデータを保存
	/// </summary>
	/// <returns>
	/// 成功:true, 失敗:false.
	/// </returns>
	public static bool saveBinary(string path, byte[] buffer)
	{
		bool isOk = false;

		try
		{
			File.WriteAllBytes(path, buffer);
			isOk = true;
		}
		catch (Exception)
		{
		}
		return isOk;
	}
}
