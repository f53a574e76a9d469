/*
 * Shows and hides a panel by moving its root along local z instead of deactivating it: hide pushes
 * it 10000 units out, and show restores the recorded position.
 */
using System;

[Serializable]
public class QuestSelectPanelBase
{
	private readonly UnityEngine.Vector3 hidePos_g = new UnityEngine.Vector3(0f, 0f, 10000f);

	private UnityEngine.Vector3 showPos_g = new UnityEngine.Vector3(0f, 0f, 0f);

	[UnityEngine.SerializeField]
	protected UnityEngine.Transform root_;

	public UnityEngine.Transform Parent
	{
		get
		{
			return root_.parent;
		}
		set
		{
			root_.parent = value;
			// Only the z of the current local position is kept, so x and y become 0 on show.
			showPos_g = UnityEngine.Vector3.forward * root_.localPosition.z;
		}
	}

	public void show()
	{
		root_.localPosition = showPos_g;
	}

	public void hide()
	{
		root_.localPosition = hidePos_g;
	}

	public virtual void free()
	{
	}
}
