/*
 * One skill slot button. setup names the object, stores the type, callback and skill-set id, hooks
 * input, and creates a skill icon under the button. setSkill then shows the slot as unlocked (with
 * or without an icon), as locked with an unlock-level message, or hides it. Taps reach the
 * callback, and focus shows its highlight, only while viewMode_ equals EditSkill; SetSelectMode
 * switches to select mode.
 */
using UnityEngine;
using System;

/// <summary>
/// ドラゴンスキル選択ボタン
/// </summary>
public class HeroSkillBtn : MonoBehaviour
{
	public enum State
	{
		Unlock,
		Lock,
		Invisible,
		/// <summary>
		/// Normal is an alias of Unlock, so passing Normal takes the Unlock branch in setSkill.
		/// </summary>
		Normal = Unlock,	// the unlocked state, as the anima skill slots name it
	}

	[SerializeField] private UIButton baseButton_;
	[SerializeField] private PackedSprite focus_;
	[SerializeField] private SpriteText lockedText_;

	public DragonDataContainer.Data.SettingSkillDataFrame.eType Type { get; private set; }
	public DragonDataContainer.Data.SettingSkillDataFrame SkillDataFrame { get; private set; }
	public int SkillSetId { get; private set; }
	private AnimaSkillSetView.Mode viewMode_;
	private Action<HeroSkillBtn> callback_;
	private DragonSkillIcon skillIcon_;
	/// <summary>
	/// Caches the label's original width so repeated lockButton calls do not compound the widening
	/// (100 stays 120 rather than becoming 144).
	/// </summary>
	private float? lockedTextBaseWidth_;

	public void setup(DragonDataContainer.Data.SettingSkillDataFrame.eType type, string name, Action<HeroSkillBtn> buttonCallback, int skillSetId)
	{
		SkillDataFrame = null;

		// 自身のオブジェクト名を上書き.
		base.gameObject.name = name;

		this.Type = type;
		this.callback_ = buttonCallback;
		this.SkillSetId = skillSetId;
		baseButton_.SetInputDelegate(_OnInput);

		// スキルアイコン
		skillIcon_ = DragonSkillIcon.createInst(DragonSkillIcon.createPrefab());
		skillIcon_.transform.parent = baseButton_.transform;
		skillIcon_.transform.localPosition = Vector3.back;
		skillIcon_.transform.localScale = Vector3.one;

		// skillIcon_ is created here, so setup must run before setSkill, lockButton or
		// unlockButton.
		this.unfocus();
	}

	public void focus()
	{
		if (this.isModeEdit())
		{
			this.focus_.gameObject.SetActive(true);
		}
	}

	public void unfocus()
	{
		this.focus_.gameObject.SetActive(false);
	}

	public void setSkill(DragonDataContainer.Data.SettingSkillDataFrame skillDataFrame, State state, DragonDataContainer.Data.SkillData skillData = null)
	{
		this.gameObject.SetActive(true);

		this.SkillDataFrame = skillDataFrame;

		switch (state)
		{
			case State.Unlock:
				this.unlockButton();

				// An icon is shown only when skillData has a non-null, non-empty idName_;
				// otherwise it is made transparent and detached from any data.
				if (skillData != null && skillData.idName_ != string.Empty && skillData.idName_ != null)
				{
					skillIcon_.setState(DragonSkillIcon.eSTATE.none);
					skillIcon_.attachSkillData = skillData;
					skillIcon_.CurrentIconSprite.Color = Color.white;
				}
				else
				{
					skillIcon_.attachSkillData = null;
					skillIcon_.CurrentIconSprite.Color = Color.clear;
				}
			break;

			case State.Lock:
				// SkillDataFrameが存在しないものの場合、
				// unlockLvをはずす
				if(SkillDataFrame != null) {
					// The unlock level from the frame is formatted into the lock message.
					var message = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_AnimaSkill_lock");
					this.lockButton(StringUtil.format(message, SkillDataFrame.unlockLvNum_));
				}
				else
				{
					// Without a frame there is no unlock level, so the slot locks with blank text.
					lockButton(string.Empty);
				}
				break;

			case State.Invisible:
				// 自身を非表示にする。
				this.gameObject.SetActive(false);
				// Deactivates the object that was activated at the top of this method.
				break;
		}
	}

	/// <summary>
	/// Reparents to the given transform at its local origin and shows the button; hide does the
	/// same but deactivates it.
	/// </summary>
	public void view(Transform parent)
	{
		gameObject.SetActive(true);
		this.transform.parent = parent;
		this.transform.localPosition = Vector3.zero;
	}

	public void hide(Transform parent)
	{
		transform.parent = parent;
		transform.localPosition = Vector3.zero;
		gameObject.SetActive(false);
	}

	private void lockButton(string msg)
	{
		skillIcon_.gameObject.SetActive(false);
		this.baseButton_.controlIsEnabled = false;
		// The width is widened only when the display language is "en".
		if (ServiceLocator<Configs>.Instance.DispLanguage == "en")
		{
			// This widens the label to 1.2 times its original width.
			if (!lockedTextBaseWidth_.HasValue) lockedTextBaseWidth_ = lockedText_.maxWidth;
			lockedText_.maxWidth = lockedTextBaseWidth_.Value * 1.2f;
		}
		this.lockedText_.Text = msg;
		this.unfocus();
	}

	private void unlockButton()
	{
		skillIcon_.gameObject.SetActive(true);
		this.baseButton_.controlIsEnabled = true;
		this.baseButton_.SetColor(ColorTmp.White);
		this.lockedText_.Text = string.Empty;
		this.unfocus();
	}

	public void SetSelectMode()
	{
		this.viewMode_ = AnimaSkillSetView.Mode.SelectSkillSet;
	}

	private bool isModeEdit()
	{
		return this.viewMode_ == AnimaSkillSetView.Mode.EditSkill;
	}

	private void _OnInput(ref POINTER_INFO ptr)
	{
		// Only tap events call back, and only in edit mode.
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && this.isModeEdit())
		{
			callback_(this);
		}
	}
}
