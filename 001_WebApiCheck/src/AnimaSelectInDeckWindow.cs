/*
 * Runs a modal window where the player picks an anima and a skill set for a deck, or switches back
 * to the default anima. Open records the deck's current choice, calls setup to fill texts, the
 * hero list and button handlers, and pushes close onto the Android back-key stack. Tapping a list
 * item updates selectingId_ and the skill-set view. Decide or default then runs
 * updateCoopDeckData, which for Coop waits for a save request to finish and for other callers does
 * not, then invokes the callback and closes. While isSaving_ is set, decide, default and close all
 * return without doing anything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimaSelectInDeckWindow : MonoBehaviour {
	[SerializeField]
	private SpriteText title_;

	[SerializeField]
	private UIButton closeButton_;

	[SerializeField]
	private HeroSelectList heroList_;

	[SerializeField]
	private SpriteText listDesc_;

	[SerializeField]
	private Transform skillVeiwPos;

	[SerializeField]
	private SpriteText desc_;

	[SerializeField]
	private UIButton decideBtn_;

	[SerializeField]
	private UIButton cancelBtn_;

	[SerializeField]
	private UIButton defaultBtn_;

	/// <summary>
	/// Full-screen button created in Awake; a tap on it closes the window without saving.
	/// </summary>
	private UIButton mask_;
	private AnimaSkillSetView animaSkillSetView_;
	private Action<string, int, bool> callbackChanged_;

	/// <summary>
	/// An empty string means nothing is selected, so close and the list callback skip unSelect in
	/// that case.
	/// </summary>
	private string selectingId_ = string.Empty;

	private int selectingSkillSetId_;

	private int androidBackKeyActionId_;

	private Dictionary<string, UIListItemContainer> animaItems_;

	/// <summary>
	/// Choice the deck had when Open was called; decide compares against it and these ids to skip
	/// saving when nothing changed.
	/// </summary>
	private string deckAnimaId_;
	private int deckAnimaSkillSetId_;
	/// <summary>
	/// True when the deck currently uses the default anima; decide then saves even an unchanged
	/// pick with isDefault false, and decideDefault only closes.
	/// </summary>
	private bool IsActiveAnima_;
    private DragonDataContainer allAnimaData_;
	/// <summary>
	/// Set when a save starts and cleared by updateCoopDeckData, so repeated taps cannot start a
	/// second save or destroy the window mid-save.
	/// </summary>
	private bool isSaving_;

	public enum CalledFrom {
		DeckEdit,
		Coop,
		DefenseSetting,
	}
	private CalledFrom calledFrom_;

	private SoundPlayer soundPlayer_;

	void Awake()
	{
		// Full-screen mask: the half sizes are doubled to cover the whole screen, and the mask
		// sits at local z 1 under this window.
		GameObject mask = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;
		mask.transform.parent = transform;
		mask.transform.localPosition = Vector3.forward;
		mask.transform.localScale = Vector3.one;

		var hudRoot = ServiceLocator<HudRoot>.Instance;
		mask_ = mask.GetComponent<UIButton>();
		mask_.SetSize(hudRoot.ScreenWidthHalf *2, hudRoot.ScreenHeightHalf*2);
		mask_.CalcSize();

		GameObject skillSetViewPrefub = SceneResources.load<GameObject>("globalAssets.unity3d", "animaSkillSetView");
		GameObject skillSetView = UnityEngine.Object.Instantiate(skillSetViewPrefub) as GameObject;
		skillSetView.transform.parent = skillVeiwPos;
		skillSetView.transform.localPosition = Vector3.back;
		animaSkillSetView_ = skillSetView.GetComponent<AnimaSkillSetView>();

		isSaving_ = false;
	}

	public void Open(string nowSelectingAnimaId, int nowSelectingSkillSetId, bool isDefaultAnima, DragonDataContainer allAnimaData, CalledFrom calledFrom, Action<string, int, bool> callback) 
	{
		deckAnimaId_ = nowSelectingAnimaId;
		deckAnimaSkillSetId_ = nowSelectingSkillSetId;
		selectingId_ = nowSelectingAnimaId;
		IsActiveAnima_ = isDefaultAnima;
		allAnimaData_ = allAnimaData;

		calledFrom_ = calledFrom;

		// Shifted 100 units along -z; close adds the same amount back before destroying the
		// object.
		transform.localPosition += Vector3.back * 100;
		transform.localScale = Vector3.one;

		callbackChanged_ = callback;
		setup(calledFrom);

		heroList_.decide(nowSelectingAnimaId);
		heroList_.setDefaultScrollIndexPosition();

		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(close);

		// soundPlayer_ is only assigned inside setup, so this call must stay after
		// setup(calledFrom).
		soundPlayer_.sePlay("nt_sys_000");
	}

	private void setup(CalledFrom calledFrom)
	{
		setText(calledFrom);
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

		// Second argument true marks a scroll event, which is ignored; otherwise the previous item
		// is unselected, the new id stored, and skill icons refreshed only if the id exists in
		// dataDic.
		heroList_.setup(allAnimaData_, (s, b) => {
			// scroll時は選択しない
			if (b) { return; }
            soundPlayer_.sePlay("nt_sys_000");
            if (selectingId_.Length > 0)
            {
                heroList_.unSelect(selectingId_);
            }
            selectingId_ = s;
            if (allAnimaData_.dataDic.ContainsKey(selectingId_))
            {
                animaSkillSetView_.UpdateSkillIcon(allAnimaData_.dataDic[selectingId_]);
            }
        }, false, true, null, null);
		heroList_.hideArrows();
		setBtnDelegate();
	}

	private void setText(CalledFrom calledFrom)
	{
		MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
		switch(calledFrom){
			case CalledFrom.DeckEdit:
			case CalledFrom.Coop:
				title_.Text = msg.getMessage("SystemMsg_PartyAnimaSetting_Tittle");
				break;
			case CalledFrom.DefenseSetting:
				title_.Text = msg.getMessage("WindowMsg_540_Title");
				break;
		}
		desc_.Text = msg.getMessage("SystemMsg_PartyAnimaSetting_Default_Desc");
		listDesc_.Text = msg.getMessage("SystemMsg_PartyAnimaSetting_Sellect");
		cancelBtn_.Text = msg.getMessage("SystemMsg_PartyAnimaSetting_Cancel");
		decideBtn_.Text = msg.getMessage("SystemMsg_PartyAnimaSetting_OK");
		defaultBtn_.Text = msg.getMessage("SystemMsg_PartyAnimaSetting_Default");
	}

	/// <summary>
	/// Shows the deck's saved anima and skill set, marks it in the list and switches the view to
	/// skill-set selection mode.
	/// </summary>
	public void DisplaySkillSet()
	{
		animaSkillSetView_.SetAnimaInfoForSelect(deckAnimaId_, deckAnimaSkillSetId_);
		heroList_.select(deckAnimaId_);
		animaSkillSetView_.SetMode(AnimaSkillSetView.Mode.SelectSkillSet);
	}

	private void setBtnDelegate()
	{
		mask_.SetInputDelegate(clickMask);
		closeButton_.SetInputDelegate(clickCloseBtn);
		cancelBtn_.SetInputDelegate(clickCancelBtn);
		decideBtn_.SetInputDelegate(clickDecideBtn);
		defaultBtn_.SetInputDelegate(clickDecideDefaultBtn);
	}

	#region decide button

	private void decide()
	{
		if(isSaving_){
			return;
		}
		// Skill set shown in the view right now; if the anima and skill set both match the saved
		// ones and the deck is not on default, the window just closes.
		selectingSkillSetId_ = animaSkillSetView_.GetViewingSkillSetId();
		if( selectingId_ != deckAnimaId_ || selectingSkillSetId_ != deckAnimaSkillSetId_ || IsActiveAnima_){
			isSaving_ = true;
			StartCoroutine(updateCoopDeckData(selectingId_, selectingSkillSetId_, false));
		} else {
			close();
		}
	}

	private void decideDefault()
	{
		if(isSaving_){
			return;
		}
		if(!IsActiveAnima_){
			isSaving_ = true;
			// Saves the container's current dragon id and active skill set with isDefault true,
			// unless the deck already uses the default.
			StartCoroutine(updateCoopDeckData(allAnimaData_.nowUseDragonId, allAnimaData_.ActiveAnimaSkillSetId, true));
		} else {
			close();
		}
	}

	#endregion

	private void close()
	{
		// Returning while saving keeps the window alive until the coroutine clears isSaving_ and
		// calls close itself.
		if(isSaving_){
			return;
		}
		if (selectingId_.Length > 0)
		{
			heroList_.unSelect(selectingId_); 
		}
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		transform.localPosition += Vector3.forward * 100;
		transform.localScale = Vector3.zero;
		Destroy(gameObject);
	}

	private IEnumerator updateCoopDeckData(string animaId, int skillSetId, bool isDefault)
	{
		switch(calledFrom_) {
			case CalledFrom.Coop:
				var cache = ServiceLocator<summonMonsterCache>.Instance;
				// The completion lambda clears isSaving_, and the loop below yields one frame at a
				// time until that happens.
				cache.requestSaveAnimaInCoopDeck(animaId, skillSetId, isDefault, () => { isSaving_ = false; });

                while (isSaving_){
					yield return null;
				}
				callbackChanged_(animaId, skillSetId, isDefault);
				close();
				break;
			case CalledFrom.DeckEdit:
			case CalledFrom.DefenseSetting:
				// Cleared before close, because close returns early while isSaving_ is true.
				isSaving_ = false;
				callbackChanged_(animaId, skillSetId, isDefault);
				close();
				break;
		}
		yield break;
	}

	#region delegates

	private void clickMask(ref POINTER_INFO ptr)
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			close();
		}
	}

	private void clickCloseBtn(ref POINTER_INFO ptr)
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			soundPlayer_.sePlay("nt_sys_001");
			close();
		}
	}

	private void clickCancelBtn(ref POINTER_INFO ptr)
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			soundPlayer_.sePlay("nt_sys_001");
			close();
		}
	}

	private void clickDecideBtn(ref POINTER_INFO ptr)
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			soundPlayer_.sePlay("nt_sys_000");
			decide();
		}
	}

	private void clickDecideDefaultBtn(ref POINTER_INFO ptr)
	{
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
		{
			soundPlayer_.sePlay("nt_sys_000");
			decideDefault();
		}
	}

	#endregion
}
