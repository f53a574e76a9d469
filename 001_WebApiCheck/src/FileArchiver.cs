/*
 * Packs the files that sit directly in one directory into a single binary archive, and reads such
 * an archive back from a byte array. CreateArchiveFile lists the files and passes each path
 * through the optional filter. It then writes the header, zero padding, each file's bytes followed
 * by its own padding, the concatenated UTF-8 file names, and last the table of per-file records.
 * GetPaddingSize sizes every pad so that each data block starts on a multiple of the alignment.
 * Accessor reverses this: it reads the header at offset 0, the record table at fileInfosOffset,
 * and then each name.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.InteropServices;
/// <summary>
/// 指定ディレクトリ以下のファイルをアーカイブにまとめる
/// 今回はAssetBundleのパッチ配布を前提に作成したので、アセットバンドル名を指定のディレクトリに作成し、このツールを使用するとスムーズです。
/// </summary>
public class FileArchiver
{
	/// <summary>
	/// ヘッダ構造体 
	/// </summary>
	public struct FileHeader
	{
		/// <summary>
		/// The header is seven uint fields, 28 bytes in all; Write and the byte-array constructor
		/// both follow this declared order, so the order of the fields is the file format.
		/// </summary>
		public uint fileNum;			// ファイル数
		public uint alignment;			// アライメント(byte)
		public uint pathStringSize;		// パス文字列サイズ
		
		/// <summary>
		/// These are the zero bytes after the 28-byte header that let the first file start aligned;
		/// with alignment 16 this is 4, which makes bytesOffset 32.
		/// </summary>
		public uint headerPadSize;		// ヘッダ直後に挿入するパディングのサイズ
		public uint bytesOffset;		// バイナリ配備開始位置へのオフセット
		public uint stringsOffset;		// パス文字列配備位置へのオフセット
		public uint fileInfosOffset;	// ファイル情報配備位置へのオフセット

		/// <summary>
		/// Decodes the header from the 28 bytes starting at offset, at the same byte positions that
		/// Write emits the fields in.
		/// </summary>
		public FileHeader (byte[] archiveData, int offset = 0)
		{
			fileNum			= BitConverter.ToUInt32 (archiveData, offset);
			alignment		= BitConverter.ToUInt32 (archiveData, offset + 4);
			pathStringSize	= BitConverter.ToUInt32 (archiveData, offset + 8);

			headerPadSize	= BitConverter.ToUInt32 (archiveData, offset + 12);
			bytesOffset		= BitConverter.ToUInt32 (archiveData, offset + 16);
			stringsOffset	= BitConverter.ToUInt32 (archiveData, offset + 20);
			fileInfosOffset	= BitConverter.ToUInt32 (archiveData, offset + 24);
		}

		public string ToString ()
		{
			string ret = "";
			ret += "fileNum : " + fileNum + " ";
			ret += "alignment : " + alignment + " ";
			ret += "pathStringSize : " + pathStringSize + " ";
			ret += "headerPadSize : " + headerPadSize + " ";
			ret += "bytesOffset : " + bytesOffset + " ";
            ret += "stringsOffset : " + stringsOffset + " ";
            ret += "fileInfosOffset : " + fileInfosOffset;
			return ret;
		}

		public void Write (BinaryWriter writer)
		{
			writer.Write (fileNum);
			writer.Write (alignment);
			writer.Write (pathStringSize);
			writer.Write (headerPadSize);
			writer.Write (bytesOffset);
			writer.Write (stringsOffset);
			writer.Write (fileInfosOffset);
		}
	};

	/// <summary>
	/// ファイル情報構造体.
	/// </summary>
	public struct FileInfo
	{
		/// <summary>
		/// Each record is five uint fields, 20 bytes, which is the stride Accessor uses to walk the
		/// record table.
		/// </summary>
		public uint dataByteOffset;		// 生データ開始位置へのオフセット
		public uint dataByteSize;		// 生データサイズ
		public uint dataBytePadSize;	// 生データの後に挿入するパディングのサイズ
		/// <summary>
		/// This is an absolute position in the archive: CreateArchiveFile first stores the position
		/// inside the names buffer and later adds stringsOffset.
		/// </summary>
		public uint nameStringOffset;	// ファイルパス文字列開始位置へのオフセット
		public uint nameStringSize;		// ファイルパス文字列のサイズ

		public FileInfo (byte[] archiveData, int offset)
		{
			dataByteOffset	= BitConverter.ToUInt32 (archiveData, offset);
			dataByteSize	= BitConverter.ToUInt32 (archiveData, offset + 4);
			dataBytePadSize	= BitConverter.ToUInt32 (archiveData, offset + 8);
			nameStringOffset= BitConverter.ToUInt32 (archiveData, offset + 12);
			nameStringSize	= BitConverter.ToUInt32 (archiveData, offset + 16);
		}

		public string ToString ()
		{
			string ret = "";
			ret += "dataByteOffset : " + dataByteOffset + " ";
			ret += "dataByteSize : " + dataByteSize + " ";
            ret += "dataBytePadSize : " + dataBytePadSize + " ";
            ret += "nameStringOffset : " + nameStringOffset + " ";
            ret += "nameStringSize : " + nameStringSize;
			return ret;
		}

		public void Write (BinaryWriter writer)
		{
			writer.Write (dataByteOffset);
			writer.Write (dataByteSize);
			writer.Write (dataBytePadSize);
			writer.Write (nameStringOffset);
			writer.Write (nameStringSize);
		}
		
	};

	/// <summary>
	/// アーカイブアクセッサ
	/// </summary>
	public class Accessor
	{
		public FileHeader			header = new FileHeader ();
		public List<FileInfo>		infos = new List<FileInfo> ();
		public List<string>			names = new List<string> ();
		
		/// <summary>
		/// Parses the record table and the names at once; file contents stay in archiveData and are
		/// found through infos[i].dataByteOffset and dataByteSize.
		/// </summary>
		public Accessor (byte[] archiveData)
		{
			// ヘッダ
			header = new FileHeader (archiveData);
			
			// ファイル情報
			var infosPos = (int)header.fileInfosOffset;
			// Marshal.SizeOf of the five-uint struct is 20, the distance between consecutive
			// records.
			var infoSize = Marshal.SizeOf (new FileInfo ());
			for (int i = 0; i < header.fileNum; i ++, infosPos += infoSize) {
				infos.Add (new FileInfo (archiveData, infosPos));
			}

			// パス文字列
			for (int i = 0; i < header.fileNum; i ++) {
				// names[i] pairs with infos[i]; names are stored with no separator, so the size in
				// each record is the only boundary between them.
				names.Add (System.Text.Encoding.UTF8.GetString (archiveData, (int)infos [i].nameStringOffset, (int)infos [i].nameStringSize));
			}
		}
	};
	
	// アーカイブ対象かどうかを判定するデリゲート
	public delegate bool IsArchiveTarget (string filePath);
	
	/// <summary>
	/// ディレクトリ内のファイルをアーカイブにして出力
	/// </summary>
	/// <param name="inputDir">指定ディレクトリ以下にあるファイル群を対象となる.</param>
	/// <param name="outputDir">出力パス.</param>
	/// <param name="isArchiveTarget">アーカイブすべきものか.</param>
	/// <param name="alignment">アーカイブ内ファイルのアライメント.</param>
	/// <param name="outputFileName">出力するアーカイブファイルの名前を.</param>
	public static int CreateArchiveFile (string inputDir, string outputDir, IsArchiveTarget isArchiveTarget = null,
	                            uint alignment = 4 /* bytes */, string outputFileName = "")
	{
		var header = new FileHeader ();
		var stringsBuff = string.Empty;
		var sysPathList = new List<string> ();

		header.pathStringSize = 0;
		header.alignment = alignment;
		
		// サイズを取得しつつパス情報をまとめる
		List<FileInfo> infos = new List<FileInfo> ();
		// The default search lists only files directly inside inputDir; files in subdirectories
		// are not included.
		string[] paths = Directory.GetFiles (inputDir, "*");
		foreach (var path in paths) {
			// With a null filter, every listed file is archived.
			if ((isArchiveTarget != null) && !isArchiveTarget (path)) {
				continue;
			}
			// sysPathList and infos grow together, so index i in one matches index i in the other
			// when the file data is copied later.
			sysPathList.Add (path);
			
			System.IO.FileInfo sysInfo = new System.IO.FileInfo (path);
			FileInfo info = new FileInfo ();

			var fileName = System.IO.Path.GetFileName (path);			
			info.dataByteSize		= (uint)sysInfo.Length;
			info.nameStringSize		= (uint)System.Text.Encoding.UTF8.GetByteCount (fileName);
			// This is the byte offset inside the names buffer, measured before this name is
			// appended; after names of 5 and 7 bytes, the third name gets 12.
			info.nameStringOffset	= (uint)System.Text.Encoding.UTF8.GetByteCount (stringsBuff);
			
			stringsBuff += fileName;
			
			infos.Add (info);
		}
		header.fileNum = (uint)infos.Count;
		
		// オフセットを割り出して行く
		uint offsetPos = 0;
		var headerSize = (uint)Marshal.SizeOf (new FileHeader ());
		header.headerPadSize = GetPaddingSize (headerSize, alignment);		
		header.bytesOffset = headerSize + header.headerPadSize;
		offsetPos = header.bytesOffset;
		// Data blocks are placed back to back from bytesOffset; with alignment 4 and bytesOffset
		// 28, a 30-byte file gets 2 pad bytes, so the next block starts at 60.
		for (int i = 0; i < infos.Count; i ++) {
			var info = infos [i];
			info.dataByteOffset = offsetPos;
			info.dataBytePadSize = GetPaddingSize (info.dataByteSize, alignment);
			infos [i] = info;
			offsetPos += info.dataByteSize + info.dataBytePadSize;
		}
		// The names buffer follows the last padded data block, and the loop below shifts each
		// buffer-relative nameStringOffset into an archive position.
		header.stringsOffset = offsetPos;
		for (int i = 0; i < infos.Count; i ++) {
			var info = infos [i];
			info.nameStringOffset += header.stringsOffset;
			infos [i] = info;
		}
		// The names buffer gets no padding, so the record table starts right after its last byte.
		offsetPos += (uint)System.Text.Encoding.UTF8.GetByteCount (stringsBuff);		
		header.fileInfosOffset = offsetPos;
		
		// ファイルの書き込み
		string fileName_ = outputFileName;
		// The default name is the last part of inputDir plus .pac.bytes, so a directory named
		// Patch gives Patch.pac.bytes.
		if (fileName_ == string.Empty) {
			fileName_ = System.IO.Path.GetFileName (inputDir) + ".pac" + ".bytes";
		}
        // FileMode.Create replaces any existing file of that name; the writes below must follow
        // the layout computed above for the stored offsets to hold.
        using (var writer = new BinaryWriter (File.Open (outputDir + "/" + fileName_, FileMode.Create))) {
			header.Write (writer);
			writePadding (writer, header.headerPadSize);
			for (int i = 0; i < infos.Count; i ++) {
				var info = infos [i];
				using (var dataByte = new BinaryReader (File.Open (sysPathList [i], FileMode.Open))) {
					// Reads the size that was recorded when the directory was scanned.
					writer.Write (dataByte.ReadBytes ((int)info.dataByteSize));
					writePadding (writer, info.dataBytePadSize);
				}
			}
			// The names are written first and the records after them, matching stringsOffset and
			// fileInfosOffset.
			writer.Write (System.Text.Encoding.UTF8.GetBytes (stringsBuff));
			infos.ForEach (delegate (FileInfo info) {
				info.Write (writer);
			});
		}
		
        // Returns 0 when it finishes; I/O failures come out as exceptions instead.
        return 0;
	}
	
	/// <summary>
	/// 指定のサイズをアライメント数値に基づいて適正なパディングサイズを計算する
	/// </summary>
	/// <returns>The padding size.</returns>
	/// <param name="srcSize">計算を行うオリジナルのサイズ.</param>
	/// <param name="alignment">アライメントの値.</param>
	public static uint GetPaddingSize (uint srcSize, uint alignment)
	{
		// Gives the distance to the next multiple of alignment: srcSize 30 with alignment 4 gives
		// (7+1)*4-30 = 2, while an exact multiple or an alignment of 0 gives 0.
		return (uint)((alignment > 0) && (srcSize % alignment > 0) ? ((((int)(srcSize / alignment)) + 1) * alignment) - srcSize : 0);
	}
	
	/// <summary>
	/// ファイル名を拡張子を外した「アセット名」に変換する（ASB用に）
	/// </summary>
	/// <returns>The asset name.</returns>
	/// <param name="name">ファイル名.</param>
	public static string toAssetName (string name)
	{
		// Removes one trailing .bytes, so Patch.pac.bytes becomes Patch.pac; other names are
		// returned unchanged.
		return name.EndsWith (".bytes") ? name.Remove (name.Length - ".bytes".Length, ".bytes".Length) : name;
	}

	/// <summary>
	/// Writes size zero bytes one at a time; a size of 0 writes nothing.
	/// </summary>
	private static void writePadding (BinaryWriter writer, uint size)
	{
		byte val = 0;
		for (int i = 0; i < size; i ++) {
			writer.Write (val);
		}
	}
};
