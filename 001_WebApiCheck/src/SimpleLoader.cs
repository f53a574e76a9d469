using System;
using System.IO;
using System.Threading;
using UnityEngine;

/// <summary>
/// ファイルローダー.
/// </summary>
public static class SimpleLoader
{
	/// <summary>
	/// 同期的にロードを行う.
	/// </summary>
	/// <param name='path'>
	/// ロード対象のパス（.../StreamingAssets/XXX）
	/// </param>
	public static WWW loadWWW(string path)
	{
		string url = path;
		WWW www = new WWW(url);
		// Blocks the calling thread, polling about every 16 ms, until the request is done.
		// Run on the main thread, this freezes the frame for the whole download; an
		// error also ends the wait.
		while (!www.isDone)
		{
			Thread.Sleep(16);
		}
		// Always returns the object even when the load failed; callers check for null, which never
		// happens here, so they must also check its error to detect a failed load.
		return www;
	}
	
	/// <summary>
	/// Textファイルをロードして文字列バッファとして返す
	/// </summary>
	/// <param name='path'>
	/// ロード対象のパス（.../StreamingAssets/XXX）
	/// </param>
	/// <returns>
	/// ファイルがない場合にはnull
	/// </returns>
	public static string loadTextFile(string path)
	{
		// A missing file yields null rather than an exception; read errors such as access denied
		// still throw.
		if (!File.Exists(path))
		{
			return null;
		}
		return File.ReadAllText(path);
	}

	/// <summary>
	/// Binaryファイルをロードてしてバイナリバッファとして返す
	/// </summary>
	/// <param name='path'>
	/// ロード対象のパス（.../StreamingAssets/XXX）
	/// </param>
	/// <returns>
	/// ファイルがない場合にはnull
	/// </returns>
	public static byte[] loadBinaryFile(string path)
	{
		if (!File.Exists(path))
		{
			return null;
		}
		return File.ReadAllBytes(path);
	}

	/// <summary>
	/// Textファイルをロードして文字列バッファとして返す
	/// </summary>
	/// <param name='path'>
	/// ロード対象のパス（.../StreamingAssets/XXX）
	/// </param>
	/// <returns>
	/// ファイルがない場合にはnull
	/// </returns>
	public static string loadTextWWW(string path)
	{
		WWW www = loadWWW(path);
		if (null == www)
		{
			return null;
		}
		if (!string.IsNullOrEmpty(www.error))
		{
			www.Dispose();
			return null;
		}
		string buffer = www.text;
		// Read the result before disposing; the data is not available from the object afterwards.
		www.Dispose();
		return buffer;
	}

	/// <summary>
	/// Binaryファイルをロードてしてバイナリバッファとして返す
	/// </summary>
	/// <param name='path'>
	/// ロード対象のパス（.../StreamingAssets/XXX）
	/// </param>
	/// <returns>
	/// ファイルがない場合にはnull
	/// </returns>
	public static byte[] loadBinary(string path)
	{
		WWW www = loadWWW(path);
		if (null == www)
		{
			return null;
		}
		if (!string.IsNullOrEmpty(www.error))
		{
			www.Dispose();
			return null;
		}
		byte[] buffer = www.bytes;
		www.Dispose();
		return buffer;
	}

	/// <summary>
	/// 同期でテクスチャーデータをロードする.
	/// </summary>
	/// <param name='path'>
	/// ロード対象のパス（.../StreamingAssets/XXX）
	/// </param>
	public static Texture2D loadTexture(string path)
	{
		WWW www = loadWWW(path);
		if (null == www)
		{
			return null;
		}
		// The texture is taken before Dispose and outlives it, so the caller owns it and must
		// destroy it when it is done.
		Texture2D texture = www.texture;
		www.Dispose();
		return texture;
	}

	/// <summary>
	/// ファイル、もしくはURLパスからロードしてストリングバッファを返す.
	/// </summary>
	/// <returns>
	/// ファイルロードならばロードしたテキスト.
	/// URLならばロードしたテキスト.
	/// </returns>
	public static string loadTextEx(string path)
	{
		return (path.Contains("://")) ? loadTextWWW(path) : loadTextFile(path);
	}
}
