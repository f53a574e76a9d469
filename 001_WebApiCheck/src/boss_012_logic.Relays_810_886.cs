/*
 * Relays of a uScript boss graph. Each method copies shared locals such as the boss reference, a
 * stored point, a counter or a state hash into its node's input fields, calls that node, reads the
 * node's output flags, and calls the next relay, so control moves by nested direct calls. Two shot
 * chains launch a model effect between named nodes and then wait on the returned end time, and two
 * effect chains spawn named boss effects, one of them after a fixed delay. A weak-target check and
 * an animation-state check each run a cascade of counter comparisons that picks one of the stored
 * points p1 to p4. The weak-target path then sets a left or right trigger by direction, and the
 * state path rotates toward the point and sets a trigger when the rotation finishes. The counter,
 * points, hash and delay length are only read by these relays, so they must already hold the
 * wanted values when a chain starts.
 */
using UnityEngine;

public partial class boss_012_logic : uScriptLogic
{
	/// <summary>
	/// Starts a shot effect from the start node toward the target node at the node's speed. The
	/// boss reference is re-copied from local_BossBase_BossBase on every call, so the node always
	/// receives the current value of that shared local.
	/// </summary>
	private void Relay_In_810()
	{
		this.logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_810 = this.local_BossBase_BossBase;
		// endTime is an out parameter. It lands in the node's own field first and is copied to the
		// shared local on the next line.
		this.logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_810.In(this.logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_810, this.logic_uScript_BossBaseCreateShotModelEffectN2N_modelname_810, this.logic_uScript_BossBaseCreateShotModelEffectN2N_effectname_810, this.logic_uScript_BossBaseCreateShotModelEffectN2N_startNodeName_810, this.logic_uScript_BossBaseCreateShotModelEffectN2N_targetNodeName_810, this.logic_uScript_BossBaseCreateShotModelEffectN2N_speed_810, out this.logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_810);
		// This copy must happen before Relay_In_815 runs, because that delay reads local_816 as
		// its duration. Reversed, the delay would use the previous shot's value. The value passes
		// through unchanged: an endTime of 1.5 makes Relay_In_815 wait with a duration of 1.5.
		this.local_816_System_Single = this.logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_810;
		bool @out = this.logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_810.Out;
		// Only the Out flag continues the chain. If the shot node does not raise it, no delay is
		// started and Relay_In_802 is not reached from here.
		if (@out)
		{
			this.Relay_In_815();
		}
	}

