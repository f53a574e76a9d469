/*
 * Shows the rewards of a log entry as a row of icons and a receive button. setup creates one
 * DropRewardIcon per reward on a new GameObject and sets the localized texts. rewardReceived opens
 * every icon and disables the button, and freeObject releases the icons.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LogHudListRewardItem : MonoBehaviour
{
	[SerializeField] private Transform		iconRoot_;
	[SerializeField] private SpriteText		largeDesc_;
	[SerializeField] private SpriteText		smallDesc_;
	[SerializeField] private UIButton		receiveButton_;

	private List< DropRewardIcon >			rewardIcon_ = new List<DropRewardIcon>();

	public void setup( List<LogData.RewardData> rewardData, Action callback )
	{
		for ( int i = 0; i < rewardData.Count; i++ )
		{
			var go = new GameObject("rewardIcon");
			go.transform.parent = iconRoot_;
			go.transform.localPosition = Vector3.zero;
			// Each icon is 104 units left of the one before it, so the third (i = 2) sits at x =
			// -208.
			go.transform.AddLocalPosX( -104f * i );
			go.transform.localScale = Vector3.one;

			rewardIcon_.Add( go.AddComponent<DropRewardIcon>() );

			rewardIcon_[ i ].setup( rewardData[ i ].crystalId_, rewardData[ i ].reward_ );
		}

		var messageTable = Singleton< MessageTableAccessor >.Instance;

		largeDesc_.Text		= messageTable.getMessage( "SystemMsg_LogDefenseRewardDesc1" );
		smallDesc_.Text		= messageTable.getMessage( "SystemMsg_LogDefenseRewardDesc2" );
		receiveButton_.Text	= messageTable.getMessage( "SystemMsg_Receive" );

		// The wrapper lets a null callback be passed; a press then does nothing.
		HudUtil.setButtonDelegate( receiveButton_, "nt_sys_000", () => { if ( null != callback ) { callback(); } }, false );
	}

	/// 報酬受け取りの成功の通知 リスト再描画制御用
	public void	rewardReceived()
	{
		for ( int i = 0; i < rewardIcon_.Count; i++ )
		{
			rewardIcon_[ i ].open();
		}
		receiveButton_.SetControlState( UIButton.CONTROL_STATE.DISABLED );
	}

	/// <summary>
	/// Calls freeObject on each icon made in setup; the list keeps its entries.
	/// </summary>
	public void freeObject()
	{
		for ( int i = 0; i < rewardIcon_.Count; i++ )
		{
			rewardIcon_[ i ].freeObject();
		}
	}
}
