// Name plate of an attacker or defender in a replay: the player's name and crowns (battle score) from the player's
// "profile", on the battle HUD and on the replay result, where it can also show the crowns won or lost.
using System.Collections;
using UnityEngine;

public class ReplayPlayerPlate : MonoBehaviour
{
	public enum Side
	{
		Offense,
		Defense,
	}

	[SerializeField] private SpriteText nameText_;
	[SerializeField] private SpriteText scoreText_;
	[SerializeField] private SpriteText changedScoreText_;

	public Side PlateSide { get; private set; }

	public void setupHud(Hashtable playerData, Side side)
	{
		setup(playerData, side);
		showChange(0, false);
	}

	/// <summary>Also shows the crowns the battle moved when showChange: won by the attacker, lost by the defender.</summary>
	public void setupResult(Hashtable playerData, Side side, int changedBattlePoint, bool showChangeValue)
	{
		setup(playerData, side);
		showChange(Side.Offense == side ? changedBattlePoint : -changedBattlePoint, showChangeValue);
	}

	private void setup(Hashtable playerData, Side side)
	{
		PlateSide = side;
		HashAccessor profile = new HashAccessor(playerData).getHashAccessor("profile");
		if (null != nameText_) { nameText_.Text = profile.getString("name"); }
		if (null != scoreText_) { scoreText_.Text = StringUtil.ToSeparatorString(profile.getInt("battle_score")); }
	}

	private void showChange(int change, bool visible)
	{
		if (null == changedScoreText_)
		{
			return;
		}
		changedScoreText_.gameObject.SetActive(visible);
		changedScoreText_.Text = (0 <= change ? "+" : "-") + StringUtil.ToSeparatorString(Mathf.Abs(change));
	}
}
