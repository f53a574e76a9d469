/*
 * Wires a yes/no button pair. setup stores both actions, adds extra steps to each, registers them
 * on the buttons and pushes a back-key handler that runs the no action while EnableBackKey is
 * true. The no action and clearBackAction both pop that handler using the id that setup saved.
 */
using UnityEngine;

public class PoliticHudBldgSetupButton : MonoBehaviour
{
	[SerializeField] private UIButton btnYes_;
	[SerializeField] private UIButton btnNo_;

	private System.Action tapYesAction_;
	private System.Action tapNoAction_;
	private int androidBackKeyActionId_ = 0;

	public bool EnableBackKey { get; set; }

	public void setup( System.Action yesAction, System.Action noAction )
	{
		InsertEventUIManager IEUiMng = Singleton<InsertEventUIManager>.Instance;
		tapYesAction_ = yesAction;
		// The yes tap runs the caller's action first, then notifies the event manager with the
		// button's name.
		tapYesAction_ += () =>{
				IEUiMng.call( btnYes_.name );
		};
		tapNoAction_ = noAction;
		tapNoAction_ += () =>
		{
			HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );
		};

		HudUtil.setButtonDelegate( btnYes_, "nt_sys_001", tapYesAction_, false );
		HudUtil.setButtonDelegate( btnNo_, "nt_sys_001", tapNoAction_, false );

		// The returned id is kept so that the no action and clearBackAction pop this exact
		// handler.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( () =>
			{
				if ( EnableBackKey )
				{
					tapNoAction_();
				}
			});

		//ボタンを有効にする。
		btnYes_.gameObject.GetComponent<Collider>().enabled = true;
		btnNo_.gameObject.GetComponent<Collider>().enabled = true;
		setYesButtonActive( true );

		EnableBackKey = true;
		
		IEUiMng.call( "buildingSetupButtonSetup" );
	}

	public void clearBackAction()
	{
		HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );
	}

	public void setYesButtonActive( bool active )
	{
		if ( active )
		{
			btnYes_.Color = Color.white;
		}
		else
		{
			btnYes_.Color = Color.gray;
		}
	}
}
