/*
 * Draws one 16-guild half of the tournament bracket: a name and emblem for each slot, battle
 * buttons for rounds one to four, and bracket lines colored by who won. The parent table calls
 * setup on each half with BlockKind Upper or Lower. That value offsets every guild and match
 * index, so both halves read from the same TableData. Buttons, emblems and the first- and
 * second-round line pieces are instantiated on the first setup and reused afterward, so later
 * calls only reset and recolor them. ResetForDisplayOtherTournament clears highlights that setup
 * itself does not undo.
 */
using System;

public class GuildTournamentBlockTeam16 : GuildTournamentTableBase {
    /// <summary>
    /// Guild slots per half. The per-round match counts are derived from it: 8, 4, 2 and 1 matches
    /// for rounds one to four.
    /// </summary>
    private const int teamMaxInBlock_ = 16;

    [UnityEngine.SerializeField]
    UnityEngine.TextMesh[] guildNames_;
    [UnityEngine.SerializeField]
    UnityEngine.Transform[] guildEmblems_;

    /// <summary>
    /// Anchor transforms, one per match of each round. createRoundBattleBtn makes one button per
    /// entry, so these array lengths decide how many buttons each round shows.
    /// </summary>
    [UnityEngine.SerializeField]
    UnityEngine.Transform[] firstRoundBattleBtnPos_;
    [UnityEngine.SerializeField]
    UnityEngine.Transform[] secondRoundBattleBtnPos_;
    [UnityEngine.SerializeField]
    UnityEngine.Transform[] thirdRoundBattleBtnPos_;
    [UnityEngine.SerializeField]
    UnityEngine.Transform[] semiFinalRoundBattleBtnPos_;

    [UnityEngine.SerializeField]
    UnityEngine.Transform[] firstRoundPos_;
    [UnityEngine.SerializeField]
    UnityEngine.Transform[] secondRoundPos_;
    /// <summary>
    /// Third-round bars come in pairs per match. Index i*2 lights when the upper guild of
    /// third-round match i wins, and i*2+1 lights otherwise. resetLine indexes four entries.
    /// </summary>
    [UnityEngine.SerializeField]
    UIButton[] thirdVerticalBar_;
    /// <summary>
    /// Fourth-round cross bars: [0] lights for an upper-guild win in this half's semifinal, [1]
    /// otherwise. resetLine indexes two entries.
    /// </summary>
    [UnityEngine.SerializeField]
    UIButton[] forthCrossBar_;

    /// <summary>
    /// Null until the first setup. The two create methods fill these once, and resetLine skips them
    /// while they are null.
    /// </summary>
    private GuildTournamentTable1stRound[] guildTournament1stRound_;
    private GuildTournamentTable2ndRound[] guildTournament2ndRound_;

    private GuildTournamentTableButton[] firstRoundBattleBtn_;
    private GuildTournamentTableButton[] secondRoundBattleBtn_;
    private GuildTournamentTableButton[] thirdRoundBattleBtn_;
    private GuildTournamentTableButton[] semiFinalRoundBattleBtn_;

    /// <summary>
    /// Set after the first createButton, so buttons are instantiated only once per instance.
    /// </summary>
    private bool isCreatedButton_;
    /// <summary>
    /// One emblem component per slot, created lazily in setGuildInfo and reused on later setups.
    /// </summary>
    private GuildLevelEmblem[] emblem_ = new GuildLevelEmblem[teamMaxInBlock_];


    /// <summary>
    /// Order matters. resetLine runs first to clear the previous colors; on the very first call
    /// only the serialized bars exist to reset. The buttons must exist before setBattleBtn
    /// dereferences their arrays. The line pieces must be created before setLineColor calls Setup
    /// on them.
    /// </summary>
    public void setup(GuildTournamentDataHolder.TableData data, bool isLatest = true, BlockKind block = BlockKind.Upper) {
        resetLine();
        setGuildInfo(data, data.MyGuildId, block);
        if (!isCreatedButton_) {
            createButton();
            isCreatedButton_ = true;
        }
        setBattleBtn(data, data.BattleState, data.LatestRound, block);
        createFirstRoundLineAndGuildNameBg();
        createSecondRoundLine();
        setLineColor(data, block);
    }

