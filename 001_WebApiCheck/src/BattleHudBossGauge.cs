/*
 * Drives a boss HP panel. Setting BossId fills the portrait and looks up the localized name, and
 * Level then rewraps that name with the level. show and hide switch visibility by moving the root
 * rather than deactivating it, and isHid records the last switch. HpGauge exposes the gauge so
 * callers can drive it.
 */
using UnityEngine;

public class BattleHudBossGauge : MonoBehaviour
{
	#region Serialize
	[SerializeField]
	private GameObject root_;
	[SerializeField]
	private BustupIcon icon_;
	[SerializeField]
	private SpriteText name_;
	[SerializeField]
	private IntGaugeController hpGauge_;
	[SerializeField]
	private BTButton bar_;
	[SerializeField]
	private SpriteText overGaugeText_;
	#endregion Serialize

	#region Field
	private readonly float hidePosZ_ = 10000.0f;
	#endregion Field

	#region Properity
	public IntGaugeController HpGauge { get { return hpGauge_; } }
	public bool isHid { get; private set; }

	// ボス情報
	public string BossId
	{
		set
		{
			var bossTable = Singleton<BossTableAccessor>.Instance;
			var messageTable = Singleton<MessageTableAccessor>.Instance;
			this.icon_.setup(value, true);
			var nameId = bossTable.getName(value);
			this.name_.Text = messageTable.getMessage(nameId);
		}
	}
	public int Level
	{
		// Formats from whatever name_ currently shows, so set it once, after BossId; a second set
		// would wrap the text that is already formatted.
		set
		{
			var messageTable = Singleton<MessageTableAccessor>.Instance;
			var name = this.name_.Text;
			this.name_.Text = StringUtil.format(messageTable.getMessage("SystemMsg_UserNameAndLevel"), value, name);
		}
	}
	#endregion Properity

	#region Method
	// 表示
	public void show()
	{
		this.root_.transform.localPosition = Vector3.zero;
		this.isHid = false;
	}

	public void setColor(Color32 barColor)
	{
		this.bar_.Color = barColor;
	}

	public void setOverGaugeText(string text)
	{
		this.overGaugeText_.Text = text;
	}

	public void setOverGaugeTextActive(bool flag)
	{
		this.overGaugeText_.gameObject.SetActive(flag);
	}

	// 非表示
	public void hide()
	{
		this.overGaugeText_.gameObject.SetActive(false);
		// Pushing the root 10000 units along z keeps it active but out of view; show puts it back
		// at the origin.
		this.root_.transform.localPosition = new Vector3(0.0f, 0.0f, this.hidePosZ_);
		this.isHid = true;
	}
	#endregion Method
}
