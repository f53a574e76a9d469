/*
 * Binds one entry slot to the edit panel: a tap on its button makes the panel start keyboard input
 * for the slot's stored index.
 */
using UnityEngine;

public class MessageEditBox : MonoBehaviour
{
	[SerializeField] private int index_;
	[SerializeField] private UIButton button_;
	[SerializeField] private MessageEditPanel editor_;
	
	public void Init(int index)
	{
		index_ = index;

		button_.SetInputDelegate(
			delegate( ref POINTER_INFO ptr )
			{
				if ( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP )
				{
					editor_.startInput(index_);
				}
			}
		);
		
	}


}
