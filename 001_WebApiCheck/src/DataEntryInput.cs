// The code box of dataCodeEntry: tapping it opens the keyboard through its owner.
using UnityEngine;

public class DataEntryInput : MonoBehaviour
{
	[SerializeField] private UIButton button_;
	[SerializeField] private dataCodeEntry owner_;

	public void Init()
	{
		HudUtil.setButtonDelegate(button_, null, owner_.startInput);
	}
}
