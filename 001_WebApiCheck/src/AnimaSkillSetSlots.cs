/*
 * Builds and places the active and passive skill buttons for one skill set. create instantiates
 * skillSetMax buttons of each kind, hidden under this object, and SetupDataInHeroSkillBtn assigns
 * skill frames and states to them. setSkillIconParent moves a button into a slot transform, and
 * setDisableSkillIcon returns it here and hides the slot. changeSlotCnt moves the outermost slots
 * and their masks depending on whether the full slot count is shown, and once select-skill-set
 * mode is set, mask toggling is ignored.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimaSkillSetSlots : MonoBehaviour {
	[SerializeField]
	public Transform[] activeSkillSlotPos_;
	[SerializeField]
	public Transform[] passiveSkillSlotPos_;
	[SerializeField]
	private GameObject mask_;
	[SerializeField]
	private GameObject maskMostLeft_;
	[SerializeField]
	private GameObject maskMostRight_;
	private List<HeroSkillBtn> activeSkillBtns;
	private List<HeroSkillBtn> passiveSkillBtns;
	private int skillSetId;
	private int skillSetMax;
	private int skillSetSlotMax;
	private Vector3 maxSlotPosMostLeft;
	private Vector3 maxSlotPosMostRight;
	private int viewSlotCnt;
	private AnimaSkillSetView.Mode mode_;

	private readonly string skillSlotNameFormat = "ss";

	void Awake()
	{
		skillSetMax = DragonDataContainer.Data.GetSkillSetMax();
		// Outer slot positions are captured before changeSlotCnt moves them, so they can be
		// restored later; activeSkillSlotPos_ needs at least skillSetMax entries.
		maxSlotPosMostLeft = activeSkillSlotPos_[0].localPosition;
		maxSlotPosMostRight = activeSkillSlotPos_[skillSetMax-1].localPosition;
		skillSetSlotMax = (int)Singleton<DefinesTableAccessor>.Instance.getValue("SuppinAnimaEachSkillMax");
		// Starting at 0 means the first changeSlotCnt call with any nonzero count is applied.
		viewSlotCnt = 0;
		mode_ = AnimaSkillSetView.Mode.EditSkill;
	}

	/// <summary>
	/// Must run before the other methods, because it creates the button lists; skillSetId is stored
	/// first since the slot names use it.
	/// </summary>
	public void create(int skillSetId, System.Action<HeroSkillBtn> buttonCallback)
	{
		this.skillSetId = skillSetId;
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "HeroSkillBtn");
		activeSkillBtns = new List<HeroSkillBtn>();
		passiveSkillBtns =  new List<HeroSkillBtn>();
		for(int i = 0; i < skillSetMax; i++){
			createSkillSetIcons(i, AnimaSkillSetView.SkillKind.Active, prefab, buttonCallback);
			createSkillSetIcons(i, AnimaSkillSetView.SkillKind.Passive, prefab, buttonCallback);
		}
	}

	public HeroSkillBtn getSkillBtn(AnimaSkillSetView.SkillKind kind, int index)
	{
		switch(kind){
			case AnimaSkillSetView.SkillKind.Active:
				return activeSkillBtns[index];
			case AnimaSkillSetView.SkillKind.Passive:
				return passiveSkillBtns[index];
		}
		// Any other kind yields null.
		return null;
	}
		
	private void createSkillSetIcons(int index, AnimaSkillSetView.SkillKind kind, GameObject prefab, System.Action<HeroSkillBtn> buttonCallback)
	{
		GameObject go = GameObject.Instantiate(prefab) as GameObject;
		HeroSkillBtn btn = go.GetComponent<HeroSkillBtn>();
		switch(kind){
			case AnimaSkillSetView.SkillKind.Active:
				// For example, skillSetId 2 and index 0 give "ss2a0" here and "ss2p0" for passive.
				string activeSlotName = skillSlotNameFormat + skillSetId.ToString() + "a" + index.ToString();
				btn.setup(DragonDataContainer.Data.SettingSkillDataFrame.eType.ACITVE, activeSlotName, buttonCallback, skillSetId);
				activeSkillBtns.Add(btn);
				break;
			case AnimaSkillSetView.SkillKind.Passive:
				string passiveSlotName = skillSlotNameFormat + skillSetId.ToString()  + "p" + index.ToString();
				btn.setup(DragonDataContainer.Data.SettingSkillDataFrame.eType.PASSIVE, passiveSlotName, buttonCallback, skillSetId);
				passiveSkillBtns.Add(btn);
				break;
		}
		// Buttons stay inactive under this object until view places them in a slot.
		go.SetActive(false);
		go.transform.parent = transform;
	}

	/// <summary>
	/// The button index and the slot index are independent, so button skillIndex can be shown in
	/// slot slotIndex.
	/// </summary>
	public void setSkillIconParent(int skillIndex, int slotIndex, AnimaSkillSetView.SkillKind kind)
	{
		switch(kind){
			case AnimaSkillSetView.SkillKind.Active:
				activeSkillSlotPos_[slotIndex].gameObject.SetActive(true);
				HeroSkillBtn activeBtn = getSkillBtn(AnimaSkillSetView.SkillKind.Active, skillIndex);
				activeBtn.view(activeSkillSlotPos_[slotIndex]);
				break;
			case AnimaSkillSetView.SkillKind.Passive:
				passiveSkillSlotPos_[slotIndex].gameObject.SetActive(true);
				HeroSkillBtn passiveBtn = getSkillBtn(AnimaSkillSetView.SkillKind.Passive, skillIndex);
				passiveBtn.view(passiveSkillSlotPos_[slotIndex]);
				break;
		}
	}

	/// <summary>
	/// Unlike setSkillIconParent, one index selects both the button and its slot; the button goes
	/// back under this object.
	/// </summary>
	public void setDisableSkillIcon(int index, AnimaSkillSetView.SkillKind kind)
	{
		switch(kind){
			case AnimaSkillSetView.SkillKind.Active:
				HeroSkillBtn activeBtn = getSkillBtn(AnimaSkillSetView.SkillKind.Active, index);
				activeBtn.hide(transform);
				activeSkillSlotPos_[index].gameObject.SetActive(false);
				break;
			case AnimaSkillSetView.SkillKind.Passive:
				HeroSkillBtn passiveBtn = getSkillBtn(AnimaSkillSetView.SkillKind.Passive, index);
				passiveBtn.hide(transform);
				passiveSkillSlotPos_[index].gameObject.SetActive(false);
				break;
		}
	}

	public void updateAllFocusActiveOff()
	{
		for(int i = 0; i < activeSkillBtns.Count; i++){
			activeSkillBtns[i].unfocus();
		}
		for(int i = 0; i < passiveSkillBtns.Count; i++){
			passiveSkillBtns[i].unfocus();
		}
	}

	public void setParentAllSlotsForInvisible()
	{
			for(int i = 0; i < activeSkillBtns.Count; i++){
				activeSkillBtns[i].hide(transform);
		}
		for(int i = 0; i < passiveSkillBtns.Count; i++){
			passiveSkillBtns[i].hide(transform);
		}
	}

	/// <summary>
	/// Frames are walked in order: the button comes from a per-kind counter, but the skill comes
	/// from skillSetData at the frame's overall position. For example, frames Active, Passive,
	/// Active fill active buttons 0 and 1 with frames 0 and 2, and passive button 0 with frame 1.
	/// skillSetData may stay null only when the list is empty.
	/// </summary>
	public int SetupDataInHeroSkillBtn(List<DragonDataContainer.Data.SettingSkillDataFrame> skillFrameList, int skillSlotSize, DragonDataContainer.Data.SkillSetData skillSetData = null)
	{
        int activeCnt = 0;
		int passiveCnt = 0;
		bool isInitSkill = (skillFrameList.Count == 0);
		for (int i = 0; i < skillFrameList.Count; ++i) {
			HeroSkillBtn.State s = (skillFrameList[i].bLock_) ? HeroSkillBtn.State.Lock : HeroSkillBtn.State.Normal;
			var skillList = skillSetData.GetAllSkills();
			if(skillFrameList[i].type_== DragonDataContainer.Data.SettingSkillDataFrame.eType.ACITVE){
				getSkillBtn(AnimaSkillSetView.SkillKind.Active, activeCnt).setSkill(skillFrameList[i], s, skillList[i]);
				activeCnt++;
			} else {
				getSkillBtn(AnimaSkillSetView.SkillKind.Passive, passiveCnt).setSkill(skillFrameList[i], s, skillList[i]);
				passiveCnt++;
			}
		}
		
		// Leftover buttons: with an empty frame list, those below skillSlotSize show as locked and
		// the rest as invisible. For example, skillSetMax 4 and skillSlotSize 2 give Lock, Lock,
		// Invisible, Invisible. With a non-empty list, all leftovers become invisible.
		for(int i = activeCnt; i < skillSetMax; i++){
			if(isInitSkill && i < skillSlotSize){
				// 初回は、まずは解放されている分だけロック状態で表示
				getSkillBtn(AnimaSkillSetView.SkillKind.Active, i).setSkill(null, HeroSkillBtn.State.Lock);
			} else {
				getSkillBtn(AnimaSkillSetView.SkillKind.Active, i).setSkill(null, HeroSkillBtn.State.Invisible);
			}
		}
		for(int i = passiveCnt; i < skillSetMax; i++){
			if(isInitSkill && i < skillSlotSize){
				getSkillBtn(AnimaSkillSetView.SkillKind.Passive, i).setSkill(null, HeroSkillBtn.State.Lock);
			} else {
				getSkillBtn(AnimaSkillSetView.SkillKind.Passive, i).setSkill(null, HeroSkillBtn.State.Invisible);
			}
		}
		// Only the active frame count is returned; passive ones are not counted.
		return activeCnt;
	}

	public void changeSlotCnt(int newSlotCnt)
	{
		if(viewSlotCnt == newSlotCnt){
			return;
		}
		mask_.SetActive(true);
		maskMostLeft_.SetActive(true);
		maskMostRight_.SetActive(true);

		// At the full slot count, the outer slots go back to their captured positions; any other
		// count stacks both outer slots and masks at local zero.
		if(newSlotCnt == skillSetSlotMax){
			movePosSlotMostLeft(maxSlotPosMostLeft);
			movePosSlotMostRight(maxSlotPosMostRight);
		} else{
			movePosSlotMostLeft(Vector3.zero);
			movePosSlotMostRight(Vector3.zero);
		}
		viewSlotCnt = newSlotCnt;
	}

	private void movePosSlotMostLeft(Vector3 vec)
	{
		activeSkillSlotPos_[0].transform.localPosition = vec;
		passiveSkillSlotPos_[0].transform.localPosition = vec;
		// The mask sits 10 units along -z from its slot.
		maskMostLeft_.transform.localPosition = vec + Vector3.back*10;
	}

	private void movePosSlotMostRight(Vector3 vec)
	{
		activeSkillSlotPos_[skillSetMax-1].transform.localPosition = vec;
		passiveSkillSlotPos_[skillSetMax-1].transform.localPosition = vec;
		maskMostRight_.transform.localPosition = vec + Vector3.back*10;
	}

	public void setActiveMaskInput(bool isActive)
	{
		// In SelectSkillSet mode the call does nothing, so the masks stay on as
		// SetSelectSkillSetMode left them.
		if(mode_ != AnimaSkillSetView.Mode.SelectSkillSet){
			mask_.SetActive(isActive);
			maskMostLeft_.SetActive(isActive);
			maskMostRight_.SetActive(isActive);
		}
	}

	public void SetSelectSkillSetMode()
	{
		// Masks are turned on before mode_ changes, because setActiveMaskInput ignores calls
		// afterwards.
		setActiveMaskInput(true);
		mode_ = AnimaSkillSetView.Mode.SelectSkillSet;
		for (int i = 0; i < activeSkillBtns.Count; ++i) {
			activeSkillBtns[i].SetSelectMode();
		}
		for (int i = 0; i < passiveSkillBtns.Count; ++i) {
			passiveSkillBtns[i].SetSelectMode();
		}
	}

	public bool IsEqualViewSlotCnt(int slotCnt)
	{
		return (viewSlotCnt == slotCnt);
	}
}
