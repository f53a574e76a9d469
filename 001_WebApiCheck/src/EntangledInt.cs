// An int kept in memory as two differently masked copies; a read that finds them disagreeing (memory edited
// from outside) clears Validate, which HudMain's memory check reads.
public class EntangledInt
{
	private static bool valid_g = true;
	private static readonly System.Random keySource_g = new System.Random();

	private int key_;
	private int masked_;
	private int inverted_;

	public EntangledInt() : this(0)
	{
	}

	public EntangledInt(int value)
	{
		Value = value;
	}

	public static bool Validate
	{
		get { return valid_g; }
	}

	public int Value
	{
		get
		{
			int value = masked_ ^ key_;
			if (~(inverted_ ^ key_) != value)
			{
				valid_g = false;
			}
			return value;
		}
		set
		{
			lock (keySource_g)
			{
				key_ = keySource_g.Next(int.MinValue, int.MaxValue);
			}
			masked_ = value ^ key_;
			inverted_ = ~value ^ key_;
		}
	}
}