    private void setGuildInfo(GuildTournamentDataHolder.TableData data, int myGuildId, BlockKind block) {
        for (int i = 0; i < guildNames_.Length; ++i) {
            // Slot i reads guild index i + 16 * block, so slot 0 of the Lower half reads guild
            // index 16.
            int guildId = data.GetGuildId(i + teamMaxInBlock_ * ((int)block));
            guildNames_[i].text = data.GetGuildName(guildId);
            // This only sets the orange highlight. A slot that held the player's guild in an
            // earlier setup keeps the color until resetColor runs from
            // ResetForDisplayOtherTournament.
            if (guildId == myGuildId) {
                guildNames_[i].color = ColorTmp.LightOrange_;
            }

            // The emblem is created on first use, parented to the slot's anchor with zero offset
            // and unit scale, then reused.
            if (emblem_[i] == null) {
                var obj = UnityEngine.Object.Instantiate(
                    SceneResources.load<UnityEngine.GameObject>("guildLevelEmblem")) as UnityEngine.GameObject;
                obj.transform.parent = guildEmblems_[i];
                obj.transform.localPosition = UnityEngine.Vector3.zero;
                obj.transform.localScale = UnityEngine.Vector3.one;
                emblem_[i] = obj.GetComponent<GuildLevelEmblem>();
            }
            var flagId = data.GetGuildFlagId(guildId);
            var level = data.GetGuildLevel(guildId);
            emblem_[i].setup(flagId, level, false);
            // Emblems of inactive guilds are dimmed. Only resetTransparent in
            // ResetForDisplayOtherTournament restores them.
            if (!data.IsActiveEmblem(guildId)) {
                emblem_[i].changeSemiTransparent();
            }
        }
    }

    private void createButton() {
        // All four rounds share one prefab loaded from the named bundle.
        var prefab = SceneResources.load<UnityEngine.GameObject>("politicAssets.unity3d", "guildTournamentTableBattleBtn");

        firstRoundBattleBtn_ = createRoundBattleBtn(firstRoundBattleBtnPos_, prefab);
        secondRoundBattleBtn_ = createRoundBattleBtn(secondRoundBattleBtnPos_, prefab);
        thirdRoundBattleBtn_ = createRoundBattleBtn(thirdRoundBattleBtnPos_, prefab);
        semiFinalRoundBattleBtn_ = createRoundBattleBtn(semiFinalRoundBattleBtnPos_, prefab);
    }

    private GuildTournamentTableButton[] createRoundBattleBtn(UnityEngine.Transform[] btnPos, UnityEngine.GameObject prefab) {
        GuildTournamentTableButton[] resultArray = new GuildTournamentTableButton[btnPos.Length];
        for (int i = 0; i < btnPos.Length; ++i) {
            var obj = UnityEngine.Object.Instantiate(prefab) as UnityEngine.GameObject;
            obj.transform.parent = btnPos[i];
            // Each button sits 10 units along negative local z from its anchor, at unit scale.
            obj.transform.localPosition = UnityEngine.Vector3.back * 10.0f;
            obj.transform.localScale = UnityEngine.Vector3.one;
            resultArray[i] = obj.GetComponent<GuildTournamentTableButton>();
        }

        return resultArray;
    }

    override protected void setBattleBtnPerRound(GuildTournamentDataHolder.TableData data, GuildBattleDataHolder.BattleState battleState, GuildTournamentDataHolder.Round roundState, BlockKind block) {
        // One entry per round, indexed by round value minus one.
        var buttonTypeList = getButtonTypeList(battleState, roundState);
        for (int i = 0; i < firstRoundBattleBtn_.Length; ++i) {
            // Offsets halve each round. A half holds 8 first-round matches, so Lower's first
            // button gets matchIndex 8 and Match value 9. Match values are one-based, while
            // matchIndex stays zero-based for the button.
            int matchIndex = i + ((int)block) * (teamMaxInBlock_ / 2);
            var buttonType = getButtonType(data, GuildTournamentDataHolder.Round.First, (GuildTournamentDataHolder.TableData.Match)(matchIndex + 1), buttonTypeList[(int)GuildTournamentDataHolder.Round.First - 1]);
            firstRoundBattleBtn_[i].setup(buttonType, (int)GuildTournamentDataHolder.Round.First, matchIndex, moveBattleTopWindow);
        }
        
        for (int i = 0; i < secondRoundBattleBtn_.Length; ++i) {
            // 4 second-round matches per half, so Lower starts at matchIndex 4 and Match 5.
            int matchIndex = i + ((int)block) * (teamMaxInBlock_ / 4);
            var buttonType = getButtonType(data, GuildTournamentDataHolder.Round.Second, (GuildTournamentDataHolder.TableData.Match)(matchIndex + 1), buttonTypeList[(int)GuildTournamentDataHolder.Round.Second - 1]);
            secondRoundBattleBtn_[i].setup(buttonType, (int)GuildTournamentDataHolder.Round.Second, matchIndex, moveBattleTopWindow);
        }

        for (int i = 0; i < thirdRoundBattleBtn_.Length; ++i) {
            // 2 third-round matches per half, so Lower starts at matchIndex 2 and Match 3.
            int matchIndex = i + ((int)block) * (teamMaxInBlock_ / 8);
            var buttonType = getButtonType(data, GuildTournamentDataHolder.Round.Third, (GuildTournamentDataHolder.TableData.Match)(matchIndex + 1), buttonTypeList[(int)GuildTournamentDataHolder.Round.Third - 1]);
            thirdRoundBattleBtn_[i].setup(buttonType, (int)GuildTournamentDataHolder.Round.Third, matchIndex, moveBattleTopWindow);
        }

        for (int i = 0; i < semiFinalRoundBattleBtn_.Length; ++i) {
            // One semifinal (Round.Forth) per half. Upper uses matchIndex 0 and Match 1; Lower
            // uses matchIndex 1 and Match 2.
            int matchIndex = i + ((int)block) * (teamMaxInBlock_ / 16);
            var buttonType = getButtonType(data, GuildTournamentDataHolder.Round.Forth, (GuildTournamentDataHolder.TableData.Match)(matchIndex + 1), buttonTypeList[(int)GuildTournamentDataHolder.Round.Forth - 1]);
            semiFinalRoundBattleBtn_[i].setup(buttonType, (int)GuildTournamentDataHolder.Round.Forth, matchIndex, moveBattleTopWindow);
        }
    }

