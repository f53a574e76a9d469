/*
 * Builds two profile sub-panels from server data: a player-ranking panel under userRankingRoot_
 * and a PvP matching-record panel under matchingPointRoot_. createPointPanel instantiates each one
 * from a prefab, and the result is kept in a field. fillRanking turns a ranking hash (myRank,
 * rankers, span) into a title, an optional period text and up to three top-ranker rows. It falls
 * back to "----" placeholders when the ranking is closed, out of period or the player is unranked.
 * createMatchingPanel fills five label/value pairs from profile counters.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProfilePvpPanel : MonoBehaviour
{
	[SerializeField]
	private Transform userRankingRoot_;
	[SerializeField]
	private Transform matchingPointRoot_;

	private ProfilePointPanel matchingPanel_;
	private ProfilePointPanel userRankingPanel_;

	private static readonly string rankKey_g = "rank";
	private static readonly string scoreKey_g = "score";
	private static readonly string noRankString_g = "----";

	public void Setup(HashAccessor profileHA, HashAccessor userRankHA)
	{
		createUserRankingPanel(userRankHA);
		createMatchingPanel(profileHA);
	}

	/// <summary>
	/// Instantiates the prefab, attaches it under rootObj at its local origin and returns its
	/// ProfilePointPanel component.
	/// </summary>
	ProfilePointPanel createPointPanel(GameObject panelObj, Transform rootObj)
	{
		var panel = ((GameObject)Instantiate(panelObj)).GetComponent<ProfilePointPanel>();
		panel.transform.parent = rootObj;
		panel.transform.localPosition = Vector3.zero;

		return panel;
	}

	/// <summary>
	/// Returns a rank/score pair for one ranker. Null gives two placeholders; otherwise the result
	/// is a localized ordinal rank and the score as a plain integer string without separators.
	/// </summary>
	string[] getMiniRankingText( HashAccessor ranker)
	{
		var iText = new string[2];

		if (ranker == null)
		{
			iText[0] = iText[1] = noRankString_g;
		}
		else
		{
			iText[0] = StringUtil.LocalOrdinalNumString(ranker.getInt(rankKey_g), "SystemMsg_Rank", string.Empty);
			iText[1] = ranker.getInt(scoreKey_g).ToString();
		}

		return iText;
	}


	/// <summary>
	/// If isOpen is false, or viewSpan is set and the server time falls outside startDate..endDate,
	/// the panel gets the title plus six placeholders and the method stops. viewSpan also decides
	/// whether the period text is shown.
	/// </summary>
	void fillRanking(ProfilePointPanel panel, HashAccessor ha, string titleMsgId, bool isOpen, bool viewSpan)
	{
		var console = Singleton<MessageTableAccessor>.Instance;
		var title = console.getMessage(titleMsgId);
		var text = string.Empty;

		if(!isOpen) {
			text = string.Empty;
			panel.setup(title, text, new string[]{noRankString_g, noRankString_g, noRankString_g, noRankString_g, noRankString_g, noRankString_g});
			return;
		}
		else {
			var myRankHa = ha["myRank"];
			var rankersHa = ha["rankers"];
			var spanHa = ha["span"];
			var now = ServiceLocator<ClockTimer>.Instance.ServerSec;
			var spanStart = spanHa.getLong("startDate");
			var spanEnd = spanHa.getLong("endDate");
			if(viewSpan) {
				if(now < spanStart || spanEnd < now) {
					text = string.Empty;
					panel.setup(title, text, new string[]{noRankString_g, noRankString_g, noRankString_g, noRankString_g, noRankString_g, noRankString_g});
					return;
				}
			}

			var spanStartDate = ClockTimer.getDateTimeByUnixTime(spanStart);
			var spanStartDateToLocal = spanStartDate.ToLocalTime();
			var spanEndDate = ClockTimer.getDateTimeByUnixTime(spanEnd);
			var spanEndDateToLocal = spanEndDate.ToLocalTime();

			// The period text is built only when rankers is non-empty, as local month/day: a span
			// from 5 March to 12 March reads "3/5~3/12".
			if(rankersHa.Count == 0)
			{
				text = string.Empty;
			}
			else
			{
				text = spanStartDateToLocal.Month.ToString() + "/" + spanStartDateToLocal.Day.ToString() + "~"
					 + spanEndDateToLocal.Month.ToString() + "/" + spanEndDateToLocal.Day.ToString();
			}


			// A negative rank marks a player outside the ranking, who gets placeholders and no
			// highlighted row.
			int myRank = myRankHa.getInt(rankKey_g);
			int myId = myRankHa.getInt("id");
			//ランキング対象外
			if (myRank < 0)
			{
				panel.setup( title, text, new string[]{noRankString_g, noRankString_g, noRankString_g, noRankString_g, noRankString_g, noRankString_g});
			}
			else
			{
				panel.setTitle(title);

				if(viewSpan) {
					panel.setText(text);
				}
				else {
					panel.setText(string.Empty);
				}

				//ランキング情報クラスに値を設定
				List<RankingListData> rankList = new List<RankingListData>();
				// Rankers are read by the string keys "0", "1", ... up to Count, so the list keeps
				// the server's order.
				for (int i = 0; i < rankersHa.Count; i++)
				{
					HashAccessor p = rankersHa[i.ToString()];
					RankingListData setRank = new RankingListData();
					setRank.setPlayerRankData(p);
					rankList.Add(setRank);
				}

				//ランキングがなかったらデフォ値入れとく。
				var iText = getMiniRankingText(null);
				panel.setLeftText(0, iText[0], iText[1]);
				panel.setLeftText(1, iText[0], iText[1]);
				panel.setLeftText(2, iText[0], iText[1]);

				// Only the first three rankers are shown; later ones match no case and are
				// skipped. A row whose Id equals the player's id is recoloured.
				int rankCounter = 0;
				foreach( RankingListData rank in rankList)
				{
					var rankString = StringUtil.LocalOrdinalNumString(rank.Rank, "SystemMsg_Rank", string.Empty);
					switch( rankCounter++)
					{
					case 0:
						panel.setLeftText(0, rankString, StringUtil.ToSeparatorString(rank.Score));
						if(rank.Id == myId)
							panel.setColorLeftMyMiniRank(0);
						break;
					case 1:
						panel.setLeftText(1, rankString, StringUtil.ToSeparatorString(rank.Score));
						if(rank.Id == myId)
							panel.setColorLeftMyMiniRank(1);
						break;
					case 2:
						panel.setLeftText(2, rankString, StringUtil.ToSeparatorString(rank.Score));
						if(rank.Id == myId)
							panel.setColorLeftMyMiniRank(2);
						break;
					}
				}
			}
		}
	}

	void createUserRankingPanel(HashAccessor userRankHA)
	{
		GameObject userRankingObj = SceneResources.load<GameObject>("globalAssets.unity3d", "profilePointPanel");
		userRankingPanel_ = createPointPanel(userRankingObj, userRankingRoot_);
		// The player-ranking panel is always treated as open and passes viewSpan false, so its
		// span check is skipped and its period text is blanked.
		fillRanking( userRankingPanel_, userRankHA, "SystemMsg_PlauerRankingTitle", true, false );
	}

	void createMatchingPanel(HashAccessor profileHA)
	{
		GameObject matchingObj = SceneResources.load<GameObject>("globalAssets.unity3d", "profilePvPPointPanel");
		matchingPanel_ = createPointPanel(matchingObj, matchingPointRoot_);

		var console = Singleton<MessageTableAccessor>.Instance;
		string currentPoint = StringUtil.ToSeparatorString(profileHA.getInt("battle_score"));
		// A missing max_battle_score falls back to the current battle_score.
		string bestPoint    = profileHA.hasKey("max_battle_score") ? StringUtil.ToSeparatorString(profileHA.getInt("max_battle_score")) : StringUtil.ToSeparatorString(profileHA.getInt("battle_score"));
		string totalPoint   = StringUtil.ToSeparatorString(profileHA.getInt("total_battle_score"));
		string atkWin       = StringUtil.ToSeparatorString(profileHA.getInt("atk_win"));
		string defWin       = StringUtil.ToSeparatorString(profileHA.getInt("def_win"));

		// The array alternates label and value, giving five pairs in display order.
		matchingPanel_.setup(	console.getMessage("SystemMsg_PvPRecord"),
		                       	console.getMessage("SystemMsg_PvPRecordDesc"),
								new string[]{ console.getMessage("SystemMsg_CurrentMatchingPoint"), currentPoint,
								console.getMessage("SystemMsg_BestMatchingPoint"), bestPoint,
								console.getMessage("SystemMsg_TotalMatchingPoint"), totalPoint,
								console.getMessage("SystemMsg_PvPAtkWinNum"),atkWin,
								console.getMessage("SystemMsg_PvPDefWinNum"),defWin});
	}

	public void SetActive(bool isActive)
	{
		this.gameObject.SetActive(isActive);
	}

	public void SetParent(Transform parent)
	{
		this.gameObject.transform.parent = parent;
	}

	public void AddPosition(Vector3 vec)
	{
		this.gameObject.transform.localPosition += vec;
	}
}
