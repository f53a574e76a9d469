/// <summary>
/// Shows the first-, second- and third-place guilds once the tournament has finished, and hides
/// itself otherwise. Init runs first and fills the three rank labels from the message table. Setup
/// then activates the object, sets the names to black and calls setFinalResult. That method either
/// fills names and lazily created emblems for ranks 1 to 3 or deactivates the object.
/// </summary>
public class GuildTournamentResultTop3 : UnityEngine.MonoBehaviour {
    [UnityEngine.SerializeField]
    SpriteText[] labelBest3_;
    [UnityEngine.SerializeField]
    UnityEngine.TextMesh[] guildNamesBest3_;
    [UnityEngine.SerializeField]
    UnityEngine.Transform[] guildEmblemsBest3_;
    private GuildLevelEmblem[] emblemBest3_ = new GuildLevelEmblem[3];

    public void Init() {
        var accessor = MessageTableAccessor.Instance;
        labelBest3_[0].Text = accessor.getMessage("GuildBattleMsg_First");
        labelBest3_[1].Text = accessor.getMessage("GuildBattleMsg_Second");
        labelBest3_[2].Text = accessor.getMessage("GuildBattleMsg_Third");
    }

    public void Setup(GuildTournamentDataHolder.TableData data, bool isLatest = true) {
        if (!gameObject.activeSelf) {
            gameObject.SetActive(true);
        }
        // The loop bound is labelBest3_.Length, so the name array needs at least as many entries.
        for (int i = 0; i < labelBest3_.Length; ++i) {
            guildNamesBest3_[i].color = ColorTmp.Black_;
        }
        setFinalResult(data);
    }

    private void setFinalResult(GuildTournamentDataHolder.TableData data) {
        if (data.HasFinishedTournament()) {
            gameObject.SetActive(true);
            for (int i = 0; i < labelBest3_.Length; ++i) {
                int rank = i + 1;
                int guildId = data.GetGuildIdForRank(rank);
                guildNamesBest3_[i].text = data.GetGuildName(guildId);
                // Highlights the player's own guild. Setup sets every name to black first, so an
                // earlier highlight does not stay.
                if (guildId == data.MyGuildId) {
                    guildNamesBest3_[i].color = ColorTmp.LightOrange_;
                }

                if (emblemBest3_[i] == null) {
                    var obj = UnityEngine.Object.Instantiate(
                        SceneResources.load<UnityEngine.GameObject>("guildLevelEmblem")) as UnityEngine.GameObject;
                    obj.transform.parent = guildEmblemsBest3_[i];
                    obj.transform.localPosition = UnityEngine.Vector3.zero;
                    obj.transform.localScale = UnityEngine.Vector3.one;
                    emblemBest3_[i] = obj.GetComponent<GuildLevelEmblem>();
                }
                var flagId = data.GetGuildFlagId(guildId);
                var level = data.GetGuildLevel(guildId);
                emblemBest3_[i].setup(flagId, level, false);
            }
        }
        else {
            gameObject.SetActive(false);
        }
    }
}
