/// <summary>
/// Draws one first-round match of the bracket: two cross bars and two vertical bars, one pair per
/// guild, plus a common cross bar leading on from the match. GuildTournamentBlockTeam16 creates
/// eight of these per half, calls ResetLine once, then calls Setup with a Match on each recolor.
/// Setup always dims every bar first. When LatestRound is Second or later and the match exists, it
/// lights the winner's pair (index 0 for an upper-guild win, 1 otherwise) and the common bar.
/// </summary>
public class GuildTournamentTable1stRound : GuildTournamentTableBase {
    [UnityEngine.SerializeField]
    UIButton[] firstCrossBar_;
    [UnityEngine.SerializeField]
    UIButton[] firstVerticalBar_;
    [UnityEngine.SerializeField]
    UIButton firstCommonCrossBar_;

    public void Setup(GuildTournamentDataHolder.TableData data, GuildTournamentDataHolder.TableData.Match match) {
        resetLine();
        setLine(data, match);
    }

    /// <summary>
    /// Public entry so the owning half can dim the bars without drawing a result.
    /// </summary>
    public void ResetLine() {
        resetLine();
    }

    override protected void resetLine() {
        resetBar(firstCrossBar_[0]);
        resetBar(firstVerticalBar_[0]);
        resetBar(firstCrossBar_[1]);
        resetBar(firstVerticalBar_[1]);
        resetBar(firstCommonCrossBar_);
    }

    private void setLine(GuildTournamentDataHolder.TableData data, GuildTournamentDataHolder.TableData.Match match) {
        switch (data.LatestRound) {
            case GuildTournamentDataHolder.Round.Second:
            case GuildTournamentDataHolder.Round.Third:
            case GuildTournamentDataHolder.Round.Forth:
            case GuildTournamentDataHolder.Round.Final:
                setFirstRoundWinnerGuild(data, match);
                break;
        }
    }

    private void setFirstRoundWinnerGuild(GuildTournamentDataHolder.TableData data, GuildTournamentDataHolder.TableData.Match match) {
        bool isExistMatch = data.IsExistMatch(GuildTournamentDataHolder.Round.First, match);
        if (!isExistMatch) {
            return;
        }
        if (data.HasWinUpperGuild(GuildTournamentDataHolder.Round.First, match)) {
            setCrossBarForWin(firstCrossBar_[0]);
            setVerticalBarForWin(firstVerticalBar_[0]);
        }
        else {
            setCrossBarForWin(firstCrossBar_[1]);
            setVerticalBarForWin(firstVerticalBar_[1]);
        }

        setCrossBarForWin(firstCommonCrossBar_);
    }
}
