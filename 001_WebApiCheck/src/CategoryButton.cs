// Category tab of the chat message edit panel: shows its chosen or not-chosen look.
using UnityEngine;

public class CategoryButton : MonoBehaviour
{
	[SerializeField] private GameObject activeObj_;
	[SerializeField] private GameObject inactiveObj_;

	/// <summary>Starts not chosen.</summary>
	public void Init()
	{
		Activate(false);
	}

	public void Activate(bool active)
	{
		if (null != activeObj_) { activeObj_.SetActive(active); }
		if (null != inactiveObj_) { inactiveObj_.SetActive(!active); }
	}
}
