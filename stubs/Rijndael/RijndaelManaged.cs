// Stand-in for .NET's RijndaelManaged, which on this runtime takes only 128-bit blocks: Rijndael with the block size
// asked for (128, 192 or 256 bits), CBC or ECB, PKCS7 or no padding, done by BouncyCastle's Rijndael engine.
using System;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

/// <summary>
/// Each CreateEncryptor or CreateDecryptor call builds a BouncyCastle cipher from the current
/// BlockSize, Mode and Padding and wraps it in a Transform.
/// </summary>
public class RijndaelManaged : IDisposable
{
	public PaddingMode Padding { get; set; }
	public CipherMode Mode { get; set; }
	public int KeySize { get; set; }
	public int BlockSize { get; set; }

	public RijndaelManaged()
	{
		Padding = PaddingMode.PKCS7;
		Mode = CipherMode.CBC;
		KeySize = 256;
		BlockSize = 128;
	}

	public ICryptoTransform CreateEncryptor(byte[] rgbKey, byte[] rgbIV) { return new Transform(cipher(true, rgbKey, rgbIV)); }
	public ICryptoTransform CreateDecryptor(byte[] rgbKey, byte[] rgbIV) { return new Transform(cipher(false, rgbKey, rgbIV)); }
	public void Dispose() { }

	BufferedBlockCipher cipher(bool encrypt, byte[] key, byte[] iv)
	{
		IBlockCipher engine = new RijndaelEngine(BlockSize);
		ICipherParameters parameters = new KeyParameter(key);
		if (Mode == CipherMode.CBC)
		{
			engine = new CbcBlockCipher(engine);
			parameters = new ParametersWithIV(parameters, iv, 0, BlockSize / 8);
		}
		else if (Mode != CipherMode.ECB)
		{
			throw new CryptographicException("unsupported mode " + Mode);
		}
		// Padding other than PKCS7 (Zeros, ANSIX923) gives none here, unlike .NET, which applies
		// it.
		BufferedBlockCipher c = Padding == PaddingMode.PKCS7 ? new PaddedBufferedBlockCipher(engine, new Pkcs7Padding()) : new BufferedBlockCipher(engine);
		c.Init(encrypt, parameters);
		return c;
	}

	class Transform : ICryptoTransform
	{
		readonly BufferedBlockCipher cipher_;
		public Transform(BufferedBlockCipher cipher) { cipher_ = cipher; }
		public int InputBlockSize { get { return cipher_.GetBlockSize(); } }
		public int OutputBlockSize { get { return cipher_.GetBlockSize(); } }
		public bool CanTransformMultipleBlocks { get { return true; } }
		public bool CanReuseTransform { get { return false; } }
		public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			return cipher_.ProcessBytes(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset);
		}
		public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
		{
			return cipher_.DoFinal(inputBuffer, inputOffset, inputCount);
		}
		public void Dispose() { }
	}
}
