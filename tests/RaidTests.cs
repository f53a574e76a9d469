using System;
using System.Linq;
using UnityEngine;
using Xunit;
using JState = NestPhotonPeerListener.JState;

// Raids from the town's taps: the quest select's raid tab calls a raid boss, whose invite window invites the
// player's friends and recommended players and closes into the raid's lobby; a raid short of battle points buys them
// back with gems, takes one, and its retreated result leaves through the restart window to the town, where the points
// come back with time.
[Collection("engine")]
public class RaidTests
{
    static PoliticMap Map { get { return ServiceLocator<PoliticMap>.Instance; } }

    // From the town, a raid called as the player calls one: the battle button, the quest select's raid tab, its first
    // raid boss that is not a global raid's, the boss's first difficulty, its call and the gold's confirmation; then the
    // invite window (invite plays the taps in it) closed with its OK into the raid's lobby, once the lobby stands in the
    // raid's room; the raid.
    public static GameServer.Raid callRaid(Device device, Action<BattleQuestRaidCallMemberWindow> invite = null)
    {
        Device.tap(HudMain.Instance.Politic, "battleButton_");
        QuestSelectView view = null;
        Assert.True(EngineLoop.RunUntil(() => (view = Device.open<QuestSelectView>()) != null, 60 * 10));
        Device.tap(view, "objectHolder_.stateMenu_.raidButton_.button_");
        QuestSelectRaidSearchItem boss = null;
        Assert.True(EngineLoop.RunUntil(() => (boss = UnityEngine.Object.FindObjectsOfType<QuestSelectRaidSearchItem>().FirstOrDefault(i => i.gameObject.activeInHierarchy && !i.ListItemData.IsGlobal)) != null, 60 * 10));
        Device.tap(Device.field<BTButton>(boss, "basePanel_"));
        QuestSelectRaidDifficultyItem difficulty = null;
        Assert.True(EngineLoop.RunUntil(() => (difficulty = UnityEngine.Object.FindObjectsOfType<QuestSelectRaidDifficultyItem>().FirstOrDefault(i => i.gameObject.activeInHierarchy)) != null, 60 * 10));
        Device.tap(Device.field<BTButton>(difficulty, "basePanel_"));
        QuestSelectRaidItemExpand expand = null;
        Assert.True(EngineLoop.RunUntil(() => (expand = UnityEngine.Object.FindObjectsOfType<QuestSelectRaidItemExpand>().FirstOrDefault(i => Device.field(i, "difficultyData_") != null)) != null, 60 * 10));
        Device.tap(Device.field<UIButton>(expand, "battleStartButton_"));
        Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 10));
        Device.tapInvoking(Device.open<commonWindow_ContentUseGemOrItem>(), "returnYesHash");

        BattleQuestRaidCallMemberWindow window = null;
        Assert.True(EngineLoop.RunUntil(() => (window = Device.open<BattleQuestRaidCallMemberWindow>()) != null, 60 * 10));
        if (invite != null) invite(window);
        Device.tap(Device.field<UIButton>(window, "ok_"));
        NestPhotonManager photon = null;
        Assert.True(EngineLoop.RunUntil(() => lobbyStart() != null && lobbyStart().controlIsEnabled && (photon = ServiceLocator<NestPhotonManager>.InstanceOrNull) != null
            && photon.JoinState == JState.Joined && photon.LocalRoomData.RoomName.StartsWith("raid:"), 60 * 20));
        return device.Server.FindRaid(photon.CurrentRaidId);
    }

    // The lobby's start button, once the lobby shows.
    public static UIButton lobbyStart()
    {
        BattleQuestRaidReadyHud lobby = Device.open<BattleQuestRaidReadyHud>();
        return lobby == null ? null : lobby.transform.Find("startBtn_Root/startBtn_").GetComponent<UIButton>();
    }

    // The raid's battle, once its map is set up with its boss.
    public static void waitForBattle()
    {
        Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.QuestBattle && Map.IsSetupFinished && Map.MonsterManager.getMainBoss() != null, 60 * 20));
    }

    // The player's taps on the result's page of drops (its OK, to the ranking) and its home button.
    public static void goHome(raidResultMain result)
    {
        Device.tap(Device.field<UIButton>(result, "rewardPageOkButton_"));
        Device.tap(Device.field<UIButton>(result, "homeButton_"));
    }

    // The player's tap on an invite button, and on the window that tells it is done.
    static void invite(BattleQuestRaidCallMemberWindow window, string button)
    {
        Device.tap(Device.field<UIButton>(window, button));
        Device.confirm();
    }

    [Fact]
    public void RaidCalledFromTheQuestSelectInvitesAFriendAndARecommendedPlayerAndClosesIntoItsLobby()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            // A friend made earlier and a player who is no friend; a later launch reads the friend count.
            GameServer.Player friend = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
            GameServer.Player stranger = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
            player.friends.Add(friend.userId);
            friend.friends.Add(player.userId);
            Assert.True(device.Relaunch());
            int gold = player.gold;

            GameServer.Raid raid = callRaid(device, window =>
            {
                invite(window, "callFriendBtn_");
                Assert.Contains(player.raids.Keys.Max(), friend.raids.Keys);
                Assert.Empty(stranger.raids);
                invite(window, "callRecommendBtn_");
                Assert.Contains(player.raids.Keys.Max(), stranger.raids.Keys);
            });
            Assert.Equal(player.userId, raid.ownerId);
            Assert.Equal(new[] { player.userId }, raid.members.ToArray());
            Assert.Equal(gold - Convert.ToInt32(GameServer.Tables.Row("raidboss_call", "1_0")["use_gold"]), player.gold);
            Assert.Equal(player.gold, UserDataHolder.Own.Status.WalletGold.Value);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void RaidShortOfPointsBuysThemBackAndItsRetreatLeavesToTheTownWhereTheyComeBack()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            // Earlier raids took every point; gems to buy them back with (the store answers unpaid). A later launch reads
            // them.
            player.battlePoints = 0;
            player.gem = 50;
            Assert.True(device.Relaunch());
            GameServer.Raid raid = callRaid(device);
            Assert.Equal("0/5", Device.field<SpriteText>(Device.open<BattleQuestRaidReadyHud>(), "nowBp_").Text);

            // The start, short of the raid's point, offers all points back for gems; bought, the battle's start takes one.
            Device.tap(lobbyStart());
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 10));
            Device.tapInvoking(Device.open<commonWindow_ContentUseGemOrItem>(), "returnYesHash");
            waitForBattle();
            Device.startAndPutDownBeside(Map.BuildingManager.Buildings[0]);
            UserBattlePoint points = UserDataHolder.Own.Status.BattlePoint;
            Assert.True(EngineLoop.RunUntil(() => points.Value == 5 - raid.useBp, 60 * 10));
            Assert.Equal(points.Value, player.battlePoints);
            Assert.Equal(0, player.gem);
            Assert.Equal(0, UserDataHolder.Own.Status.WalletGem.Value);

            // The retreat's result leaves for the town through the restart window (showing the points held), by its no.
            Device.tap(HudMain.Instance.Battle, "retreatBtn_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
            raidResultMain result = null;
            Assert.True(EngineLoop.RunUntil(() => (result = Device.open<raidResultMain>()) != null, 60 * 10));
            // The next point comes back ten seconds from now: the town counts it (or the server, when the town reads later).
            long unit = (long)GameServer.Tables.Number("defines", "battlePointRecoverUnitTimeSeconds", "value");
            player.battlePointsRecoveredAt = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - unit + 10;
            goHome(result);
            raidResultRestartWindow restart = null;
            Assert.True(EngineLoop.RunUntil(() => (restart = Device.open<raidResultRestartWindow>()) != null, 60 * 10));
            Assert.Equal(points.Value + "/5", Device.field<SpriteText>(restart, "userBpText_").Text);
            Device.tap(Device.field<BTButton>(restart, "no_"));
            Assert.True(EngineLoop.RunUntil(() => Device.InTown && Device.open<raidResultMain>() == null, 60 * 20));
            Assert.True(EngineLoop.RunUntil(() => points.Value == 5, 60 * 20));
            Assert.Equal(5, player.RecoveredBattlePoints());
            Assert.Empty(device.Exceptions);
        }
    }

    // The global raid: the town points to it and the raid tab lists it before the player's own; the player
    // enters it (its battle point taken), deals damage that reaches its first clear rank, whose reward the finish screen
    // gives once, fights it again from the finish screen's retry, and after its end takes its closing result once.
    [Fact]
    public void GlobalRaidIsFoughtTwiceFromTheRaidTabAndItsClosingResultRanksThePlayer()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Assert.True(EngineLoop.RunUntil(() => HudMain.Instance.Politic.isOpenGlobalRaid(), 60 * 30));
            Device.tap(HudMain.Instance.Politic, "battleButton_");
            QuestSelectView view = null;
            Assert.True(EngineLoop.RunUntil(() => (view = Device.open<QuestSelectView>()) != null, 60 * 10));
            GameServer.Raid raid = enterGlobalRaid(device, view);
            int presents = player.inbox.Count;

            GlobalRaidFinish finish = null;
            for (int battle = 1; battle <= 2; battle++)
            {
                Device.startAndPutDownBeside(Map.BuildingManager.Buildings[0]);
                Assert.True(EngineLoop.RunUntil(() => raid.damages.ContainsKey(player.userId) && raid.damages[player.userId] >= battle * raid.rankDamages[0], 60 * 60));
                Assert.Equal(5 - battle * raid.useBp, player.battlePoints);
                Device.tap(HudMain.Instance.Battle, "retreatBtn_");
                Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60));
                Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
                Assert.True(EngineLoop.RunUntil(() => (finish = Device.open<GlobalRaidFinish>()) != null, 60 * 10));
                // The first clear rank is reached: its reward is put in the present box once.
                Assert.Equal(0, Device.field<int>(finish, "ClearRank"));
                Assert.Equal(presents + 1, player.inbox.Count);
                if (battle == 2) break;
                Device.tap(Device.field<UIButton>(finish, "retryButton_"));
                raidResultRestartWindow restart = null;
                Assert.True(EngineLoop.RunUntil(() => (restart = Device.open<raidResultRestartWindow>()) != null, 60 * 10));
                Device.tap(Device.field<BTButton>(restart, "yesNext_"));
                Assert.True(EngineLoop.RunUntil(() => Device.open<GlobalRaidFinish>() == null, 60 * 10));
                waitForBattle();
            }

            // Once the raid has ended (its end put at now, as time passes), the finish screen's home leads to the raid list,
            // where the joined raid opens its closing result: the ranking names the player with its damage, and the closing
            // reward is given once.
            lock (raid) raid.endAt = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Device.tap(Device.field<UIButton>(finish, "homeButton_"));
            QuestSelectCalledRaidItem called = null;
            Assert.True(EngineLoop.RunUntil(() => (called = UnityEngine.Object.FindObjectsOfType<QuestSelectCalledRaidItem>().FirstOrDefault(i => i.gameObject.activeInHierarchy && i.ListItemData.IsResult)) != null, 60 * 20));
            Device.tap(Device.field<BTButton>(called, "basePanel_"));
            raidResultRank row = null;
            Assert.True(EngineLoop.RunUntil(() => Device.open<GlobalRaidResult>() != null && (row = Device.open<raidResultRank>()) != null, 60 * 10));
            Assert.Equal(player.name, Device.field<TextMesh>(row, "userName_").text);
            Assert.Equal(raid.damages[player.userId].ToString("N0"), Device.field<SpriteText>(row, "userDamage_").Text);
            Assert.Equal(presents + 2, player.inbox.Count);
            // The back key closes the closing result back to the raid list.
            Device.backKey();
            Assert.True(EngineLoop.RunUntil(() => Device.open<GlobalRaidResult>() == null, 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }

    // The global raid fought with the last battle point: its finish screen still counts the point the battle
    // took, so its retry goes on to the battle, whose start the server refuses for want of points; the refusal's window
    // sends the player to the own town (not to the title).
    [Fact]
    public void GlobalRaidRetriedWithNoBattlePointLeftIsRefusedByAWindowAndLeavesToTheTown()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            // Earlier battles took all points but one; a later launch reads it.
            player.battlePoints = 1;
            Assert.True(device.Relaunch());
            Assert.True(EngineLoop.RunUntil(() => HudMain.Instance.Politic.isOpenGlobalRaid(), 60 * 30));
            Device.tap(HudMain.Instance.Politic, "battleButton_");
            QuestSelectView view = null;
            Assert.True(EngineLoop.RunUntil(() => (view = Device.open<QuestSelectView>()) != null, 60 * 10));
            enterGlobalRaid(device, view);
            Device.startAndPutDownBeside(Map.BuildingManager.Buildings[0]);
            Assert.Equal(0, player.battlePoints);
            Device.tap(HudMain.Instance.Battle, "retreatBtn_");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60));
            Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
            GlobalRaidFinish finish = null;
            Assert.True(EngineLoop.RunUntil(() => (finish = Device.open<GlobalRaidFinish>()) != null, 60 * 10));
            Device.tap(Device.field<UIButton>(finish, "retryButton_"));
            raidResultRestartWindow restart = null;
            Assert.True(EngineLoop.RunUntil(() => (restart = Device.open<raidResultRestartWindow>()) != null, 60 * 10));
            Device.tap(Device.field<BTButton>(restart, "yesNext_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<GlobalRaidFinish>() == null, 60 * 10));
            waitForBattle();

            // The battle's start (its helper left out), refused: its window's OK leads to the own town.
            Device.tap(HudMain.Instance.Battle, "startButton_");
            HudRentalWindowItem helpers = null;
            Assert.True(EngineLoop.RunUntil(() => (helpers = Device.open<HudRentalWindowItem>()) != null, 60 * 10));
            Device.tap(Device.field<UIButton>(helpers.NoItem, "button_"));
            Device.tap(Device.field<UIButton>(Device.open<HudRentalSelectView>(), "startButton_"));
            Device.confirm();
            Assert.True(EngineLoop.RunUntil(() => Device.InTown, 60 * 30));
            Assert.Equal(0, player.battlePoints);
            Assert.Empty(device.Exceptions);
        }
    }

    // The global raid entered from the quest select's raid tab, listed first beside the player's own: its first
    // difficulty's start, its battle point's confirmation; the raid, once its battle is set up.
    static GameServer.Raid enterGlobalRaid(Device device, QuestSelectView view)
    {
        Device.tap(view, "objectHolder_.stateMenu_.raidButton_.button_");
        QuestSelectRaidSearchItem boss = null;
        Assert.True(EngineLoop.RunUntil(() => (boss = UnityEngine.Object.FindObjectsOfType<QuestSelectRaidSearchItem>().FirstOrDefault(i => i.gameObject.activeInHierarchy && i.name.EndsWith("_0"))) != null, 60 * 10));
        Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<QuestSelectRaidSearchItem>().Count(i => i.gameObject.activeInHierarchy));
        Device.tap(Device.field<BTButton>(boss, "basePanel_"));
        QuestSelectRaidDifficultyItem difficulty = null;
        Assert.True(EngineLoop.RunUntil(() => (difficulty = UnityEngine.Object.FindObjectsOfType<QuestSelectRaidDifficultyItem>().FirstOrDefault(i => i.gameObject.activeInHierarchy)) != null, 60 * 10));
        Device.tap(Device.field<BTButton>(difficulty, "basePanel_"));
        QuestSelectRaidItemExpand expand = null;
        Assert.True(EngineLoop.RunUntil(() => (expand = difficulty.GetComponentInChildren<QuestSelectRaidItemExpand>()) != null, 60 * 10));
        Device.tap(Device.field<UIButton>(expand, "battleStartButton_"));
        Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
        Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
        waitForBattle();
        GameServer.Raid raid = device.Server.FindRaid(ServiceLocator<NestPhotonManager>.Instance.CurrentRaidId);
        Assert.True(raid.isGlobal);
        return raid;
    }

    // The global raid from the town's info window: its union raid row's button opens the quest select, which
    // announces the living global raid; entered, its union HUD's gauge towards the first clear rank and its HP left follow
    // the damage the raid's room tells (the player's own to the raid and the raid's by all).
    [Fact]
    public void GlobalRaidIsAnnouncedFromTheTownsInfoWindowAndItsGaugeFollowsTheRoomsDamage()
    {
        using (Device device = new Device())
        {
            device.Server.AnnounceGlobalRaids = true;
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            tapUnionRaidRow();
            closeAnnouncement();
            GameServer.Raid raid = enterGlobalRaid(device, Device.open<QuestSelectView>());
            IntGaugeController gauge = Device.field<BattleHudBossGauge>(HudMain.Instance.Battle, "bossGauge_").HpGauge;
            long bronze = Singleton<BossTableAccessor>.Instance.getBronzeDamage(raid.paramId);

            Device.startAndPutDownBeside(Map.BuildingManager.Buildings[0]);
            RaidBossRoomData room = ServiceLocator<NestPhotonManager>.Instance.LocalRoomData;
            Assert.True(EngineLoop.RunUntil(() => room.GlobalRaidBossParticularDamageAmount > 0 && gauge.ValueL != bronze, 60 * 60));
            lock (raid)
            {
                Assert.True(room.GlobalRaidBossParticularDamageAmount <= raid.damages[player.userId]);
                Assert.True(room.GlobalRaidBossUniversalDamageAmount <= raid.maxHp - raid.hp);
            }
            Assert.Empty(device.Exceptions);
        }
    }

    // The global raid's one-page announcement (the stand-in's row has one image) closed by the back key, its last page
    // being shown at once.
    [Fact]
    public void OnePageGlobalRaidAnnouncementClosesByTheBackKey()
    {
        using (Device device = new Device())
        {
            device.Server.AnnounceGlobalRaids = true;
            Assert.True(Device.BootToTown());
            tapUnionRaidRow();
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUnionRaidAnnounce>() != null, 60 * 10));
            Device.backKey();
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUnionRaidAnnounce>() == null, 60 * 10));
            Assert.Empty(device.Exceptions);
        }
    }

    // A raid called to the chat: another player, a guild member and friend of the player's, calls a raid boss
    // and calls the guild's members and its friends to it: both calls show in the player's guild chat with the raid's
    // escape time, and the guild call's battle button takes the player to the raid tab, which lists the raid; once the
    // raid has escaped, the calls' buttons are off (as read at a later launch: a call's time is judged when it shows).
    [Fact]
    public void RaidCalledToTheChatShowsItsEscapeTimeAndItsButtonTakesAMemberToIt()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Device.Player other = new Device.Player(device.Server);
            GameServer.Player caller = device.Server.FindPlayer(other.UserId);
            other.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
            GameServer.Guild guild = device.Server.FindGuild(caller.guildId);
            guild.members.Add(own);
            own.SetGuild(guild, GameServer.Player.GuildMember, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            own.friends.Add(caller.userId);
            caller.friends.Add(own.userId);
            int raidId = Convert.ToInt32(other.Call("raidboss/call_boss", "boss_id", 1, "difficulty", 0)["raidboss_id"]);
            other.Call("raidboss/call_guild_members", "raidboss_id", raidId);
            other.Call("raidboss/call_friend", "raidboss_id", raidId);

            ChatItem_RaidObj[] calls = raidCalls();
            GameServer.Raid raid = device.Server.FindRaid(raidId);
            Assert.All(calls, c => Assert.Equal(raid.endAt, Device.field<long>(c, "escapeTime_")));
            Assert.All(calls, c => Assert.True(Device.field<UnityEngine.UI.Button>(c, "battleButton_").interactable));
            ChatItem_RaidObj call = Array.Find(calls, c => Device.field<ChatStatement>(c, "statement_").Type == ChatStatement.ChatType.RaidBoss);
            Device.click(Device.field<UnityEngine.UI.Button>(call, "battleButton_"));
            Assert.True(EngineLoop.RunUntil(() => UnityEngine.Object.FindObjectsOfType<QuestSelectCalledRaidItem>().Any(i => i.gameObject.activeInHierarchy && i.ListItemData.Id == raidId.ToString()), 60 * 20));

            // The raid escapes (its end put at now, as time passes); the calls read at a later launch are off.
            lock (raid) raid.endAt = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Assert.True(device.Relaunch());
            Assert.All(raidCalls(), c => Assert.False(Device.field<UnityEngine.UI.Button>(c, "battleButton_").interactable));
            Assert.Empty(device.Exceptions);
        }
    }

    // A yell: the player, a point short (a raid took it; read at a later launch), asks its guild for yells by
    // the chat's request button (the message typed and confirmed); a member's yell gives the player a battle point, and
    // the chat shows its message (the town's bar) and reads the points again.
    [Fact]
    public void YellFromAGuildMemberGivesABattlePointAndShowsItsMessage()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Device.Player other = device.JoinOthersGuild();
            own.battlePoints = GameServer.Player.maxBattlePoints_g - 1;
            own.battlePointsRecoveredAt = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            Assert.True(device.Relaunch());

            Transform chat = HudMain.Instance.Politic.ChatViewObj.transform;
            chat.Find("openButton_").GetComponent<ChatOpenButton>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData());
            Device.click(chat.Find("view_/guild_upper/sendRequestButton_Root/sendRequestButton_").GetComponent<UnityEngine.UI.Button>());
            Device.type("yell for me");
            object chatSession = other.Call("chat/create_session")["chat_session_id"];
            System.Collections.Hashtable yells = null;
            Assert.True(EngineLoop.RunUntil(() => (yells = (System.Collections.Hashtable)other.Call("chat/get_yells", "chat_session_id", chatSession)["yells"]).Count == 1, 60 * 10));
            other.Call("chat/donate_yell", "chat_session_id", chatSession, "entry_index", int.Parse(new System.Collections.ArrayList(yells.Keys)[0].ToString()));

            Assert.Equal(GameServer.Player.maxBattlePoints_g, own.battlePoints);
            UserBattlePoint points = UserDataHolder.Own.Status.BattlePoint;
            Assert.True(EngineLoop.RunUntil(() => points.Value == GameServer.Player.maxBattlePoints_g, 60 * 20));
            Assert.NotNull(Device.field<PoliticHudInfobar>(HudMain.Instance.InfobarManager, "_timerInfoBar"));
            Assert.Empty(device.Exceptions);
        }
    }

    // The global raid's announcement, once the quest select shows it, closed by its button.
    // The town's info window's union raid row, tapped once its button shows.
    static void tapUnionRaidRow()
    {
        UIButton union = null;
        Assert.True(EngineLoop.RunUntil(() => (union = UnityEngine.Object.FindObjectsOfType<HeaderTextListItem>().Select(i => Device.field<UIButton[]>(i, "buttons_")[1])
            .FirstOrDefault(b => b.gameObject.activeInHierarchy && !b.IsHidden())) != null, 60 * 30));
        Device.tap(union);
    }

    static void closeAnnouncement()
    {
        Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUnionRaidAnnounce>() != null, 60 * 10));
        Device.tap(Device.open<commonWindow_ContentUnionRaidAnnounce>().transform.Find("commonWindowButton").GetComponent<UIButton>());
        Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUnionRaidAnnounce>() == null, 60 * 10));
    }

    // The chat opened by its shown open button, once it shows both raid calls (the guild's and the friend's).
    static ChatItem_RaidObj[] raidCalls()
    {
        ChatOpenButton open = HudMain.Instance.Politic.ChatViewObj.transform.Find("openButton_").GetComponent<ChatOpenButton>();
        Assert.True(EngineLoop.RunUntil(() => open.gameObject.activeInHierarchy, 60 * 10));
        open.OnPointerClick(new UnityEngine.EventSystems.PointerEventData());
        ChatItem_RaidObj[] calls = null;
        Assert.True(EngineLoop.RunUntil(() => (calls = Array.FindAll(UnityEngine.Object.FindObjectsOfType<ChatItem_RaidObj>(), c => c.gameObject.activeInHierarchy)).Length == 2, 60 * 10));
        return calls;
    }
}
