/// <summary>
/// Builds the whole tournament bracket: two GuildTournamentBlockTeam16 halves plus the final, the
/// third-place decision and the top-three panel. Init must run once before Setup. It localizes the
/// final buttons, creates the upper half and clones it for the lower half, resets the final bars
/// and initializes the top-three panel. Setup does nothing while the object is inactive. Otherwise
/// it sets the final buttons and footer, the top-three panel and the final line using
/// BlockKind.Common, then passes the same data to each half with its own BlockKind.
/// </summary>
public class GuildTournamentTable : GuildTournamentTableBase {
    [UnityEngine.SerializeField]
    private UnityEngine.Transform upperHalfBlockPos_;
    [UnityEngine.SerializeField]
    private UnityEngine.Transform lowerHalfBlockPos_;

    [UnityEngine.SerializeField]
    SpriteText fotterText_;

    /// <summary>
    /// Index 0 is the final (Match.Final) and index 1 the third-place decision (Match.Final + 1),
    /// matching the labels set in Init.
    /// </summary>
    [UnityEngine.SerializeField]
    UIButton[] finalRoundBattleBtn_;
    [UnityEngine.SerializeField]
    UIButton[] finalVerticalBar_;

    [UnityEngine.SerializeField]
    private GuildTournamentResultTop3 finalResultTop3_;

    private GuildTournamentBlockTeam16 upperBlock_;
    private GuildTournamentBlockTeam16 lowerBlock_;

    public void Init() {
        var accessor = MessageTableAccessor.Instance;
        finalRoundBattleBtn_[0].Text = accessor.getMessage("GuildBattleMsg_Btn_FinalDecision");
        finalRoundBattleBtn_[1].Text = accessor.getMessage("GuildBattleMsg_Btn_ThirdDecision");
        for (int i = 0; i < finalRoundBattleBtn_.Length; i++) {
            // French text on these buttons is scaled by 0.75 through localizeTextScale; other
            // languages get whatever scale getScale returns.
            localizeTextScale.LangScale[] infos = {
                new localizeTextScale.LangScale("fr", 0.75f)
            };
            finalRoundBattleBtn_[i].spriteText.transform.localScale = localizeTextScale.Instance.getScale(
                infos, finalRoundBattleBtn_[i].spriteText.transform);
        }

        var guildTournamentBlockTeam16 = UnityEngine.Object.Instantiate(
            SceneResources.load<UnityEngine.GameObject>("guildTournamentBlockTeam16")) as UnityEngine.GameObject;
        guildTournamentBlockTeam16.transform.parent = upperHalfBlockPos_;
        guildTournamentBlockTeam16.transform.localPosition = UnityEngine.Vector3.zero;
        guildTournamentBlockTeam16.transform.localScale = UnityEngine.Vector3.one;
        upperBlock_ = guildTournamentBlockTeam16.GetComponent<GuildTournamentBlockTeam16>();

        // The lower half is cloned from the already instantiated upper half, not from the prefab,
        // and then reparented under its own anchor.
        var obj = UnityEngine.Object.Instantiate(
                guildTournamentBlockTeam16) as UnityEngine.GameObject;
        obj.transform.parent = lowerHalfBlockPos_;
        obj.transform.localPosition = UnityEngine.Vector3.zero;
        obj.transform.localScale = UnityEngine.Vector3.one;
        lowerBlock_ = obj.GetComponent<GuildTournamentBlockTeam16>();

        // The final bars start dimmed.
        resetLine();
        finalResultTop3_.Init();
    }

    public void Setup(GuildTournamentDataHolder.TableData data, bool isLatest = true) {
        if (!gameObject.activeSelf) {
            return;
        }
        // This class's override does not read block; Common marks the call as table-wide.
        setBattleBtn(data, data.BattleState, data.LatestRound, BlockKind.Common);
        finalResultTop3_.Setup(data, isLatest);
        setLineColor(data, BlockKind.Common);
        upperBlock_.setup(data, isLatest, BlockKind.Upper);
        lowerBlock_.setup(data, isLatest, BlockKind.Lower);
    }

