using UnityEngine;

namespace NativeDialogModes
{
	public enum eModes
	{
		/// <summary>
		/// Value 0, the default mode, which goes through a web view.
		/// </summary>
		WEBVIEW_DIALOG_MODE,				//opens the fb share dialog that inokes a webview opening of game page url dialog
			FAST_APP_SWITCH_SHARE_DIALOG	//quickest way to get to the share interface without launching any webviews
	}
}
