// Marks a HUD part that slides in and out by its legacy Animation, and tells when such an animation has reached its end.
using UnityEngine;

[RequireComponent(typeof(Animation))]
public class HudPositionAnimation : MonoBehaviour
{
	/// <summary>True once the state has played to its last frame (or past it in speed's direction).</summary>
	public static bool isAnimEndFrame(Animation animation, AnimationState state)
	{
		if (null == animation || null == state)
		{
			return false;
		}
		return (0f > state.speed) ? state.time <= 0f : state.time >= state.length;
	}
}
