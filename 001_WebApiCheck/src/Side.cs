/*
 * Names two opposing sides, Offense and Defense, and maps each to the other, with None for
 * anything else.
 */
using System;

public class Side
{
	public enum Type {
		None ,
		Offense ,
		Defense ,
	}

	/// <summary>
	/// 反対側の陣営を取得
	/// </summary>
	public static Type getOpposite( Type side )
	{
		switch ( side ) {
		case Type.Offense:
			return Type.Defense;
		case Type.Defense:
			return Type.Offense;
		}
		return Type.None;
	}
}
