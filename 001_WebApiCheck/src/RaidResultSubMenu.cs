/*
 * Shows a guild invite sub menu for one user. Start builds the SubMenu, so it must run before
 * openMenu. openMenu toggles: a call while the menu is open closes it. The stored user id is what
 * the invite sends, and CloseCallBack resets the open flag.
 */
using UnityEngine;

public class RaidResultSubMenu : MonoBehaviour
{
	private SubMenu subMenu_;
	private int userId_;
	private bool isOpen_;

	private void Start()
	{
		subMenu_ = SubMenu.createInstance(transform, 1);
		subMenu_.setDelegate(SubMenu.ButtonId.GuildInvite, openGuildInviteWindow);
		subMenu_.CloseCallBack = closeSubMenu;
	}

	public void openMenu(GameObject targetObj, string name, int id)
	{
		if(isOpen_)
		{
			subMenu_.close();
			closeSubMenu();
			return;
		}
		userId_  = id;
		isOpen_ = true;
		SubMenu.ButtonId[] buttons = new SubMenu.ButtonId[]{SubMenu.ButtonId.GuildInvite};
		subMenu_.setupButtons(buttons, false);
		subMenu_.open(targetObj.transform.position.y, name, buttons, false);
	}
	private void closeSubMenu()
	{
		isOpen_ = false;
	}
	private void openGuildInviteWindow()
	{
		subMenu_.guildInvite(userId_);
		subMenu_.close();
	}
}
