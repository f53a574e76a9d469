using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Quest select and map battles from the start: the town HUD's battle button opens the quest select screen,
// whose tabs list what the server stand-in gives; a story stage chosen on its area's stage map and a PvP attack on
// another player's town run to their result screens with units the player put down by tapping the map, and home from
// there; the attack's replay, saved with its finish, plays back from the battle log and, shared, from the
// guild chat; a revenge from the log; an attack with another player's monster borrowed as a helper.
[Collection("engine")]
public class QuestTests
{
    static PoliticMap Map { get { return ServiceLocator<PoliticMap>.Instance; } }

    // The battle button of the town's HUD; the quest select screen it opens.
    static QuestSelectView openQuestSelect()
    {
        Device.tap(HudMain.Instance.Politic, "battleButton_");
        QuestSelectView view = null;
        Assert.True(EngineLoop.RunUntil(() => (view = Device.open<QuestSelectView>()) != null, 60 * 10));
        return view;
    }

    static void tapTab(QuestSelectView view, string tab)
    {
        Device.tap(view, "objectHolder_.stateMenu_." + tab + ".button_");
        EngineLoop.RunFrames(60 * 2);
    }

    static int shown<T>() where T : Component
    {
        return UnityEngine.Object.FindObjectsOfType<T>().Count(c => c.gameObject.activeInHierarchy);
    }