    /// <summary>
    /// Returns the round's type when the match exists in data, otherwise None.
    /// </summary>
    private GuildTournamentTableButton.ButtonType getButtonType(GuildTournamentDataHolder.TableData data, GuildTournamentDataHolder.Round round, GuildTournamentDataHolder.TableData.Match match, GuildTournamentTableButton.ButtonType buttonTypeInRound) {
        bool isExistMatch = data.IsExistMatch(round, match);
        return isExistMatch ? buttonTypeInRound : GuildTournamentTableButton.ButtonType.None;
    }

    /// <summary>
    /// Builds the eight first-round line pieces once. Indices 0 to 3 keep unit scale, and 4 to 7
    /// are mirrored horizontally by x scale -1. Each piece starts with its bars reset.
    /// </summary>
    private void createFirstRoundLineAndGuildNameBg() {
        if (guildTournament1stRound_ == null) {
            int guildTournament1stRound_num = teamMaxInBlock_ / 2;
            guildTournament1stRound_ = new GuildTournamentTable1stRound[guildTournament1stRound_num];
            var prefab = SceneResources.load<UnityEngine.GameObject>("guildTournamentTable1stRound");

            for (int i = 0; i < guildTournament1stRound_num; ++i) {
                var obj = UnityEngine.Object.Instantiate(prefab) as UnityEngine.GameObject;
                obj.transform.parent = firstRoundPos_[i];
                obj.transform.localPosition = UnityEngine.Vector3.zero;
                if (i < guildTournament1stRound_num / 2) {
                    obj.transform.localScale = UnityEngine.Vector3.one;
                }
                else {
                    obj.transform.localScale = new UnityEngine.Vector3(-1.0f, 1.0f, 1.0f);
                }
                guildTournament1stRound_[i] = obj.GetComponent<GuildTournamentTable1stRound>();
                guildTournament1stRound_[i].ResetLine();
            }
        }
    }

    /// <summary>
    /// Works like the first-round builder but with four pieces: indices 0 and 1 keep unit scale,
    /// and 2 and 3 are mirrored.
    /// </summary>
    private void createSecondRoundLine() {
        if (guildTournament2ndRound_ == null) {
            int guildTournament2ndRound_num = teamMaxInBlock_ / 4;
            guildTournament2ndRound_ = new GuildTournamentTable2ndRound[guildTournament2ndRound_num];
            var prefab = SceneResources.load<UnityEngine.GameObject>("guildTournamentTable2ndRound");

            for (int i = 0; i < guildTournament2ndRound_num; ++i) {
                var obj = UnityEngine.Object.Instantiate(prefab) as UnityEngine.GameObject;
                obj.transform.parent = secondRoundPos_[i];
                obj.transform.localPosition = UnityEngine.Vector3.zero;
                if (i < guildTournament2ndRound_num / 2) {
                    obj.transform.localScale = UnityEngine.Vector3.one;
                }
                else {
                    obj.transform.localScale = new UnityEngine.Vector3(-1.0f, 1.0f, 1.0f);
                }
                guildTournament2ndRound_[i] = obj.GetComponent<GuildTournamentTable2ndRound>();
                guildTournament2ndRound_[i].ResetLine();
            }
        }
    }

    /// <summary>
    /// Colors every round that finished before LatestRound; for example, at Third the first- and
    /// second-round results are drawn. Any other value, including First, leaves the lines as reset.
    /// </summary>
    override protected void setLineColor(GuildTournamentDataHolder.TableData data, BlockKind block) {
        switch (data.LatestRound) {
            case GuildTournamentDataHolder.Round.Second:
                setColorFirstRoundWinnerGuild(data, block);
                break;
            case GuildTournamentDataHolder.Round.Third:
                setColorFirstRoundWinnerGuild(data, block);
                setColorSecondRoundWinnerGuild(data, block);
                break;
            case GuildTournamentDataHolder.Round.Forth:
                setColorFirstRoundWinnerGuild(data, block);
                setColorSecondRoundWinnerGuild(data, block);
                setColorThirdRoundWinnerGuild(data, block);
                break;
            case GuildTournamentDataHolder.Round.Final:
                setColorFirstRoundWinnerGuild(data, block);
                setColorSecondRoundWinnerGuild(data, block);
                setColorThirdRoundWinnerGuild(data, block);
                setColorForthRoundWinnerGuild(data, block);
                break;
        }
    }
    
