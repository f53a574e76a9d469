/*
 * Turns the attached UIButton into an item selector: a tap passes the item id, sort id, sound flag
 * and the button itself to the callback given at setup. setEnable and setDisable switch the
 * button's control state.
 */
using System;
using UnityEngine;


public class ExchangeItemIcon : MonoBehaviour
{

	public void setup(string itemId, string sortId, bool isPlaySe, Action<string, string, bool, UIButton> selectFunc)
	{
		GetComponent<UIButton>().SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
			{
				return;
			}

			if (selectFunc != null)
			{
				selectFunc(itemId, sortId, isPlaySe, GetComponent<UIButton>());
		    }

		});
	}

	public void setEnable()
	{
		GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.NORMAL);
	}
	
	public void setDisable()
	{
		GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.DISABLED);
	}
	
}
