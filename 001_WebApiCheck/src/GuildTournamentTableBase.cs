/// <summary>
/// Shared base for the bracket pieces: bar coloring, the mapping from round to button type, and the
/// jump to the guild battle top screen. Subclasses must override resetLine and may override
/// setBattleBtnPerRound and setLineColor. setBattleBtn adjusts the round for the battle state, then
/// dispatches to the override. A lit bar is LightOrange; a reset bar is white at alpha 32 of 255,
/// so unlit lines stay faintly visible.
/// </summary>
public abstract class GuildTournamentTableBase : UnityEngine.MonoBehaviour {
    abstract protected void resetLine();
    virtual protected void setBattleBtnPerRound(GuildTournamentDataHolder.TableData data, GuildBattleDataHolder.BattleState battleState, GuildTournamentDataHolder.Round roundState, BlockKind block) {}
    virtual protected void setLineColor(GuildTournamentDataHolder.TableData data, BlockKind block) {}

    protected void setCrossBarForWin(UIButton btn) {
        btn.SetColor(ColorTmp.LightOrange_);
    }

    //仕様上、勝った場合縦線が変更されるだけ。負けた場合縦線は変更されない
    protected void setVerticalBarForWin(UIButton btn) {
        btn.SetColor(ColorTmp.LightOrange_);
    }

    protected void resetBar(UIButton btn) {
        btn.SetColor(new UnityEngine.Color32(255, 255, 255, 32));
    }

    /// <summary>
    /// During EntryNow and AutoMatching the buttons show one round back, so with LatestRound Third
    /// they reflect Round.Second. From First, the decremented value matches no case in
    /// getButtonTypeList, and every entry keeps the enum's default value.
    /// </summary>
    protected void setBattleBtn(GuildTournamentDataHolder.TableData data, GuildBattleDataHolder.BattleState battleState, GuildTournamentDataHolder.Round round, BlockKind block) {
        var roundWeek = round;
        switch (battleState) {
            case GuildBattleDataHolder.BattleState.EntryNow:
            case GuildBattleDataHolder.BattleState.AutoMatching:
            roundWeek -= 1;
                break;
        }
        setBattleBtnPerRound(data, battleState, roundWeek, block);
    }

    /// <summary>
    /// The current round gets buttonType: InTheBattle during StandBy or Battle, Log in every other
    /// state. Earlier rounds get Log, and later rounds keep the default value. Example: Third
    /// during Battle yields Log, Log, InTheBattle, then two defaults. The array holds
    /// (int)Round.Final entries indexed by round value minus one.
    /// </summary>
    protected GuildTournamentTableButton.ButtonType[] getButtonTypeList(GuildBattleDataHolder.BattleState battleState, GuildTournamentDataHolder.Round roundState) {
        var buttonType = GuildTournamentTableButton.ButtonType.Log;
        switch (battleState) {
            case GuildBattleDataHolder.BattleState.BattleResult:
            case GuildBattleDataHolder.BattleState.CheerBattle:
                break;
            case GuildBattleDataHolder.BattleState.StandBy:
            case GuildBattleDataHolder.BattleState.Battle:
                buttonType = GuildTournamentTableButton.ButtonType.InTheBattle;
                break;
        }
        var okBtnType = GuildTournamentTableButton.ButtonType.Log;
        GuildTournamentTableButton.ButtonType[] buttonTypeArray = new GuildTournamentTableButton.ButtonType[(int)GuildTournamentDataHolder.Round.Final];
        switch (roundState) {
            case GuildTournamentDataHolder.Round.First:
                buttonTypeArray[(int)GuildTournamentDataHolder.Round.First - 1] = buttonType;
                break;
            case GuildTournamentDataHolder.Round.Second:
                buttonTypeArray[(int)GuildTournamentDataHolder.Round.First - 1] = okBtnType;
                buttonTypeArray[(int)GuildTournamentDataHolder.Round.Second - 1] = buttonType;
                break;
            case GuildTournamentDataHolder.Round.Third:
                buttonTypeArray[(int)GuildTournamentDataHolder.Round.First - 1] = buttonTypeArray[(int)GuildTournamentDataHolder.Round.Second - 1] = okBtnType;
                buttonTypeArray[(int)GuildTournamentDataHolder.Round.Third - 1] = buttonType;
                break;
            case GuildTournamentDataHolder.Round.Forth:
                buttonTypeArray[(int)GuildTournamentDataHolder.Round.First - 1] = buttonTypeArray[(int)GuildTournamentDataHolder.Round.Second - 1] = buttonTypeArray[(int)GuildTournamentDataHolder.Round.Third - 1] = okBtnType;
                buttonTypeArray[(int)GuildTournamentDataHolder.Round.Forth - 1] = buttonType;
                break;
            case GuildTournamentDataHolder.Round.Final:
                buttonTypeArray[(int)GuildTournamentDataHolder.Round.First - 1] = buttonTypeArray[(int)GuildTournamentDataHolder.Round.Second - 1] = buttonTypeArray[(int)GuildTournamentDataHolder.Round.Third - 1] = buttonTypeArray[(int)GuildTournamentDataHolder.Round.Forth - 1] = okBtnType;
                buttonTypeArray[(int)GuildTournamentDataHolder.Round.Final - 1] = buttonType;
                break;
        }

        return buttonTypeArray;
    }

    /// <summary>
    /// Removes all scenes if a SceneManager is registered, and clears the HUD layout and Android
    /// back-key actions if the HUD exists. It then pushes an empty layout whose callback loads the
    /// GuildBattleTop prefab.
    /// </summary>
    protected void moveBattleTopWindow() {
        var ssm = ServiceLocator<SceneManager>.InstanceOrNull;
        if (null != ssm) {
            ssm.removeAllScene();
        }

        var hudMain = HudMain.Instance;
        if (null != hudMain) {
            hudMain.clearLayout();
            hudMain.clearAndroidBackKeyAction();
        }
        HudMain.Instance.pushLayout("none", (obj) => {
            var battleTopPrefab = SceneResources.load<UnityEngine.GameObject>(
                "globalAssets.unity3d", "GuildBattleTop");
            // Pushes the prefab while hiding the previous scene. On start it disables the generic
            // back button and runs the start callback if one is set; on end it runs the default
            // end callback if one is set.
            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(
                battleTopPrefab,
                null,
                prefabObj => {
                    HudMain.Instance.Generic.BackButtonEnable = false;
                    if (HudMain.Instance.CallbackHolder.SceneStartCallback != null) {
                        HudMain.Instance.CallbackHolder.SceneStartCallback();
                    }
                },
                hashTable => {
                    if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null) {
                        HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
                    }
                });
        });
    }

    /// <summary>
    /// Upper (0) and Lower (1) multiply the per-round match counts to offset indices into one half.
    /// Common marks calls from the full table.
    /// </summary>
    public enum BlockKind {
        Upper = 0,
        Lower = 1,
        Common = 2,
    }
}
