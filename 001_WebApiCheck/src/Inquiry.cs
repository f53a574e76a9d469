/*
 * Shows an inquiry screen with the device's OS, model and app version in a text block, under a
 * header. Both the header's back action and the Android back key pop the layout and delete the
 * scene, and onClose removes the back-key action. A static list pairs four labels with delegates
 * that read the user id, app version, OS and device model when called. checkBoxResult walks the
 * toggle buttons and reads the list entry with the same index for each button in state 0, so
 * buttons_ must not be longer than that list.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class Inquiry : HudScenePrefab
{
	private const int inquirySendItemCount = 4;
	[SerializeField] private SpriteText infoFaq_;
	[SerializeField] private SpriteText infoInquiry_;
	[SerializeField] private SpriteText deviceTestText_;
	[SerializeField] private UIStateToggleBtn[] buttons_;


	private static List<InquirySendItem> inquirySendItemList = 
		new List<InquirySendItem>
		{
			new InquirySendItem("user id", delegate(){ return UserDataHolder.Own.Status.UserId; } ),
			new InquirySendItem("app version", delegate(){ return AppInfo.Version.ToString(); } ),
			new InquirySendItem("os version", delegate(){ return SystemInfo.operatingSystem; } ),
			new InquirySendItem("device type", getDeviceModel)
		};

	/// <summary>
	/// Holds a delegate instead of a value, so each field is read when the entry is used, not when
	/// the static list is built.
	/// </summary>
	private class InquirySendItem
	{
		public string MessageId_; 
		public Func<string> function_;

		public InquirySendItem(){ }
		public InquirySendItem( string id, Func<string> func )
		{
			MessageId_ = id;
			function_ = func;
		}
	}

	protected override IEnumerator onStart( Hashtable initHash )
	{
		deviceTestText_.Text = testDeviceInfo();

		yield return null;
		
		HudMain.Instance.pushLayout( "header", null );

		HudMain.Instance.Generic.setupHeader(
			Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_060"),
			toBack,
			null,
			null );
		
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( toBack );
	}

	private static string getDeviceModel()
	{
		return SystemInfo.deviceModel;
	}
	
	private string testDeviceInfo()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append( "device operation system : ");
		sb.Append( SystemInfo.operatingSystem );
		sb.AppendLine();
		sb.Append( "device model name : ");
		sb.Append( SystemInfo.deviceModel );
		sb.AppendLine();
		sb.Append( "app version : ");
		sb.Append( AppInfo.Version.ToString() );

		return sb.ToString(); 
	}
	
	private void checkBoxResult()
	{
		StringBuilder sb = new StringBuilder();
		sb.Append( "check in : " );

		for ( int i = 0; i < buttons_.Length; ++i )
		{
			if ( buttons_[ i ].StateNum == 0 )
			{
				sb.Append( inquirySendItemList[i].MessageId_ );
				sb.Append( ": ");
				sb.Append( inquirySendItemList[i].function_() );
				sb.Append( ", " );
			}
		}
	}

	/// <summary>
	/// Ignored unless this scene is in front and not already deleting, so repeated back presses do
	/// not pop the layout twice.
	/// </summary>
	private void toBack()
	{
		if ( !IsFowardScene || isDeleting )
		{
			return;
		}

		HudMain.Instance.popLayout( null );
		
		onDelete();
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );

		return base.onClose();
	}
}
