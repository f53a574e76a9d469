/*
 * Holds fixed-point and variable-length integer helpers. FtoI scales a float by 10000 and floors
 * it; ItoF divides back, so 1.23456 becomes 12345 and then 1.2345. storeVInt writes 1 to 4 bytes,
 * each carrying 7 data bits and a high continuation bit, and returns the count; loadVInt reads
 * that layout.
 */
using System;
using UnityEngine;

public class NestPhotonStructUtil
{
	public enum Boss4StateA {
		FirstBarrier = 0,
		AttackWithoutTotems,
		AttackWithTotems, 
		Down
	}
	
	public static int FtoI( float f )
	{
		int i;
		
		// Floor rounds toward negative infinity, so -0.00001 gives -1 rather than 0.
		i = (int)Math.Floor(f*10000);
		return i;
	}
	
	public static float ItoF( int i )
	{
		float f;
		
		f = (float)i/10000;
		
		return f;
	}
	
	/// <summary>
	/// Returns only the value, so the caller must work out how many bytes were read.
	/// </summary>
	public static uint loadVInt(ref byte[] byteStream, int srcOffset) {
		uint ret = byteStream[srcOffset];
		
		if ( (ret & 0x80) != 0 ) {
			ret &= 0x07F;
			uint byte1 = byteStream[srcOffset+1];
			if ( (byte1 & 0x80) != 0 ) {
				byte1 &= 0x07F;
				uint byte2 = byteStream[srcOffset+2];
				if ( (byte2 & 0x80) != 0 ) {
					byte2 &= 0x07F;
					uint byte3 = byteStream[srcOffset+3];
					if ( (byte3 & 0x80) != 0 ) {
						// In the fourth byte the high bit is not a continuation; it sets the
						// result's top four bits.
						ret |= 0xF0000000;
					}
					ret |= byte3 << 21;
				}
				ret |= byte2 << 14;
			}
			ret |= byte1 << 7;
		}
		return ret;
	}
	
	public static int storeVInt(uint value, ref byte[] byteStream, int dstOffset) {
		int numBytes = 0; 
		
		uint byte0 = (value >> 0) & 0x07f;
		uint byte1 = (value >> 7) & 0x07f;
		uint byte2 = (value >> 14) & 0x07f;
		uint byte3 = (value >> 21) & 0x07f;
		
		// 1 byte, 7 bits: 0xxxxxxx
		if (value <= 0x7F) {
			byteStream[dstOffset] = (byte)(byte0);
			return 1;
		}

		// 2 bytes, 14 bits: 1xxxxxxx 0xxxxxxx
		if (value <= 0x3FFF) {
			byteStream[dstOffset] = (byte)(byte0 | 0x80);
			byteStream[dstOffset+1] = (byte)(byte1);
			return 2;
		}
		
		// 3 bytes, 21 bits: 1xxxxxxx 1xxxxxxx 0xxxxxxx
		if (value <= 0x1FFFFF) {
			byteStream[dstOffset] = (byte)(byte0 | 0x80);
			byteStream[dstOffset+1] = (byte)(byte1 | 0x80);
			byteStream[dstOffset+2] = (byte)(byte2);
			return 3;
		}

		// 4 bytes, 32bits: 1xxxxxxx 1xxxxxxx 1xxxxxxx yxxxxxxx
		byteStream[dstOffset] = (byte)(byte0 | 0x80);
		byteStream[dstOffset+1] = (byte)(byte1 | 0x80);
		byteStream[dstOffset+2] = (byte)(byte2 | 0x80);
		// Bits 21–27 go in the low seven bits, and bit 31 of value goes in the high bit.
		byteStream[dstOffset+3] = (byte)(byte3 | ((value >> 24)& 0x80));
		
		return 4;
	}
}
