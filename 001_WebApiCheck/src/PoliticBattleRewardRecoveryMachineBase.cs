// Base of the machines that fly in and carry a battle reward (a crystal) off the field: the pooled machine and crystal objects, their animations, and a small frame-stepped state machine.
using System;
using UnityEngine;

public class PoliticBattleRewardRecoveryMachineBase : MonoBehaviour
{
	// A state is called with -3 when entered, -2 on each update and -1 when left.
	public class Fsm
	{
		private Func<int, int> current_;

		public void transition(Func<int, int> next)
		{
			if (current_ != null)
			{
				current_(-1);
			}
			current_ = next;
			if (current_ != null)
			{
				current_(-3);
			}
		}

		public void update()
		{
			if (current_ != null)
			{
				current_(-2);
			}
		}
	}

	// The machine model's animation, the layer the reward shows on, and the node the reward hangs from.
	protected const string machineAnimName_g = "chr2_004";
	protected const string iconLayerName_g = "DropedRayer";
	protected const string nodePath_g = "catch";

	protected GameObject allocParent_;
	protected GameObject allocCrystal_;
	protected GameObject crystal_;
	protected Transform crystalRoot_;
	protected Transform itemAttachNode_;
	protected Transform[] nodes_;
	protected Animation anim_;
	protected Animation crystalAnim_;
	protected AnimationState machineAS_;
	protected Vector3 oriScale_;
	protected Fsm fsm_;
	protected Func<int, int> nextState_;
	protected int wait_;
	protected int procCnt_;
	protected int elapsed_;

	// The first Animation under the machine that has the clip name.
	protected Animation searchAnimationClip(string name)
	{
		if (nodes_ == null)
		{
			return null;
		}
		foreach (Transform node in nodes_)
		{
			Animation animation = node.GetComponent<Animation>();
			if (animation != null && animation[name] != null)
			{
				return animation;
			}
		}
		return null;
	}

	// Waits wait_ updates, then goes to nextState_.
	protected int stateWait(int state)
	{
		if (state == -2)
		{
			if (wait_ > 0)
			{
				--wait_;
			}
			else
			{
				fsm_.transition(nextState_);
			}
		}
		return 0;
	}
}