    override protected void setBattleBtnPerRound(GuildTournamentDataHolder.TableData data, GuildBattleDataHolder.BattleState battleState, GuildTournamentDataHolder.Round roundState, BlockKind block) {
        var buttonTypeList = getButtonTypeList(battleState, roundState);

        // The footer hint shows when the first-round entry is set, which getButtonTypeList does
        // for every round state from First to Final.
        if (buttonTypeList[(int)GuildTournamentDataHolder.Round.First - 1] != GuildTournamentTableButton.ButtonType.None) {
            fotterText_.Text = MessageTableAccessor.Instance.getMessage("GuildBattleMsg_TournamentCheck");
        }
        else {
            fotterText_.Text = string.Empty;
        }

        // Final buttons appear only when the final round has a button type other than None, and
        // each one also needs its match to exist.
        bool isDisplayFinalBtn = !(buttonTypeList[(int)GuildTournamentDataHolder.Round.Final - 1] == GuildTournamentTableButton.ButtonType.None);
        for (int matchIndex = 0; matchIndex < finalRoundBattleBtn_.Length; ++matchIndex) {
            var matchWeek = ((GuildTournamentDataHolder.TableData.Match)(matchIndex + (int)GuildTournamentDataHolder.TableData.Match.Final));
            bool isExistMatch = data.IsExistMatch(GuildTournamentDataHolder.Round.Final, matchWeek);
            finalRoundBattleBtn_[matchIndex].gameObject.SetActive(isDisplayFinalBtn && isExistMatch);
            if (isDisplayFinalBtn) {
                if (isExistMatch) {
                    // Copy of the loop variable. A C# for loop shares one variable across
                    // iterations, so capturing matchIndex directly would make every delegate see
                    // its final value, 2.
                    int index = matchIndex;
                    finalRoundBattleBtn_[matchIndex].SetInputDelegate((ref POINTER_INFO ptr) => {
                        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
                            ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
                            var watchInfo = GuildTournamentDataHolder.Instance.WatchingBattle;
                            // Records the battle to watch (round Final, match index + Match.Final)
                            // in the shared holder before switching windows, keeping the current
                            // tournament id.
                            watchInfo.SetData(watchInfo.TournamentId, (int)GuildTournamentDataHolder.Round.Final, index + (int)GuildTournamentDataHolder.TableData.Match.Final,
                                GuildTournamentDataHolder.WatchingBattleInfo.BattleMode.Watching);
                            moveBattleTopWindow();
                        }
                    });
                }
            }
        }
    }

    /// <summary>
    /// Only the final's line is drawn here, and only after the tournament has finished. The halves
    /// draw the earlier rounds themselves.
    /// </summary>
    override protected void setLineColor(GuildTournamentDataHolder.TableData data, BlockKind block) {
        switch (data.LatestRound) {
            case GuildTournamentDataHolder.Round.Final:
                if (data.HasFinishedTournament()) {
                    setColorFinalRoundWinnerGuild(data);
                }
                break;
        }
    }

    private void setColorFinalRoundWinnerGuild(GuildTournamentDataHolder.TableData data) {
        var match = ((GuildTournamentDataHolder.TableData.Match.Final));
        bool isExistMatch = data.IsExistMatch(GuildTournamentDataHolder.Round.Final, match);
        if (!isExistMatch) {
            return;
        }
        if (data.HasWinUpperGuild(GuildTournamentDataHolder.Round.Final, match)) {
            setVerticalBarForWin(finalVerticalBar_[0]);
        }
        else {
            setVerticalBarForWin(finalVerticalBar_[1]);
        }

    }
    override protected void resetLine() {
        for (int i = 0; i < 2; ++i) {
            resetBar(finalVerticalBar_[i]);
        }
    }

    /// <summary>
    /// Clears the final bars and both halves. The top-three panel is left for the next Setup to
    /// refresh or hide.
    /// </summary>
    public void DisplayOtherTournament() {
        resetLine();
        upperBlock_.ResetForDisplayOtherTournament();
        lowerBlock_.ResetForDisplayOtherTournament();
    }
}
