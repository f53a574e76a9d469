// ---------------------------------------------
// TimeFuncs.cs
// 時間用ユーティリティクラス
// ---------------------------------------------
using UnityEngine;
using System;

public class TimeFuncs
{
	// ---------------------------------------------
	// タイムスタンプ(秒)を指定のフォーマットの表示文字に変換する
	public static string convEpochToDateStr( double epockTime, string outFormat )
	{
		// outFormat is a standard DateTime format string applied to the UTC+9 wall-clock time.
		return convEpochToDate( epockTime ).ToString( outFormat );
	}
	
	// ---------------------------------------------
	// epockTime を日付のDateTimeに変換する
	public static DateTime convEpochToDate( double epockTime )
	{
		DateTime returnTime = new DateTime( 1970, 1, 1, 0, 0, 0, 0 );
		// Adding nine hours to the epoch makes the result UTC+9 wall-clock time with an
		// unspecified kind; an input of 0 gives 09:00 on the epoch day.
		returnTime = returnTime.AddHours( 9.0 );	// JST(japan-std-time) = UTC + 9 Hours
		return returnTime.AddSeconds( epockTime );
	}
	
	// ---------------------------------------------
	// 指定日付を秒に変換する
	public static double convDateToEpoch( int year, int month, int day, int hour, int minute, int sec )
	{
		DateTime initTime = new DateTime( 1970, 1, 1, 0, 0, 0, 0 );
		initTime = initTime.AddHours( 9.0 );	// JST(japan-std-time) = UTC + 9 Hours
		DateTime target = new DateTime( year, month, day, hour, minute, sec, 0 );
		// Ticks are 100 ns units, so dividing by 10^7 gives seconds. The target is read as UTC+9
		// wall-clock time, which makes this the inverse of convEpochToDate.
		return ( target.Ticks - initTime.Ticks ) / 10000000.0;
	}
}
