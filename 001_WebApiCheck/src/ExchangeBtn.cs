/*
 * Turns the attached UIButton into a quantity button: a tap passes the exchange count given at
 * setup to the callback, and the other two methods switch the button between normal and disabled.
 */
using System;
using UnityEngine;

public class ExchangeBtn : MonoBehaviour
{
	public void setup(int numToExchange, Action<int> selectFunc)
	{
		GetComponent<UIButton>().SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
			{
				return;
			}

			if (selectFunc != null)
			{
				selectFunc(numToExchange);
			}

		});
	}

	public void setActive()
	{
		GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.NORMAL);
	}

	public void setDisabale()
	{
		GetComponent<UIButton>().SetControlState(UIButton.CONTROL_STATE.DISABLED);
	}
}
