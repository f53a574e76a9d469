/*
 * Asks the user how to transfer data, either by code or through a social service. setup binds the
 * three buttons and fills the texts, substituting snsName into the social-service lines. It also
 * stretches the mask to the screen and registers the back key. Each button reports its Type to the
 * callback and then destroys the window.
 */
using UnityEngine;

public class DataTransferTypeSelectWindow : MonoBehaviour {

	public enum Type
	{
		Code,
		Sns,
		/// <summary>
		/// Reported when the close button is pressed; the back key closes the window without
		/// reporting anything.
		/// </summary>
		Cansel,
	}

	[SerializeField] private UIButton mask_;
	[SerializeField] private UIButton closeButton_;
	[SerializeField] private UIButton codeButton_;
	[SerializeField] private UIButton snsButton_;
	[SerializeField] private SpriteText titleText_;
	[SerializeField] private SpriteText codeTitleText_;
	[SerializeField] private SpriteText codeDescText_;
	[SerializeField] private SpriteText snsTitleText_;
	[SerializeField] private SpriteText snsDescText_;

	private int androidBackKeyActionId_ = -1;

	private System.Action<Type> callback_;

	public void setup(string snsName, System.Action<Type> callback)
	{
		callback_ = callback;

		HudUtil.setButtonDelegate(closeButton_, "nt_sys_001", () =>
		{
			if (callback_ != null)
			{
				callback_.Invoke(Type.Cansel);
			}
			onClose();
		});

		HudUtil.setButtonDelegate(codeButton_, "nt_sys_001", () =>
		{
			if (callback_ != null)
			{
				callback_.Invoke(Type.Code);
			}
			onClose();
		});

		HudUtil.setButtonDelegate(snsButton_, "nt_sys_001", () =>
		{
			if (callback_ != null)
			{
				callback_.Invoke(Type.Sns);
			}
			onClose();
		});

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

		titleText_.Text   = msgTable.getMessage("SocialServiceMsg_Wnd014_title");
		codeTitleText_.Text = msgTable.getMessage("SocialServiceMsg_Wnd014_body1");
		codeDescText_.Text = msgTable.getMessage("SocialServiceMsg_Wnd014_body2");
		// snsName is passed to StringUtil.format, so these two messages carry the service name.
		snsTitleText_.Text = StringUtil.format(msgTable.getMessage("SocialServiceMsg_Wnd014_body3"), snsName);
		snsDescText_.Text = StringUtil.format(msgTable.getMessage("SocialServiceMsg_Wnd014_body4"), snsName);


		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		mask_.SetSize(hudRoot.ScreenWidthHalf * 2, hudRoot.ScreenHeightHalf * 2);
		mask_.CalcSize();

		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onClose);
	}

	public void onClose()
	{
		Destroy(gameObject);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
	}
}