    private void setColorFirstRoundWinnerGuild(GuildTournamentDataHolder.TableData data, BlockKind block) {
        int guildTournament1stRound_num = teamMaxInBlock_ / 2;
        for (int i = 0; i < guildTournament1stRound_num; ++i) {
            // Piece i shows Match i + 1 + 8 * block, so Lower's pieces show matches 9 to 16.
            guildTournament1stRound_[i].Setup(data, (GuildTournamentDataHolder.TableData.Match)(i + 1 + guildTournament1stRound_num * (int)block));
        }
    }

    private void setColorSecondRoundWinnerGuild(GuildTournamentDataHolder.TableData data, BlockKind block) {
        int guildTournament2ndRound_num = teamMaxInBlock_ / 4;
        for (int i = 0; i < guildTournament2ndRound_num; ++i) {
            guildTournament2ndRound_[i].Setup(data, (GuildTournamentDataHolder.TableData.Match)(i + 1 + guildTournament2ndRound_num * (int)block));
        }
    }

    private void setColorThirdRoundWinnerGuild(GuildTournamentDataHolder.TableData data, BlockKind block) {
        int guildTournament3ndRound_num = teamMaxInBlock_ / 8;
        for (int i = 0; i < guildTournament3ndRound_num; ++i) {
            // Match i + 1 + 2 * block, so Upper shows matches 1 and 2 and Lower shows 3 and 4. A
            // match that does not exist leaves both of its bars reset.
            var match = ((GuildTournamentDataHolder.TableData.Match)(i + 1 + guildTournament3ndRound_num * (int)block));
            bool isExistMatch = data.IsExistMatch(GuildTournamentDataHolder.Round.Third, match);
            if (isExistMatch) {
                if (data.HasWinUpperGuild(GuildTournamentDataHolder.Round.Third, match)) {
                    setVerticalBarForWin(thirdVerticalBar_[i * 2]);
                }
                else {
                    setVerticalBarForWin(thirdVerticalBar_[i * 2 + 1]);
                }
            }
        }
    }

    private void setColorForthRoundWinnerGuild(GuildTournamentDataHolder.TableData data, BlockKind block) {
        // This half's single semifinal is Match block + 1.
        var match = (GuildTournamentDataHolder.TableData.Match)((int)block + 1);
        bool isExistMatch = data.IsExistMatch(GuildTournamentDataHolder.Round.Forth, match);
        if (!isExistMatch) {
            return;
        }
        if (data.HasWinUpperGuild(GuildTournamentDataHolder.Round.Forth, match)) {
            setCrossBarForWin(forthCrossBar_[0]);
        }
        else {
            setCrossBarForWin(forthCrossBar_[1]);
        }
    }

    /// <summary>
    /// Line pieces are reset only once they exist, while the serialized bars are reset on every
    /// call.
    /// </summary>
    override protected void resetLine() {
        if (guildTournament1stRound_ != null) {
            for (int i = 0; i < guildTournament1stRound_.Length; ++i) {
                guildTournament1stRound_[i].ResetLine();
            }
        }
        if (guildTournament2ndRound_ != null) {
            for (int i = 0; i < guildTournament2ndRound_.Length; ++i) {
                guildTournament2ndRound_[i].ResetLine();
            }
        }
        for (int i = 0; i < 2; ++i) {
            resetBar(thirdVerticalBar_[i * 2]);
            resetBar(thirdVerticalBar_[i * 2 + 1]);
        }
        for (int i = 0; i < 2; ++i) {
            resetBar(forthCrossBar_[i]);
        }
    }
    
    /// <summary>
    /// Sets every name back to white, clearing the highlight from setGuildInfo.
    /// </summary>
    private void resetColor() {
        for (int i = 0; i < guildNames_.Length; ++i) {
            guildNames_[i].color = ColorTmp.White;
        }
    }

    /// <summary>
    /// Clears per-tournament highlights before another tournament is shown. Names and emblem images
    /// stay until the next setup overwrites them.
    /// </summary>
    public void ResetForDisplayOtherTournament() {
        resetColor();
        resetLine();
        for (int i = 0; i < emblem_.Length; ++i) {
            if (emblem_[i] != null) {
                emblem_[i].resetTransparent();
            }
        }
    }
}
