// Icon of a monster in lists, decks and reward windows: its picture (a child monsterObject), a parameter text chosen
// by ParameterView (level, HP, units ...) and an optional count text.
using UnityEngine;

public class monsterIcon : MonoBehaviour
{
	/// <summary>Which parameter the icon's text shows.</summary>
	public enum ParameterView
	{
		None,
		Level,
		Hp,
		Atk,
		Unit,
		CurUnit,
		Protect,
		Number,
		Cost,
		LeagueCost,
	}

	/// <summary>Extra settings of setup: the sign put before the unit count (e.g. "X").</summary>
	public class SetupOptionData
	{
		public string unitSignageName = string.Empty;
	}

	/// <summary>Side of the icon in HUD units when no size is given.</summary>
	public const int defautIconSize_g = 96;

	[SerializeField] private monsterObject picture_;
	[SerializeField] private SpriteText statusText_;
	[SerializeField] private SpriteText num_;

	private ParameterView viewType_ = ParameterView.None;
	private string unitSignage_ = string.Empty;
	private bool visibleParameter_ = true;

	public summonMonsterStatus MonsterStatus { get; private set; }

	public SpriteText Num
	{
		get { return num_; }
	}

	public Color IconColor
	{
		get { return (null != Picture) ? Picture.color : Color.white; }
		set { if (null != Picture) { Picture.color = value; } }
	}

	public Color iconColor
	{
		get { return IconColor; }
		set { IconColor = value; }
	}

	/// <summary>False hides the parameter text.</summary>
	public bool VisibleParameter
	{
		get { return visibleParameter_; }
		set
		{
			visibleParameter_ = value;
			SetActiveStatusText(value);
		}
	}

	private monsterObject Picture
	{
		get
		{
			if (null == picture_)
			{
				picture_ = GetComponentInChildren<monsterObject>();
			}
			return picture_;
		}
	}

	/// <summary>Shows the monster of the table id, with no parameter.</summary>
	public void setup(string monsterId)
	{
		var status = new summonMonsterStatus();
		status.MonsterId = monsterId;
		setup(status, ParameterView.None);
	}

	public void setup(summonMonsterStatus status)
	{
		setup(status, ParameterView.None);
	}

	public void setup(summonMonsterStatus status, ParameterView viewType)
	{
		MonsterStatus = status;
		unitSignage_ = string.Empty;
		if (null != status && null != Picture)
		{
			Picture.setSprite(status.MonsterId);
		}
		changeViewType(viewType);
	}

	public void setup(summonMonsterStatus status, int width, int height, ParameterView viewType)
	{
		setup(status, viewType);
		SetSize(width, height);
	}

	/// <summary>Shows the monster with its unit count, signed as the option says.</summary>
	public void setup(summonMonsterStatus status, SetupOptionData option)
	{
		setup(status, ParameterView.Unit);
		unitSignage_ = option.unitSignageName;
		changeViewType(ParameterView.Unit);
	}

	public void setupByMonsterId(string monsterId, int width, int height)
	{
		setup(monsterId);
		SetSize(width, height);
	}

	/// <summary>Shows another parameter of the same monster.</summary>
	public void changeViewType(ParameterView viewType)
	{
		viewType_ = viewType;
		if (null == statusText_)
		{
			return;
		}
		statusText_.Text = getParameterText();
		statusText_.gameObject.SetActive(visibleParameter_ && ParameterView.None != viewType_ && null != MonsterStatus);
	}

	private string getParameterText()
	{
		summonMonsterStatus status = MonsterStatus;
		if (null == status)
		{
			return string.Empty;
		}
		switch (viewType_)
		{
		case ParameterView.Level:
		case ParameterView.Protect:
			return "Lv" + status.Level;
		case ParameterView.Hp:
			return status.HpL.ToString();
		case ParameterView.Atk:
			return status.Atk.ToString();
		case ParameterView.Unit:
			return unitSignage_ + status.Unit;
		case ParameterView.CurUnit:
			return status.Unit + "/" + status.MaxUnit;
		case ParameterView.Number:
			return status.MonsterId;
		case ParameterView.Cost:
			return status.CostPvp.ToString();
		case ParameterView.LeagueCost:
			return Singleton<MonsterTableAccessor>.Instance.getLeagueCost(status.MonsterId).ToString();
		}
		return string.Empty;
	}

	public void SetSize(float width, float height)
	{
		var sprite = (null != Picture) ? Picture.GetComponent<SimpleSprite>() : null;
		if (null != sprite)
		{
			sprite.SetSize(width, height);
		}
	}

	public void SetActiveStatusText(bool active)
	{
		if (null != statusText_)
		{
			statusText_.gameObject.SetActive(active);
		}
	}

	public void SetLocalScaleStatusText(Vector3 scale)
	{
		if (null != statusText_)
		{
			statusText_.transform.localScale = scale;
		}
	}

	public void SetNumText(string text)
	{
		if (null != num_)
		{
			num_.Text = text;
		}
	}

	/// <summary>Stops the count text's blinking and leaves it at the given alpha.</summary>
	public void stopPingPong(float alpha = 1.0f)
	{
		if (null != num_ && !string.IsNullOrEmpty(num_.Text))
		{
			Color color = (Color)ColorTmp.White;
			color.a = alpha;
			num_.Color = color;
		}
	}

	/// <summary>Puts the icon and its texts in a list item, so the list clips and moves them.</summary>
	public void addChildInContainer(UIListItemContainer container)
	{
		container.AddChild(gameObject);
		if (null != num_) { container.AddChild(num_.gameObject); }
		if (null != statusText_) { container.AddChild(statusText_.gameObject); }
	}

	/// <summary>Clears the icon before it goes back to its pool.</summary>
	public void free()
	{
		MonsterStatus = null;
		unitSignage_ = string.Empty;
		visibleParameter_ = true;
		SetNumText(string.Empty);
		IconColor = Color.white;
		changeViewType(ParameterView.None);
	}
}
