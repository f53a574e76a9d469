/*
 * Shows the button through a HUD position-animation wrapper only while both isEnable and
 * isShowable are true. setState and updateShowable each change one flag and re-evaluate. start
 * must run first, because it fetches the wrapper by this object's name and hides it.
 */
using UnityEngine;

public class PoliticHudGuildTournamentButton : MonoBehaviour
{
	[SerializeField] UIButton button;
	[SerializeField] SpriteText stateText;

	private bool isEnable = false;
	private bool isShowable = false; //ボタン自体の表示非表示状態

	private HudPositionAnimationCollection.HudWrapper hudWrapper_;

	public void start()
	{
		isEnable = false;
		isShowable = true;

		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		hudWrapper_ = hudRoot.PositionAnimationCollection.get( this.name );
		hide();
	}

	public void setup( System.Action buttonCallback )
	{
		MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
		stateText.Text = messageTableAccessor.getMessage( "GuildBattleMsg_Btn_Tournament" );

		HudUtil.setButtonDelegate( button, "nt_sys_000", buttonCallback, false );
	}

	public void setState( bool isEnable )
	{
		this.isEnable = isEnable;

		updateButton();
	}

	private void show()
	{
		hudWrapper_.IsShowable = true;
	}

	private void hide()
	{
		hudWrapper_.IsShowable = false;
	}

	public void updateShowable( bool isShow )
	{
		this.isShowable = isShow;

		updateButton();
	}

	private void updateButton()
	{
		// If either flag is false the button is hidden, e.g. an enabled button that is not
		// showable stays hidden.
		if ( isEnable && isShowable )
		{
			show();
		}
		else
		{
			hide();
		}
	}
}
