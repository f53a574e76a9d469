/*
 * A list row that shows a player's name and rental monster. Setup can be called again to reuse the
 * row. The first call after creation or FreeObject takes an icon from the shared pool and wires
 * the button; FreeObject returns the icon and clears isInit, so the next Setup takes a new one.
 * Selecting swaps the button for the selected background and moves the text to whichever of them
 * is showing.
 */
using UnityEngine;

public class ReinforcementListItem : MonoBehaviour {
	private const int NUM_CLICKS_NEEDED = 60;

	[SerializeField]
	private Transform iconRoot_;
	[SerializeField]
	private UIButton button_;
	[SerializeField]
	private UIButton monsterButton_;
	[SerializeField]
	private PackedSprite equippedIcon_;
	[SerializeField]
	private GameObject selectedBg_;
	[SerializeField]
	private Transform textRoot_;

	[SerializeField]
	private TextMesh nameText_;
	[SerializeField]
	private SpriteText unitNumText_;
	[SerializeField]
	private SpriteText unitName_;

	public PlayerInfo Info { get; private set; }
	public bool IsSelect {
		set {
			isSelect_ = value;
		}
		get {
			return isSelect_;
		}
	}
	/// <summary>
	/// The setter reads monsterStatus_, so a status must already be set. With Unit 10, a value of 4
	/// leaves 6 and uses the red template filled with 4 and 10; a value of 10 leaves 0 and uses the
	/// plain template.
	/// </summary>
	public int RemainUnit {
		set {
			remainUnit_ = value;
			int remainUnit = (monsterStatus_.Unit - remainUnit_);
			if (remainUnit > 0)
			{
				unitNumText_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_UnitValueSubRed"), remainUnit_, monsterStatus_.Unit);
			}
			else
			{
				unitNumText_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_UnitValueSub"), remainUnit_, monsterStatus_.Unit);
			}
		}
		get {
			return remainUnit_;
		}
	}

	public summonMonsterStatus RemainStatus {
		set {
			// Setting the status also resets the unit text to full, Unit of Unit, so RemainUnit
			// must be set again afterwards.
			monsterStatus_ = value;
			setMonsterIcon();
		}
		get {
			return monsterStatus_;
		}
	}

	private summonMonsterStatus monsterStatus_;
	private monsterIcon monsterIcon_;
	private System.Action<ReinforcementListItem> selectAction_;
	private bool isInit = false;
	private readonly float iconSize_ = 72;
	private bool isSelect_;
	private int remainUnit_;

	public void Setup(PlayerInfo info, bool isSelect, System.Action<ReinforcementListItem> action) {
		equippedIcon_.PlayAnim(HudUtil.getEquipMarkAnimIndex());
		Info = info;
		// Selection is reset before the new data is applied; IsSelect below stores isSelect
		// without changing the visuals.
		SelectItem (false);
		if (!isInit) {
			monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon_.gameObject.SetActive(true);
			monsterIcon_.transform.parent = iconRoot_;
			monsterIcon_.transform.localPosition = Vector2.zero;
			// The handler reads selectAction_ at tap time, so it always calls the action from the
			// most recent Setup.
			HudUtil.setButtonDelegate(button_, "nt_sys_001", () => {
				SelectItem(true);
				if (null != selectAction_)
				{
					selectAction_(this);
				}
			}, false);
			isInit = true;
		}
		nameText_.text = Info.Name;
		monsterStatus_ = Info.RentalMonster;
		setMonsterIcon();
		selectAction_ = action;
		IsSelect = isSelect;
	}

	private void setMonsterIcon() {
		// A null status leaves the icon and texts from the previous setup unchanged.
		if(null == monsterStatus_) 
		{
			return;
		}

		var msgTableAccessor = Singleton<MessageTableAccessor>.Instance;

		monsterIcon_.setup(monsterStatus_, monsterIcon.ParameterView.None);
		monsterIcon_.SetSize (iconSize_, iconSize_);
		unitNumText_.Text = StringUtil.format (msgTableAccessor.getMessage ("SystemMsg_UnitValueSub"), monsterStatus_.Unit, monsterStatus_.Unit);
		unitName_.Text = msgTableAccessor.getMessage(Singleton<MonsterTableAccessor>.Instance.getNameId(monsterStatus_.MonsterId));

		var toDetail = monsterButton_.GetComponent<summonToDetailButton>();
		toDetail.Status = monsterStatus_;
		toDetail.canProtect = false;
		toDetail.isGrayImage = false;
	}

	/// <summary>
	/// Call only after Setup, because the pooled icon exists only between Setup and this call.
	/// </summary>
	public void FreeObject() {
		monsterIcon_.transform.parent = null;
		monsterIcon_.free();
		ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIcon_);
		monsterIcon_ = null;
		isInit = false;
	}

	public void SelectItem(bool select) {
		selectedBg_.SetActive(select);
		button_.gameObject.SetActive(!select);
		if (select)
		{
			textRoot_.parent = selectedBg_.transform;
		}
		else
		{
			textRoot_.parent = button_.transform;
		}
		// Setting a parent keeps the world scale, so the local scale is reset to stay the same
		// under either parent.
		textRoot_.localScale = Vector3.one;
	}

	public void Equip(bool equip)
	{
		equippedIcon_.gameObject.SetActive(equip);
	}
}
