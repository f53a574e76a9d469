// A building's speech balloon on the town map (money to collect, a full store, reload, finished work, an icon ...); it can show several kinds at once, and its tap calls back the building.
using System;
using System.Collections.Generic;
using UnityEngine;

public class PoliticBalloon : MonoBehaviour
{
	public enum BalloonType
	{
		Gold,
		Mana,
		Gran,
		InvalidGold,
		InvalidMana,
		InvalidGran,
		CompleteIncrease,
		CompleteTour,
		ReloadBullet,
		Icon,
		ExObstacle,
		// Element balloons follow from here, one per DamageParameter.ElementType value.
		Element,
	}

	private readonly List<BalloonType> types_ = new List<BalloonType>();
	private readonly List<string> iconIds_ = new List<string>();
	private Action onTap_;

	// The animation an ex-obstacle balloon plays.
	public string ExObstacleAnimName { get; set; }

	public int BalloonTypeCount
	{
		get { return types_.Count; }
	}

	// The element balloon for the first element of types.
	public static BalloonType getElementBalloonType(DamageParameter.ElementType[] types)
	{
		int element = types != null && types.Length > 0 ? (int)types[0] : 0;
		return (BalloonType)((int)BalloonType.Element + element);
	}

	// Starts the balloon over with one kind.
	public void setup(BalloonType balloonType, Action onTap, string iconId)
	{
		clear();
		onTap_ = onTap;
		addBalloonType(balloonType, iconId);
	}

	public void addBalloonType(BalloonType balloonType, string iconId = "")
	{
		if (types_.Contains(balloonType))
		{
			return;
		}
		types_.Add(balloonType);
		iconIds_.Add(iconId ?? string.Empty);
	}

	// True when the kind was shown and is now taken off.
	public bool removeBalloonType(BalloonType balloonType)
	{
		int index = types_.IndexOf(balloonType);
		if (index < 0)
		{
			return false;
		}
		types_.RemoveAt(index);
		iconIds_.RemoveAt(index);
		return true;
	}

	public void clear()
	{
		types_.Clear();
		iconIds_.Clear();
		onTap_ = null;
		ExObstacleAnimName = null;
	}

	private void OnMouseUpAsButton()
	{
		if (onTap_ != null)
		{
			onTap_();
		}
	}
}
