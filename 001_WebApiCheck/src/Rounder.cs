// Fixed-point rounding for battle state, so the same inputs give the same positions and frames on every device:
// values are kept in steps of 1/1024 (Fixed/Float convert, Cutoff drops what lies below a step).
public static class Rounder
{
	private const float scale_g = 1024f;

	// Whole steps of 1/1024, cut toward zero.
	public static int Fixed(float value)
	{
		return (int)(value * scale_g);
	}

	public static float Float(int value)
	{
		return value / scale_g;
	}

	public static float Cutoff(float value)
	{
		return Float(Fixed(value));
	}

	// Cut toward zero after moving the value epsilon away from zero, so a value just under a whole number by
	// no more than epsilon counts as that number.
	public static int ToInt(float value, float epsilon = 0f)
	{
		return (int)((0f <= value) ? value + epsilon : value - epsilon);
	}
}