	/// <summary>
	/// Spawns the node's named boss effect. The effectBody out value is kept only in the node field
	/// and is not copied to any shared local here. On Out, control moves on to Relay_In_1011.
	/// </summary>
	private void Relay_In_812()
	{
		this.logic_uScript_BossBaseCreateBossEffect_bossBase_812 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_812.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_812, this.logic_uScript_BossBaseCreateBossEffect_name_812, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_812);
		bool @out = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_812.Out;
		if (@out)
		{
			this.Relay_In_1011();
		}
	}

	/// <summary>
	/// Starts a fixed delay whose length is local_820, which no relay in this file assigns.
	/// Immediate and AfterDelay are tested with separate ifs. If the node raises both on one call,
	/// Relay_In_923 runs first and then Relay_In_818.
	/// </summary>
	private void Relay_In_813()
	{
		this.logic_uScript_DelayFixed_Duration_813 = this.local_820_System_Single;
		this.logic_uScript_DelayFixed_uScript_DelayFixed_813.In(this.logic_uScript_DelayFixed_Duration_813, this.logic_uScript_DelayFixed_SingleFrame_813, this.logic_uScript_DelayFixed_StopSignal_813);
		// The flag is set true right after starting. Relay_DrivenDelay_813 later overwrites this
		// same field with the result of DrivenDelay() and uses it to gate the polled outputs.
		this.logic_uScript_DelayFixed_DrivenDelay_813 = true;
		bool immediate = this.logic_uScript_DelayFixed_uScript_DelayFixed_813.Immediate;
		bool afterDelay = this.logic_uScript_DelayFixed_uScript_DelayFixed_813.AfterDelay;
		if (immediate)
		{
			this.Relay_In_923();
		}
		if (afterDelay)
		{
			this.Relay_In_818();
		}
	}

	/// <summary>
	/// Stop gets the same three inputs as In, and the outputs are then read exactly as in
	/// Relay_In_813. So any Immediate or AfterDelay flag the node leaves set after stopping still
	/// fires Relay_In_923 or Relay_In_818.
	/// </summary>
	private void Relay_Stop_813()
	{
		this.logic_uScript_DelayFixed_Duration_813 = this.local_820_System_Single;
		this.logic_uScript_DelayFixed_uScript_DelayFixed_813.Stop(this.logic_uScript_DelayFixed_Duration_813, this.logic_uScript_DelayFixed_SingleFrame_813, this.logic_uScript_DelayFixed_StopSignal_813);
		this.logic_uScript_DelayFixed_DrivenDelay_813 = true;
		bool immediate = this.logic_uScript_DelayFixed_uScript_DelayFixed_813.Immediate;
		bool afterDelay = this.logic_uScript_DelayFixed_uScript_DelayFixed_813.AfterDelay;
		if (immediate)
		{
			this.Relay_In_923();
		}
		if (afterDelay)
		{
			this.Relay_In_818();
		}
	}

	/// <summary>
	/// Polling step for the delay. The outputs are read only when DrivenDelay() returns true. On a
	/// false return nothing downstream runs on this call, even if flags from an earlier call are
	/// still set on the node.
	/// </summary>
	private void Relay_DrivenDelay_813()
	{
		this.logic_uScript_DelayFixed_Duration_813 = this.local_820_System_Single;
		this.logic_uScript_DelayFixed_DrivenDelay_813 = this.logic_uScript_DelayFixed_uScript_DelayFixed_813.DrivenDelay();
		if (this.logic_uScript_DelayFixed_DrivenDelay_813)
		{
			if (this.logic_uScript_DelayFixed_uScript_DelayFixed_813.Immediate)
			{
				this.Relay_In_923();
			}
			if (this.logic_uScript_DelayFixed_uScript_DelayFixed_813.AfterDelay)
			{
				this.Relay_In_818();
			}
		}
	}

	/// <summary>
	/// Waits on the shot value stored by Relay_In_810 in local_816. Only AfterDelay is wired on
	/// this node, so an Immediate output goes nowhere, and the chain continues only at
	/// Relay_In_802.
	/// </summary>
	private void Relay_In_815()
	{
		this.logic_uScript_DelayFixed_Duration_815 = this.local_816_System_Single;
		this.logic_uScript_DelayFixed_uScript_DelayFixed_815.In(this.logic_uScript_DelayFixed_Duration_815, this.logic_uScript_DelayFixed_SingleFrame_815, this.logic_uScript_DelayFixed_StopSignal_815);
		this.logic_uScript_DelayFixed_DrivenDelay_815 = true;
		bool afterDelay = this.logic_uScript_DelayFixed_uScript_DelayFixed_815.AfterDelay;
		if (afterDelay)
		{
			this.Relay_In_802();
		}
	}

	/// <summary>
	/// Stops the shot wait with the same inputs. A set AfterDelay flag afterwards still leads to
	/// Relay_In_802.
	/// </summary>
	private void Relay_Stop_815()
	{
		this.logic_uScript_DelayFixed_Duration_815 = this.local_816_System_Single;
		this.logic_uScript_DelayFixed_uScript_DelayFixed_815.Stop(this.logic_uScript_DelayFixed_Duration_815, this.logic_uScript_DelayFixed_SingleFrame_815, this.logic_uScript_DelayFixed_StopSignal_815);
		this.logic_uScript_DelayFixed_DrivenDelay_815 = true;
		bool afterDelay = this.logic_uScript_DelayFixed_uScript_DelayFixed_815.AfterDelay;
		if (afterDelay)
		{
			this.Relay_In_802();
		}
	}

	/// <summary>
	/// The short-circuit &amp;&amp; reads AfterDelay only after DrivenDelay() returns true. A false
	/// poll skips Relay_In_802 entirely for this call.
	/// </summary>
	private void Relay_DrivenDelay_815()
	{
		this.logic_uScript_DelayFixed_Duration_815 = this.local_816_System_Single;
		this.logic_uScript_DelayFixed_DrivenDelay_815 = this.logic_uScript_DelayFixed_uScript_DelayFixed_815.DrivenDelay();
		if (this.logic_uScript_DelayFixed_DrivenDelay_815 && this.logic_uScript_DelayFixed_uScript_DelayFixed_815.AfterDelay)
		{
			this.Relay_In_802();
		}
	}

	/// <summary>
	/// Reached when the delay in Relay_In_813 reports AfterDelay. It spawns the node's named effect
	/// and continues to Relay_In_1009 on Out. The effectBody result stays in the node field.
	/// </summary>
	private void Relay_In_818()
	{
		this.logic_uScript_BossBaseCreateBossEffect_bossBase_818 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_818.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_818, this.logic_uScript_BossBaseCreateBossEffect_name_818, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_818);
		bool @out = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_818.Out;
		if (@out)
		{
			this.Relay_In_1009();
		}
	}

	/// <summary>
	/// Delay for the second shot chain. Its duration is local_804, the endTime that Relay_In_821
	/// stored just before calling here. Immediate leads to Relay_In_924, and AfterDelay to
	/// Relay_In_805, both tested independently.
	/// </summary>
	private void Relay_In_819()
	{
		this.logic_uScript_DelayFixed_Duration_819 = this.local_804_System_Single;
		this.logic_uScript_DelayFixed_uScript_DelayFixed_819.In(this.logic_uScript_DelayFixed_Duration_819, this.logic_uScript_DelayFixed_SingleFrame_819, this.logic_uScript_DelayFixed_StopSignal_819);
		this.logic_uScript_DelayFixed_DrivenDelay_819 = true;
		bool immediate = this.logic_uScript_DelayFixed_uScript_DelayFixed_819.Immediate;
		bool afterDelay = this.logic_uScript_DelayFixed_uScript_DelayFixed_819.AfterDelay;
		if (immediate)
		{
			this.Relay_In_924();
		}
		if (afterDelay)
		{
			this.Relay_In_805();
		}
	}

	/// <summary>
	/// Stops the second shot's wait. The output flags are still read afterwards, exactly as in
	/// Relay_In_819.
	/// </summary>
	private void Relay_Stop_819()
	{
		this.logic_uScript_DelayFixed_Duration_819 = this.local_804_System_Single;
		this.logic_uScript_DelayFixed_uScript_DelayFixed_819.Stop(this.logic_uScript_DelayFixed_Duration_819, this.logic_uScript_DelayFixed_SingleFrame_819, this.logic_uScript_DelayFixed_StopSignal_819);
		this.logic_uScript_DelayFixed_DrivenDelay_819 = true;
		bool immediate = this.logic_uScript_DelayFixed_uScript_DelayFixed_819.Immediate;
		bool afterDelay = this.logic_uScript_DelayFixed_uScript_DelayFixed_819.AfterDelay;
		if (immediate)
		{
			this.Relay_In_924();
		}
		if (afterDelay)
		{
			this.Relay_In_805();
		}
	}

	/// <summary>
	/// Polled advance of the second shot's wait. Both outputs are checked only when DrivenDelay()
	/// returns true.
	/// </summary>
	private void Relay_DrivenDelay_819()
	{
		this.logic_uScript_DelayFixed_Duration_819 = this.local_804_System_Single;
		this.logic_uScript_DelayFixed_DrivenDelay_819 = this.logic_uScript_DelayFixed_uScript_DelayFixed_819.DrivenDelay();
		if (this.logic_uScript_DelayFixed_DrivenDelay_819)
		{
			if (this.logic_uScript_DelayFixed_uScript_DelayFixed_819.Immediate)
			{
				this.Relay_In_924();
			}
			if (this.logic_uScript_DelayFixed_uScript_DelayFixed_819.AfterDelay)
			{
				this.Relay_In_805();
			}
		}
	}

	/// <summary>
	/// Second shot chain, built like Relay_In_810 with its own node fields. Its endTime lands in
	/// local_804 and feeds Relay_In_819. Because the two chains use different node fields and
	/// different locals, one chain's stored time does not overwrite the other's.
	/// </summary>
	private void Relay_In_821()
	{
		this.logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_821 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_821.In(this.logic_uScript_BossBaseCreateShotModelEffectN2N_bossBase_821, this.logic_uScript_BossBaseCreateShotModelEffectN2N_modelname_821, this.logic_uScript_BossBaseCreateShotModelEffectN2N_effectname_821, this.logic_uScript_BossBaseCreateShotModelEffectN2N_startNodeName_821, this.logic_uScript_BossBaseCreateShotModelEffectN2N_targetNodeName_821, this.logic_uScript_BossBaseCreateShotModelEffectN2N_speed_821, out this.logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_821);
		this.local_804_System_Single = this.logic_uScript_BossBaseCreateShotModelEffectN2N_endTime_821;
		bool @out = this.logic_uScript_BossBaseCreateShotModelEffectN2N_uScript_BossBaseCreateShotModelEffectN2N_821.Out;
		if (@out)
		{
			this.Relay_In_819();
		}
	}

	/// <summary>
	/// Gets the boss's current weak target name and stores it in local_824. The copy must come
	/// before Relay_In_825, since that relay reads only the shared local, not this node's output
	/// field.
	/// </summary>
	private void Relay_In_822()
	{
		this.logic_uScript_BossBaseGetCurrentWeak_bossBase_822 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_822.In(this.logic_uScript_BossBaseGetCurrentWeak_bossBase_822, out this.logic_uScript_BossBaseGetCurrentWeak_targetName_822);
		this.local_824_System_String = this.logic_uScript_BossBaseGetCurrentWeak_targetName_822;
		bool @out = this.logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_822.Out;
		if (@out)
		{
			this.Relay_In_825();
		}
	}

	/// <summary>
	/// Compares the weak target name with the node's fixed B string. A match enters the counter
	/// cascade at Relay_In_828. A mismatch sets one trigger through Relay_In_860 and skips every
	/// direction test.
	/// </summary>
	private void Relay_In_825()
	{
		this.logic_uScriptCon_CompareString_A_825 = this.local_824_System_String;
		this.logic_uScriptCon_CompareString_uScriptCon_CompareString_825.In(this.logic_uScriptCon_CompareString_A_825, this.logic_uScriptCon_CompareString_B_825);
		bool same = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_825.Same;
		bool different = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_825.Different;
		if (same)
		{
			this.Relay_In_828();
		}
		if (different)
		{
			this.Relay_In_860();
		}
	}

	/// <summary>
	/// Picks the rotation side for point p1. The node reports Left or Right, and each side fires
	/// its own trigger relay: 831 for left, 834 for right. The relays 826, 837, 846 and 855 are
	/// built the same way and differ only in the point they pass and the trigger relays they call.
	/// </summary>
	private void Relay_In_826()
	{
		this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_826 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_826 = this.local_special_chg_p1_UnityEngine_Vector3;
		this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_826.In(this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_826, this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_826);
		bool left = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_826.Left;
		bool right = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_826.Right;
		if (left)
		{
			this.Relay_In_831();
		}
		if (right)
		{
			this.Relay_In_834();
		}
	}

	/// <summary>
	/// First step of the weak-target counter cascade. local_special_chg_cnt is tested against
	/// B_828, then B_840, then B_849, and the first equal value picks p1, p4 or p3. If none match,
	/// Relay_In_855 uses p2 with no further test. For example, a counter equal to B_840 but not to
	/// B_828 reaches Relay_In_837 and tests the side toward p4.
	/// </summary>
	private void Relay_In_828()
	{
		this.logic_uScriptCon_CompareInt_A_828 = this.local_special_chg_cnt_System_Int32;
		this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_828.In(this.logic_uScriptCon_CompareInt_A_828, this.logic_uScriptCon_CompareInt_B_828);
		bool equalTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_828.EqualTo;
		bool notEqualTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_828.NotEqualTo;
		if (equalTo)
		{
			this.Relay_In_826();
		}
		if (notEqualTo)
		{
			this.Relay_In_840();
		}
	}

	/// <summary>
	/// Leaf relay. It sets the node's named state trigger on the boss, passes hostOnly through
	/// unchanged, and calls nothing further, so the chain ends here.
	/// </summary>
	private void Relay_In_831()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_831 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_831.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_831, this.logic_uScript_BossBaseStateSetTrigger_name_831, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_831);
	}

	/// <summary>
	/// Right-side trigger for p1. Like Relay_In_831 it ends the chain.
	/// </summary>
	private void Relay_In_834()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_834 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_834.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_834, this.logic_uScript_BossBaseStateSetTrigger_name_834, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_834);
	}

	/// <summary>
	/// Direction test toward p4, reached when the counter equals B_840. Left goes to Relay_In_843
	/// and right to Relay_In_838.
	/// </summary>
	private void Relay_In_837()
	{
		this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_837 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_837 = this.local_special_chg_p4_UnityEngine_Vector3;
		this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_837.In(this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_837, this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_837);
		bool left = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_837.Left;
		bool right = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_837.Right;
		if (left)
		{
			this.Relay_In_843();
		}
		if (right)
		{
			this.Relay_In_838();
		}
	}

	private void Relay_In_838()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_838 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_838.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_838, this.logic_uScript_BossBaseStateSetTrigger_name_838, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_838);
	}

	/// <summary>
	/// Second comparison, reached only when the counter did not equal B_828. It reads the same
	/// shared counter, so the value must not change between these nested calls.
	/// </summary>
	private void Relay_In_840()
	{
		this.logic_uScriptCon_CompareInt_A_840 = this.local_special_chg_cnt_System_Int32;
		this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_840.In(this.logic_uScriptCon_CompareInt_A_840, this.logic_uScriptCon_CompareInt_B_840);
		bool equalTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_840.EqualTo;
		bool notEqualTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_840.NotEqualTo;
		if (equalTo)
		{
			this.Relay_In_837();
		}
		if (notEqualTo)
		{
			this.Relay_In_849();
		}
	}

	private void Relay_In_843()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_843 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_843.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_843, this.logic_uScript_BossBaseStateSetTrigger_name_843, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_843);
	}

	/// <summary>
	/// Direction test toward p3, reached when the counter equals B_849. Left goes to Relay_In_852
	/// and right to Relay_In_847.
	/// </summary>
	private void Relay_In_846()
	{
		this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_846 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_846 = this.local_special_chg_p3_UnityEngine_Vector3;
		this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_846.In(this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_846, this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_846);
		bool left = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_846.Left;
		bool right = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_846.Right;
		if (left)
		{
			this.Relay_In_852();
		}
		if (right)
		{
			this.Relay_In_847();
		}
	}

	private void Relay_In_847()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_847 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_847.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_847, this.logic_uScript_BossBaseStateSetTrigger_name_847, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_847);
	}

	/// <summary>
	/// Third comparison. Its not-equal branch goes straight to the p2 direction test, which makes
	/// p2 the result for every counter value other than the three compared.
	/// </summary>
	private void Relay_In_849()
	{
		this.logic_uScriptCon_CompareInt_A_849 = this.local_special_chg_cnt_System_Int32;
		this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_849.In(this.logic_uScriptCon_CompareInt_A_849, this.logic_uScriptCon_CompareInt_B_849);
		bool equalTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_849.EqualTo;
		bool notEqualTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_849.NotEqualTo;
		if (equalTo)
		{
			this.Relay_In_846();
		}
		if (notEqualTo)
		{
			this.Relay_In_855();
		}
	}

	private void Relay_In_852()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_852 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_852.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_852, this.logic_uScript_BossBaseStateSetTrigger_name_852, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_852);
	}

	/// <summary>
	/// p2 direction test. It is reached without any equality check of its own, so it covers all
	/// remaining counter values. Left goes to Relay_In_859 and right to Relay_In_856.
	/// </summary>
	private void Relay_In_855()
	{
		this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_855 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_855 = this.local_special_chg_p2_UnityEngine_Vector3;
		this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_855.In(this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_855, this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_855);
		bool left = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_855.Left;
		bool right = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_855.Right;
		if (left)
		{
			this.Relay_In_859();
		}
		if (right)
		{
			this.Relay_In_856();
		}
	}

	private void Relay_In_856()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_856 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_856.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_856, this.logic_uScript_BossBaseStateSetTrigger_name_856, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_856);
	}

	private void Relay_In_859()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_859 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_859.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_859, this.logic_uScript_BossBaseStateSetTrigger_name_859, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_859);
	}

	/// <summary>
	/// The only action taken when the weak target name differs from B_825. It sets this one trigger
	/// and ends the chain without using the counter.
	/// </summary>
	private void Relay_In_860()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_860 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_860.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_860, this.logic_uScript_BossBaseStateSetTrigger_name_860, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_860);
	}

	/// <summary>
	/// Tests the shared state hash against the node's state name. Yes enters the rotation cascade
	/// at Relay_In_871, and no tries a second name in Relay_In_864. local_statehash must be current
	/// before this call, since both tests read it.
	/// </summary>
	private void Relay_In_862()
	{
		this.logic_uScript_MecanimStateIs_hash_862 = this.local_statehash_System_Int32;
		this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_862.In(this.logic_uScript_MecanimStateIs_hash_862, this.logic_uScript_MecanimStateIs_name_862, this.logic_uScript_MecanimStateIs_hostOnly_862);
		bool yes = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_862.Yes;
		bool no = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_862.No;
		if (yes)
		{
			this.Relay_In_871();
		}
		if (no)
		{
			this.Relay_In_864();
		}
	}

	/// <summary>
	/// Second state test on the same hash. Yes also leads to Relay_In_871, so either state name
	/// reaches the same rotation cascade. Only a no from both tests reaches Relay_In_967.
	/// </summary>
	private void Relay_In_864()
	{
		this.logic_uScript_MecanimStateIs_hash_864 = this.local_statehash_System_Int32;
		this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_864.In(this.logic_uScript_MecanimStateIs_hash_864, this.logic_uScript_MecanimStateIs_name_864, this.logic_uScript_MecanimStateIs_hostOnly_864);
		bool yes = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_864.Yes;
		bool no = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_864.No;
		if (yes)
		{
			this.Relay_In_871();
		}
		if (no)
		{
			this.Relay_In_967();
		}
	}

	/// <summary>
	/// Starts rotating the boss toward p1 using the node's speed, permissible, linear and
	/// stopSignals settings. If Finished is already raised on this starting call, Relay_In_875
	/// fires at once. Otherwise completion can be reported through Relay_Driven_866.
	/// </summary>
	private void Relay_In_866()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_866 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_866 = this.local_special_chg_p1_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_866.In(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_866, this.logic_uScript_BossBaseRotateByDirectionTo_to0_866, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_866, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_866, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_866, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_866);
		this.logic_uScript_BossBaseRotateByDirectionTo_Driven_866 = true;
		bool finished = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_866.Finished;
		if (finished)
		{
			this.Relay_In_875();
		}
	}

	/// <summary>
	/// Cancels with the same inputs, then still checks Finished. If the node reports finished after
	/// cancelling, the follow-up trigger in Relay_In_875 fires.
	/// </summary>
	private void Relay_Cancel_866()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_866 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_866 = this.local_special_chg_p1_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_866.Cancel(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_866, this.logic_uScript_BossBaseRotateByDirectionTo_to0_866, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_866, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_866, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_866, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_866);
		this.logic_uScript_BossBaseRotateByDirectionTo_Driven_866 = true;
		bool finished = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_866.Finished;
		if (finished)
		{
			this.Relay_In_875();
		}
	}

	/// <summary>
	/// Polling step. The boss and p1 are re-copied into the node fields before Driven(), so those
	/// fields match the shared locals. Relay_In_875 runs only when Driven() returns true and
	/// Finished is set.
	/// </summary>
	private void Relay_Driven_866()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_866 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_866 = this.local_special_chg_p1_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_Driven_866 = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_866.Driven();
		if (this.logic_uScript_BossBaseRotateByDirectionTo_Driven_866 && this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_866.Finished)
		{
			this.Relay_In_875();
		}
	}

	/// <summary>
	/// Counter cascade for the state path. B_871 picks p1, B_873 picks p4 and B_872 picks p3,
	/// tested in that order through nested calls.
	/// </summary>
	private void Relay_In_871()
	{
		this.logic_uScriptCon_CompareInt_A_871 = this.local_special_chg_cnt_System_Int32;
		this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_871.In(this.logic_uScriptCon_CompareInt_A_871, this.logic_uScriptCon_CompareInt_B_871);
		bool equalTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_871.EqualTo;
		bool notEqualTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_871.NotEqualTo;
		if (equalTo)
		{
			this.Relay_In_866();
		}
		if (notEqualTo)
		{
			this.Relay_In_873();
		}
	}

	/// <summary>
	/// Last comparison of the state path. It has no not-equal branch, so a counter matching none of
	/// B_871, B_873 and B_872 starts no rotation and sets no trigger. Unlike the weak-target
	/// cascade, this path has no p2 case.
	/// </summary>
	private void Relay_In_872()
	{
		this.logic_uScriptCon_CompareInt_A_872 = this.local_special_chg_cnt_System_Int32;
		this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_872.In(this.logic_uScriptCon_CompareInt_A_872, this.logic_uScriptCon_CompareInt_B_872);
		bool equalTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_872.EqualTo;
		if (equalTo)
		{
			this.Relay_In_886();
		}
	}

	/// <summary>
	/// Reached when the counter differs from B_871. Equal leads to the p4 rotation in Relay_In_881,
	/// and not equal to the final test in Relay_In_872.
	/// </summary>
	private void Relay_In_873()
	{
		this.logic_uScriptCon_CompareInt_A_873 = this.local_special_chg_cnt_System_Int32;
		this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_873.In(this.logic_uScriptCon_CompareInt_A_873, this.logic_uScriptCon_CompareInt_B_873);
		bool equalTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_873.EqualTo;
		bool notEqualTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_873.NotEqualTo;
		if (equalTo)
		{
			this.Relay_In_881();
		}
		if (notEqualTo)
		{
			this.Relay_In_872();
		}
	}

	/// <summary>
	/// Trigger set when the rotation toward p1 reports Finished. It can be reached from the start,
	/// cancel or polled relay of node 866.
	/// </summary>
	private void Relay_In_875()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_875 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_875.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_875, this.logic_uScript_BossBaseStateSetTrigger_name_875, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_875);
	}

	private void Relay_In_880()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_880 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_880.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_880, this.logic_uScript_BossBaseStateSetTrigger_name_880, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_880);
	}

	/// <summary>
	/// Rotation toward p4, built like Relay_In_866. Finished on any of its three relays leads to
	/// the trigger in Relay_In_880.
	/// </summary>
	private void Relay_In_881()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_881 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_881 = this.local_special_chg_p4_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_881.In(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_881, this.logic_uScript_BossBaseRotateByDirectionTo_to0_881, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_881, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_881, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_881, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_881);
		this.logic_uScript_BossBaseRotateByDirectionTo_Driven_881 = true;
		bool finished = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_881.Finished;
		if (finished)
		{
			this.Relay_In_880();
		}
	}

	/// <summary>
	/// Cancel for the p4 rotation. Finished is still checked afterwards, as in Relay_Cancel_866.
	/// </summary>
	private void Relay_Cancel_881()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_881 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_881 = this.local_special_chg_p4_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_881.Cancel(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_881, this.logic_uScript_BossBaseRotateByDirectionTo_to0_881, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_881, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_881, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_881, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_881);
		this.logic_uScript_BossBaseRotateByDirectionTo_Driven_881 = true;
		bool finished = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_881.Finished;
		if (finished)
		{
			this.Relay_In_880();
		}
	}

	/// <summary>
	/// Polled step for the p4 rotation. Relay_In_880 runs only when Driven() returns true and
	/// Finished is set.
	/// </summary>
	private void Relay_Driven_881()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_881 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_881 = this.local_special_chg_p4_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_Driven_881 = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_881.Driven();
		if (this.logic_uScript_BossBaseRotateByDirectionTo_Driven_881 && this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_881.Finished)
		{
			this.Relay_In_880();
		}
	}

	/// <summary>
	/// Trigger set after the p3 rotation in Relay_In_886 reports Finished. It ends the chain.
	/// </summary>
	private void Relay_In_885()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_885 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_885.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_885, this.logic_uScript_BossBaseStateSetTrigger_name_885, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_885);
	}

	/// <summary>
	/// Rotation toward p3, started by Relay_In_872. Relay_In_885 runs only if Finished is raised on
	/// this starting call, since this node has only this one relay.
	/// </summary>
	private void Relay_In_886()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_886 = this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_886 = this.local_special_chg_p3_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_886.In(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_886, this.logic_uScript_BossBaseRotateByDirectionTo_to0_886, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_886, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_886, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_886, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_886);
		this.logic_uScript_BossBaseRotateByDirectionTo_Driven_886 = true;
		bool finished = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_886.Finished;
		if (finished)
		{
			this.Relay_In_885();
		}
	}
}