    [Fact]
    public void BattleButtonOpensQuestSelectWhoseTabsListWhatTheServerGives()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            QuestSelectView view = openQuestSelect();
            tapTab(view, "storyButton_");
            Assert.Equal(GameServer.Tables.Rows("quest_1_list").Count, shown<QuestSelectAreaItem>());
            tapTab(view, "eventButton_");
            Assert.Equal(GameServer.Tables.Rows("quest_2_list").Count, shown<QuestSelectAreaItem>());
            tapTab(view, "raidButton_");
            int bosses = GameServer.Tables.Rows("raidboss_call").Values.Select(r => ((System.Collections.Generic.Dictionary<string, object>)r)["boss_id"]).Distinct().Count();
            // The global raid the server holds is listed before them.
            Assert.Equal(bosses + 1, shown<QuestSelectRaidSearchItem>());
            tapTab(view, "coopButton_");
            Assert.Equal(GameServer.Tables.Rows("quest_4_list").Count, shown<QuestSelectAreaItem>());
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void StoryStageFromItsAreasMapRunsToItsResultWithTheUnitsTapped()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            QuestSelectView view = openQuestSelect();
            tapTab(view, "storyButton_");
            Device.tap(Device.field<BTButton>(Device.open<QuestSelectAreaItem>(), "basePanel_"));
            BattleQuestSelectHud stageMap = null;
            Assert.True(EngineLoop.RunUntil(() => (stageMap = Device.open<BattleQuestSelectHud>()) != null && Device.open<QuestSelectStageMapView>() != null, 60 * 10));
            Device.tap(Device.field<BattleQuestSelectWindow>(stageMap, "window_").EntryBtn);
            Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.QuestBattle && Map.IsSetupFinished && Map.BuildingManager.Buildings.Count > 0, 60 * 20));

            PoliticBuilding building = Map.BuildingManager.Buildings[0];
            Device.startAndPutDownBeside(building);
            BattleResultMain result = null;
            Assert.True(EngineLoop.RunUntil(() => (result = Device.open<BattleResultMain>()) != null, 60 * 60));
            Assert.True(building.IsDead);
            goHome(result);
            Assert.Equal(3, player.questStars["1_1_1"]);
            Assert.Equal(1, player.questClears["1_1_1"]);
            Assert.Empty(device.Exceptions);
        }
    }

    // A PvP attack from the quest select's PvP panel on the target's town (the only other town the search finds): the
    // weakest building that counts for the battle is broken by the unit put down beside it, then the player retreats
    // and goes home from the result; the broken building's id.
    static string attackAndGoHome(GameServer.Player target)
    {
        QuestSelectView view = openQuestSelect();
        Device.tap(view, "objectHolder_.pvpPanel_.battleStartButton_");
        Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.PvpBattle && Map.OwnerUser.UserId == target.userId && Map.IsSetupFinished, 60 * 20));
        PoliticBuilding weakest = Map.BuildingManager.Buildings.Where(b => b.Score > 0 && !b.IsCurGradeZero).OrderBy(b => b.MaxHpL).First();
        Device.startAndPutDownBeside(weakest);
        Assert.True(EngineLoop.RunUntil(() => weakest.IsDead, 60 * 30));
        goHome(Device.retreat());
        return weakest.UserBuildingId;
    }

    // A PvP attack while a gold maker's upgrade runs: the town loaded again at home sets the labor house's builders, the
    // magic maker's hero among them, to build on at once (PoliticBuildingLaborHouse.loadLaborHouseByHash), without a fault.
    [Fact]
    public void PvpAttackWhileAnUpgradeRunsComesHomeToItsBuilders()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player target = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
            PoliticBuilding maker = TownEditTests.buyAndBuild();
            Map.Edit.focus(maker, true);
            Device.tapBuildingButton("Upgrade");
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentPowerupBuilding>() != null, 60));
            Device.tap(Device.open<commonWindow_ContentPowerupBuilding>(), "upgradeButton_");
            Assert.True(EngineLoop.RunUntil(() => maker.IsNowUpgrading && !maker.IsWaitingWebApi, 60 * 10));
            attackAndGoHome(target);
            EngineLoop.RunFrames(60);
            Assert.Empty(device.Exceptions);
        }
    }

    // Home from the result screen, once it has counted up and asks for the next step.
    internal static void goHome(BattleResultMain result)
    {
        Assert.True(EngineLoop.RunUntil(() => Device.field<object>(result, "state_").ToString() == "NextActionSelect" && !Device.field<bool>(result, "isFirstRun_"), 60 * 30));
        Device.tap(Device.field<UIButton>(result, "homeButton_"));
        Assert.True(EngineLoop.RunUntil(() => Device.InTown, 60 * 30));
    }

    // A battle with a helper: another player lends a monster (its rental pick) and its town is the one the attack
    // finds; on the helper list (which shows the monster's skill) the player chooses it, puts the helper's monster down
    // from its card beside the weakest building, which it breaks with its skill's attack rise; after the retreat the result offers a friend request to the helper (declined) and goes
    // home; the attack's log lists the helper's monster.
    [Fact]
    public void AttackWithAHelpersMonsterBreaksABuildingAndItsLogListsTheHelper()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.Player helper = new Device.Player(device.Server);
            helper.Call("ex_deck/set_rental_monsters", "rentals", new System.Collections.Generic.Dictionary<string, object> { { "1_0", 1 } });
            Device.tap(openQuestSelect(), "objectHolder_.pvpPanel_.battleStartButton_");
            Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.PvpBattle && Map.IsSetupFinished, 60 * 20));
            PoliticBuilding weakest = Map.BuildingManager.Buildings.Where(b => b.Score > 0 && !b.IsCurGradeZero).OrderBy(b => b.MaxHpL).First();

            Device.tap(HudMain.Instance.Battle, "startButton_");
            HudRentalWindowItem helpers = null;
            Assert.True(EngineLoop.RunUntil(() => (helpers = Device.open<HudRentalWindowItem>()) != null && helpers.Right.gameObject.activeSelf, 60 * 10));
            Assert.Equal(Singleton<MessageTableAccessor>.Instance.getMessage("SkillMes_mskill_001"), Device.field<SpriteText>(helpers.Right, "skillText_").Text);
            Device.tap(Device.field<UIButton>(helpers.Right, "button_"));
            Device.tap(Device.field<UIButton>(Device.open<HudRentalSelectView>(), "startButton_"));
            Assert.True(EngineLoop.RunUntil(() => Map.Battle.isBattling(), 60 * 20));
            Device.tap(Device.field<UIButton>(Device.field<BattleHudCommandList>(HudMain.Instance.Battle, "commandList_").RentMonster, "button_"));
            Device.tapMap(weakest.transform.position + new Vector3(-150f, 0f, -150f));
            Assert.True(EngineLoop.RunUntil(() => weakest.IsDead, 60 * 30));
            PoliticMonster put = Map.MonsterManager.getMonstersOf(Side.Type.Offense).Single();
            Assert.Equal((int)BattleHudCommandList.CommandSlotId.Rental, Device.field<int>(put, "slotId_"));
            SkillParam skill = Device.field<System.Collections.Generic.List<SkillParam>>(put, "skillList_")[0];
            Assert.Equal("mskill_001", skill.Id_);
            Assert.Equal((int)(Device.field<DamageParameter>(put, "originalDp_").attack_.attack_ * ((GameServer.Tables.Number("skill", "mskill_001", "attack_min") + 100) * 0.01)), put.DamageParameter.attack_.attack_);

            BattleResultMain result = Device.retreat();
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentFriendRequest>() != null, 60 * 30));
            UIButton decline = Device.open<commonWindow_ContentFriendRequest>().transform.Find("no").GetComponent<UIButton>();
            Assert.True(EngineLoop.RunUntil(() => decline.Tap(), 60));
            goHome(result);
            LogData log = logEntry(LogData.eDataType.OFFENCE).Data;
            Assert.Equal(int.Parse(helper.UserId), log.infoList_[log.assistIndex_].userId_);
            Assert.Empty(device.Exceptions);
        }
    }

    // The replay map plays the attack back to its result: the same unit breaks the same building.
    static void playsBack(string brokenId)
    {
        Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.ReplayBattle && Map.BuildingManager.getByUserBuildingId(brokenId) != null, 60 * 20));
        PoliticBuilding replayed = Map.BuildingManager.getByUserBuildingId(brokenId);
        Assert.True(EngineLoop.RunUntil(() => Device.open<ReplayResultMain>() != null, 60 * 60));
        Assert.True(replayed.IsDead);
    }

    // The side menu's log: its first entry of the kind once it shows.
    static LogHudListItem logEntry(LogData.eDataType kind)
    {
        Device.menu("log");
        LogHudListItem entry = null;
        Assert.True(EngineLoop.RunUntil(() => (entry = Array.Find(UnityEngine.Object.FindObjectsOfType<LogHudListItem>(), i => i.Data.dataType_ == kind)) != null, 60 * 10));
        return entry;
    }

    [Fact]
    public void PvpAttackRunsToItsResultAndItsReplayPlaysBackFromTheLog()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player target = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
            int targetGold = target.gold;
            string brokenId = attackAndGoHome(target);
            Assert.True(target.gold <= targetGold);
            // The log lists the units of the deck the attack started with (the first deck's two monsters) and its anima.
            LogHudListItem entry = logEntry(LogData.eDataType.OFFENCE);
            string[] deck = { "chr1_001", "chr1_003" };
            Assert.Equal(deck, entry.Data.infoList_.Take(entry.Data.monsterCount_).Select(unit => unit.monsterIdText_).OrderBy(id => id));
            Assert.Equal(GameServer.Player.StartDragonId, entry.Data.infoList_[entry.Data.animaIndex_].monsterIdText_);
            Device.tap(Device.field<LogHudListItemBase.Button>(entry, "replayButton_").button_);
            // The replay's cards are the deck's monsters and its anima.
            BattleHudCommandList cards = Device.field<BattleHudCommandList>(HudMain.Instance.Battle, "commandList_");
            Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.ReplayBattle && cards.UserDeck.getMonsterIds().Count > 0, 60 * 20));
            Assert.Equal(deck, cards.UserDeck.getMonsterIds());
            Assert.Equal(GameServer.Player.StartDragonId, Device.field<BattleHudCommandCard>(cards.Anima, "charaCard_").CommandData.MonsterStatus.MonsterId);
            playsBack(brokenId);
            Assert.Empty(device.Exceptions);
        }
    }

    // A PvP attack that breaks the target's gold tank (a new player's, holding all its gold) takes that gold: the result
    // screen shows it, the server moves it from the target to the attacker, whose wallet and offence log show it.
    [Fact]
    public void PvpAttackThatBreaksTheGoldTankTakesItsGold()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            GameServer.Player target = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
            int taken = target.gold;
            Device.tap(openQuestSelect(), "objectHolder_.pvpPanel_.battleStartButton_");
            Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.PvpBattle && Map.IsSetupFinished, 60 * 20));
            int ownGold = own.gold;
            PoliticBuilding tank = Map.BuildingManager.Buildings.Single(b => b.IsCategoryGoldTank);
            Device.startAndPutDownBeside(tank);
            Assert.True(EngineLoop.RunUntil(() => tank.IsDead, 60 * 30));
            BattleResultMain result = Device.retreat();
            Assert.True(EngineLoop.RunUntil(() => Device.field<object>(result, "state_").ToString() == "NextActionSelect", 60 * 30));
            Assert.Equal(StringUtil.ToSeparatorString(taken), Device.field<GaugeController>(result, "goldNum_").ValueText.Text);
            goHome(result);
            Assert.Equal(0, target.gold);
            Assert.Equal(ownGold + taken, own.gold);
            Assert.Equal(own.gold, UserDataHolder.Own.Status.WalletGold.Value);
            Assert.Equal(taken, logEntry(LogData.eDataType.OFFENCE).Data.getGoldNum_);
            Assert.Empty(device.Exceptions);
        }
    }

    // The battle score and class a PvP battle moves: the attack's HUD shows what the search tells a win gains
    // and a loss loses; a retreat with no star loses that from the player's score (110, class 1) to the defender's, the
    // result shows the loss and, the score falling below the first class's crowns (pvp_class 1: 100), the class change
    // page, once.
    [Fact]
    public void PvpLossMovesTheScoreToTheDefenderAndShowsTheClassChangeOnce()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            GameServer.Player target = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
            own.battleScore = 110;
            own.pvpClass = own.pvpClassShown = 1;
            Device.tap(openQuestSelect(), "objectHolder_.pvpPanel_.battleStartButton_");
            Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.PvpBattle && Map.IsSetupFinished, 60 * 20));
            Assert.EndsWith(")30", Device.field<SpriteText>(HudMain.Instance.Battle, "trophyText_").Text);
            Assert.EndsWith(")20", Device.field<SpriteText>(HudMain.Instance.Battle, "loseTrophyText_").Text);
            Device.startAndPutDownBeside(Map.BuildingManager.Buildings.First(b => b.Score > 0));
            BattleResultMain result = Device.retreat();
            PvPClassChangePage page = null;
            Assert.True(EngineLoop.RunUntil(() => (page = Device.open<PvPClassChangePage>()) != null, 60 * 30));
            Assert.Equal(-20f, Device.field<GaugeController>(result, "battleScore_").Max);
            Device.tap(Device.field<UIButton>(page, "elocution_"));
            goHome(result);
            Assert.Equal(new[] { 90, 0, 20 }, new[] { own.battleScore, own.pvpClass, target.battleScore });
            Assert.Equal(90, UserDataHolder.Own.Status.BattleScore);
            Assert.Null(Device.open<PvPClassChangePage>());
            Assert.Empty(device.Exceptions);
        }
    }

    // The chat's replay: the player, after an attack, makes a guild on the guild screen and shares the attack's log
    // entry with a comment to the guild chat (battle/pvp/share_replay); the chat's replay statement plays the attack back (chat/get_replay).
    [Fact]
    public void AttackSharedFromTheLogPlaysBackFromTheGuildChat()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            string brokenId = attackAndGoHome(device.Server.FindPlayer(new Device.Player(device.Server).UserId));
            Device.createGuild("Night Owls");
            Device.home();
            Device.tap(Device.field<LogHudListItemBase.Button>(logEntry(LogData.eDataType.OFFENCE), "shareButton_").button_);
            Device.type("look at this");
            Device.confirm();
            Device.home();

            Transform chat = HudMain.Instance.Politic.ChatViewObj.transform;
            chat.Find("openButton_").GetComponent<ChatOpenButton>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData());
            // The guild chat's replay statement (a statement's item shows its kind's part).
            ChatItem_ReplayObj shared = null;
            Assert.True(EngineLoop.RunUntil(() => (shared = Array.Find(UnityEngine.Object.FindObjectsOfType<ChatItem_ReplayObj>(), r => r.gameObject.activeInHierarchy && Device.field<ChatItemBase>(r, "baseItem_") != null)) != null, 60 * 10));
            Device.click(Device.field<UnityEngine.UI.Button>(shared, "replay_"));
            playsBack(brokenId);
            Assert.Empty(device.Exceptions);
        }
    }

    // A revenge from the log: another player attacked the own town (the only other town its search finds); the log's
    // defence entry attacks that player's town back, to the result, and the server counts the revenge taken.
    [Fact]
    public void RevengeFromTheLogAttacksTheAttackerBack()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
            Device.Player attacker = new Device.Player(device.Server);
            object key = attacker.Call("battle/pvp/get_target")["battle_key"];
            attacker.Call("battle/pvp/start", "battle_key", key);
            attacker.Call("battle/pvp/finish", "battle_key", key, "stars", 1, "result_ratio", 0.5, "resources", new System.Collections.Generic.Dictionary<string, object> { { "gold", 10 }, { "mana", 0 }, { "gran", 0 } }, "replay", null);

            Device.tap(Device.field<LogHudListItemBase.Button>(logEntry(LogData.eDataType.DEFENCE), "revengeButton_").button_);
            Assert.True(EngineLoop.RunUntil(() => Map.Mode == PoliticMap.MapMode.RevengeBattle && Map.OwnerUser.UserId == attacker.UserId && Map.IsSetupFinished, 60 * 20));
            Device.startAndPutDownBeside(Map.BuildingManager.Buildings.Where(b => b.Score > 0 && !b.IsCurGradeZero).OrderBy(b => b.MaxHpL).First());
            Device.retreat();
            Assert.Equal(1, own.revenges);
            Assert.Empty(device.Exceptions);
        }
    }
}
