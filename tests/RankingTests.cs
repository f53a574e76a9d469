using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The ranking from the start: the HUD's ranking button opens the ranking screen, whose player ranking lists the
// players the server stand-in keeps (the own one and the other accounts), by their battle scores (a row's tap opens
// its player's menu), its banner the last masters-stage ranking (the players who ended last month in the highest
// class), its guild tab the guilds by their members' scores, and its guild battle tab the tournament's qualifying
// ranking (none while no tournament is held). The mini ranking (the quest select's PvP tab) opens on the league the server holds.
[Collection("engine")]
public class RankingTests
{
    [Fact]
    public void RankingListsThePlayersTheServerKeepsByScore()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player first = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
            GameServer.Player second = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
            first.battleScore = 300;
            second.battleScore = 100;
            // The first ended last month in the highest class (pvp_class 1): the masters stage's ranking.
            first.lastMonthPvpClass = 1;

            Device.tap(HudMain.Instance.Politic, "rankingButton_");
            Assert.True(EngineLoop.RunUntil(() => scores().Count == 3, 60 * 10));
            Assert.Equal(new[] { "300", "100", "0" }, scores().ToArray());
            // The pool's other rows stay off.
            Assert.Equal(3, System.Array.FindAll(UnityEngine.Object.FindObjectsOfType<RankingListItem>(), r => r.name.StartsWith("rankingItem_")).Length);
            // The second player's row (below the banner and the first's) opens the menu on its player.
            Device.tap(row(2), "bg_");
            Assert.True(EngineLoop.RunUntil(() => Device.field<int>(Device.field<RankingMenu>(Device.open<RankingRoot>(), "menu_"), "id_") == int.Parse(second.userId), 60));
            // The banner of the last masters-stage ranking opens it.
            Device.tap(Device.open<MastersStageBannerInRanking>(), "button_");
            Assert.True(EngineLoop.RunUntil(() => scores().Count == 1, 60 * 10));
            Assert.Equal("300", scores()[0]);
            // The guild battle tab: no qualifying ranking is held, so it lists none.
            Device.tap(Device.open<RankingRoot>(), "guildBattleTab_");
            Assert.True(EngineLoop.RunUntil(() => scores().Count == 0, 60 * 10));
            EngineLoop.RunFrames(60);
            Assert.Empty(device.Exceptions);
        }
    }

    // The guild tab ranks the guilds by their members' scores: an applicant (joined a guild that takes members once
    // accepted) adds nothing, and its player row names no guild. The player, in no guild, has no row there: the
    // around-my-rank button, on for the player ranking, is off.
    [Fact]
    public void GuildRankingSumsItsMembersAndIsNotAroundAPlayerOutsideIt()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.Player leader = new Device.Player(device.Server);
            leader.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 1, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
            device.Server.FindPlayer(leader.UserId).battleScore = 60;
            Device.Player applicant = new Device.Player(device.Server);
            applicant.Call("guild/join_in_guild", "guild_id", device.Server.FindPlayer(leader.UserId).guildId);
            device.Server.FindPlayer(applicant.UserId).battleScore = 2500;

            Device.tap(HudMain.Instance.Politic, "rankingButton_");
            RankingRoot root = null;
            Assert.True(EngineLoop.RunUntil(() => (root = Device.open<RankingRoot>()) != null && scores().Count == 3, 60 * 10));
            // The player rows: the applicant's (first, by its score) names no guild, the leader's names its own.
            Assert.Equal(new[] { string.Empty, "Early Larks", string.Empty }, shown(row => Device.field<TextMesh>(row, "subText_").text).ToArray());
            UIRadioBtn around = Device.field<UIRadioBtn>(root, "aroundRankingButton_");
            Assert.True(around.controlIsEnabled);
            Device.tap(root, "guildTab_");
            Assert.True(EngineLoop.RunUntil(() => scores().Count == 1 && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
            Assert.Equal("60", scores()[0]);
            Assert.False(around.controlIsEnabled);
            Assert.Empty(device.Exceptions);
        }
    }

    // The guild battle tab while a tournament is held (two guilds made): its qualifying ranking lists the tournament's
    // guilds in the order its bracket takes them (the order they were made), the player's guild's place among them.
    [Fact]
    public void GuildBattleTabListsTheTournamentsGuildsWithTheOwnGuildsPlace()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.Player leader = new Device.Player(device.Server);
            leader.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
            Device.createGuild("Night Owls");
            // The tournament starts at that making (the server's whole second); the ranking is open once the client's
            // clock, carried on from an earlier whole second, has passed it.
            long made = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Device.home();

            Device.tap(HudMain.Instance.Politic, "rankingButton_");
            RankingRoot root = null;
            Assert.True(EngineLoop.RunUntil(() => (root = Device.open<RankingRoot>()) != null && scores().Count > 0 && ServiceLocator<ClockTimer>.Instance.ServerSec >= made, 60 * 10));
            Device.tap(root, "guildBattleTab_");
            Assert.True(EngineLoop.RunUntil(() => shown(row => Device.field<TextMesh>(row, "name_").text).Contains("Early Larks") && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
            Assert.Equal(new[] { "Early Larks", "Night Owls" }, shown(row => Device.field<TextMesh>(row, "name_").text).ToArray());
            Assert.Equal(2, Device.field<int>(Device.field<RankingStateMng>(root, "stateMng"), "myRankIndex_"));
            Assert.Empty(device.Exceptions);
        }
    }

    // The town entry's league window: a later launch (the first entry plays the tutorial) enters the league held, open,
    // whose news lists its members (the player and another account) ranked; a tap through its talk, then its background,
    // close it.
    [Fact]
    public void TownEntryShowsTheLeaguesNewsWithItsMembers()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            new Device.Player(device.Server);
            device.StartAgain();
            Assert.True(EngineLoop.RunUntil(() => Device.infomationClosed() && Device.open<MiniRankingWindow>() != null && Device.field<UIScrollList>(Device.open<MiniRankingWindow>(), "list_").Count == 2, 60 * 60));
            Assert.Equal(MiniRankingWindow.RankingTermType.NewsOfOpening, Device.field<MiniRankingWindow.RankingTermType>(Device.open<MiniRankingWindow>(), "type_"));
            Device.closeLeagueWindow();
            Assert.True(EngineLoop.RunUntil(() => Device.InTown, 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }

    // The league from the quest select's PvP tab: its screen, open, lists the members the server keeps (the player, its
    // own row pinned on top, and another account) ranked, with the player's league deck button; its log tab lists no
    // attack yet and its reward tab no past league.
    [Fact]
    public void LeagueFromThePvpTabListsItsMembersRanked()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.Player other = new Device.Player(device.Server);
            Device.tap(HudMain.Instance.Politic, "battleButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<QuestSelectView>() != null, 60 * 10));
            Device.tap(Device.open<QuestSelectView>(), "objectHolder_.miniRankingPanel_.toMiniRankingButton_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<MiniRankingRoot>() != null && Device.field<int>(Device.open<MiniRankingRoot>(), "rankingCount_") == 2, 60 * 10));
            MiniRankingRoot root = Device.open<MiniRankingRoot>();
            Assert.Equal(LeagueBattleCommonData.HoldState.Open, Device.field<LeagueBattleCommonData.HoldState>(root, "state_"));
            List<MiniRankingListItem> rows = Device.field<List<MiniRankingListItem>>(root, "listItems_");
            Assert.Equal(new[] { 1, 2 }, new[] { Device.field<int>(rows[1], "rankingRank_"), Device.field<int>(rows[2], "rankingRank_") });
            Assert.Equal(int.Parse(other.UserId), Device.field<MiniRankingListItem.UserData>(rows[2], "rankingUser_").userId_);
            Assert.True(Device.field<bool>(rows[0], "isOwnRanking_"));
            Assert.True(part(rows[0], "toDeckEditButton_").activeSelf);
            Device.tap(root, "replayTab_");
            Assert.True(EngineLoop.RunUntil(() => Device.field<int>(root, "replayCount_") == 0 && Device.field<UIScrollList>(root, "scrollList_").Count == 0, 60 * 10));
            Device.tap(root, "receiveTab_");
            Assert.True(EngineLoop.RunUntil(() => Device.field<int>(root, "receiveCount_") == 0, 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }

    // The league deck: the own row's deck button opens the deck edit of the league's decks; a monster set in the first
    // deck's first slot is kept by the server for the league (mini_ranking/set_decks) and by the client's decks.
    [Fact]
    public void LeagueDeckIsSetFromTheOwnRow()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            setLeagueDeck(openLeague(1));
            GameServer.Player own = device.Server.FindPlayer(UserDataHolder.Own.Status.UserId);
            Assert.True(EngineLoop.RunUntil(() => Device.open<MiniRankingRoot>() != null && own.leagueDecks.ContainsKey(1) && own.leagueDecks[1].slots[0] == 2, 60 * 10));
            Assert.Equal(2, System.Convert.ToInt32(ServiceLocator<summonMonsterCache>.Instance.MiniRankingDeck[0].MonsterIds[0]));
            Assert.Empty(device.Exceptions);
        }
    }

    // A league attack: another member (made first, so ranked first while no one has points) fought from its row's
    // attack button with a league deck set; the weakest building broken wins a star, whose points (event_score) the
    // result shows; its quest button goes back to the league, where the player ranks first with the points and the
    // member's row shows it attacked, its attack button refused (disabled) for the rest of the period.
    [Fact]
    public void LeagueAttackOnAMemberMovesTheScoreAndRank()
    {
        using (Device device = new Device())
        {
            GameServer.Player target = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
            Assert.True(Device.BootToTown());
            MiniRankingRoot root = openLeague(2);
            setLeagueDeck(root);
            Assert.Equal(target.userId, Device.field<MiniRankingListItem.UserData>(rowAt(root, 1), "rankingUser_").userId_.ToString());
            Device.tap(Device.field<UIButton>(Device.field<MiniRankingObject_Ranking>(rowOf(root, target.userId), "rankingObject_"), "attackButton_"));
            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.MiniRankingPvpBattle && map.OwnerUser.UserId == target.userId && map.IsSetupFinished, 60 * 20));
            PoliticBuilding weakest = System.Linq.Enumerable.First(System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Where(map.BuildingManager.Buildings, b => b.Score > 0 && !b.IsCurGradeZero), b => b.MaxHpL));
            Device.startAndPutDownBeside(weakest);
            Assert.True(EngineLoop.RunUntil(() => weakest.IsDead, 60 * 30));
            BattleResultMain result = Device.retreat();
            Assert.True(EngineLoop.RunUntil(() => Device.field<object>(result, "state_").ToString() == "NextActionSelect" && !Device.field<bool>(result, "isFirstRun_"), 60 * 30));
            int points = Device.field<ResultDataHolder>(result, "dataHolder_").BattleScoreGet;
            Assert.True(points > 0);
            Device.tap(Device.field<UIButton>(result, "questButton_"));
            Assert.True(EngineLoop.RunUntil(() => (root = Device.open<MiniRankingRoot>()) != null && Device.field<int>(root, "rankingCount_") == 2 && Device.field<MiniRankingListItem.UserData>(rowAt(root, 1), "rankingUser_").IsOwnUser, 60 * 30));
            Assert.Equal(StringUtil.ToSeparatorString(points), Device.field<SpriteText>(Device.field<MiniRankingObject_Ranking>(rowAt(root, 1), "rankingObject_"), "pointText_").Text);
            MiniRankingObject_Ranking attacked = Device.field<MiniRankingObject_Ranking>(rowOf(root, target.userId), "rankingObject_");
            Assert.True(attacked.isAlreadyAttacked());
            Assert.Equal(UIButton.CONTROL_STATE.DISABLED, Device.field<UIButton>(attacked, "attackButton_").controlState);
            Assert.Empty(device.Exceptions);
        }
    }

    // The league's log: after the player's attack on another member (ranked below it; a unit put down, then the retreat), back in the
    // league the log tab lists it as the player's attack; its replay button plays it back on the member's town
    // (mini_ranking/get_battle_replay), with the cards of the league deck the attack started with and its anima.
    [Fact]
    public void LeagueLogListsTheAttackAndPlaysItsReplay()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player target = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
            MiniRankingRoot root = openLeague(2);
            setLeagueDeck(root);
            Device.tap(Device.field<UIButton>(Device.field<MiniRankingObject_Ranking>(rowOf(root, target.userId), "rankingObject_"), "attackButton_"));
            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.MiniRankingPvpBattle && map.IsSetupFinished, 60 * 20));
            Device.startAndPutDownBeside(System.Linq.Enumerable.First(map.BuildingManager.Buildings, b => b.Score > 0));
            BattleResultMain result = Device.retreat();
            Assert.True(EngineLoop.RunUntil(() => Device.field<object>(result, "state_").ToString() == "NextActionSelect" && !Device.field<bool>(result, "isFirstRun_"), 60 * 30));
            Device.tap(Device.field<UIButton>(result, "questButton_"));
            Assert.True(EngineLoop.RunUntil(() => (root = Device.open<MiniRankingRoot>()) != null && Device.field<int>(root, "replayCount_") == 1, 60 * 30));
            Device.tap(root, "replayTab_");
            Assert.True(EngineLoop.RunUntil(() => Device.field<UIScrollList>(root, "scrollList_").Count == 1, 60 * 10));
            MiniRankingObject_Replay replay = Device.field<MiniRankingObject_Replay>(rowAt(root, 0), "replayObject_");
            Assert.True(replay.gameObject.activeSelf);
            Device.tap(Device.field<UIButton>(replay, "replay_"));
            BattleHudCommandList cards = Device.field<BattleHudCommandList>(HudMain.Instance.Battle, "commandList_");
            Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.MiniRankingPvpReplay && map.OwnerUser.UserId == target.userId && map.IsSetupFinished && cards.UserDeck.getMonsterIds().Count > 0, 60 * 20));
            Assert.Equal(new[] { "chr1_003" }, cards.UserDeck.getMonsterIds());
            Assert.Equal(GameServer.Player.StartDragonId, Device.field<BattleHudCommandCard>(cards.Anima, "charaCard_").CommandData.MonsterStatus.MonsterId);
            Assert.Empty(device.Exceptions);
        }
    }

    // The league's reward: once the period ends (the server's league moved back by its Open length), the own row's
    // reward button takes the rank's reward once (a present of gold, shown taken); the reward tab lists the period
    // with its reward taken (get_log), its button disabled, and its detail the period's standings.
    [Fact]
    public void LeagueRewardIsTakenOnceTheLeagueEnds()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(UserDataHolder.Own.Status.UserId);
            device.Server.LeagueEpoch -= GameServer.Server.LeagueOpenSeconds;
            MiniRankingRoot root = openLeague(1);
            Assert.Equal(LeagueBattleCommonData.HoldState.End, Device.field<LeagueBattleCommonData.HoldState>(root, "state_"));
            Device.tap(Device.field<UIButton>(Device.field<MiniRankingObject_Ranking>(rowAt(root, 0), "rankingObject_"), "attackButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<MiniRankingRewardReceived>() != null, 60 * 10));
            Assert.Contains(1, own.leagueRewards);
            Assert.Single(own.inbox.Values, p => p.message == "INBOX_MSG_MiniRanking" && p.amount == 300);
            Device.tap(Device.field<UIButton>(Device.open<MiniRankingRewardReceived>(), "button_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<MiniRankingRewardReceived>() == null, 60 * 10));
            Device.tap(root, "receiveTab_");
            Assert.True(EngineLoop.RunUntil(() => Device.field<int>(root, "receiveCount_") == 1, 60 * 10));
            Assert.Equal(UIButton.CONTROL_STATE.DISABLED, Device.field<UIButton>(Device.field<MiniRankingObject_Receive>(rowAt(root, 0), "receiveObject_"), "receive_").controlState);
            // Its detail button opens the period's standings (get_log_detail).
            Device.tap(Device.field<UIButton>(Device.field<MiniRankingObject_Receive>(rowAt(root, 0), "receiveObject_"), "detail_"));
            Assert.True(EngineLoop.RunUntil(() => !Device.field<bool>(root, "isNowRanking_") && Device.field<int>(root, "rankingCount_") == 1, 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }

    // The champion vote: once the league's period has ended, its final round (the server's league moved to its Ready)
    // offers the vote from the PvP tab's league panel; a vote cast for a member (its button then taken), changed to
    // another (the first's offered again), and once the round has started (moved past its matching) the vote screen
    // shows each member's share of the votes, all the second's. Once the round has ended, the vote screen opened again
    // lists on its log tab the battles of the first-ranked member (the first, who attacked the second and the player in
    // the round), and its member select lists the three members; the second chosen, its battle (posted with no replay:
    // its replay button disabled).
    [Fact]
    public void ChampionVoteIsCastChangedAndItsShareShown()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.Player attacker = new Device.Player(device.Server);
            string first = attacker.UserId;
            string second = new Device.Player(device.Server).UserId;
            GameServer.Player own = device.Server.FindPlayer(UserDataHolder.Own.Status.UserId);
            device.Server.LeagueEpoch -= GameServer.Server.LeagueOpenSeconds + GameServer.Server.LeagueEndSeconds;
            ChampionLeagueVoteRoot root = openChampVote();
            Device.tap(Device.field<UIButton>(voteRow(root, first), "voteButton_"));
            Assert.True(EngineLoop.RunUntil(() => own.leagueVotes.ContainsValue(first) && voteTaken(root, first), 60 * 10));
            Device.tap(Device.field<UIButton>(voteRow(root, second), "voteButton_"));
            Assert.True(EngineLoop.RunUntil(() => own.leagueVotes.ContainsValue(second) && voteTaken(root, second) && !voteTaken(root, first), 60 * 10));
            device.Server.LeagueEpoch -= GameServer.Server.FinalReadySeconds + GameServer.Server.FinalMatchingSeconds;
            Device.home();
            root = openChampVote();
            Assert.Equal("100%", Device.field<SpriteText>(voteRow(root, second), "voteRateText_").Text);
            Assert.Equal("0%", Device.field<SpriteText>(voteRow(root, first), "voteRateText_").Text);
            Assert.False(Device.field<UIButton>(voteRow(root, second), "voteButton_").gameObject.activeSelf);
            foreach (string target in new[] { second, own.userId })
            {
                object key = attacker.Call("mini_ranking/set_battle_data", "target_id", int.Parse(target))["battle_key"];
                attacker.Call("mini_ranking/battle_start", "battle_key", key, "deck_id", 1);
                attacker.Call("mini_ranking/battle_finish", "battle_key", key, "stars", 1, "result_ratio", 40.0, "replay", null);
            }
            device.Server.LeagueEpoch -= GameServer.Server.FinalOpenSeconds;
            Device.home();
            root = openChampVote();
            Device.tap(root, "replayTab_");
            ChampionLeagueVotePanel_Log log = Device.field<ChampionLeagueVotePanel_Log>(root, "logPanel_");
            Assert.True(EngineLoop.RunUntil(() => Device.field<UIScrollList>(log, "scrollList_").Count == 2 && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
            Device.tap(Device.field<UIButton>(log, "changeUserBtn_"));
            ChampionLeagueLogUserSelect select = Device.field<ChampionLeagueLogUserSelect>(log, "changeUserWnd_");
            List<UIButton> users = Device.field<List<UIButton>>(select, "rows_");
            List<int> ids = Device.field<List<int>>(select, "rowUserIds_");
            Assert.Equal(3, users.Count);
            Assert.False(users[ids.IndexOf(int.Parse(first))].controlIsEnabled);
            Device.tap(users[ids.IndexOf(int.Parse(second))]);
            Assert.True(EngineLoop.RunUntil(() => Device.field<UIScrollList>(log, "scrollList_").Count == 1 && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
            MiniRankingListItem row = Device.field<UIScrollList>(log, "scrollList_").GetItem(0).gameObject.GetComponent<MiniRankingListItem>();
            Assert.Equal(int.Parse(first), Device.field<MiniRankingListItem.UserData>(row, "replayUser_").userId_);
            // Posted with no replay: its replay button is disabled.
            Assert.Equal(UIButton.CONTROL_STATE.DISABLED, Device.field<UIButton>(Device.field<MiniRankingObject_Replay>(row, "replayObject_"), "replay_").controlState);
            Assert.Empty(device.Exceptions);
        }
    }

    // The champion vote's screen from the town (the battle button, the PvP tab's league panel's vote button, shown in
    // a final round beside the league's), once it lists the final round's three members.
    static ChampionLeagueVoteRoot openChampVote()
    {
        Device.tap(HudMain.Instance.Politic, "battleButton_");
        Assert.True(EngineLoop.RunUntil(() => Device.open<QuestSelectView>() != null, 60 * 10));
        QuestSelectMiniRankingPanel panel = Device.field<QuestSelectObjectHolder>(Device.open<QuestSelectView>(), "objectHolder_").MiniRankingPanel;
        Assert.True(EngineLoop.RunUntil(() => Device.field<UIButton>(panel, "toMiniRankingButton_").transform.parent == Device.field<Transform>(panel, "toChampLeagueBtnPos_"), 60 * 10));
        Device.tap(Device.open<QuestSelectView>(), "objectHolder_.miniRankingPanel_.toChampVoteBtn_");
        Assert.True(EngineLoop.RunUntil(() => Device.open<ChampionLeagueVoteRoot>() != null && votes(Device.open<ChampionLeagueVoteRoot>()).Count == 3, 60 * 10));
        return Device.open<ChampionLeagueVoteRoot>();
    }

    // A member's vote button shows the player's vote taken (disabled).
    static bool voteTaken(ChampionLeagueVoteRoot root, string userId)
    {
        return Device.field<UIButton>(voteRow(root, userId), "voteButton_").controlState == UIButton.CONTROL_STATE.DISABLED;
    }

    static UIScrollList votes(ChampionLeagueVoteRoot root)
    {
        return Device.field<UIScrollList>(Device.field<ChampionLeagueVotePanel_Vote>(root, "votePanel_"), "scrollList_");
    }

    // The vote list's row of a member.
    static ChampionLeagueVoteObject voteRow(ChampionLeagueVoteRoot root, string userId)
    {
        for (int i = 0; i < votes(root).Count; i++)
        {
            ChampionLeagueVoteObject row = votes(root).GetItem(i).gameObject.GetComponent<ChampionLeagueVoteObject>();
            if (Device.field<MiniRankingListItem.UserData>(row, "userData_").userId_.ToString() == userId) return row;
        }
        return null;
    }

    // The own row's deck button, a monster (the list's own second) set in the first league deck's first slot, saved on
    // the way back to the league screen.
    static void setLeagueDeck(MiniRankingRoot root)
    {
        Device.tap(Device.field<UIButton>(Device.field<MiniRankingObject_Ranking>(rowAt(root, 0), "rankingObject_"), "toDeckEditButton_"));
        SummonMonsterDeckEdit edit = null;
        Assert.True(EngineLoop.RunUntil(() => (edit = Device.open<SummonMonsterDeckEdit>()) != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
        object group = ((System.Array)Device.field(edit, "groups_")).GetValue(0);
        Device.tap(((SummonMonsterScrollItemSlot)((System.Array)Device.field(group, "slots_")).GetValue(0)).MonsterItem.GetComponent<UIButton>());
        Device.tap(Device.field<SummonMonsterScrollList>(edit, "list_").getScrollItem(ServiceLocator<summonMonsterCache>.Instance.getMonsterStatus(2)).GetComponent<UIButton>());
        Device.tap(Device.field<UIButton>(Device.field(group, "SlotMenu"), "button_"));
        Device.tap(HudMain.Instance.Generic.BackButton);
        Assert.True(EngineLoop.RunUntil(() => Device.open<MiniRankingRoot>() != null && Device.open<SummonMonsterDeckEdit>() == null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
    }

    // The league screen's row of a place (0: the own row pinned on top; 1 and on: the ranking's), and a member's row.
    static MiniRankingListItem rowAt(MiniRankingRoot root, int place)
    {
        return Device.field<List<MiniRankingListItem>>(root, "listItems_")[place];
    }

    static MiniRankingListItem rowOf(MiniRankingRoot root, string userId)
    {
        for (int i = 1; i <= Device.field<int>(root, "rankingCount_"); i++) if (Device.field<MiniRankingListItem.UserData>(rowAt(root, i), "rankingUser_").userId_.ToString() == userId) return rowAt(root, i);
        return null;
    }

    // The league screen from the town (the battle button, the PvP tab's league button), once it lists this many members.
    static MiniRankingRoot openLeague(int members)
    {
        Device.tap(HudMain.Instance.Politic, "battleButton_");
        Assert.True(EngineLoop.RunUntil(() => Device.open<QuestSelectView>() != null, 60 * 10));
        Device.tap(Device.open<QuestSelectView>(), "objectHolder_.miniRankingPanel_.toMiniRankingButton_");
        Assert.True(EngineLoop.RunUntil(() => Device.open<MiniRankingRoot>() != null && Device.field<int>(Device.open<MiniRankingRoot>(), "rankingCount_") == members, 60 * 10));
        return Device.open<MiniRankingRoot>();
    }

    static GameObject part(MiniRankingListItem row, string control)
    {
        return Device.field<UIButton>(Device.field<MiniRankingObject_Ranking>(row, "rankingObject_"), control).gameObject;
    }

    // The scores of the ranking's rows, in the list's order.
    static List<string> scores()
    {
        return shown(row => row.transform.Find("count_Root/count_").GetComponent<SpriteText>().Text);
    }

    // A text of each of the ranking's rows, in the list's order.
    static List<string> shown(System.Func<RankingListItem, string> text)
    {
        List<string> shown = new List<string>();
        if (Device.open<RankingRoot>() == null) return shown;
        for (int i = 0; i < list().Count; i++)
        {
            if (row(i) != null) shown.Add(text(row(i)));
        }
        return shown;
    }

    static UIScrollList list() { return Device.open<RankingRoot>().transform.Find("rankingList_Root/rankingList_").GetComponent<UIScrollList>(); }

    static RankingListItem row(int index) { return list().GetItem(index).gameObject.GetComponent<RankingListItem>(); }
}
