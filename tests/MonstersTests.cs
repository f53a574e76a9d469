using System;
using System.Collections;
using UnityEngine;
using Xunit;

// The monster screens from the own town: the monster menu ("charaTopMenu", the grand menu's "charactor") and its deck
// edit (its anima slot), power-up (also from the full box's window; its confirmation shows the stats), evolution and
// sale, the rental, the monster maker's breeding, the legend monster maker (bought in the shop) and its evolution (refused
// from a base not ready) and power-up pages, the hero screen's skill sets, skill level-up, level-up and cure, and the
// dress-up. Each change is played with the player's taps on the new player's monsters and anima the
// server stand-in keeps, reaches the server and shows on the client's next read of them (the monster cache's load, the
// animas' list).
[Collection("engine")]
public class MonstersTests
{
    [Fact]
    public void DeckEditPutsAMonsterInTheDeck()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            SummonMonsterDeckEdit edit = openFromMonsterMenu<SummonMonsterDeckEdit>("Deck");
            // An empty slot of the first deck, then the monster to set there, then the slot menu's "Set".
            object deck = ((Array)Device.field(edit, "groups_")).GetValue(0);
            Device.tap(slot(deck, 2));
            Device.tap(listItem(edit, 3).GetComponent<UIButton>());
            Device.tap((UIButton)Device.field(Device.field(deck, "SlotMenu"), "button_"));
            // Leaving the deck edit saves the deck.
            Device.tap(HudMain.Instance.Generic.BackButton);
            Assert.True(EngineLoop.RunUntil(() => player(device).decks[1].slots[2] == 3, 60 * 10));
            reread();
            Assert.Equal(3, ServiceLocator<summonMonsterCache>.Instance.DeckList[0].MonsterIds[2]);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void DeckAnimaSlotSetsTheDecksAnima()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            SummonMonsterDeckEdit edit = openFromMonsterMenu<SummonMonsterDeckEdit>("Deck");
            // The first deck's anima slot (the current anima), then the window's decide: the deck keeps that anima.
            AnimaSlotBtn animaSlot = (AnimaSlotBtn)Device.field(((Array)Device.field(edit, "groups_")).GetValue(0), "animaSlot_");
            Device.tap(animaSlot.GetComponent<UIButton>());
            Assert.True(EngineLoop.RunUntil(() => Device.open<AnimaSelectInDeckWindow>() != null, 60 * 5));
            Device.tap((UIButton)Device.field(Device.open<AnimaSelectInDeckWindow>(), "decideBtn_"));
            Device.tap(HudMain.Instance.Generic.BackButton);
            Assert.True(EngineLoop.RunUntil(() => player(device).decks[1].dragonId == GameServer.Player.StartDragonId, 60 * 10));
            Assert.Equal(GameServer.Player.StartDragonId, reread().DeckList[0].AnimaId);
            Assert.Empty(device.Exceptions);
        }
    }

    // The monster with a skill (`chr1_001`: `mskill_001`) shows the skill's name in the monster list's menu (a tap on
    // the monster) and in its status view (a long press on it).
    [Fact]
    public void MonsterListMenuAndStatusViewShowTheMonstersSkill()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            SummonMonsterDeckEdit edit = openFromMonsterMenu<SummonMonsterDeckEdit>("Deck");
            // The monster in the first deck's first slot.
            object deck = ((Array)Device.field(edit, "groups_")).GetValue(0);
            UIButton monster = slot(deck, 0);
            Device.tap(monster);
            string name = Singleton<MessageTableAccessor>.Instance.getMessage("SkillMes_mskill_001");
            Assert.NotEmpty(name);
            Assert.Equal(name, ((SpriteText)Device.field(Device.field(deck, "SlotMenu"), "skill_")).Text);
            POINTER_INFO touch = new POINTER_INFO { targetObj = monster, active = true, evt = POINTER_INFO.INPUT_EVENT.PRESS };
            monster.OnInput(ref touch);
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterStatusView>() != null, 60 * 5));
            Assert.Equal(name, ((SpriteText)Device.field(Device.open<SummonMonsterStatusView>(), "skill_")).Text);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void PowerUpConfirmationShowsTheStatsTheTableRowsGive()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            SummonMonsterPowerup page = openFromMonsterMenu<SummonMonsterPowerup>("PowerUp");
            // A level-1 monster as the base, another as its material: the base now (level 1) and as it would be (level 2).
            Device.tap(listItem(page, 2).GetComponent<UIButton>());
            Device.tap(listItem(page, 4).GetComponent<UIButton>());
            Device.tap((UIButton)Device.field(page, "decideButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterPowerupPredictionView>() != null, 60 * 5));
            // Life, attack and defence: the monster row's times its growth type's level row (param_grow_total_10000).
            foreach (string[] view in new[] { new[] { "baseStatus_", "A_001" }, new[] { "nextStatus_", "A_002" } })
            {
                summonMonsterStatusView shown = (summonMonsterStatusView)Device.field(Device.open<SummonMonsterPowerupPredictionView>(), view[0]);
                double grow = GameServer.Tables.Number("monster_levelup", view[1], "param_grow_total_10000") / 10000;
                foreach (string[] stat in new[] { new[] { "hp_", "hp" }, new[] { "atk_", "attack" }, new[] { "def_", "defense" } })
                {
                    Assert.Equal(((int)(GameServer.Tables.Number("monster", "chr1_003", stat[1]) * grow)).ToString(), ((SpriteText)Device.field(shown, stat[0])).Text);
                }
            }
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void PowerUpFeedsAMaterialToTheBase()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            SummonMonsterPowerup page = openFromMonsterMenu<SummonMonsterPowerup>("PowerUp");
            // The first tap picks the base, the next its material (the list's collect mode).
            Device.tap(listItem(page, 2).GetComponent<UIButton>());
            Device.tap(listItem(page, 3).GetComponent<UIButton>());
            Device.tap((UIButton)Device.field(page, "decideButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterPowerupPredictionView>() != null, 60 * 5));
            SummonMonsterPowerupPredictionView confirmation = Device.open<SummonMonsterPowerupPredictionView>();
            Device.tap((UIButton)Device.field(confirmation, "yesBtn_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonPowerupEffect>() != null, 60 * 10));
            Device.tap((UIButton)Device.field(Device.open<SummonPowerupEffect>(), "skipMask_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonPowerupResult>() != null, 60 * 10));

            GameServer.Player kept = player(device);
            Assert.Equal(2, kept.monsters[2].level);
            Assert.False(kept.monsters.ContainsKey(3));
            summonMonsterCache cache = reread();
            Assert.Equal(2, cache.getMonsterStatus(2).Level);
            Assert.Null(cache.getMonsterStatus(3));
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void FullBoxWindowsPowerUpMakesRoom()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            // A player whose monster box is full (as a later launch reads it) is stopped on the way to battle by the
            // full box's window; its power-up feeds a monster to another and leads to the monster menu.
            GameServer.Player kept = player(device);
            kept.monsterCapacity = kept.monsters.Count;
            Assert.True(device.Relaunch());
            Device.menu("battle");
            UIButton powerUp = null;
            Assert.True(EngineLoop.RunUntil(() => (powerUp = Array.Find(UnityEngine.Object.FindObjectsOfType<UIButton>(), b => b.name == "commonWindowButton_powerUp")) != null, 60 * 10));
            Device.tap(powerUp);
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterPowerup>() != null && Device.field(Device.open<SummonMonsterPowerup>(), "list_") != null, 60 * 10));
            SummonMonsterPowerup page = Device.open<SummonMonsterPowerup>();
            Device.tap(listItem(page, 2).GetComponent<UIButton>());
            Device.tap(listItem(page, 3).GetComponent<UIButton>());
            Device.tap((UIButton)Device.field(page, "decideButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterPowerupPredictionView>() != null, 60 * 5));
            Device.tap((UIButton)Device.field(Device.open<SummonMonsterPowerupPredictionView>(), "yesBtn_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonPowerupEffect>() != null, 60 * 10));
            Device.tap((UIButton)Device.field(Device.open<SummonPowerupEffect>(), "skipMask_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonPowerupResult>() != null, 60 * 10));
            Device.tap((UIButton)Device.field(Device.open<SummonPowerupResult>(), "topBtn_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<CharaTopMenu>() != null, 60 * 10));

            Assert.Equal(kept.monsterCapacity - 1, kept.monsters.Count);
            Assert.True(reread().MonsterCount < UserDataHolder.Own.Status.MonsterCapacity);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void EvolutionTurnsTheMonsterIntoItsNextForm()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            SummonMonsterEvolution page = openFromMonsterMenu<SummonMonsterEvolution>("Evolution");
            object target = ((Array)Device.field(page, "groups_")).GetValue(0);
            Device.tap(slot(target, 0));
            Device.tap(listItem(page, 1).GetComponent<UIButton>());
            Device.tap((UIButton)Device.field(Device.field(target, "SlotMenu"), "button_"));
            Device.tap((UIButton)Device.field(page, "decideBtn_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterEvolutionConfirmation>() != null, 60 * 5));
            Device.tap((UIButton)Device.field(Device.open<SummonMonsterEvolutionConfirmation>(), "yesBtn_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonEvolutionEffect>() != null, 60 * 10));
            Device.tap((UIButton)Device.field(Device.open<SummonEvolutionEffect>(), "skipMask_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonEvoResult>() != null, 60 * 10));

            Assert.Equal("chr1_002", player(device).monsters[1].monsterId);
            Assert.Equal("chr1_002", reread().getMonsterStatus(1).MonsterId);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void SaleGivesTheMonstersGold()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            int gold = player(device).gold;
            SummonMonsterSell page = openFromMonsterMenu<SummonMonsterSell>("Sell");
            Device.tap(listItem(page, 4).GetComponent<UIButton>());
            // The window shows the price: the monster's sellGold times its type's and level's selling coefficient (%).
            string shown = ((SpriteText)Device.field(Device.field(page, "calcView_"), "price_")).Text;
            Assert.Equal((GameServer.Tables.Number("monster", "chr1_004", "sellGold") * GameServer.Tables.Number("monster_selling", "t1:L1", "coefficient") / 100).ToString(), shown);
            Device.tap((UIButton)Device.field(page, "sellButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 5));
            Device.tap(((SpriteText)Device.field(Device.open<commonWindow_ContentUseGemOrItem>(), "buttonText2_")).transform.parent.GetComponent<UIButton>());
            Device.confirm();

            GameServer.Player kept = player(device);
            Assert.False(kept.monsters.ContainsKey(4));
            Assert.Equal(gold + int.Parse(shown), kept.gold);
            Assert.Null(reread().getMonsterStatus(4));
            Assert.Equal(kept.gold, UserDataHolder.Own.Status.WalletGold.Value);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void BreedingInTheMonsterMakerAddsAUnit()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            PoliticMap map = PoliticMap.Instance;
            map.Edit.focus(map.BuildingManager.MonsterMaker, true);
            Device.tapBuildingButton("Increase");
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterIncrease>() != null && Device.field(Device.open<SummonMonsterIncrease>(), "list_") != null, 60 * 10));
            SummonMonsterIncrease page = Device.open<SummonMonsterIncrease>();
            // A monster of the first deck, which the page offers too.
            object breeding = ((Array)Device.field(page, "groups_")).GetValue(0);
            Device.tap(slot(breeding, 0));
            Device.tap(listItem(page, 2).GetComponent<UIButton>());
            Device.tap((UIButton)Device.field(Device.field(breeding, "SlotMenu"), "button_"));
            Device.tap((UIButton)Device.field(page, "increaseButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 5));
            Device.tap(((SpriteText)Device.field(Device.open<commonWindow_ContentUseGemOrItem>(), "buttonText2_")).transform.parent.GetComponent<UIButton>());

            // The breeding runs its time (the monster table's seconds), then ends on the server.
            GameServer.Player kept = player(device);
            Assert.True(EngineLoop.RunUntil(() => kept.monsters[2].unit == 2, 60 * 10));
            Assert.Equal(1, kept.monsters[2].increaseCount);
            Assert.Equal(2, reread().getMonsterStatus(2).Unit);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void HeroSkillSetTakesAnActiveAndAPassiveSkill()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.menu("anima");
            // The hero screen is up once its skill slots take taps.
            Assert.True(EngineLoop.RunUntil(() => Device.open<AnimaSkillSetView>() != null && Device.open<AnimaSkillSetView>().onPushBtnSkillFrame_ != null, 60 * 10));
            AnimaSkillSetView view = Device.open<AnimaSkillSetView>();
            AnimaSkillSetSlots slots = (AnimaSkillSetSlots)((IList)Device.field(view, "skillSetSlots_"))[0];
            GameServer.Player.Dragon anima = player(device).dragons[GameServer.Player.StartDragonId];
            int[] frames = new int[2];
            // For each kind, an open slot of the first skill set (the slots take the frames in the order of the reply's
            // table, which is the table's hash order), then the skill of that kind its list offers.
            foreach (AnimaSkillSetView.SkillKind kind in new[] { AnimaSkillSetView.SkillKind.Active, AnimaSkillSetView.SkillKind.Passive })
            {
                HeroSkillBtn skillSlot = slots.getSkillBtn(kind, 0);
                for (int i = 1; skillSlot.SkillDataFrame.bLock_; i++) skillSlot = slots.getSkillBtn(kind, i);
                Device.tap((UIButton)Device.field(skillSlot, "baseButton_"));
                string skillId = kind == AnimaSkillSetView.SkillKind.Active ? "dsk1_100_01" : "dsk1_100_02";
                HeroSkillItem skill = null;
                Assert.True(EngineLoop.RunUntil(() => (skill = Array.Find(UnityEngine.Object.FindObjectsOfType<HeroSkillItem>(), item => ((DragonDataContainer.Data.SkillData)Device.field(item, "skillData_")).idName_ == skillId)) != null, 60 * 5));
                Device.tap((UIButton)Device.field(skill, "bgButton_"));
                int frame = frames[(int)kind] = skillSlot.SkillDataFrame.idFrame_;
                Assert.True(EngineLoop.RunUntil(() => anima.SkillIn(1, kind == AnimaSkillSetView.SkillKind.Active ? "a" : "p", frame) == skillId, 60 * 5));
            }

            DragonDataContainer animas = Singleton<DragonDataContainer>.Instance;
            bool read = false;
            animas.loadListWebApi(() => read = true);
            Assert.True(EngineLoop.RunUntil(() => read, 60 * 5));
            animas.convertListFromCache();
            DragonDataContainer.Data.SkillSetData set = animas.getData(GameServer.Player.StartDragonId).skillSetDatas[0];
            Assert.Equal("dsk1_100_01", set.GetSkillIdName(DragonDataContainer.Data.SettingSkillDataFrame.eType.ACITVE, frames[0] - 1));
            Assert.Equal("dsk1_100_02", set.GetSkillIdName(DragonDataContainer.Data.SettingSkillDataFrame.eType.PASSIVE, frames[1] - 1));
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void HeroSkillLevelUpStartsAndFinishes()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.menu("anima");
            Assert.True(EngineLoop.RunUntil(() => Device.open<AnimaSkillSetView>() != null && Device.open<AnimaSkillSetView>().onPushBtnSkillFrame_ != null, 60 * 10));
            // An open active slot opens the skill list; its skill's power-up button, then the level-up window's start.
            AnimaSkillSetSlots slots = (AnimaSkillSetSlots)((IList)Device.field(Device.open<AnimaSkillSetView>(), "skillSetSlots_"))[0];
            HeroSkillBtn skillSlot = slots.getSkillBtn(AnimaSkillSetView.SkillKind.Active, 0);
            for (int i = 1; skillSlot.SkillDataFrame.bLock_; i++) skillSlot = slots.getSkillBtn(AnimaSkillSetView.SkillKind.Active, i);
            Device.tap((UIButton)Device.field(skillSlot, "baseButton_"));
            HeroSkillItem skill = null;
            Assert.True(EngineLoop.RunUntil(() => (skill = Device.open<HeroSkillItem>()) != null, 60 * 5));
            Device.tap((UIButton)Device.field(skill, "powerupButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<HeroSkillLevelUpWindow>() != null, 60 * 5));
            Device.tap((UIButton)Device.field(Device.open<HeroSkillLevelUpWindow>(), "excute_"));

            // The level-up runs its time (its dragon_skill_levelup row's) on the server and on the hero screen's timer.
            GameServer.Player.Dragon anima = player(device).dragons[GameServer.Player.StartDragonId];
            Assert.True(EngineLoop.RunUntil(() => anima.skillUpgradeEnds.ContainsKey("dsk1_100_01"), 60 * 5));
            long end = anima.skillUpgradeEnds["dsk1_100_01"];
            HeroSkillTimer timer = (HeroSkillTimer)Device.field(Device.open<HeroHud>(), "powerupTimer_");
            Assert.True(EngineLoop.RunUntil(() => timer.IsRunning, 60 * 5));
            Assert.True(EngineLoop.RunUntil(() => !timer.IsRunning, 60 * 10));
            // The skill's item shows the end: no cancel (or cut) of it stays.
            Assert.True(EngineLoop.RunUntil(() => !((Component)Device.field(skill, "cancelButton_")).gameObject.activeSelf, 60));
            // The server's end counts from its call's second, which can be one past the tap's, from which the timer counts.
            Assert.True(EngineLoop.RunUntil(() => System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() >= end, 60 * 5));
            DragonDataContainer animas = Singleton<DragonDataContainer>.Instance;
            bool read = false;
            animas.loadListWebApi(() => read = true);
            Assert.True(EngineLoop.RunUntil(() => read, 60 * 5));
            animas.convertListFromCache();
            Assert.Equal(2, animas.getData(GameServer.Player.StartDragonId).aHaveSkillDataDict_["dsk1_100_01"].lvNum_);
            Assert.Equal(2, anima.skillLevels["dsk1_100_01"]);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void RentalLendsAMonster()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            Device.menu("rental");
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterRental>() != null && Device.field(Device.open<SummonMonsterRental>(), "list_") != null, 60 * 10));
            SummonMonsterRental page = Device.open<SummonMonsterRental>();
            // Each group's slot (the attack's first and second, the defence's), then the monster to lend there; leaving
            // (the home button, the only scene's way out) saves the rentals.
            for (int group = 0; group < 3; group++)
            {
                object slots = ((Array)Device.field(page, "groups_")).GetValue(group);
                Device.tap(slot(slots, 0));
                Device.tap(listItem(page, 3 + group).GetComponent<UIButton>());
                Device.tap((UIButton)Device.field(Device.field(slots, "SlotMenu"), "button_"));
            }
            Device.tap(HudMain.Instance.Generic.HomeButton);
            GameServer.Player kept = player(device);
            int lent = 0;
            Assert.True(EngineLoop.RunUntil(() => kept.rentalMonsters.TryGetValue("1_2", out lent) && lent == 5, 60 * 10));
            summonMonsterCache cache = reread();
            for (int group = 0; group < 3; group++)
            {
                Assert.Equal(3 + group, kept.rentalMonsters["1_" + group]);
                Assert.Equal(3 + group, cache.GetRentalMonsterId((summonMonsterCache.RentalAssort)group));
            }
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void LegendMakerFromTheShopEvolvesALegend()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            // A player whose monster the legend evolves from is at its highest level and stock.
            GameServer.Player kept = player(device);
            kept.monsters[3].level = 5;
            kept.monsters[3].unit = 3;
            IList items = openLegendPage(device, "LegendEvolution");
            // The legend's row offers that monster; its evolve button, the confirmation's yes, then the effect.
            Assert.Equal("chr1_005", Device.field(items[0], "monsterId_"));
            Assert.Equal(3, ((summonMonsterStatus)Device.field(items[0], "baseStatus_")).Id);
            Device.tap((UIButton)Device.field(items[0], "toEvolButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterLegendEvolConfirmation>() != null, 60 * 5));
            Device.tap((UIButton)Device.field(Device.open<SummonMonsterLegendEvolConfirmation>(), "yesBtn_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterLegendEvolEffect>() != null, 60 * 10));
            Assert.True(EngineLoop.RunUntil(() => Device.open<SummonEvoResult>() != null, 60 * 20));

            Assert.Equal("chr1_005", kept.monsters[3].monsterId);
            Assert.Equal("chr1_005", reread().getMonsterStatus(3).MonsterId);
            Assert.Empty(device.Exceptions);
        }
    }

    // A base below its highest level and units (the new player's, at level 1): the legend's row shows why and offers no
    // evolve button to tap.
    [Fact]
    public void LegendEvolutionFromABaseNotReadyIsRefusedWithItsReason()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            IList items = openLegendPage(device, "LegendEvolution");
            Assert.False(((UIButton)Device.field(items[0], "toEvolButton_")).Tap());
            string reason = ((SpriteText)Device.field(items[0], "notEvolReason_")).Text;
            Assert.NotEmpty(reason);
            Assert.Equal(MessageTableAccessor.Instance.getMessage("SystemMsg_LegendEvo_EmptyLevel"), reason);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void LegendMakersPowerUpListsThePlayersLegend()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            GameServer.Player.Monster legend = player(device).addMonster("chr1_005");
            IList items = openLegendPage(device, "LegendPowerup");
            Assert.Equal(legend.id, ((summonMonsterStatus)Device.field(items[0], "haveMonsterStatus_")).Id);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void HeroLevelUpRaisesTheAnimaForGems()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            // A player with the gems a level costs (as a later launch reads the wallet).
            GameServer.Player kept = player(device);
            kept.gem = 100;
            Assert.True(device.Relaunch());
            Device.menu("anima");
            Assert.True(EngineLoop.RunUntil(() => Device.open<AnimaSkillSetView>() != null && Device.open<AnimaSkillSetView>().onPushBtnSkillFrame_ != null, 60 * 10));
            Device.tap((UIButton)Device.field(Device.open<HeroHud>(), "heroLevelUpButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<HeroPurchaseLevelWindow>() != null, 60 * 5));
            Device.tap(Device.open<HeroPurchaseLevelWindow>().buttonText2_.transform.parent.GetComponent<UIButton>());
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 5));
            Device.tap(((SpriteText)Device.field(Device.open<commonWindow_ContentUseGemOrItem>(), "buttonText2_")).transform.parent.GetComponent<UIButton>());

            GameServer.Player.Dragon anima = kept.dragons[GameServer.Player.StartDragonId];
            Assert.True(EngineLoop.RunUntil(() => anima.level == 2, 60 * 10));
            Assert.Equal(0, kept.gem);
            DragonDataContainer animas = Singleton<DragonDataContainer>.Instance;
            bool read = false;
            animas.loadListWebApi(() => read = true);
            Assert.True(EngineLoop.RunUntil(() => read, 60 * 5));
            animas.convertListFromCache();
            Assert.Equal(2, animas.getData(GameServer.Player.StartDragonId).level_);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void HeroCureEndsTheAnimasRecoveryForGems()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            // A player whose anima was beaten and recovers for ten minutes yet, with gems (as a later launch reads them).
            GameServer.Player kept = player(device);
            kept.gem = 100;
            kept.dragonRecoveryAt = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 600;
            Assert.True(device.Relaunch());
            Device.menu("anima");
            Assert.True(EngineLoop.RunUntil(() => Device.open<AnimaSkillSetView>() != null && Device.open<AnimaSkillSetView>().onPushBtnSkillFrame_ != null, 60 * 10));
            HeroCureTimer cure = (HeroCureTimer)Device.field(Device.open<HeroHud>(), "cureTimer_");
            Device.tap(cure.CutTimeButton);
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 5));
            Device.tap(((SpriteText)Device.field(Device.open<commonWindow_ContentUseGemOrItem>(), "buttonText2_")).transform.parent.GetComponent<UIButton>());

            // The hero screen takes the server's reply: its cure timer ends.
            Assert.True(EngineLoop.RunUntil(() => cure.TimeCharge == null, 60 * 10));
            Assert.Equal(0, kept.dragonRecoveryAt);
            Assert.True(kept.gem < 100);
            DragonDataContainer animas = Singleton<DragonDataContainer>.Instance;
            bool read = false;
            animas.loadListWebApi(() => read = true);
            Assert.True(EngineLoop.RunUntil(() => read, 60 * 5));
            animas.convertListFromCache();
            Assert.False(animas.isDefeated);
            Assert.Empty(device.Exceptions);
        }
    }

    [Fact]
    public void DressUpBuysAndWearsAPiece()
    {
        using (Device device = new Device())
        {
            Assert.True(Device.BootToTown());
            PoliticMap map = PoliticMap.Instance;
            map.Edit.focus(map.BuildingManager.MagicMaker, true);
            Device.tapBuildingButton("HeroDressUp");
            Assert.True(EngineLoop.RunUntil(() => Device.open<HeroDressUp>() != null && Device.field(Device.open<HeroDressUp>(), "soundPlayer_") != null, 60 * 10));
            HeroDressUp screen = Device.open<HeroDressUp>();
            // The clothes on sale, the one piece there, its purchase, then wearing it at once; leaving saves what is worn.
            Device.tap((UIButton)Device.field(Device.field(screen, "clothesButton_"), "button_"));
            Device.tap((UIRadioBtn)Device.field(screen, "shopButton_"));
            Device.tap(((Component)((IDictionary)Device.field(screen, "nowListItems_"))["301"]).GetComponent<UIButton>());
            Device.tap((UIButton)Device.field(screen, "buy_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<HeroDressUpItemWindow>() != null, 60 * 5));
            Device.tap((UIButton)Device.field(Device.open<HeroDressUpItemWindow>(), "buyButton_"));
            Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 5));
            Device.tap(((SpriteText)Device.field(Device.open<commonWindow_ContentYesNo>(), "buttonText2_")).transform.parent.GetComponent<UIButton>());
            // The model wears the piece (its row's prefab) in place of the clothes it had.
            Transform model = ((Component)Device.field(screen, "avatarBuilder_")).transform;
            Assert.True(EngineLoop.RunUntil(() => model.Find("avatar_301_clothes(Clone)") != null && model.Find("avatar_300_clothes(Clone)") == null, 60 * 5));
            Device.tap(HudMain.Instance.Generic.HomeButton);

            GameServer.Player kept = player(device);
            Assert.True(EngineLoop.RunUntil(() => Equals(kept.dragons[GameServer.Player.StartDragonId].equipment["2"]["3"], "301"), 60 * 10));
            Assert.Contains("301", kept.clothes);
            DragonDataContainer animas = Singleton<DragonDataContainer>.Instance;
            bool read = false;
            animas.loadListWebApi(() => read = true);
            Assert.True(EngineLoop.RunUntil(() => read, 60 * 5));
            animas.convertListFromCache();
            Assert.Equal("301", animas.getData(GameServer.Player.StartDragonId).avatarEquipHash_.getString("3"));
            Assert.Empty(device.Exceptions);
        }
    }

    // A sale of a monster that is in a deck is refused, and the monster kept.
    [Fact]
    public void ServerRefusesToSellAMonsterInADeck()
    {
        using (Device device = new Device())
        {
            Device.Player other = new Device.Player(device.Server);
            Hashtable reply = other.Call("monster/sell", "monster_ids", new[] { 1 });
            Assert.True(Convert.ToInt32(reply["result"]) < 0);
            Assert.True(device.Server.FindPlayer(other.UserId).monsters.ContainsKey(1));
        }
    }

    // The legend monster maker bought in the shop's production list and built where the town puts it (the player's
    // state read anew first, as a later launch reads it); one of its pages from its menu, once it lists its one legend
    // row.
    static IList openLegendPage(Device device, string button)
    {
        Assert.True(device.Relaunch());
        Device.tap(HudMain.Instance.Politic, "shopButton_");
        ShopTopMenuItem produce = null;
        Assert.True(EngineLoop.RunUntil(() => (produce = Array.Find(UnityEngine.Object.FindObjectsOfType<ShopTopMenuItem>(), i => i.name == "shopMenuItem_Produce")) != null, 60 * 10));
        Device.tap(produce.Button);
        ShopItemObjRoot maker = null;
        Assert.True(EngineLoop.RunUntil(() => (maker = Array.Find(UnityEngine.Object.FindObjectsOfType<ShopItemObjRoot>(), i => i.name.EndsWith("_bld1_070"))) != null, 60 * 10));
        // The list swiped to its end, where the legend monster maker shows.
        POINTER_INFO swipe = new POINTER_INFO { evt = POINTER_INFO.INPUT_EVENT.DRAG, inputDelta = new Vector3(0f, 100000f, 0f) };
        ((UIScrollList)Device.field(Device.open<ShopRoot>(), "list_")).OnInput(ref swipe);
        Device.tap(maker.Button);
        PoliticMap map = PoliticMap.Instance;
        Assert.True(EngineLoop.RunUntil(() => map.BuildingSetupButton.gameObject.activeSelf, 60 * 10));
        Device.tap(map.BuildingSetupButton, "btnYes_");
        Assert.True(EngineLoop.RunUntil(() => map.Edit.IsStateNormal && map.BuildingManager.LegendMonsterMaker != null, 60 * 10));
        map.Edit.focus(map.BuildingManager.LegendMonsterMaker, true);
        Device.tapBuildingButton(button);
        IList items = null;
        Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterLegendPage>() != null && (items = (IList)Device.field(Device.open<SummonMonsterLegendPage>(), "items_")) != null && items.Count == 1, 60 * 10));
        return items;
    }

    static GameServer.Player player(Device device)
    {
        return device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
    }

    // The monster menu from the grand menu, and one of its screens from its tile, once the screen's list is up.
    static T openFromMonsterMenu<T>(string tile) where T : SummonMonsterListPage
    {
        Device.menu("charactor");
        Assert.True(EngineLoop.RunUntil(() => Array.Find(UnityEngine.Object.FindObjectsOfType<ShopTopMenuItem>(), i => i.name == "charaMenuItem_" + tile) != null, 60 * 10));
        Device.tap(Array.Find(UnityEngine.Object.FindObjectsOfType<ShopTopMenuItem>(), i => i.name == "charaMenuItem_" + tile).Button);
        Assert.True(EngineLoop.RunUntil(() => Device.open<T>() != null && Device.field(Device.open<T>(), "list_") != null, 60 * 10));
        return Device.open<T>();
    }

    // The client's next read of the player's monsters, decks and breeding slots (the cache's load, as the town's start
    // and the monster menu run it).
    static summonMonsterCache reread()
    {
        summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
        bool read = false;
        cache.StartCoroutine(cache.setDeckMonsterData(() => read = true));
        Assert.True(EngineLoop.RunUntil(() => read, 60 * 10));
        return cache;
    }

    static SummonMonsterScrollItem listItem(SummonMonsterListPage page, int monster)
    {
        SummonMonsterScrollList list = (SummonMonsterScrollList)Device.field(page, "list_");
        return list.getScrollItem(ServiceLocator<summonMonsterCache>.Instance.getMonsterStatus(monster));
    }

    // A slot of a slot group (its monster item's button).
    static UIButton slot(object group, int index)
    {
        return ((SummonMonsterScrollItemSlot)((Array)Device.field(group, "slots_")).GetValue(index)).MonsterItem.GetComponent<UIButton>();
    }

}
