// One page of the guild battle top map: up to a panel's worth of member ships over the own or enemy guild's background.
// Panels are made in order, so each ship takes the next member index of the guild.
using System;
using UnityEngine;

public class GuildBattleTopShipPanel : MonoBehaviour
{
	[SerializeField] private GuildBattleTopShip[] ships_ = new GuildBattleTopShip[0];
	[SerializeField] private GameObject ownGuildBg_;
	[SerializeField] private GameObject enemyGuildBg_;

	// Member index the next ship set up takes; a screen's panels start again at 0 (the panels of the screen before are gone).
	private static int nextShipIndex_;

	private int shipNum_ = -1;

	public GuildBattleTopShip[] Ships
	{
		get { return ships_; }
	}

	/// <summary>Ships used on this panel; all of them unless set lower for the last panel.</summary>
	public int ShipNum
	{
		get { return (0 <= shipNum_) ? shipNum_ : ships_.Length; }
		set { shipNum_ = value; }
	}

	public void setup(int shipNum, Action<int, bool, GameObject> tapCallback, bool isOwnGuild, Action miniWindowCloseCallback)
	{
		ShipNum = shipNum;
		for (int i = 0; i < ships_.Length; ++i)
		{
			bool used = i < ShipNum;
			ships_[i].gameObject.SetActive(used);
			if (!used)
			{
				continue;
			}
			ships_[i].MemberGuildShipIndex = nextShipIndex_++;
			ships_[i].tapCallBack_ = tapCallback;
			ships_[i].miniWindowClose_ = miniWindowCloseCallback;
		}
		setBg(isOwnGuild);
	}

	/// <summary>Draws the ships for the shown guild; updateApi reloads the battle data from a ship's window.</summary>
	public void init(bool isOwnGuild, Action<Action> updateApi)
	{
		for (int i = 0; i < ShipNum && i < ships_.Length; ++i)
		{
			ships_[i].rentalCallBack_ = updateApi;
			ships_[i].init(isOwnGuild, updateApi);
		}
		setBg(isOwnGuild);
	}

	/// <summary>Shows the other guild's side: background and ships.</summary>
	public void replacePanelBg(bool isOwnGuild)
	{
		setBg(isOwnGuild);
		for (int i = 0; i < ShipNum && i < ships_.Length; ++i)
		{
			ships_[i].update(isOwnGuild);
		}
	}

	private void OnDestroy()
	{
		nextShipIndex_ = 0;
	}

	private void setBg(bool isOwnGuild)
	{
		if (null != ownGuildBg_) { ownGuildBg_.SetActive(isOwnGuild); }
		if (null != enemyGuildBg_) { enemyGuildBg_.SetActive(!isOwnGuild); }
	}
}
