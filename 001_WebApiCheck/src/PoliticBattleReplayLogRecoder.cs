// Reads a saved battle (its random seed, last frame and logs) for the monster operator to play back.
using System;
using System.Collections.Generic;
using System.IO;

public class PoliticBattleReplayLogRecoder
{
	public uint RandomSeed { get; private set; }
	public int EndFrame { get; private set; }
	public List<PoliticBattleReplayLog> Logs { get; private set; }

	public PoliticBattleReplayLogRecoder()
	{
		Logs = new List<PoliticBattleReplayLog>();
	}

	// The layout written by PoliticBattleMonsterOperator.save; false when the data is missing or broken.
	public bool loadBytes(byte[] data)
	{
		Logs.Clear();
		if (data == null || data.Length == 0)
		{
			return false;
		}
		try
		{
			using (BinaryReader r = new BinaryReader(new MemoryStream(data)))
			{
				RandomSeed = r.ReadUInt32();
				EndFrame = r.ReadInt32();
				int count = r.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					Logs.Add(PoliticBattleReplayLog.read(r));
				}
			}
			return true;
		}
		catch (Exception)
		{
			Logs.Clear();
			return false;
		}
	}
}
