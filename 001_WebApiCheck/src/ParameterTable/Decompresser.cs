/*
 * Inflates a zlib-compressed buffer, decodes it as UTF-8 JSON and returns its top-level array as
 * strings.
 */
using System.Collections;
using System.IO;
using System.Text;

namespace ParameterTable
{
	internal static class Decompresser
	{
		public static string[] getKeys( byte[] buffer )
		{
			MemoryStream mssrc = new MemoryStream( buffer );

			MemoryStream msdst = new MemoryStream();

			// Passing true leaves mssrc open after the zlib stream is disposed, so it is closed
			// explicitly below.
			using ( Ionic.Zlib.ZlibStream sw = new Ionic.Zlib.ZlibStream( mssrc, Ionic.Zlib.CompressionMode.Decompress, true ) )
			{
				byte[] workbuffer = new byte[ 2048 ];
				int n = 0;
				while ( 0 < ( n = sw.Read( workbuffer, 0, workbuffer.Length ) ) )
				{
					msdst.Write( workbuffer, 0, n );
				}
				msdst.Flush();
				workbuffer = null;
			}

			byte[] bufdst = msdst.ToArray();

			mssrc.Close();
			msdst.Close();
			string jsontext = ASCIIEncoding.UTF8.GetString( bufdst );
			ArrayList rootdict = MiniJSON.JsonDecode( jsontext ) as ArrayList;

			// A non-array JSON root leaves rootdict null and throws. Non-string elements make
			// ToArray throw.
			return rootdict.ToArray( typeof( string ) ) as string[];
		}
	}
}
