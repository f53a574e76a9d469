/*
 * Wraps a button and a set of icon sprites. Setting ButtonDelegate installs a click handler that
 * runs the stored action and then notifies InsertEventUIManager with this object's name. playAnim
 * plays one animation on every icon.
 */
using UnityEngine;
using System;

public class MultiMenuItem : MonoBehaviour
{
	[SerializeField]
	private UIButton	button_;
	public	UIButton	Button { get { return button_; } }

	[SerializeField]
	PackedSprite[] iconList_;

	
	System.Action	del_;
	public System.Action ButtonDelegate
	{
		set
		{
			del_ = value;
			HudUtil.setButtonDelegate( button_, "nt_sys_000", () => 
			{
				// del_ is read at click time, so the most recently assigned action is the one that
				// runs.
				del_();
				InsertEventUIManager insertEventUIManager = Singleton<InsertEventUIManager>.Instance;
				insertEventUIManager.call( name );
			}, false );
		}
	}

	POINTER_INFO.INPUT_EVENT evt_;


	/// <summary>
	/// アニメーションプレイ。
	/// </summary>
	public void playAnim(string name)
	{
		for (int ii=0; ii < iconList_.Length; ++ii)
		{
			iconList_[ii].PlayAnim(name);
		}
	}

	/// <summary>
	/// アニメーションプレイ。
	/// </summary>
	public void playAnim( int id )
	{
		for (int ii=0; ii < iconList_.Length; ++ii)
		{
			iconList_[ii].PlayAnim(id);
		}
	}
}
