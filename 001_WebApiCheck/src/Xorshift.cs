// Seeded xorshift128 random generator: the same seed gives the same sequence, so battles and replays draw alike.
public class Xorshift
{
	private uint seed_;
	private uint x_, y_, z_, w_;

	public Xorshift() : this((uint)(System.DateTime.Now.Ticks & 0xFFFFFFFF))
	{
	}

	public Xorshift(uint seed)
	{
		Seed = seed;
	}

	// The seed the sequence started from; setting it restarts the sequence.
	public uint Seed
	{
		get { return seed_; }
		set
		{
			seed_ = value;
			x_ = 123456789u;
			y_ = 362436069u;
			z_ = 521288629u;
			w_ = value ^ 88675123u;
		}
	}

	// The next raw 32-bit value.
	public uint Random
	{
		get
		{
			uint t = x_ ^ (x_ << 11);
			x_ = y_;
			y_ = z_;
			z_ = w_;
			w_ = (w_ ^ (w_ >> 19)) ^ (t ^ (t >> 8));
			return w_;
		}
	}

	// A whole number from min to max, both included; min when max is not above min.
	public int Range(int min, int max)
	{
		if (max <= min)
		{
			return min;
		}
		ulong span = (ulong)((long)max - (long)min + 1L);
		return (int)((long)min + (long)(Random % span));
	}

	// A number from min to max, both included.
	public float Range(float min, float max)
	{
		return min + (max - min) * (float)((double)Random / uint.MaxValue);
	}
}
