/*
 * Drives a progress gauge and remaining-time text under an icon, refreshed every frame from two
 * functions. The setup overloads attach a dragon skill icon, a monster icon or a given transform
 * at iconPos_; each built-in icon is created once and reused later. Three of the overloads bind
 * the functions to a PoliticTimeLevel through setTimeLevel, which keeps at most one
 * EndUpgradeHandler subscription. The other overload takes caller functions and drops any
 * subscription. free destroys the icons, unsubscribes and clears the functions, which stops
 * Update.
 */
using System;
using UnityEngine;

public class PoliticBuildingMagicTimer : MonoBehaviour
{
	[SerializeField]
	private BTProgressBar timeGauge_;

	[SerializeField]
	private SpriteText timeText_;

	[SerializeField]
	private Color color_;

	[SerializeField]
	private Transform iconPos_;

	private PoliticTimeLevel timeLevel_;

	public DragonSkillIcon d_icon_;

	public monsterIcon m_icon_;

	/// <summary>
	/// The handler currently added to timeLevel_; it is removed before any rebinding.
	/// </summary>
	private Action<PoliticTimeLevel.EndUpgradeEvent> addEvent_;

	private Func<float> timeRateFunc_;

	private Func<string> timeTextFunc_;

	public PoliticTimeLevel TimeLevel
	{
		get
		{
			return timeLevel_;
		}
	}

	public void setup(DragonDataContainer.Data.SkillData skillData, Action<PoliticTimeLevel.EndUpgradeEvent> addEvent)
	{
		// Created once; later calls only change the attached skill data.
		if (d_icon_ == null)
		{
			d_icon_ = DragonSkillIcon.createInst(DragonSkillIcon.createPrefab());
			d_icon_.transform.parent = iconPos_;
			d_icon_.transform.localPosition = Vector3.zero;
			d_icon_.transform.localScale = Vector3.one;
			d_icon_.transform.localRotation = Quaternion.identity;
			d_icon_.gameObject.layer = LayerMask.NameToLayer("DropedRayer");
			d_icon_.setIconLayer(LayerMask.NameToLayer("DropedRayer"));
			d_icon_.lvText_.gameObject.layer = LayerMask.NameToLayer("DropedRayer");
		}
		d_icon_.attachSkillData = skillData;
		// Reusing this component without calling free first removes the earlier handler from
		// the old time level.
		setTimeLevel(skillData.timeLevel_, addEvent);
	}

	public void setup(string monsterId, PoliticTimeLevel timeLevel, Action<PoliticTimeLevel.EndUpgradeEvent> addEvent)
	{
		if (m_icon_ == null)
		{
			createMonsterIcon();
		}
		m_icon_.setup(monsterId);
		setTimeLevel(timeLevel, addEvent);
	}

	public void setup(string monsterId, Func<float> timeRateFunc, Func<string> timeTextFunc)
	{
		if (m_icon_ == null)
		{
			createMonsterIcon();
		}
		m_icon_.setup(monsterId);
		if (timeLevel_ != null && addEvent_ != null)
		{
			timeLevel_.EndUpgradeHandler -= addEvent_;
		}
		addEvent_ = null;
		timeLevel_ = null;
		timeRateFunc_ = timeRateFunc;
		timeTextFunc_ = timeTextFunc;
	}

	public void setup(Transform iconObjectTransform, PoliticTimeLevel timeLevel, Action<PoliticTimeLevel.EndUpgradeEvent> addEvent)
	{
		// The caller's object is reparented here, and unlike the built-in icons, free does not
		// destroy it.
		iconObjectTransform.parent = iconPos_;
		iconObjectTransform.localPosition = Vector3.zero;
		iconObjectTransform.localScale = Vector3.one;
		iconObjectTransform.localRotation = Quaternion.identity;
		setTimeLevel(timeLevel, addEvent);
	}

	private void setTimeLevel(PoliticTimeLevel timeLevel, Action<PoliticTimeLevel.EndUpgradeEvent> addEvent)
	{
		if (timeLevel_ != null && addEvent_ != null)
		{
			timeLevel_.EndUpgradeHandler -= addEvent_;
		}
		addEvent_ = addEvent;
		timeLevel_ = timeLevel;
		// A null addEvent still binds the time level for display, just without an end handler.
		if (addEvent_ != null)
		{
			timeLevel_.EndUpgradeHandler += addEvent_;
		}
		// The lambdas read the field when Update calls them, so they follow whatever timeLevel_
		// holds at that moment.
		timeRateFunc_ = () => timeLevel_.RestPercentage;
		timeTextFunc_ = () => Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(timeLevel_.RestSec, true, true);
	}

	private void createMonsterIcon()
	{
		// The prefab is loaded from the globalAssets.unity3d bundle and instantiated. The layer is
		// then set on both the inner monsterObject and the icon root.
		GameObject gameObject = SceneResources.load<GameObject>("globalAssets.unity3d", "monsterIcon");
		m_icon_ = UnityEngine.Object.Instantiate(gameObject).GetComponent<monsterIcon>();
		m_icon_.GetComponentInChildren<monsterObject>().gameObject.layer = LayerMask.NameToLayer("DropedRayer");
		m_icon_.transform.parent = iconPos_;
		m_icon_.transform.localPosition = Vector3.zero;
		m_icon_.transform.localScale = Vector3.one;
		m_icon_.transform.localRotation = Quaternion.identity;
		m_icon_.gameObject.layer = LayerMask.NameToLayer("DropedRayer");
	}

	public void free()
	{
		if (d_icon_ != null)
		{
			DragonSkillIcon.deleteInst(d_icon_);
			d_icon_ = null;
		}
		if (m_icon_ != null)
		{
			UnityEngine.Object.Destroy(m_icon_.gameObject);
			m_icon_ = null;
		}
		if (timeLevel_ != null && addEvent_ != null)
		{
			timeLevel_.EndUpgradeHandler -= addEvent_;
		}
		timeLevel_ = null;
		timeRateFunc_ = null;
		timeTextFunc_ = null;
	}

	private void Update()
	{
		// Before a setup binds both functions, and after free, the gauge and text are left as they
		// are.
		if (timeRateFunc_ != null && timeTextFunc_ != null)
		{
			setTime(timeRateFunc_(), timeTextFunc_());
		}
	}

	private void setTime(float rate, string timeText)
	{
		timeGauge_.Rate = rate;
		timeText_.Text = timeText;
	}
}
