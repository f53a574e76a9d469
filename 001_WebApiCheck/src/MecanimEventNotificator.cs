using UnityEngine;

/// <summary>
/// Watches one layer of an Animator and reports each change of its current state: a leave event
/// for the old state's hash, then an enter event for the new one.
/// </summary>
public class MecanimEventNotificator : MonoBehaviour
{
	public delegate void StateEventHandler(int hash);

	public event StateEventHandler onEnterEvent;
	public event StateEventHandler onLeaveEvent;

	/// <summary>Name of the watched layer.</summary>
	public string layer;
	/// <summary>Checks by itself every frame; otherwise only when update is called.</summary>
	public bool selfUpdate;
	public Animator animator;
	/// <summary>Reports the state's name hash instead of its full path hash.</summary>
	public bool allowUsingNameHash;

	private bool hasState_;
	private int currentHash_;

	private void Update()
	{
		if (selfUpdate) {
			update();
		}
	}

	public void update()
	{
		int index = layerIndex();
		if (animator == null || index < 0) {
			return;
		}
		AnimatorStateInfo info = animator.GetCurrentAnimatorStateInfo(index);
		int hash = allowUsingNameHash ? info.nameHash : info.fullPathHash;
		if (hasState_ && hash == currentHash_) {
			return;
		}
		if (hasState_ && onLeaveEvent != null) {
			onLeaveEvent(currentHash_);
		}
		hasState_ = true;
		currentHash_ = hash;
		if (onEnterEvent != null) {
			onEnterEvent(hash);
		}
	}

	/// <summary>Reports the current state as entered again (nothing before the first state).</summary>
	public void reenter()
	{
		if (hasState_ && onEnterEvent != null) {
			onEnterEvent(currentHash_);
		}
	}

	private int layerIndex()
	{
		if (animator == null) {
			return -1;
		}
		for (int i = 0; i < animator.layerCount; i++) {
			if (animator.GetLayerName(i) == layer) {
				return i;
			}
		}
		return -1;
	}
}
