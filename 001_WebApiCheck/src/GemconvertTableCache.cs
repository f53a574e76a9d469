/*
 * Converts a value such as a resource amount or a number of seconds into a gem cost, using
 * piecewise ranges from the gem conversion table. The constructor loads every row once, groups the
 * rows by target type and sorts each group by lower bound. toGem then picks the range for a value
 * with getRecord and interpolates inside it.
 */
using System;
using System.Collections.Generic;

public class GemconvertTableCache
{
	public static GemconvertTableCache Instance
	{
		get
		{
			return Singleton<GemconvertTableCache>.Instance;
		}
	}

	private static int compareRecord(GemconvertTableCache.Record a, GemconvertTableCache.Record b)
	{
		return (int)(a.valueMin_ - b.valueMin_);
	}

	public int toGem(GemconvertTableCache.TargetTypeIds typeId, double value)
	{
		GemconvertTableCache.Record record = this.getRecord(typeId, value);
		// Gems rise by one for every d_ units above the range start and are rounded up: with
		// valueMin_ 100, d_ 50 and gemMin_ 2, a value of 175 gives 75 / 50 + 2 = 3.5, which
		// becomes 4.
		int gem = (int)Math.Ceiling((value - (double)record.valueMin_) / record.d_ + (double)record.gemMin_);
		return gem;
	}

	private GemconvertTableCache.Record getRecord(GemconvertTableCache.TargetTypeIds typeId, double value)
	{
		// A type with no rows throws KeyNotFoundException here.
		List<GemconvertTableCache.Record> list = this.dict_[typeId];
		// Scanning the ascending list from the end returns the range with the highest start not
		// above value; a value below every start falls back to the first range.
		for (int i = list.Count - 1; 0 <= i; i--)
		{
			GemconvertTableCache.Record record = list[i];
			if (record.valueMin_ <= value)
			{
				return record;
			}
		}
		return list[0];
	}

	public GemconvertTableCache()
	{
		Gem_convertTableAccessor instance = Singleton<Gem_convertTableAccessor>.Instance;
		Dictionary<GemconvertTableCache.TargetTypeIds, List<GemconvertTableCache.Record>> dictionary = new Dictionary<GemconvertTableCache.TargetTypeIds, List<GemconvertTableCache.Record>>();
		foreach (string key in instance.Keys)
		{
			GemconvertTableCache.Record record = new GemconvertTableCache.Record();
			record.load(key);
			List<GemconvertTableCache.Record> recordsOfType;
			if (!dictionary.TryGetValue(record.targetTypeId_, out recordsOfType))
			{
				recordsOfType = new List<GemconvertTableCache.Record>();
				dictionary[record.targetTypeId_] = recordsOfType;
			}
			recordsOfType.Add(record);
		}
		foreach (List<GemconvertTableCache.Record> records in dictionary.Values)
		{
			records.Sort(new Comparison<GemconvertTableCache.Record>(GemconvertTableCache.compareRecord));
		}
		this.dict_ = dictionary;
	}

	private Dictionary<GemconvertTableCache.TargetTypeIds, List<GemconvertTableCache.Record>> dict_;

	private class Record
	{
		public void load(string key)
		{
			Gem_convertTableAccessor instance = Singleton<Gem_convertTableAccessor>.Instance;
			this.key_ = key;
			this.targetTypeId_ = (GemconvertTableCache.TargetTypeIds)instance.getTarget_type_id(key);
			this.valueMin_ = instance.getValue_min(key);
			this.valueMax_ = instance.getValue_max(key);
			this.gemMin_ = instance.getGem_min(key);
			this.gemMax_ = instance.getGem_max(key);
			this.d_ = instance.getD(key);
		}

		public string key_;

		public GemconvertTableCache.TargetTypeIds targetTypeId_;

		public float valueMin_;

		public float valueMax_;

		public float gemMin_;

		public float gemMax_;

		public double d_;
	}

	public enum TargetTypeIds
	{
		Resource = 1,
		Seconds,
		Gran,
		SecondsToGran
	}
}
