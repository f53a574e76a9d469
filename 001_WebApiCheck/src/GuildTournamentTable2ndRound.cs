/// <summary>
/// Draws one second-round match: one vertical bar per guild plus a common cross bar. The owning
/// half creates four of these, resets them once, then calls Setup with a Match each time it
/// recolors. Setup dims all three bars. When LatestRound is Third or later and the second-round
/// match exists, it lights bar 0 for an upper-guild win or bar 1 otherwise, plus the common bar.
/// </summary>
public class GuildTournamentTable2ndRound : GuildTournamentTableBase {
    [UnityEngine.SerializeField]
    UIButton[] secondVerticalBar_;
    [UnityEngine.SerializeField]
    UIButton secondCommonCrossBar_;

    public void Setup(GuildTournamentDataHolder.TableData data, GuildTournamentDataHolder.TableData.Match match) {
        resetLine();
        setLine(data, match);
    }

    public void ResetLine() {
        resetLine();
    }

    override protected void resetLine() {
        resetBar(secondVerticalBar_[0]);
        resetBar(secondVerticalBar_[1]);
        resetBar(secondCommonCrossBar_);
    }

    private void setLine(GuildTournamentDataHolder.TableData data, GuildTournamentDataHolder.TableData.Match match) {
        switch (data.LatestRound) {
            case GuildTournamentDataHolder.Round.Third:
            case GuildTournamentDataHolder.Round.Forth:
            case GuildTournamentDataHolder.Round.Final:
                setSecondRoundWinnerGuild(data, match);
                break;
        }
    }

    private void setSecondRoundWinnerGuild(GuildTournamentDataHolder.TableData data, GuildTournamentDataHolder.TableData.Match match) {
        bool isExistMatch = data.IsExistMatch(GuildTournamentDataHolder.Round.Second, match);
        if (!isExistMatch) {
            return;
        }
        if (data.HasWinUpperGuild(GuildTournamentDataHolder.Round.Second, match)) {
            setVerticalBarForWin(secondVerticalBar_[0]);
        }
        else {
            setVerticalBarForWin(secondVerticalBar_[1]);
        }
        setCrossBarForWin(secondCommonCrossBar_);
    }
}
