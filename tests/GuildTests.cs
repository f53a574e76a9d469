using System.Collections;
using UnityEngine;
using Xunit;

// The guild from the town: the grand menu's guild button opens the guild screen (GuildView), where a player in no
// guild creates one (name typed, confirmed, created); another player the server stand-in keeps finds it by search and
// joins it by its admission rule (at once: the creation's default); the leader sets the guild's announce from the
// guild's detail, and the other member reads it; a player applies to a guild found by search, joins it, posts in its
// chat and leaves it; a player invited by mail applies from the mail. The guild battle and tournament from the town:
// the HUD's buttons load the state the stand-in gives (the loading scene, "sceneLoader") and open the screen it
// chooses; a guild entered by member select fights its battle, which another member watches.
[Collection("engine")]
public class GuildTests
{
	[Fact]
	public void PlayerCreatesAGuildAnotherFindsAndJoinsItAndReadsTheAnnounce()
	{
		using (Device device = new Device())
		{
			Assert.True(Device.BootToTown());
			GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
			int gold = own.gold;
			Device.createGuild("Night Owls");
			Assert.Equal("Night Owls", UserDataHolder.Own.Status.GuildName);
			Assert.Equal(gold - 500, own.gold);
			// The guild's member comes back to the own town (its start sets the guild building's defence monster).
			Assert.True(device.Relaunch());

			// Another player finds it by search and joins it at once.
			Device.Player session = new Device.Player(device.Server);
			Hashtable found = session.Call("guild/search", "name", "Owls", "trophy", 0, "min_member", 1, "max_member", 30, "policy", string.Empty, "join", true, "activity", 0, "level", 0, "country_id", -1);
			HashAccessor guild = new HashAccessor(found)["guild_list"]["0"];
			Assert.Equal("Night Owls", guild.getString("name"));
			Hashtable joined = session.Call("guild/join_in_guild", "guild_id", guild.getInt("guild_id"));
			Assert.Equal(1, new HashAccessor(joined).getInt("action_take"));
			GameServer.Player other = device.Server.FindPlayer(session.UserId);
			Assert.Equal(own.guildId, other.guildId);

			// The leader, back on the guild screen, sees the new member in the member list.
			Device.home();
			GuildView view = Device.openGuild();
			Assert.NotNull(GuildDataHolder.Own.getMemberInfo(int.Parse(other.userId)));
			UIScrollList members = Device.part<UIScrollList>(Device.part<GuildMemberList>(view, "memberListView_"), "scrollList_");
			Assert.True(EngineLoop.RunUntil(() => members.Count == 2, 60 * 10));

			// The leader sets the announce from the guild's detail; the member reads it.
			Device.tap(Device.part<GuildDetail>(view, "detailView_"), "announceButton_");
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentGuildAnnounce>() != null, 60 * 10));
			Device.tap(Device.part<GuildAnnounce>(Device.open<commonWindow_ContentGuildAnnounce>(), "guildAnnounce_"), "editButton_");
			Device.type("Raid at nine");
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentInputConfirm>() != null, 60 * 10));
			Device.tap(Device.open<commonWindow_ContentInputConfirm>(), "yesButton_");
			Assert.True(EngineLoop.RunUntil(() => device.Server.FindGuild(own.guildId).announce == "Raid at nine", 60 * 10));
			Assert.Equal("Raid at nine", session.Call("guild/get_announce")["announce"]);
			Assert.Empty(device.Exceptions);
		}
	}

	// A guild that takes members once accepted, found by the guild screen's search (a part of its name typed) and
	// applied to from its detail; once its leader (another player) accepts, the guild screen shows both members, as the
	// leader's list does; the new member's first post in the guild chat (of a guild joined in this launch) shows to it
	// and to the leader; then the member leaves from the detail.
	[Fact]
	public void GuildFoundBySearchIsAppliedToJoinedChattedInAndLeft()
	{
		using (Device device = new Device())
		{
			Device.Player leader = new Device.Player(device.Server);
			int guildId = new HashAccessor(leader.Call("guild/set_up", "name", "Night Owls", "policy", "policy_001", "admission_procedure", 1, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0)).getInt("guild_id");
			Assert.True(Device.BootToTown());
			GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);

			GuildView view = Device.openGuild();
			Device.tap(Device.part<UIPanelTab>(view, "tab3Button_"));
			GuildSearch search = Device.part<GuildSearch>(view, "searchView_");
			Device.tap(Device.part<UIButton>(search, "editNameButton_"));
			Device.type("Owls");
			Device.tap(Device.part<UIButton>(search, "searchRunButton_"));
			contract(guildView(guildRow(guildId)), () => Device.open<GuildView>() == view && GuildDataHolder.Own.IsApplySelf);
			Assert.Equal(GameServer.Player.GuildApplicant, own.guildAuthority);

			leader.Call("guild/accept", "target_user_id", int.Parse(own.userId));
			Device.home();
			view = Device.openGuild();
			Device.tap(Device.part<UIPanelTab>(view, "tab2Button_"));
			UIScrollList members = Device.part<UIScrollList>(Device.part<GuildMemberList>(view, "memberListView_"), "scrollList_");
			Assert.True(EngineLoop.RunUntil(() => members.Count == 2, 60 * 10));
			Assert.Equal(2, ((Hashtable)leader.Call("guild/get_member_list", "guild_id", guildId)["member_list"]).Count);

			Device.home();
			Transform chat = HudMain.Instance.Politic.ChatViewObj.transform;
			chat.Find("openButton_").GetComponent<ChatOpenButton>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData());
			Transform upper = chat.Find("view_/guild_upper");
			upper.Find("inputField_Root/inputField_").GetComponent<UnityEngine.UI.InputField>().text = "hello owls";
			Device.click(upper.Find("sendMessageButton_Root/sendMessageButton_").GetComponent<UnityEngine.UI.Button>());
			Assert.True(EngineLoop.RunUntil(() => System.Array.Exists(Object.FindObjectsOfType<ChatItemBase>(), item => item.gameObject.activeInHierarchy && item.transform.Find("msg_Root/msg_").GetComponent<UnityEngine.UI.Text>().text == "hello owls"), 60 * 10));
			object chatSession = leader.Call("chat/create_session")["chat_session_id"];
			Hashtable said = (Hashtable)leader.Call("chat/get_entries", "chat_session_id", chatSession, "from_index", 0)["entries"];
			Assert.Equal("hello owls", new HashAccessor((Hashtable)new ArrayList(said.Values)[0]).getString("body"));

			Device.home();
			view = Device.openGuild();
			contract(view, () => UserDataHolder.Own.Status.GuildId == 0);
			Assert.Equal(0, own.guildId);
			Assert.Equal(1, device.Server.FindGuild(guildId).MemberCount);
			Assert.Equal(0, UserDataHolder.Own.Status.GuildId);
			Assert.Empty(device.Exceptions);
		}
	}

	// A guild that takes members by invitation only invites the player by mail: the mail's guild button opens the
	// guild's view, whose join the invitation enables; the server takes the player as its applicant, and the guild
	// screen opened next shows the application (its cancel).
	[Fact]
	public void GuildInvitationMailIsAcceptedAndTheGuildScreenShowsTheApplication()
	{
		using (Device device = new Device())
		{
			Device.Player leader = new Device.Player(device.Server);
			leader.Call("guild/set_up", "name", "Night Owls", "policy", "policy_001", "admission_procedure", 3, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
			Assert.True(Device.BootToTown());
			GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
			leader.Call("guild/invite", "target_id", int.Parse(own.userId), "message", "join us");

			Device.tap(HudMain.Instance.Politic, "inboxBtn_");
			MailObject mail = null;
			Assert.True(EngineLoop.RunUntil(() => (mail = System.Array.Find(Object.FindObjectsOfType<MailObject>(), r => r.gameObject.activeInHierarchy && r.Info != null)) != null, 60 * 10));
			Device.tap(mail, "bgButton_");
			Device.tap(mail.GetComponentInParent<ReceivedMailPanel>().GetComponentInChildren<MailDetail>(), "toGuildBtn_");
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildView>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			contract(Device.open<GuildView>(), () => Device.open<GuildView>() == null);
			Assert.Equal(GameServer.Player.GuildApplicant, own.guildAuthority);

			Device.home();
			GuildDetail detail = Device.part<GuildDetail>(Device.openGuild(), "detailView_");
			Assert.Equal(GuildDetail.ButtonState.ApplyCansel, detail.State);
			Assert.Empty(device.Exceptions);
		}
	}

	// A leader accepts an applicant from the member list: the guild made on the create tab with its consent tapped once
	// takes members once accepted; the applicant's row's menu accepts it, and the leader is told so on its card.
	[Fact]
	public void LeaderAcceptsAnApplicantFromTheMemberList()
	{
		using (Device device = new Device())
		{
			Assert.True(Device.BootToTown());
			GuildView view = Device.openGuild();
			Device.tap(Device.part<UIPanelTab>(view, "tab2Button_"));
			GuildCreateAndSetting create = Device.part<GuildCreateAndSetting>(view, "createAndSettingView_");
			Device.tap(Device.part<UIButton>(Device.part<GuildEditBox>(create, "nameBox_"), "defaultButton_"));
			Device.type("Night Owls");
			Device.tap(Device.part<UIButton>(Device.part<GuildEditBox>(create, "consentBox_"), "defaultButton_"));
			Device.tap(create, "confirmButton_");
			UIButton createButton = Device.part<UIButton>(create, "createButtun_");
			Assert.True(EngineLoop.RunUntil(() => createButton.transform.localPosition.z < 0, 60 * 10));
			Device.tap(createButton);
			Assert.True(EngineLoop.RunUntil(() => GuildDataHolder.Own.IsLeaderSelf && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Device.Player applicant = new Device.Player(device.Server);
			Assert.Equal(2, new HashAccessor(applicant.Call("guild/join_in_guild", "guild_id", UserDataHolder.Own.Status.GuildId)).getInt("action_take"));

			Device.home();
			view = Device.openGuild();
			Device.tap(Device.part<UIPanelTab>(view, "tab2Button_"));
			GuildMemberObject row = null;
			Assert.True(EngineLoop.RunUntil(() => (row = System.Array.Find(Object.FindObjectsOfType<GuildMemberObject>(), r => r.Info != null && r.Info.UserId.ToString() == applicant.UserId)) != null, 60 * 10));
			Device.tap(Device.part<BTButton>(row, "bgButton_"));
			// The applicant's menu: profile, visit, mail, then the acceptance.
			UIButton accept = null;
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildSubMenu>() != null && (accept = Device.open<GuildSubMenu>().GetComponentInChildren<SubMenu>().getButton(3)).Tap(), 60 * 10));
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
			Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentPlayerOneBtn>() != null, 60 * 10));
			UIButton ok = Device.open<commonWindow_ContentPlayerOneBtn>().transform.Find("commonWindowButton").GetComponent<UIButton>();
			Assert.True(EngineLoop.RunUntil(() => ok.Tap(), 60));
			Assert.Equal(GameServer.Player.GuildMember, device.Server.FindPlayer(applicant.UserId).guildAuthority);
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentPlayerOneBtn>() == null, 60 * 10));
			Assert.Empty(device.Exceptions);
		}
	}

	// A merger and a leadership hand-off answered from the guild screen: another guild (two members) asks the town's
	// player's guild to merge; found by search, its detail offers the acceptance, which moves the player's guild into it
	// (the player a sub-leader). Its leader then hands the lead to the player, who accepts it from the guild's detail.
	[Fact]
	public void GuildMergerAndLeadershipHandOffAreAcceptedFromTheGuildScreen()
	{
		using (Device device = new Device())
		{
			Device.Player leader = new Device.Player(device.Server);
			int larks = new HashAccessor(leader.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0)).getInt("guild_id");
			new Device.Player(device.Server).Call("guild/join_in_guild", "guild_id", larks);
			Assert.True(Device.BootToTown());
			Device.createGuild("Night Owls");
			int owls = UserDataHolder.Own.Status.GuildId;
			leader.Call("guild/apply_merger", "guild_id", owls, "message", "join us");

			Device.home();
			GuildView view = Device.openGuild();
			Device.tap(Device.part<UIPanelTab>(view, "tab4Button_"));
			GuildSearch search = Device.part<GuildSearch>(view, "searchView_");
			Device.tap(Device.part<UIButton>(search, "editNameButton_"));
			Device.type("Larks");
			Device.tap(Device.part<UIButton>(search, "searchRunButton_"));
			contract(guildView(guildRow(larks)), () => Device.open<GuildView>() == view && UserDataHolder.Own.Status.GuildId == larks);
			Assert.Null(device.Server.FindGuild(owls));
			Assert.Equal(3, device.Server.FindGuild(larks).MemberCount);
			GameServer.Player own = device.Server.FindPlayer(UserDataHolder.Own.UserId);
			Assert.Equal(GameServer.Player.GuildSubLeader, own.guildAuthority);

			leader.Call("guild/apply_designation", "user_id", int.Parse(own.userId), "message", "lead us");
			Device.home();
			view = Device.openGuild();
			Device.tap(Device.part<PoliticHudFuncBtn>(Device.part<GuildDetail>(view, "detailView_"), "multiActionButton_").Button);
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
			Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
			Device.confirm();
			Assert.True(EngineLoop.RunUntil(() => own.guildAuthority == GameServer.Player.GuildLeader, 60 * 10));
			Assert.Equal(GameServer.Player.GuildSubLeader, device.Server.FindPlayer(leader.UserId).guildAuthority);
			Assert.Empty(device.Exceptions);
		}
	}

	// The row of a guild in the guild screen's list (the recommended guilds or a search's), once it shows.
	static GuildListObject guildRow(int guildId)
	{
		GuildListObject row = null;
		Assert.True(EngineLoop.RunUntil(() => (row = System.Array.Find(Object.FindObjectsOfType<GuildListObject>(), r => r.Info != null && r.Info.GuildId == guildId)) != null, 60 * 10));
		return row;
	}

	// A tap on a guild's row opens that guild's view, once it has loaded.
	static GuildView guildView(GuildListObject row)
	{
		GuildView own = Device.open<GuildView>();
		Device.tap(Device.part<BTButton>(row, "bg_"));
		GuildView other = null;
		Assert.True(EngineLoop.RunUntil(() => (other = Device.open<GuildView>()) != own && other != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
		return other;
	}

	// The detail's contract button (join, apply, leave as the guild takes it), its question answered yes and its
	// notice confirmed, until the guild screen shows what it did (done).
	static void contract(GuildView view, System.Func<bool> done)
	{
		Device.tap(Device.part<PoliticHudFuncBtn>(Device.part<GuildDetail>(view, "detailView_"), "contractButton_").Button);
		Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
		Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
		Device.confirm();
		Assert.True(EngineLoop.RunUntil(() => done() && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
	}

	// The town's player's guild and another player's: the guild battle's button opens the petition screen of a guild that
	// has not entered; the tournament (held once two guilds are made) shows its button, which opens the tournament's
	// petition screen with the bracket of the two guilds (the final), the player's guild with a match.
	[Fact]
	public void GuildBattleAndTournamentButtonsOpenTheirScreensWithTheStandInsState()
	{
		using (Device device = new Device())
		{
			Assert.True(Device.BootToTown());
			Device.createGuild("Night Owls");
			Device.home();
			Device.Player other = new Device.Player(device.Server);
			other.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);

			Device.tap(HudMain.Instance.Politic, "guildBattleButton_");
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattlePetition>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Assert.Equal(GuildBattleMain.Kind.Normal, GuildBattleMain.Instance.kind_);
			Assert.Equal((int)GuildBattleDataHolder.BattleState.EntryYet, GuildBattleMain.Instance.State);
			Assert.Null(Device.open<SceneLoader>());

			Device.home();
			PoliticHudGuildTournamentButton tournament = Device.part<PoliticHudGuildTournamentButton>(HudMain.Instance.Politic, "guildTournamentButton_");
			Assert.True(EngineLoop.RunUntil(() => tournament.gameObject.activeInHierarchy, 60 * 15));
			Device.tap(tournament, "button");
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattlePetition>() != null && Device.open<GuildTournamentBlockTeam16>() != null, 60 * 10));
			Assert.Equal(GuildBattleMain.Kind.Tournament, GuildBattleMain.Instance.kind_);
			GuildTournamentDataHolder held = GuildTournamentDataHolder.Instance;
			Assert.Equal(GuildTournamentDataHolder.PlayerState.FinalistExistMatch, held.OwnState);
			Assert.Equal(UserDataHolder.Own.Status.GuildId, held.LatestTableData.MyGuildId);
			// The two guilds meet in the final: the first in the upper block's first slot, the second in the lower's.
			GuildTournamentBlockTeam16[] blocks = Object.FindObjectsOfType<GuildTournamentBlockTeam16>();
			Assert.True(EngineLoop.RunUntil(() => System.Array.Exists(blocks, b => Device.part<TextMesh>(b, "guildNames_0").text == "Night Owls"), 60));
			Assert.Contains(blocks, b => Device.part<TextMesh>(b, "guildNames_0").text == "Early Larks");
			Assert.Empty(device.Exceptions);
		}
	}

	// Two guilds entered for the guild battle are matched: the battle's button opens the battle top (GuildBattleTop) of
	// the battle the stand-in keeps, in its stand-by, against the other guild. In the stand-by the player borrows a
	// friend's monster from its own ship (the friend's slot, the friend list, the cost in mana confirmed), sets its own
	// monster in the ship's defence slot (the maker upgraded to grade 2 first), lends one to a member's ship (the window's
	// arrow, its guild slot), opens the deck setting, and visits the enemy member's town from its ship.
	[Fact]
	public void MatchedGuildsBattleTopLendsAFriendsMonsterAndVisitsTheEnemysTown()
	{
		using (Device device = new Device())
		{
			Assert.True(Device.BootToTown());
			// The monster maker at grade 2, which lets its defender (and the ship's) be set.
			PoliticBuilding maker = ServiceLocator<PoliticMap>.Instance.BuildingManager.MonsterMaker;
			ServiceLocator<PoliticMap>.Instance.Edit.focus(maker, true);
			Device.tapBuildingButton("Upgrade");
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentPowerupBuilding>() != null, 60));
			Device.tap(Device.open<commonWindow_ContentPowerupBuilding>(), "upgradeButton_");
			Assert.True(EngineLoop.RunUntil(() => maker.CurGrade == 2 && !maker.IsWaitingWebApi, 60 * 40));
			Device.createGuild("Night Owls");
			Device.home();
			GameServer.Player own = device.Server.FindPlayer(UserDataHolder.Own.UserId);
			GameServer.Player friend = device.Server.FindPlayer(new Device.Player(device.Server).UserId);
			friend.rentalMonsters["1_2"] = 1;
			own.friends.Add(friend.userId);
			friend.friends.Add(own.userId);
			// The friend list, read once, tells the client the player has a friend.
			Device.menu("friend");
			Assert.True(EngineLoop.RunUntil(() => Device.open<FriendListRoot>() != null && UserDataHolder.Own.Status.FriendCount == 1, 60 * 10));
			Device.home();
			Device.Player other = new Device.Player(device.Server);
			Hashtable larks = other.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
			// A member of each guild, entered with it (the sides hold as many), shown after the leaders (equal scores by user id).
			Device.Player member = new Device.Player(device.Server), otherMember = new Device.Player(device.Server);
			member.Call("guild/join_in_guild", "guild_id", UserDataHolder.Own.Status.GuildId);
			otherMember.Call("guild/join_in_guild", "guild_id", larks["guild_id"]);
			Device.Call((client, done) => client.setGuildBattleEntry(new ArrayList { int.Parse(UserDataHolder.Own.UserId), int.Parse(member.UserId) }, done));
			other.Call("guild_battle/entry", "member_list", new[] { int.Parse(other.UserId), int.Parse(otherMember.UserId) });

			// The stand-by (seconds long in the table, so that the battle's test reaches the battle) lasts while the player
			// sets its ship: its end is moved on, as time would pass.
			GameServer.GuildBattle battle = device.Server.FindGuild(UserDataHolder.Own.Status.GuildId).battle;
			battle.standbyEndAt = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 600;
			Device.tap(HudMain.Instance.Politic, "guildBattleButton_");
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattleTopMain>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Assert.Equal((int)GuildBattleDataHolder.BattleState.StandBy, GuildBattleMain.Instance.State);
			Assert.True(EngineLoop.RunUntil(() => GuildBattleDataHolder.Instance.EnemyGuild.Info.Name == "Early Larks", 60 * 10));
			Assert.Equal(battle.id, GuildBattleDataHolder.Instance.GuildBattleId);

			int mana = own.mana;
			SummonMonsterItemStatusViewGuidBattle friendSlot = Device.field<SummonMonsterItemStatusViewGuidBattle>(shipWindow(true), "friendReforcementMonsterStatus_");
			Device.tap(Device.field<SummonMonsterScrollItemSlot>(friendSlot, "slot_").GetComponent<UIButton>());
			HudRentalWindowItem friends = null;
			Assert.True(EngineLoop.RunUntil(() => (friends = Device.open<HudRentalWindowItem>()) != null && friends.Right.gameObject.activeSelf, 60 * 10));
			Device.tap(Device.field<UIButton>(friends.Right, "button_"));
			Device.tap(Device.field<UIButton>(Device.open<HudRentalSelectView>(), "startButton_"));
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentUseGemOrItem>() != null, 60 * 5));
			Device.tap(((SpriteText)Device.field(Device.open<commonWindow_ContentUseGemOrItem>(), "buttonText2_")).transform.parent.GetComponent<UIButton>());
			Assert.True(EngineLoop.RunUntil(() => friend.guildSupports["guild_battle"].Exists(s => s.type == 2 && s.viewerId.ToString() == own.userId), 60 * 10));
			Assert.Equal(mana - 100, own.mana);
			Assert.True(EngineLoop.RunUntil(() => Device.field<GameObject>(friendSlot, "rein_").activeSelf, 60 * 10));
			// Its defence slot opens the own monsters: one set there is paid as the maker's defender and shows on the ship.
			SummonMonsterItemStatusViewGuidBattle defence = Device.field<SummonMonsterItemStatusViewGuidBattle>(shipWindow(true), "defenseMonsterStatus_");
			Device.tap(Device.field<SummonMonsterScrollItemSlot>(defence, "slot_").GetComponent<UIButton>());
			SummonMonsterGuildDefenseUI page = null;
			Assert.True(EngineLoop.RunUntil(() => (page = Device.open<SummonMonsterGuildDefenseUI>()) != null && Device.field(Device.field(page, "decideButton_"), "inputDelegate") != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Device.setDefenceMonster(page);
			Assert.True(EngineLoop.RunUntil(() => own.guildSupports["guild_battle"].Exists(s => s.type == 3 && s.monsterId == 3) && UserDataHolder.Own.Status.WalletMana.Value == own.mana, 60 * 10));
			Assert.Equal(mana - 150, own.mana);
			// The back key returns to the ship's window (no tap), which shows the monster set.
			Device.backKey();
			GuildBattleTopMiniWindow window = null;
			Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterGuildDefenseUI>() == null && (window = Device.open<GuildBattleTopMiniWindow>()) != null, 60 * 10));
			defence = Device.field<SummonMonsterItemStatusViewGuidBattle>(window, "defenseMonsterStatus_");
			Assert.True(EngineLoop.RunUntil(() => Device.field<GameObject>(defence, "rein_").activeSelf, 60 * 10));
			// Its arrow turns it to the member's ship, whose guild slot opens the own monsters: one set there (the slot menu's
			// set, the set button and its yes) is lent to the member and shows on the window, back without a tap.
			Device.tap(Device.field<UIButton>(window, "leftArrow_"));
			SummonMonsterItemStatusViewGuidBattle lent = Device.field<SummonMonsterItemStatusViewGuidBattle>(window, "guildReforcementMonsterStatus_");
			Device.tap(Device.field<SummonMonsterScrollItemSlot>(lent, "slot_").GetComponent<UIButton>());
			SummonMonsterGuildReinforce reinforce = null;
			Assert.True(EngineLoop.RunUntil(() => (reinforce = Device.open<SummonMonsterGuildReinforce>()) != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Device.setSlotMonster(reinforce, 4);
			Device.tap(Device.field<UIButton>(reinforce, "setButton_"));
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
			Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
			Assert.True(EngineLoop.RunUntil(() => own.guildSupports["guild_battle"].Exists(s => s.type == 1 && s.viewerId.ToString() == member.UserId && s.monsterId == 4) && Device.open<SummonMonsterGuildReinforce>() == null, 60 * 10));
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattleTopMiniWindow>() == window && Device.field<GameObject>(lent, "rein_").activeSelf && Device.field<SummonMonsterScrollItemSlot>(lent, "slot_").MonsterItem.Status.Id == 4, 60 * 10));
			// A member who joins later lends its own monster to that ship in the player's place: the top's refresh takes
			// the player's lend off the battle's lends.
			Device.Player late = new Device.Player(device.Server);
			late.Call("guild/join_in_guild", "guild_id", UserDataHolder.Own.Status.GuildId);
			late.Call("guild_battle/set_support_monsters", "target_id", int.Parse(member.UserId), "user_monster_id", 1);
			Assert.True(EngineLoop.RunUntil(() => !ServiceLocator<summonMonsterCache>.Instance.GuildBattleReinforcements.ContainsKey(int.Parse(member.UserId)), 60 * 20));
			// Its arrow turns it to the player's ship, whose guild slot holds no monster: none shows.
			Device.tap(Device.field<UIButton>(window, "leftArrow_"));
			Assert.True(EngineLoop.RunUntil(() => !Device.field<GameObject>(lent, "rein_").activeSelf, 60 * 10));
			Assert.False(Device.field<SpriteText>(lent, "level_").gameObject.activeInHierarchy);
			Device.backKey();
			// The ship's tap opens its window again.
			shipWindow(true, 1);
			Device.backKey();
			// The deck setting opens with the friend's monster on the ship.
			Device.tap(Device.field<UIButton>(Device.open<GuildBattleTopMain>(), "deckSetting_"));
			Assert.True(EngineLoop.RunUntil(() => Device.open<SummonMonsterDeckEdit>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Device.backKey();
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattleTopMain>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));

			// The arrow turns the stand-by's top from the own guild's ships to the enemy's.
			Device.tap(Device.field<UIButton>(Device.open<GuildBattleTopMain>(), "arrow"));
			Device.tap(Device.field<UIButton>(enemyShipWindow(), "midBtn_"));
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.GuildPvpView && map.OwnerUser.UserId == other.UserId && map.IsSetupFinished, 60 * 20));
			Assert.Equal(device.Server.FindPlayer(other.UserId).Buildings().Count, map.BuildingManager.Buildings.Count);
			Assert.Empty(device.Exceptions);
		}
	}

	// The guild battle from the town, as three players play it: another player's guild has entered; the town's player
	// makes a guild of ten members and, from the battle's petition screen, enters them by member select, which matches
	// the two guilds, and the petition's battle button opens the battle top. Once the stand-by (guild_battle_time) is
	// over, the player sets a guild deck of each of the two from the battle top, attacks the enemy's ship (its window,
	// the attack's confirmation) with the monster a guild member lends, breaks a building and retreats; the enemy
	// attacks the player twice (two stars, then one).
	// A member who joins later, on another device, sees the attacks on the battle top (each side's stars and attacks
	// made, of one member each: the sides hold as many) and in its detail, and watches the player's attack from the
	// enemy's ship: its replay shows the guild deck's monsters and breaks the same building; from the replay's result
	// back to the top, the detail's log row of that attack replays it again.
	[Fact]
	public void GuildBattleEnteredByMemberSelectIsFoughtAndWatched()
	{
		using (Device device = new Device())
		{
			Device.Player enemy = new Device.Player(device.Server);
			enemy.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
			enemy.Call("guild_battle/entry", "member_list", new[] { int.Parse(enemy.UserId) });
			Assert.True(Device.BootToTown());
			Device.createGuild("Night Owls");
			int guildId = UserDataHolder.Own.Status.GuildId;
			Device.Player lender = new Device.Player(device.Server);
			lender.Call("ex_deck/set_rental_monsters", "rentals", new System.Collections.Generic.Dictionary<string, object> { { "1_0", 1 } });
			for (int i = 0; i < 9; i++) (i == 0 ? lender : new Device.Player(device.Server)).Call("guild/join_in_guild", "guild_id", guildId);
			GameServer.Guild guild = device.Server.FindGuild(guildId);

			Device.home();
			Device.tap(HudMain.Instance.Politic, "guildBattleButton_");
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattlePetitionTop>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Device.tap(Device.field<UIButton>(Device.open<GuildBattlePetitionTop>(), "buttonMemberSelect_"));
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentGuildBattleMemberSelect>() != null, 60 * 10));
			Device.tap(Device.field<UIButton>(Device.open<commonWindow_ContentGuildBattleMemberSelect>(), "buttonGuildBattleStart_"));
			Assert.True(EngineLoop.RunUntil(() => guild.battle != null, 60 * 10));
			Assert.Equal(10, guild.battleMembers.Count);
			// The petition's top, loaded again matched (its battle's state part), offers the battle's button, which opens the
			// battle top.
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattlePetitionTop>() != null && Device.field<GameObject[]>(Device.open<GuildBattlePetitionTop>(), "stateParts_")[2].activeSelf && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Device.tap(Device.field<UIButton>(Device.open<GuildBattlePetitionTop>(), "buttonBattle_"));
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattleTopMain>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Assert.True(EngineLoop.RunUntil(() => guild.battle.State(System.DateTimeOffset.UtcNow.ToUnixTimeSeconds()) == GameServer.GuildBattle.Battle, 60 * 30));

			Device.home();
			setGuildDecks(battleTop());
			Device.tap(Device.field<UIButton>(enemyShipWindow(), "rightBtn_"));
			Assert.True(EngineLoop.RunUntil(() => Device.open<AnimaLegendConfirmWindow>() != null, 60 * 10));
			Device.tap(Device.open<AnimaLegendConfirmWindow>().yesBtn_);
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.GuildPvpBattle && map.OwnerUser.UserId == enemy.UserId && map.IsSetupFinished, 60 * 20));
			PoliticBuilding weakest = System.Linq.Enumerable.First(System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Where(map.BuildingManager.Buildings, b => b.Score > 0 && !b.IsCurGradeZero), b => b.MaxHpL));
			// The attack's helper: the guild member lending a monster.
			Device.tap(HudMain.Instance.Battle, "startButton_");
			HudRentalWindowItem helpers = null;
			Assert.True(EngineLoop.RunUntil(() => (helpers = Device.open<HudRentalWindowItem>()) != null && helpers.Right.gameObject.activeSelf, 60 * 10));
			Device.tap(Device.field<UIButton>(helpers.Right, "button_"));
			Device.tap(Device.field<UIButton>(Device.open<HudRentalSelectView>(), "startButton_"));
			Assert.True(EngineLoop.RunUntil(() => map.Battle.isBattling(), 60 * 20));
			System.Collections.Generic.List<string> deck = Device.field<BattleHudCommandList>(HudMain.Instance.Battle, "commandList_").UserDeck.getMonsterIds();
			Assert.NotEmpty(deck);
			Device.tapMap(weakest.transform.position + new Vector3(-150f, 0f, -150f));
			Assert.True(EngineLoop.RunUntil(() => weakest.IsDead, 60 * 30));
			BattleResultMain result = Device.retreat();
			Assert.True(EngineLoop.RunUntil(() => Device.field<object>(result, "state_").ToString() == "NextActionSelect" && !Device.field<bool>(result, "isFirstRun_"), 60 * 30));
			Device.tap(Device.field<UIButton>(result, "homeButton_"));
			Assert.True(EngineLoop.RunUntil(() => Device.InTown, 60 * 30));
			Assert.True(guild.battle.attacks[0].finished);
			Assert.Equal(int.Parse(lender.UserId), guild.battle.attacks[0].assistMonster["user_id"]);
			Hashtable target = enemy.Call("guild_battle/user_battle_set_target_data", "enemy_id", int.Parse(UserDataHolder.Own.UserId));
			enemy.Call("guild_battle/user_battle_start", "battle_key", target["battle_key"], "deck_id", 1);
			enemy.Call("guild_battle/user_battle_finish", "battle_key", target["battle_key"], "stars", 2, "result_ratio", 60, "replay", new byte[0]);
			target = enemy.Call("guild_battle/user_battle_set_target_data", "enemy_id", int.Parse(UserDataHolder.Own.UserId));
			enemy.Call("guild_battle/user_battle_start", "battle_key", target["battle_key"], "deck_id", 2);
			enemy.Call("guild_battle/user_battle_finish", "battle_key", target["battle_key"], "stars", 1, "result_ratio", 30, "replay", new byte[0]);

			string broken = weakest.UserBuildingId;
			Assert.True(device.BootOtherDevice());
			GuildView view = Device.openGuild();
			contract(guildView(guildRow(guildId)), () => Device.open<GuildView>() == view && UserDataHolder.Own.Status.GuildId == guildId);
			Device.home();
			// The top shows the stars and attacks each side took (the sides as many: one member each).
			GuildBattleTopMain top = battleTop();
			string[] shown = null;
			Assert.True(EngineLoop.RunUntil(() => (shown = System.Array.ConvertAll(new[] { "memberGuildScore_", "memberGuildAttackTimes", "enemyGuildScore_", "enemyGuildAttackTimes" }, f => Device.field<SpriteText>(top, f).Text))[3].Length > 0 && shown[3][0] != '-', 60 * 10));
			Assert.Equal(new[] { guild.battle.attacks[0].stars + "", "1/2", "2", "2/2" }, shown);
			// The detail's status tab, turned to its attacks' page, shows each side's attacks, wins, best counts (the best
			// attack on each member of the other side) and averages; its log lists the attacks newest first; back to the top.
			Device.tap(Device.field<UIButton>(top, "detailed_"));
			GuildBattleDetailView detail = null;
			Assert.True(EngineLoop.RunUntil(() => (detail = Device.open<GuildBattleDetailView>()) != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			GuildBattleStatus status = Device.field<GuildBattleStatus>(detail, "status_");
			Device.tap(Device.field<UIButton>(Device.field<indexGauge>(status, "indexGauge_"), "rightArrow_"));
			GuildBattleBattleStatus attacks = Device.field<GuildBattleBattleStatus>(status, "battleStatus_");
			Assert.True(attacks.gameObject.activeInHierarchy);
			System.Func<string, string[]> counts = side => System.Array.ConvertAll(new[] { "totalBattleCountText_", "winCountText_", "medalAverageText_", "star3Text_", "star2Text_", "star1Text_", "star0Text_" }, f => ((SpriteText)Device.field(Device.field(attacks, side), f)).Text);
			Assert.Equal(new[] { "2", "2", "1.5", "0", "1", "0", "0" }, counts("enemyObjects_"));
			int own = guild.battle.attacks[0].stars;
			Assert.Equal(new[] { "1", own > 0 ? "1" : "0", own + "", own == 3 ? "1" : "0", own == 2 ? "1" : "0", own == 1 ? "1" : "0", own > 0 ? "0" : "1" }, counts("ownObjects_"));
			Device.tap(Device.field<UIPanelTab>(detail, "tab2_"));
			Assert.False(Device.field<UIPanel>(detail, "statusPanel_").gameObject.activeSelf);
			GuildBattleIndividualLogItem[] rows = null;
			Assert.True(EngineLoop.RunUntil(() => (rows = Device.field<GuildBattleIndividualLogList>(detail, "log_").GetComponentsInChildren<GuildBattleIndividualLogItem>()).Length == 3, 60 * 10));
			Assert.Equal(new[] { enemy.UserId, enemy.UserId, guild.battle.attacks[0].attacker.userId }, System.Array.ConvertAll(rows, r => ((GuildBattleIndividualLog)Device.field(r, "log_")).AtkUserId.ToString()));
			Device.tap(Device.field<UIPanelTab>(detail, "tab4_"));
			Assert.Equal(enemy.UserId, Device.field<GuildBattleMemberList>(detail, "enemyGuildList_").GetComponentInChildren<GuildMemberObject>().Info.UserId.ToString());
			// Each side's guild info reads its guild's members.
			Assert.Equal(new[] { guild.MemberCount + "/30", "1/30" }, System.Array.ConvertAll(new[] { "ownGuildList_", "enemyGuildList_" }, f => Device.field<SpriteText>(Device.field(Device.field(detail, f), "detailItem_"), "memberValueText_").Text));
			Device.backKey();
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattleTopMain>() == top && top.gameObject.activeInHierarchy && Device.field<UIButton>(top, "detailed_").gameObject.activeInHierarchy && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Device.tap(Device.field<UIButton>(enemyShipWindow(), "midBtn_"));
			map = ServiceLocator<PoliticMap>.Instance;
			Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.GuildPvpReplay && map.BuildingManager.getByUserBuildingId(broken) != null, 60 * 20));
			PoliticBuilding replayed = map.BuildingManager.getByUserBuildingId(broken);
			// The replay's cards are the guild deck's monsters the attack fought with.
			BattleHudCommandList replayCards = Device.field<BattleHudCommandList>(HudMain.Instance.Battle, "commandList_");
			Assert.True(EngineLoop.RunUntil(() => System.Linq.Enumerable.SequenceEqual(deck, replayCards.UserDeck.getMonsterIds()), 60 * 10));
			Assert.True(EngineLoop.RunUntil(() => replayed.IsDead, 60 * 30));
			// The replay's result leads back to the top, whose detail's log row plays the same attack again.
			ReplayResultMain replayResult = null;
			Assert.True(EngineLoop.RunUntil(() => (replayResult = Device.open<ReplayResultMain>()) != null, 60 * 60));
			Device.tap(Device.field<UIButton>(replayResult, "toGuildBattleButton_"));
			Assert.True(EngineLoop.RunUntil(() => (top = Device.open<GuildBattleTopMain>()) != null && Device.field(Device.field(top, "detailed_"), "inputDelegate") != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 20));
			Device.tap(Device.field<UIButton>(top, "detailed_"));
			Assert.True(EngineLoop.RunUntil(() => (detail = Device.open<GuildBattleDetailView>()) != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Device.tap(Device.field<UIPanelTab>(detail, "tab2_"));
			Assert.True(EngineLoop.RunUntil(() => (rows = Device.field<GuildBattleIndividualLogList>(detail, "log_").GetComponentsInChildren<GuildBattleIndividualLogItem>()).Length == 3, 60 * 10));
			Device.tap(Device.field<UIButton>(rows[2], "replayButton_"));
			Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.GuildPvpReplay && (replayed = map.BuildingManager.getByUserBuildingId(broken)) != null && !replayed.IsDead, 60 * 20));
			Assert.True(EngineLoop.RunUntil(() => replayed.IsDead, 60 * 30));
			Assert.Empty(device.Exceptions);
		}
	}

	// The tournament's match, as two players' guilds fight it (the two meet in the final): from the tournament's button
	// the player opens the battle top of the guild's match in its stand-by, sets the guild decks and visits the enemy's
	// town from its ship; once the battle is on, the top (loaded again) reads the decks back and the player attacks the enemy with the monster a guild member lends, breaks a building and
	// retreats: the match keeps the attack with its stars, which the match's replay shows. The guilds have three members
	// and two: the match's sides hold two each, whose enemy ships each open their window.
	[Fact]
	public void TournamentMatchIsVisitedFoughtAndReplayed()
	{
		using (Device device = new Device())
		{
			Assert.True(Device.BootToTown());
			Device.createGuild("Night Owls");
			int guildId = UserDataHolder.Own.Status.GuildId;
			Device.Player lender = new Device.Player(device.Server);
			lender.Call("ex_deck/set_rental_monsters", "rentals", new System.Collections.Generic.Dictionary<string, object> { { "1_0", 1 } });
			lender.Call("guild/join_in_guild", "guild_id", guildId);
			new Device.Player(device.Server).Call("guild/join_in_guild", "guild_id", guildId);
			Device.Player enemy = new Device.Player(device.Server);
			int enemyGuildId = new HashAccessor(enemy.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0)).getInt("guild_id");
			new Device.Player(device.Server).Call("guild/join_in_guild", "guild_id", enemyGuildId);
			// Its leader ranks first (the members are shown by their score).
			device.Server.FindPlayer(enemy.UserId).battleScore = 1;
			GameServer.TournamentMatch match = device.Server.Tournaments()[0].matches[0];
			// The stand-by lasts while the player visits: its end is moved on, as time would pass.
			match.battle.standbyEndAt = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 600;

			Device.home();
			setGuildDecks(tournamentTop());
			Device.tap(Device.field<UIButton>(Device.open<GuildBattleTopMain>(), "arrow"));
			Device.tap(Device.field<UIButton>(enemyShipWindow(), "midBtn_"));
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.GuildPvpView && map.OwnerUser.UserId == enemy.UserId && map.IsSetupFinished, 60 * 20));

			// The battle top loaded again reads the decks set in the stand-by back from the server. Opened in the stand-by's
			// last seconds, it stays open across its end, which closes the own ship's window open; the top goes on to the battle.
			match.battle.standbyEndAt = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 20;
			Device.home();
			tournamentTop();
			shipWindow(true);
			Assert.Equal((int)GuildBattleDataHolder.BattleState.StandBy, GuildBattleMain.Instance.State);
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattleTopMiniWindow>() == null && GuildBattleMain.Instance.State == (int)GuildBattleDataHolder.BattleState.Battle, 60 * 40));
			// A ship's tap opens its window again; the arrow turns the top to the enemy's ships.
			shipWindow(true);
			Device.backKey();
			Device.tap(Device.field<UIButton>(Device.open<GuildBattleTopMain>(), "arrow"));
			// Guilds of three members and two: both sides hold two, and each enemy ship's tap opens its window.
			for (int i = 0; i < GuildBattleTopMain.shipCnt; i++)
			{
				TextMesh title = Device.field<TextMesh>(shipWindow(false, i), "titleText_");
				Assert.True(EngineLoop.RunUntil(() => title.text.StartsWith(i + 1 + "."), 60 * 5));
				Device.backKey();
			}
			Assert.Equal(2, GuildBattleTopMain.shipCnt);
			Device.tap(Device.field<UIButton>(enemyShipWindow(), "rightBtn_"));
			Assert.True(EngineLoop.RunUntil(() => Device.open<AnimaLegendConfirmWindow>() != null, 60 * 10));
			Device.tap(Device.open<AnimaLegendConfirmWindow>().yesBtn_);
			Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.GuildPvpBattle && map.OwnerUser.UserId == enemy.UserId && map.IsSetupFinished, 60 * 20));
			PoliticBuilding weakest = System.Linq.Enumerable.First(System.Linq.Enumerable.OrderBy(System.Linq.Enumerable.Where(map.BuildingManager.Buildings, b => b.Score > 0 && !b.IsCurGradeZero), b => b.MaxHpL));
			Device.tap(HudMain.Instance.Battle, "startButton_");
			HudRentalWindowItem helpers = null;
			Assert.True(EngineLoop.RunUntil(() => (helpers = Device.open<HudRentalWindowItem>()) != null && helpers.Right.gameObject.activeSelf, 60 * 10));
			Device.tap(Device.field<UIButton>(helpers.Right, "button_"));
			Device.tap(Device.field<UIButton>(Device.open<HudRentalSelectView>(), "startButton_"));
			Assert.True(EngineLoop.RunUntil(() => map.Battle.isBattling(), 60 * 20));
			Device.tapMap(weakest.transform.position + new Vector3(-150f, 0f, -150f));
			Assert.True(EngineLoop.RunUntil(() => weakest.IsDead, 60 * 30));
			BattleResultMain result = Device.retreat();
			Assert.True(EngineLoop.RunUntil(() => Device.field<object>(result, "state_").ToString() == "NextActionSelect" && !Device.field<bool>(result, "isFirstRun_"), 60 * 30));
			Device.tap(Device.field<UIButton>(result, "homeButton_"));
			Assert.True(EngineLoop.RunUntil(() => Device.InTown, 60 * 30));
			GameServer.GuildAttack attack = match.battle.attacks[0];
			Assert.True(attack.finished);
			Assert.Equal(int.Parse(lender.UserId), attack.assistMonster["user_id"]);

			// The enemy's ship shows the attack it took, whose replay breaks the same building.
			string broken = weakest.UserBuildingId;
			tournamentTop();
			Device.tap(Device.field<UIButton>(enemyShipWindow(), "midBtn_"));
			Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.GuildPvpReplay && map.BuildingManager.getByUserBuildingId(broken) != null, 60 * 20));
			PoliticBuilding replayed = map.BuildingManager.getByUserBuildingId(broken);
			Assert.True(EngineLoop.RunUntil(() => replayed.IsDead, 60 * 30));
			Assert.Empty(device.Exceptions);
		}
	}

	// The tournament's later rounds, as four guilds play them (the town's player's, then three others'): the four meet in
	// the semi-finals (the rounds before pass at once). In the second the fourth guild's player attacks the second's
	// leader and takes stars, so that its guild wins; the first, with no attack, goes to its upper guild, the player's.
	// Once the round's battle is over the tournament's screen shows the winners, paired in the final (the losers in the
	// match for third place); once the final is over it shows the ranks.
	[Fact]
	public void TournamentRoundsAreWonByTheStarsTakenUpToTheFinalsRanks()
	{
		using (Device device = new Device())
		{
			Assert.True(Device.BootToTown());
			Device.createGuild("Night Owls");
			Device.home();
			string[] names = { "Early Larks", "Grey Herons", "Blue Jays" };
			Device.Player[] others = new Device.Player[names.Length];
			for (int i = 0; i < names.Length; i++)
			{
				others[i] = new Device.Player(device.Server);
				others[i].Call("guild/set_up", "name", names[i], "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
			}
			GameServer.GuildTournament tournament = device.Server.Tournaments()[0];
			passRound(tournament, false);
			Hashtable target = others[2].Call("guild_tournament/pvp_set_target_data", "enemy_id", int.Parse(others[0].UserId));
			others[2].Call("guild_tournament/pvp_start", "battle_key", target["battle_key"], "deck_id", 1, "assistant_id", 0);
			others[2].Call("guild_tournament/pvp_finish", "battle_key", target["battle_key"], "stars", 2, "result_ratio", 60, "replay", new byte[0]);
			passRound(tournament, true);

			tournamentTable();
			GuildTournamentDataHolder held = GuildTournamentDataHolder.Instance;
			Assert.Equal(GuildTournamentDataHolder.Round.Final, held.LatestTableData.LatestRound);
			Assert.True(held.LatestTableData.HasWinUpperGuild(GuildTournamentDataHolder.Round.Forth, (GuildTournamentDataHolder.TableData.Match)1));
			Assert.False(held.LatestTableData.HasWinUpperGuild(GuildTournamentDataHolder.Round.Forth, (GuildTournamentDataHolder.TableData.Match)2));
			Assert.False(held.LatestTableData.IsActiveEmblem(device.Server.FindPlayer(others[0].UserId).guildId));
			Assert.Equal(GuildTournamentDataHolder.PlayerState.FinalistExistMatch, held.OwnState);
			Assert.True(held.LatestTableData.IsExistMatch(GuildTournamentDataHolder.Round.Final, GuildTournamentDataHolder.TableData.Match.ThirdPlace));

			Device.home();
			passRound(tournament, true);
			tournamentTable();
			TextMesh[] ranks = null;
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildTournamentResultTop3>() != null && (ranks = Device.field<TextMesh[]>(Device.open<GuildTournamentResultTop3>(), "guildNamesBest3_"))[0].text != string.Empty, 60 * 10));
			Assert.Equal(new[] { "Night Owls", "Blue Jays", "Grey Herons" }, System.Array.ConvertAll(ranks, r => r.text));
			Assert.Empty(device.Exceptions);
		}
	}

	// The last tournament: two guilds' tournament (their final) is over and has shown its ranks for a stand-by's length;
	// the next is held, and the tournament's screen shows the one over on its previous tournament's tab, with its ranks,
	// and its log tab the final, whose reward is taken once and whose detail opens its top; a member who joins the guild
	// later takes none, and the log keeps the members who fought.
	[Fact]
	public void TournamentOverIsShownAsTheLastOnceTheNextIsHeld()
	{
		using (Device device = new Device())
		{
			Assert.True(Device.BootToTown());
			Device.createGuild("Night Owls");
			Device.home();
			Device.Player other = new Device.Player(device.Server);
			other.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
			GameServer.GuildTournament last = device.Server.Tournaments()[0];
			passRound(last, true);
			last.matches[0].battle.endAt -= (long)GameServer.Tables.Number("guild_battle_time", "guild_tournament", "standby_seconds");

			tournamentTable();
			Assert.Equal(2, GuildTournamentDataHolder.Instance.LatestTableData.TournamentId);
			Device.tap(((UIRadioBtn[])Device.field(Device.open<GuildBattlePetition>(), "tabs_"))[1]);
			TextMesh[] ranks = null;
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildTournamentResultTop3>() != null && (ranks = Device.field<TextMesh[]>(Device.open<GuildTournamentResultTop3>(), "guildNamesBest3_"))[0].text != string.Empty, 60 * 10));
			Assert.Equal(1, GuildTournamentDataHolder.Instance.SecondLastTableData.TournamentId);
			Assert.Equal("Night Owls", ranks[0].text);
			Assert.Equal("Early Larks", ranks[1].text);

			Device.tap(((UIRadioBtn[])Device.field(Device.open<GuildBattlePetition>(), "tabs_"))[2]);
			GuildBattleLog row = null;
			Assert.True(EngineLoop.RunUntil(() => (row = (GuildBattleLog)Object.FindObjectOfType(typeof(GuildBattleLog))) != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			GameServer.Player own = device.Server.FindPlayer(UserDataHolder.Own.UserId);
			int presents = own.inbox.Count;
			Device.tap(Device.field<UIButton>(row, "buttonGetReward_"));
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentGuildBattleGetReward>() != null, 60 * 10));
			Assert.Equal(presents + 1, own.inbox.Count);
			Assert.Equal(-2, new HashAccessor(Device.Call((client, done) => client.getGuildTournamentReward(5, 1, done))).getInt("result"));
			// A member who joins after the tournament is refused its reward, and the match's log keeps the members who fought.
			Device.Player later = new Device.Player(device.Server);
			later.Call("guild/join_in_guild", "guild_id", own.guildId);
			Assert.Equal(-2, new HashAccessor(later.Call("guild_tournament/get_reward", "tournament_id", 1, "round", 5)).getInt("result"));
			Assert.Equal(1, new HashAccessor(later.Call("guild_tournament/get_battle_log")).getHashAccessor("battle_log_list").getHashAccessor("0").getInt("member_count"));
			// The row's detail opens the match's top.
			Device.tap(Device.field<UIButton>(row, "buttonDetail_"));
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattleTopMain>() != null && Device.field<TextMesh>(Device.open<GuildBattleTopMain>(), "enemyGuildName_").text == "Early Larks", 60 * 10));
			Assert.Empty(device.Exceptions);
		}
	}

	// A guild battle ended (its end and result moved back, as time would pass): the guild battle's button opens the
	// petition screen again, whose log tab lists the battle with the stars each side took; the row's reward is taken
	// into the present box, once, and its detail opens the battle's top.
	[Fact]
	public void EndedGuildBattleIsListedInTheLogAndItsRewardTakenOnce()
	{
		using (Device device = new Device())
		{
			Assert.True(Device.BootToTown());
			Device.createGuild("Night Owls");
			Device.home();
			Device.Player other = new Device.Player(device.Server);
			other.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
			Device.Call((client, done) => client.setGuildBattleEntry(new ArrayList { int.Parse(UserDataHolder.Own.UserId) }, done));
			other.Call("guild_battle/entry", "member_list", new[] { int.Parse(other.UserId) });
			GameServer.Player own = device.Server.FindPlayer(UserDataHolder.Own.UserId);
			GameServer.GuildBattle battle = device.Server.FindGuild(own.guildId).battle;
			battle.attacks.Add(new GameServer.GuildAttack { attacker = own, defender = device.Server.FindPlayer(other.UserId), finished = true, stars = 2 });
			battle.standbyEndAt = battle.endAt = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 3600;

			Device.tap(HudMain.Instance.Politic, "guildBattleButton_");
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattlePetition>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Device.tap(((UIRadioBtn[])Device.field(Device.open<GuildBattlePetition>(), "tabs_"))[1]);
			GuildBattleLog row = null;
			Assert.True(EngineLoop.RunUntil(() => (row = (GuildBattleLog)Object.FindObjectOfType(typeof(GuildBattleLog))) != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Assert.Equal("Early Larks", Device.field<TextMesh>(row, "text_").text);
			int presents = own.inbox.Count;
			Device.tap(Device.field<UIButton>(row, "buttonGetReward_"));
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentGuildBattleGetReward>() != null, 60 * 10));
			Assert.Equal(presents + 1, own.inbox.Count);
			Assert.Equal(1000, System.Linq.Enumerable.Last(own.inbox.Values).amount);
			Assert.Equal(UIButton.CONTROL_STATE.DISABLED, Device.field<UIButton>(row, "buttonGetReward_").controlState);
			Assert.Equal(-2, new HashAccessor(Device.Call((client, done) => client.getGuildBattleReward(battle.id, done))).getInt("result"));

			// The row's detail opens that battle's top, its sides as they fought (the stars the player's attack took).
			Device.tap(Device.field<UIButton>(row, "buttonDetail_"));
			GuildBattleTopMain top = null;
			Assert.True(EngineLoop.RunUntil(() => (top = Device.open<GuildBattleTopMain>()) != null && Device.field<SpriteText>(top, "memberGuildScore_").Text == "2", 60 * 10));
			Assert.Equal(battle.id, GuildBattleTopMain.guildBattleId);
			Assert.Equal(1, GuildBattleTopMain.shipCnt);
			Assert.Equal("Early Larks", Device.field<TextMesh>(top, "enemyGuildName_").text);
			Assert.Empty(device.Exceptions);
		}
	}

	// A guild battle won (its end and result moved back, as time would pass) banks its loot in the guild building of
	// the member entered: back in the town, the building's harvest collects it, once.
	[Fact]
	public void WonGuildBattlesLootIsCollectedFromTheGuildBuildingOnce()
	{
		using (Device device = new Device())
		{
			Assert.True(Device.BootToTown());
			Device.createGuild("Night Owls");
			Device.home();
			Device.Player other = new Device.Player(device.Server);
			other.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
			Device.Call((client, done) => client.setGuildBattleEntry(new ArrayList { int.Parse(UserDataHolder.Own.UserId) }, done));
			other.Call("guild_battle/entry", "member_list", new[] { int.Parse(other.UserId) });
			GameServer.Player own = device.Server.FindPlayer(UserDataHolder.Own.UserId);
			GameServer.GuildBattle battle = device.Server.FindGuild(own.guildId).battle;
			battle.attacks.Add(new GameServer.GuildAttack { attacker = own, defender = device.Server.FindPlayer(other.UserId), finished = true, stars = 2 });
			battle.standbyEndAt = battle.endAt = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 3600;
			int gold = own.gold;

			Device.menu("guild");
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildView>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
			Device.home();
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			PoliticBuilding building = map.BuildingManager.getOneByBuildingId("bld1_019");
			Assert.True(EngineLoop.RunUntil(() => building.Guild.CanCollect, 60 * 10));
			map.Edit.focus(building, true);
			Device.tapBuildingButton("GuildHarvest");
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60 * 10));
			Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
			Assert.True(EngineLoop.RunUntil(() => UserDataHolder.Own.Status.WalletGold.Value == gold + 1000, 60 * 10));
			Assert.Equal(gold + 1000, own.gold);
			Assert.False(building.Guild.CanCollect);
			Assert.Equal(gold + 1000, new HashAccessor(Device.Call((client, done) => client.checkGuildReward(done))).getHashAccessor("resources").getInt("gold"));
			Assert.Empty(device.Exceptions);
		}
	}

	// A member's attack running is watched live: the player enters the member (one, as the enemy guild enters one), and
	// the enemy's ship attacked shows Live, which loads the defender's town as the attack found it, in the live view.
	[Fact]
	public void MembersRunningAttackIsWatchedLiveFromTheEnemysShip()
	{
		using (Device device = new Device())
		{
			Assert.True(Device.BootToTown());
			Device.createGuild("Night Owls");
			Device.home();
			Device.Player member = new Device.Player(device.Server);
			member.Call("guild/join_in_guild", "guild_id", UserDataHolder.Own.Status.GuildId);
			Device.Player enemy = new Device.Player(device.Server);
			enemy.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
			Device.Call((client, done) => client.setGuildBattleEntry(new ArrayList { int.Parse(member.UserId) }, done));
			enemy.Call("guild_battle/entry", "member_list", new[] { int.Parse(enemy.UserId) });
			device.Server.FindGuild(UserDataHolder.Own.Status.GuildId).battle.standbyEndAt = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 1;
			Hashtable target = member.Call("guild_battle/user_battle_set_target_data", "enemy_id", int.Parse(enemy.UserId));
			member.Call("guild_battle/user_battle_start", "battle_key", target["battle_key"], "deck_id", 1);

			battleTop();
			Device.tap(Device.field<UIButton>(enemyShipWindow(), "midBtn_"));
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.LiveViewObserver && map.OwnerUser.UserId == enemy.UserId && map.IsSetupFinished, 60 * 20));
			Assert.Equal(device.Server.FindPlayer(enemy.UserId).Buildings().Count, map.BuildingManager.Buildings.Count);
			Assert.Empty(device.Exceptions);
		}
	}

	// The tournament's latest round's stand-by over, or its battle too, as time would pass.
	static void passRound(GameServer.GuildTournament tournament, bool battle)
	{
		long now = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		foreach (GameServer.TournamentMatch m in tournament.matches.FindAll(m => m.round == tournament.latestRound))
		{
			m.battle.standbyEndAt = now;
			if (battle) m.battle.endAt = now;
		}
	}

	// The tournament's petition screen with its bracket, from the town's tournament button.
	static void tournamentTable()
	{
		Device.tap(Device.part<PoliticHudGuildTournamentButton>(HudMain.Instance.Politic, "guildTournamentButton_"), "button");
		Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattlePetition>() != null && Device.open<GuildTournamentBlockTeam16>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 15));
	}

	// The battle top of the guild's tournament match, from the town's tournament button and the petition's battle button.
	static GuildBattleTopMain tournamentTop()
	{
		Device.tap(Device.part<PoliticHudGuildTournamentButton>(HudMain.Instance.Politic, "guildTournamentButton_"), "button");
		Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattlePetitionTop>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 15));
		Device.tap(Device.field<UIButton>(Device.open<GuildBattlePetitionTop>(), "buttonBattle_"));
		Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattleTopMain>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
		return Device.open<GuildBattleTopMain>();
	}

	// The battle top's deck setting: each of the two guild decks' first slot, then a monster of the list (the second and
	// third), then the slot menu's "Set"; back to the battle top.
	static void setGuildDecks(GuildBattleTopMain top)
	{
		Device.tap(Device.field<UIButton>(top, "deckSetting_"));
		SummonMonsterDeckEdit edit = null;
		Assert.True(EngineLoop.RunUntil(() => (edit = Device.open<SummonMonsterDeckEdit>()) != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
		for (int deck = 0; deck < 2; deck++)
		{
			object group = ((System.Array)Device.field(edit, "groups_")).GetValue(deck);
			Device.tap(((SummonMonsterScrollItemSlot)((System.Array)Device.field(group, "slots_")).GetValue(0)).MonsterItem.GetComponent<UIButton>());
			Device.tap(Device.field<SummonMonsterScrollList>(edit, "list_").getScrollItem(ServiceLocator<summonMonsterCache>.Instance.getMonsterStatus(deck + 2)).GetComponent<UIButton>());
			Device.tap(Device.field<UIButton>(Device.field(group, "SlotMenu"), "button_"));
		}
		Device.tap(HudMain.Instance.Generic.BackButton);
		Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattleTopMain>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
	}

	// The battle top, from the town's guild battle button, once it has loaded.
	static GuildBattleTopMain battleTop()
	{
		Device.tap(HudMain.Instance.Politic, "guildBattleButton_");
		Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattleTopMain>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
		return Device.open<GuildBattleTopMain>();
	}

	// The window of the enemy guild's first ship (the battle top shows the enemy's ships while the battle is on).
	static GuildBattleTopMiniWindow enemyShipWindow()
	{
		return shipWindow(false);
	}

	// The window of the own or the enemy guild's first ship (or the one at the index).
	static GuildBattleTopMiniWindow shipWindow(bool own, int index = 0)
	{
		GuildBattleTopShip ship = null;
		Assert.True(EngineLoop.RunUntil(() => (ship = System.Array.Find(Object.FindObjectsOfType<GuildBattleTopShip>(), s => Device.field<bool>(s, "isOwnGuild_") == own && Device.field<int>(s, "shipIndex") == index && Device.field<bool>(s, "isDataLoad"))) != null, 60 * 10));
		Device.tap(Device.field<UIButton>(ship, "btn_"));
		Assert.True(EngineLoop.RunUntil(() => Device.open<GuildBattleTopMiniWindow>() != null, 60 * 10));
		return Device.open<GuildBattleTopMiniWindow>();
	}

	// A guild member's town, visited from the guild's member list, offers its layout to copy: the view's copy button opens
	// the own layouts, the second is chosen and the copy run; the own main building takes the member's cell there, and
	// the layout edit opens on it.
	[Fact]
	public void GuildMembersLayoutIsCopiedOntoAnOwnLayoutFromTheirTown()
	{
		using (Device device = new Device())
		{
			Device.Player member = new Device.Player(device.Server);
			int guildId = new HashAccessor(member.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0)).getInt("guild_id");
			GameServer.Player theirs = device.Server.FindPlayer(member.UserId);
			string theirMain = System.Linq.Enumerable.First(theirs.buildings, b => b.Value.buildingId == "bld1_001").Key;
			member.Call("home/map/move", "buildings", new object[] { new System.Collections.Generic.Dictionary<string, object> { { "ubid", theirMain }, { "x", 10 }, { "y", 10 } } });
			Assert.True(Device.BootToTown());
			GameServer.Player own = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
			GuildView view = Device.openGuild();
			contract(guildView(guildRow(guildId)), () => Device.open<GuildView>() == view && UserDataHolder.Own.Status.GuildId == guildId);

			Device.home();
			view = Device.openGuild();
			Device.tap(Device.part<UIPanelTab>(view, "tab2Button_"));
			GuildMemberObject row = null;
			Assert.True(EngineLoop.RunUntil(() => (row = System.Array.Find(Object.FindObjectsOfType<GuildMemberObject>(), r => r.Info != null && r.Info.UserId.ToString() == member.UserId)) != null, 60 * 10));
			Device.tap(Device.part<BTButton>(row, "bgButton_"));
			// The member's menu: profile, visit.
			UIButton visit = null;
			Assert.True(EngineLoop.RunUntil(() => Device.open<GuildSubMenu>() != null && (visit = Device.open<GuildSubMenu>().GetComponentInChildren<SubMenu>().getButton(1)).Tap(), 60 * 10));
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			Assert.True(EngineLoop.RunUntil(() => map.Mode == PoliticMap.MapMode.View && map.OwnerUser.UserId == member.UserId && HudMain.Instance.LayoutSwitcher.CurLayoutName == "view", 60 * 20));
			Device.tap(Device.field<PoliticHudFuncBtn>(HudMain.Instance.View, "copyMapBtn_").Button);

			MapLayoutSelectView layouts = null;
			Assert.True(EngineLoop.RunUntil(() => (layouts = Device.open<MapLayoutSelectView>()) != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown && !UIManager.instance.blockInput, 60 * 20));
			MapLayoutSelectItem second = Device.field<MapLayoutSelectItem[]>(layouts, "arkLayoutItems_")[1];
			Device.tap(Device.field<UIButton>(second, "normalBgButton_"));
			Device.tap(layouts, "copyRunButton_");
			string ownMain = map.BuildingManager.getOneByBuildingId("bld1_001").UserBuildingId;
			Assert.True(EngineLoop.RunUntil(() => own.layouts.ContainsKey(2) && HudMain.Instance.LayoutSwitcher.CurLayoutName == "p_layout" && map.Edit.Fsm.equals(map.Edit.StateLayout), 60 * 30));
			EngineLoop.RunUntil(() => false, 30);
			Assert.True(map.Edit.Fsm.equals(map.Edit.StateLayout));
			Assert.Equal(new[] { 10, 10 }, own.layouts[2][ownMain]);
			Assert.Equal(new Vector2(10, 10), map.Field.MainGrid.getGridToTownGridPos(map.BuildingManager.getOneByBuildingId("bld1_001").getGridPos(2)));
			Assert.Empty(device.Exceptions);
		}
	}
}
