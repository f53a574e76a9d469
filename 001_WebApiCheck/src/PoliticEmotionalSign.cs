using UnityEngine;

// The sign shown over a unit's head for a while (confused, asking for help, calling cover fire); it follows the unit.
public class PoliticEmotionalSign
{
	public enum Emotion { Confusion, Help, CoverFire }

	private const float defaultOffset_g = 100f;
	private const float showSeconds_g = 2f;

	private readonly PoliticCharacter owner_;
	private GameObject sign_;
	private float offset_;
	private float rest_;

	public PoliticEmotionalSign(PoliticCharacter owner)
	{
		owner_ = owner;
		offset_ = defaultOffset_g;
	}

	public bool IsRender { get; set; }

	private bool IsPlaying
	{
		get { return sign_ != null && sign_.activeSelf; }
	}

	public void setup()
	{
		if (sign_ == null)
		{
			sign_ = new GameObject(typeof(PoliticEmotionalSign).Name);
			sign_.transform.parent = owner_.transform;
		}
		sign_.SetActive(false);
		IsRender = true;
	}

	// Shows emotion offset above the unit for a while.
	public void play(Emotion emotion, float offset = defaultOffset_g)
	{
		if (sign_ == null)
		{
			setup();
		}
		offset_ = offset;
		rest_ = showSeconds_g;
		sign_.name = emotion.ToString();
		sign_.SetActive(IsRender);
		sign_.transform.position = owner_.Position + Vector3.up * offset_;
	}

	// Follows the unit at position and hides the sign when its time is over.
	public void update(Vector3 position)
	{
		if (!IsPlaying)
		{
			return;
		}
		sign_.transform.position = position + Vector3.up * offset_;
		rest_ -= Time.fixedDeltaTime;
		if (rest_ <= 0f || !IsRender)
		{
			sign_.SetActive(false);
		}
	}

	public void free()
	{
		if (sign_ != null)
		{
			sign_.SetActive(false);
		}
	}
}
