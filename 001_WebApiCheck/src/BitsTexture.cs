// A one-bit mask (the stage's shadow collision frames): width and height as little-endian 32-bit ints, then the bits row by row, lowest bit first; read at normalised (u, v).
using System;
using System.Collections;

public class BitsTexture
{
	private int width_;
	private int height_;
	private BitArray bits_;

	public BitsTexture(byte[] bytes)
	{
		if (bytes == null || bytes.Length < 8)
		{
			bits_ = new BitArray(0);
			return;
		}
		width_ = BitConverter.ToInt32(bytes, 0);
		height_ = BitConverter.ToInt32(bytes, 4);
		byte[] body = new byte[bytes.Length - 8];
		Array.Copy(bytes, 8, body, 0, body.Length);
		bits_ = new BitArray(body);
	}

	public bool this[float u, float v]
	{
		get
		{
			if (width_ <= 0 || height_ <= 0)
			{
				return false;
			}
			int x = Math.Min(width_ - 1, Math.Max(0, (int)(u * width_)));
			int y = Math.Min(height_ - 1, Math.Max(0, (int)(v * height_)));
			int index = y * width_ + x;
			return index < bits_.Length && bits_[index];
		}
	}

	public void clear()
	{
		width_ = 0;
		height_ = 0;
		bits_ = new BitArray(0);
	}
}
