/*
 * Builds the element choice panel for a building. setup names the panel after the building's
 * grade-1 name. It then wires each element button so that a tap plays the system sound and reports
 * the building id and that button's element to the caller.
 */
using UnityEngine;
using System;

public class PoliticSettingWindowItem_Element : MonoBehaviour
{
	[SerializeField]
	SpriteText title_;
	
	[SerializeField]
	SpriteText desc_;

	[SerializeField]
	ElementButton[] elements_;

	[Serializable]
	public class ElementButton
	{
		public UIButton button_;
		public DamageParameter.ElementType element_;

		private Action<DamageParameter.ElementType> callback_;

		public void setButtonDelegate(Action<DamageParameter.ElementType> callback)
		{
			callback_ = callback;
			button_.SetInputDelegate(input);
		}

		private void input(ref POINTER_INFO ptr)
		{
			// Only taps count. Other pointer events, or a missing callback, do nothing.
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				if (callback_ != null)
				{
					callback_(element_);
				}
			}
		}
	}

	private SoundPlayer soundPlayer_;

	public void setup(string buildingId, Action<string, DamageParameter.ElementType> callback)
	{
		string gradeId = PoliticBuilding.building2GradeId(buildingId, 1);
		string nameMsgId = Singleton<Building_gradeTableAccessor>.Instance.getNameMsgId(gradeId);
		MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
		string buildingName = mta.getLocalMessageFormat(nameMsgId, 1);

		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

		title_.Text = StringUtil.format(mta.getMessage("SystemMsg_SettingElement_Title"), buildingName);
		desc_.Text = StringUtil.format(mta.getMessage("SystemMsg_SettingElement_Desc"), buildingName);

		for (int i = 0; i < elements_.Length; i++)
		{
			// Each lambda captures the same buildingId and callback, so every button reports the
			// same building and differs only in its element.
			elements_[i].setButtonDelegate((obj) => { soundPlayer_.sePlay("nt_sys_000"); callback(buildingId, obj); });
		}
	}
}
