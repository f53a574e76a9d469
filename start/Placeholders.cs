using System;
using UnityEngine;

// The start's blank placeholders (the engine's part: scenes and prefabs are not written): each prefab or resource a
// job loads, with the components the code reads from it and their serialized object fields linked (Program.wired).
// One line a prefab, grouped by job.
static class Placeholders
{
	// A prefab of each language's "object/prefab/" folder, where SceneResources.load finds it.
	static void prefab(string name, Func<GameObject> build)
	{
		foreach (string lang in Configs.supportLanguages_g) EngineLoop.RegisterAsset(lang + "/object/prefab/" + name, () => build());
	}

	// A wired prefab whose root holds these scripts.
	static void prefab(string name, params Type[] components)
	{
		prefab(name, () => wired(name, components));
	}

	// Any other resource of each language's folder ("object/texture/x", "ErrorDialog/x").
	static void resource(string path, Func<UnityEngine.Object> build)
	{
		foreach (string lang in Configs.supportLanguages_g) EngineLoop.RegisterAsset(lang + "/" + path, build);
	}

	// An asset of a bundle (the bundle's file name without extension), beside those of its name and other types.
	static void bundle<T>(string bundleName, string name, Func<T> build) where T : UnityEngine.Object
	{
		EngineLoop.RegisterBundleAsset<T>(bundleName, name, build);
	}

	static GameObject wired(string name, params Type[] components)
	{
		GameObject go = Program.wired(name, components[0]);
		for (int i = 1; i < components.Length; i++) Program.wire(go.AddComponent(components[i]));
		return go;
	}

	// The object with an Animation holding blank clips of these names (the states the code plays and sets).
	static GameObject animated(GameObject go, params string[] clips)
	{
		Animation animation = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
		foreach (string clip in clips) animation.AddClip(new AnimationClip(), clip);
		return go;
	}

	// The object that a wired script's field links (a part of its prefab).
	static GameObject part(Component script, string field)
	{
		object value = script.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(script);
		return value is Component ? ((Component)value).gameObject : (GameObject)value;
	}

	// The slider of a wired script's scroll list holds the list's ScrollListSlider (which sizes it), linked to the list.
	static void listSlider(Component script, string listField)
	{
		UIScrollList list = part(script, listField).GetComponent<UIScrollList>();
		ScrollListSlider slider = part(list, "slider").AddComponent<ScrollListSlider>();
		typeof(ScrollListSlider).GetField("list_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(slider, list);
		Program.wire(slider);
	}

	// The chat canvas (ChatCanvas): its open button, and in its view the guild's and the global chat (an upper view
	// whose buttons call the canvas, a scroll view of statement items cloned from its item), each with its change button.
	static GameObject chatCanvas()
	{
		GameObject root = Program.prefab("chatCanvas", typeof(ChatCanvas));
		ChatCanvas canvas = root.GetComponent<ChatCanvas>();
		GameObject open = new GameObject("openButton_");
		open.transform.parent = root.transform;
		open.AddComponent<UnityEngine.UI.Button>();
		set(canvas, "openButton_", open.AddComponent<ChatOpenButton>());
		GameObject view = new GameObject("view_");
		view.transform.parent = root.transform;
		set(canvas, "view_", view);
		foreach (string chat in new[] { "guild_", "global_" })
		{
			ChatTypePack pack = new ChatTypePack();
			pack.upper_ = child(view, chat + "upper", typeof(ChatUpperView)).GetComponent<ChatUpperView>();
			foreach (string button in new[] { "sendMessageButton_", "sendRequestButton_", "switchTranslate_" })
			{
				string method = button == "sendMessageButton_" ? "sendMessage" : button == "sendRequestButton_" ? "sendRequest" : "switchTranslate";
				part(pack.upper_, button).GetComponent<UnityEngine.UI.Button>().onClick.AddPersistentListener(canvas, method);
			}
			pack.scroll_ = chatScrollView(view, chat + "scroll");
			pack.changeButton_ = new GameObject(chat + "change").AddComponent<UnityEngine.UI.Button>();
			pack.changeButton_.transform.parent = view.transform;
			set(canvas, chat, pack);
		}
		Program.wire(canvas);
		return root;
	}

	// A scroll view of chat statements (600 high) and the item it clones (146 high): the item's option areas by
	// statement type (replay, yell request, raid, co-op), its name's background.
	static ChatScrollView chatScrollView(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.AddComponent<RectTransform>().sizeDelta = new Vector2(460f, 600f);
		GameObject content = new GameObject("content");
		content.transform.parent = go.transform;
		go.AddComponent<UnityEngine.UI.ScrollRect>().content = content.AddComponent<RectTransform>();
		ChatScrollView scroll = go.AddComponent<ChatScrollView>();
		GameObject item = new GameObject("chatItem");
		item.transform.parent = go.transform;
		item.AddComponent<RectTransform>().sizeDelta = new Vector2(460f, 146f);
		item.AddComponent<UnityEngine.UI.Button>();
		ChatItemBase itemBase = item.AddComponent<ChatItemBase>();
		itemBase.optionRoots_ = new RectTransform[Enum.GetValues(typeof(ChatStatement.ChatType)).Length];
		foreach (ChatStatement.ChatType type in new[] { ChatStatement.ChatType.Replay, ChatStatement.ChatType.Request, ChatStatement.ChatType.RaidBoss, ChatStatement.ChatType.Coop })
		{
			GameObject option = new GameObject("option" + type);
			option.transform.parent = item.transform;
			itemBase.optionRoots_[(int)type] = option.AddComponent<RectTransform>();
			itemBase.optionRoots_[(int)type].sizeDelta = new Vector2(460f, 80f);
			Type obj = type == ChatStatement.ChatType.Replay ? typeof(ChatItem_ReplayObj) : type == ChatStatement.ChatType.Request ? typeof(ChatItem_RequestObj) : type == ChatStatement.ChatType.RaidBoss ? typeof(ChatItem_RaidObj) : typeof(ChatItem_CoopObj);
			Program.wire(option.AddComponent(obj));
		}
		GameObject nameBg = new GameObject("nameBg");
		nameBg.transform.parent = item.transform;
		nameBg.AddComponent<UnityEngine.UI.Image>();
		itemBase.nameBg_ = nameBg.AddComponent<ChatItem_NameBg>();
		Program.wire(itemBase);
		set(scroll, "chatItemBase_", itemBase);
		Program.wire(scroll);
		return scroll;
	}

	// A script's field, as the prefab links it.
	static void set(Component script, string field, object value)
	{
		script.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).SetValue(script, value);
	}

	// Blank children of these names (parts the code finds by name).
	static void named(GameObject parent, params string[] names)
	{
		foreach (string name in names) new GameObject(name).transform.parent = parent.transform;
	}

	// A button that calls the script's method when tapped (as its prefab sets it).
	static void invoking(AutoSpriteControlBase button, MonoBehaviour script, string method)
	{
		button.scriptWithMethodToInvoke = script;
		button.methodToInvoke = method;
	}

	// A child holding these scripts, wired.
	static GameObject child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = wired(name, components);
		go.transform.parent = parent.transform;
		return go;
	}

	// The objects that a wired script's array field links (parts of its prefab).
	static GameObject[] parts(Component script, string field)
	{
		Array value = (Array)script.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(script);
		GameObject[] objects = new GameObject[value.Length];
		for (int i = 0; i < value.Length; i++) objects[i] = value.GetValue(i) is Component ? ((Component)value.GetValue(i)).gameObject : (GameObject)value.GetValue(i);
		return objects;
	}

	// The tabs of a screen (a GameObject array field): each a tab control (a panel tab or radio button) taking taps.
	static void tabs(Component script, string field, Type control)
	{
		foreach (GameObject tab in (GameObject[])script.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(script))
		{
			tab.AddComponent(control);
			tab.AddComponent<BoxCollider>();
		}
	}

	// A part's link back to the script that holds it (as its prefab links it), instead of a part of its own.
	static void owned(Component part, string field, Component owner)
	{
		System.Reflection.FieldInfo f = part.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		UnityEngine.Object.DestroyImmediate(((Component)f.GetValue(part)).transform.parent.gameObject);
		f.SetValue(part, owner);
	}

	// A ranking row, its sub text on the button that shows its sub title.
	static GameObject rankingItem(RankingListItem item)
	{
		part(item, "subText_").transform.parent = part(item, "subTitleBg_").transform;
		return item.gameObject;
	}

	public static void Register()
	{
		// Scripts that stand beside a part's script on its object.
		Program.Companions[typeof(HudSideGrandMenu)] = new[] { typeof(GesturePanel) };
		Program.Companions[typeof(PoliticMapCamera)] = new[] { typeof(Camera) };
		// Array parts the code fills one a button or entry.
		Program.PartCounts["HudSideGrandMenu.btnParents_"] = 13;
		Program.PartCounts["HudSideGrandMenu.newmarks_"] = 13;
		// A week of login stamps.
		Program.PartCounts["LoginStampWindow.itemsPos_"] = 7;
		// One bar a preset colour of the time gauge.
		Program.PartCounts["PoliticHudTimeGauge2.progressBars_"] = 2;
		// The four lines of a building's parameters (HP, making, storage, how many are held).
		foreach (string line in new[] { "titleRoots_", "titleTexts_", "mainValueTexts_", "subValueTexts_", "progressRoots_", "curProgressBars_", "nextProgressBars_" }) Program.PartCounts["BuildingParamItem." + line] = 4;

		// The boot.
		EngineLoop.RegisterAsset("jp/object/Prefab/_uScript", () => new GameObject("_uScript"));
		EngineLoop.RegisterAsset("jp/object/prefab/fadePlate", () => Program.prefab("fadePlate", typeof(Sprite)));
		resource("ErrorDialog/mainteMessageWindow", () => Program.wired("mainteMessageWindow", typeof(MainteMessageWindow)));
		prefab("loadingYesNoWindow", typeof(LoadingYesNoWindow));
		prefab("loadingFirstLanguageSettingWindow", typeof(loadingFirstLanguageSettingWindow));
		// The loading screen's default layout.
		resource("object/texture/loginMaterial", () => new Texture2D(2, 2));
		resource("object/material/loginBgMaterial", () => new Material((Shader)null));
		prefab("loadingPanelTitle", () => new GameObject("loadingPanelTitle"));
		prefab("loadingPanelParts", typeof(LoadingPanelParts));
		prefab("loadingProgressBar", typeof(LoadingProgressBar));
		prefab("floatingShip", typeof(FloatingShip));
		// The install scene's download book (LoadingRoot.createBook): its page materials and textures, the book, its
		// button and page marks.
		for (int page = 1; page <= 10; page++) bundle("primaryAssets", "resource_dl_texB_" + page.ToString("D2"), () => new Texture2D(2, 2));
		bundle("primaryAssets", "resource_dl_texB_01", () => new Material((Shader)null));
		bundle("primaryAssets", "resource_dl_texB_02", () => new Material((Shader)null));
		bundle("primaryAssets", "resource_dl", () => animated(Program.prefab("resource_dl"), "resource_dl_1_anim", "resource_dl_2_anim", "resource_dl_3_anim"));
		prefab("loadingBookButton", typeof(UIButton));
		prefab("loadingPageMark", typeof(PackedSprite));
		// The full-screen input mask behind a window.
		prefab("mask", typeof(UIButton));
		// The sprite of each utility object (utilityObject).
		prefab("utilitySprite", typeof(PackedSprite));
		// The restart dialog (GameRestarter).
		prefab("gameRestarterWindow", typeof(GameRestarterWindow));

		// The town: its root (Politic, and the map below it), the HUD and what the map's setup pools.
		prefab("politic", () =>
		{
			GameObject root = Program.prefab("politic", typeof(Politic));
			child(root, "map", typeof(PoliticMap));
			return root;
		});
		prefab("bldgEventButton", typeof(HudBldgEventButton));
		prefab("hud", typeof(HudMain));
		prefab("PoliticBuilding", typeof(PoliticBuilding));
		prefab("buildingAttackRange", typeof(PoliticBuildingAttackRange));
		prefab("HPGauge", typeof(PoliticHudHPGauge));
		prefab("collectBalloon", typeof(PoliticBalloon));
		prefab("buildingFeatureBalloon", typeof(PoliticFeatureBalloon));
		prefab("lockPositionMark", typeof(PackedSprite));
		prefab("levelBalloon", typeof(PoliticLevelBalloon));
		prefab("damageValue", typeof(PoliticBattleDamageValue));
		prefab("BuildingCursor", typeof(PoliticBuildingCursor));
		prefab("buildingNamePlate", typeof(PoliticBuildingNamePlate));
		prefab("guildPlate", typeof(PoliticBuildingGuildPlate));
		prefab("mapCenterMarker", () => new GameObject("mapCenterMarker"));
		prefab("SetupBuildingButton", typeof(PoliticHudBldgSetupButton));
		prefab("maxBalloon", () => new GameObject("maxBalloon"));
		// What the town's first entry of a day opens (EditStateInit): the login stamp.
		prefab("loginStamp", typeof(LoginStampMain));
		prefab("loginStampWindow", () =>
		{
			GameObject window = wired("loginStampWindow", typeof(LoginStampWindow));
			named(part(window.GetComponent<LoginStampWindow>(), "prize_"), "bgTransparent");
			return window;
		});
		prefab("loginStampItem", typeof(LoginStampItem));
		prefab("itemIcon", typeof(itemObject), typeof(SimpleSprite));
		prefab("loginOneTimeWindow", typeof(LoginOneTimeWindow));
		prefab("loginCampaignStampWindow", typeof(LoginCampaignStampWindow));
		// The town's stage bundle (PoliticStageBackground): ground, shadow, lawn texture and its mask.
		bundle("map1_001", "map1_001_1", () => new GameObject("map1_001_1"));
		bundle("map1_001", "map1_001_2", () => new GameObject("map1_001_2"));
		bundle("map1_001", "map1_001_3_0001", () => new Texture2D(2, 2) { name = "map1_001_3_0001" });
		bundle("map1_001", "map1_001_3_0001_mask", () => new Texture2D(2, 2) { name = "map1_001_3_0001_mask" });
		// The cloud fade of a map load (PoliticMapLoader): an animation without a clip ends at once.
		prefab("Fade_in_low", () => Program.prefab("Fade_in_low", typeof(Animation)));
		prefab("Fade_ont_low", () => Program.prefab("Fade_ont_low", typeof(Animation)));
		prefab("insertEventLayer", typeof(InsertEventLayer));
		prefab("eventPage", typeof(InsertEventEpisodePage));
		prefab("monsterIcon", typeof(monsterIcon));
		prefab("TimeGauge_Root2", typeof(PoliticHudTimeGauge2));
		prefab("MagicUpgradeTimer", typeof(PoliticBuildingMagicTimer));
		prefab("headerTextItem", typeof(HeaderTextListItem), typeof(UIListItemContainer));
		prefab("politicBattleButtonIcon", typeof(PackedSprite));
		prefab("politicHudFuncBtn", typeof(PoliticHudFuncBtn));
		prefab("politicHudLobiRun", () => new GameObject("politicHudLobiRun"));
		prefab("PoliticHudLobiRunning", () => new GameObject("PoliticHudLobiRunning"));
		prefab("politicLayoutInventoryItem", typeof(PoliticHudLayoutModeInventoryItem));
		prefab("chatCanvas", chatCanvas);
		foreach (string target in new[] { "moveTarget01", "moveTarget01_bg", "moveTarget02", "moveTarget02_bg" }) prefab(target, () => new GameObject(target));

		// Raids: the raid lobby and its parts.
		prefab("questSelectRaidLobbyWrapView", typeof(QuestSelectRaidLobbyWrapView));
		prefab("BattleQuestRaidReadyHud", () =>
		{
			GameObject hud = wired("BattleQuestRaidReadyHud", typeof(BattleQuestRaidReadyHud));
			// The member list's slider sizes it.
			UIScrollList members = part(hud.GetComponent<BattleQuestRaidReadyHud>(), "memberList_").GetComponent<UIScrollList>();
			ScrollListSlider slider = part(members, "slider").AddComponent<ScrollListSlider>();
			typeof(ScrollListSlider).GetField("list_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(slider, members);
			Program.wire(slider);
			// The start button starts the battle.
			UIButton start = part(hud.GetComponent<BattleQuestRaidReadyHud>(), "startBtn_").GetComponent<UIButton>();
			start.scriptWithMethodToInvoke = hud.GetComponent<BattleQuestRaidReadyHud>();
			start.methodToInvoke = "startRaid";
			return hud;
		});
		prefab("raidMatchMemberText", typeof(TextMesh), typeof(UIListItemContainer));
		resource("object/material/questMap", () => new Material((Shader)null));
		resource("object/texture/area_maps/boss01", () => new Texture2D(2, 2));
		prefab("commonWindow_ContentOneButton", typeof(commonWindow_ContentOneButton));
		prefab("commonWindowButton", typeof(UIButton));
		prefab("battleChatItem", typeof(BattleChatItem), typeof(UIListItemContainer));
		prefab("matchingChatView", () =>
		{
			GameObject view = wired("matchingChatView", typeof(BattleChatMain));
			BattleChatMain chat = view.GetComponent<BattleChatMain>();
			// Each chat button sits in a function button (the lobby sets its icon layout).
			foreach (string button in new[] { "chatGreetButton_", "chatBattleButton_", "chatCheerButton_", "chatStampButton_", "chatSettingButton_" }) part(chat, button).transform.parent.gameObject.AddComponent<PoliticHudFuncBtn>();
			// The phrase picker's item (social).
			Program.wire(part(part(chat, "itemSelector_").GetComponent<BattleChatItemSelector>(), "itemPrefab_").AddComponent<BattleChatSelectorItem>());
			return view;
		});

		// The guild: its screen (GuildView) and what its panels load. The amenity panel has a name and value text a row
		// of the guild_amenity table.
		Program.PartCounts["GuildAmenity.amenityTexts_"] = 1;
		prefab("guildView", () =>
		{
			GameObject view = wired("guildView", typeof(GuildView));
			// The detail's titles sit on the buttons they are fitted to.
			GuildDetail detail = part(view.GetComponent<GuildView>(), "detailView_").GetComponent<GuildDetail>();
			foreach (string title in new[] { "memberTitleText_", "policyTitleText_", "countryTitleText_", "requiredTrophyTitleText_", "consentTitleText_", "guildCodeTitleText_" }) part(detail, title).transform.parent.gameObject.AddComponent<UIButton>();
			// The leader's row: its background plates are tinted.
			foreach (GameObject plate in parts(part(detail, "leaderObject_").GetComponent<GuildMemberSimpleObject>(), "bgPlates_")) plate.AddComponent<BTButton>();
			return view;
		});
		prefab("commonWindow_ContentInputConfirm", typeof(commonWindow_ContentInputConfirm));
		prefab("commonWindow_ContentGuildAnnounce", typeof(commonWindow_ContentGuildAnnounce));
		prefab("guildMemberObject", () =>
		{
			GameObject row = wired("guildMemberObject", typeof(GuildMemberObject), typeof(UIListItemContainer));
			GuildMemberObject member = row.GetComponent<GuildMemberObject>();
			// Its join buttons (accept, refuse) and the button its defence title is fitted to.
			foreach (GameObject button in parts(member, "joinButton_")) button.AddComponent<UIButton>();
			part(member, "defenseTitleText_").transform.parent.gameObject.AddComponent<UIButton>();
			return row;
		});
		prefab("guildAmenityObject", typeof(GuildAmenityObject), typeof(UIListItemContainer));
		// The guild battle and tournament: the loading scene the HUD's buttons push, the petition screen.
		prefab("sceneLoader", typeof(SceneLoader));
		Program.PartCounts["GuildBattlePetitionTop.labels_"] = 19;
		// The petition screen's pages are the panels its tabs bring in (the tournament's tabs take its pages' panels).
		Program.Companions[typeof(GuildBattlePetitionTop)] = new[] { typeof(UIPanel) };
		Program.Companions[typeof(GuildBattlePetitionLog)] = new[] { typeof(UIPanel) };
		prefab("guildBattlePetitionScene", () =>
		{
			GameObject scene = wired("guildBattlePetitionScene", typeof(GuildBattlePetition));
			// Its four tabs are panel tabs.
			UIRadioBtn[] tabs = new UIRadioBtn[4];
			for (int i = 0; i < tabs.Length; i++) tabs[i] = child(scene, "tab" + i, typeof(UIPanelTab)).GetComponent<UIPanelTab>();
			typeof(GuildBattlePetition).GetField("tabs_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(scene.GetComponent<GuildBattlePetition>(), tabs);
			return scene;
		});
		prefab("gvgPetitionTopBanner", typeof(UIButton));
		// The battle top: the guilds matched, a ship a member.
		prefab("GuildBattleTop", () =>
		{
			GameObject top = wired("GuildBattleTop", typeof(GuildBattleTopMain));
			GuildBattleTopMain main = top.GetComponent<GuildBattleTopMain>();
			// Its reward and detail buttons sit in function buttons.
			foreach (string button in new[] { "rewardBox_", "detailed_" }) part(main, button).transform.parent.gameObject.AddComponent<PoliticHudFuncBtn>();
			// Its setting and reward buttons are greyed with their icons.
			foreach (string button in new[] { "homeSetting_", "deckSetting_", "rewardBox_" }) child(part(main, button), "funcIcon", typeof(PackedSprite));
			return top;
		});
		prefab("guildBattleTopCloud", typeof(GuildBattleTopCloud));
		// A page of five member ships (GuildBattleTopMain's shipNumInPanel), each with its three medals.
		Program.PartCounts["GuildBattleTopShipPanel.ships_"] = 5;
		prefab("guildBattleTopShipPanel", typeof(GuildBattleTopShipPanel));
		prefab("guildBattleTargetShipText", typeof(PackedSprite));
		prefab("guildTournamentTable", typeof(GuildTournamentTableRoot), typeof(UIPanel));
		prefab("gvgStatus", typeof(PackedSprite));
		prefab("gvgPreBanner", typeof(UIButton));
		prefab("gvgFinalBanner", typeof(UIButton));
		// A bracket block of 16 guilds: a name and emblem a guild, a button a match of each round, the lines between.
		Program.PartCounts["GuildTournamentBlockTeam16.guildNames_"] = 16;
		Program.PartCounts["GuildTournamentBlockTeam16.guildEmblems_"] = 16;
		Program.PartCounts["GuildTournamentBlockTeam16.firstRoundBattleBtnPos_"] = 8;
		Program.PartCounts["GuildTournamentBlockTeam16.secondRoundBattleBtnPos_"] = 4;
		Program.PartCounts["GuildTournamentBlockTeam16.thirdRoundBattleBtnPos_"] = 2;
		Program.PartCounts["GuildTournamentBlockTeam16.semiFinalRoundBattleBtnPos_"] = 1;
		Program.PartCounts["GuildTournamentBlockTeam16.firstRoundPos_"] = 8;
		Program.PartCounts["GuildTournamentBlockTeam16.secondRoundPos_"] = 4;
		Program.PartCounts["GuildTournamentBlockTeam16.thirdVerticalBar_"] = 4;
		Program.PartCounts["GuildTournamentBlockTeam16.forthCrossBar_"] = 2;
		prefab("guildTournamentBlockTeam16", typeof(GuildTournamentBlockTeam16));
		prefab("guildTournamentTableBattleBtn", typeof(GuildTournamentTableButton));
		prefab("guildTournamentTable1stRound", typeof(GuildTournamentTable1stRound));
		prefab("guildTournamentTable2ndRound", typeof(GuildTournamentTable2ndRound));
		prefab("guildStatusPanel", () =>
		{
			GameObject panel = wired("guildStatusPanel", typeof(GuildStatusPanel));
			// Its experience title sits on the button it is fitted to.
			part(panel.GetComponent<GuildStatusPanel>(), "expTitleText_").transform.parent.gameObject.AddComponent<UIButton>();
			return panel;
		});

		// The events job. The story insert events: the first tutorial's battle HUD (EditStateInit) and its system message balloon.
		prefab("battleHud", typeof(HudBattle));
		prefab("battleHudParticles", () => new GameObject("battleHudParticles"));
		prefab("textBalloon", () =>
		{
			GameObject balloon = animated(wired("textBalloon", typeof(TextBalloon)), "textBalloonClose");
			part(balloon.GetComponent<TextBalloon>(), "text_").AddComponent<MeshRenderer>();
			return balloon;
		});
		prefab("specialTextLine", typeof(InsertEventSpecialTextLine));
		// The first tutorial's end: the first-time guide (EditStateInit.showFirstTutorialGuide). The common window (raids
		// use it too) holds its close button under its scaled root, where the guide's last page finds and shows it.
		prefab("commonWindow", () =>
		{
			GameObject window = wired("commonWindow", typeof(commonWindow));
			GameObject back = part(window.GetComponent<commonWindow>(), "backButton_");
			back.name = "commonWindow_BackButton";
			back.transform.parent = part(window.GetComponent<commonWindow>(), "scaleRoot_").transform;
			return window;
		});
		prefab("commonWindow_ContentFirstTime", () =>
		{
			GameObject content = wired("commonWindow_ContentFirstTime", typeof(commonWindow_ContentFirstTime));
			part(content.GetComponent<commonWindow_ContentFirstTime>(), "pot_").AddComponent<PackedSprite>();
			return content;
		});
		prefab("first_GuideObject", typeof(GuideObject), typeof(SimpleSprite), typeof(UIListItemContainer));
		resource("object/material/first_GuideImage", () => new Material((Shader)null));
		foreach (string page in new[] { "01", "02", "03", "04" }) resource("object/texture/first_Guide/guide_" + page, () => new Texture2D(2, 2));
		// The ranking (HudPolitic.toRanking): its world and region tabs, its menu and the social panels it holds.
		Program.PartCounts["RankingRoot.subRankings_"] = 2;
		prefab("rankingRoot", () =>
		{
			GameObject root = wired("rankingRoot", typeof(RankingRoot));
			rankingItem((RankingListItem)part(root.GetComponent<RankingRoot>(), "own_").GetComponent<RankingListItem>());
			return root;
		});
		prefab("facebookGear", typeof(UIPanel), typeof(FacebookGear));
		prefab("facebookList", typeof(UIPanel), typeof(FacebookFriendList));
		prefab("subMenuPanel", typeof(SubMenu));
		prefab("subMenuButton", typeof(SubMenuButton));
		prefab("gvgRankingBanner", typeof(GvGRankingBanner));
		prefab("rankingObject", () => rankingItem(wired("rankingObject", typeof(RankingListItem), typeof(UIListItemContainer)).GetComponent<RankingListItem>()));
		prefab("mastersStageBannerInRanking", typeof(MastersStageBannerInRanking), typeof(UIListItemContainer));
		prefab("mastersStageRankingBanner", typeof(MastersStageRankingBanner));
		prefab("guildLevelEmblem", typeof(GuildLevelEmblem));
		// The missions (HudPolitic.toMission, the side menu's achievements): the daily missions, the achievements.
		prefab("missionRoot", typeof(MissionRoot));
		prefab("dailyMissionItem", typeof(DailyMissionUI), typeof(UIListItemContainer));
		prefab("dropIcon", typeof(PackedSprite));
		prefab("achievementItem", typeof(AchievementItem), typeof(UIListItemContainer));
		prefab("leadMissionItem", typeof(LeadMissionItem), typeof(UIListItemContainer));
		prefab("missionHintItem", typeof(MissionHintItem), typeof(UIListItemContainer));
		prefab("rewardItemAmountObj", typeof(RewardItemAmountObj));
		// The common window's reward notice (a daily mission's reward).
		prefab("commonWindow_ContentEventClear", typeof(commonWindow_ContentEventClear));
		// The campaign signboard (HudPolitic.toCampaignSignboard, from the signboard building) and its campaigns.
		prefab("campaignSignboard", typeof(CampaignSignboard));
		prefab("campaignSignboardItem", typeof(CampaignSignboardItem), typeof(UIListItemContainer));

		// Editing the own town (PoliticMapEdit): the chips under a building being placed or moved (GroupFocus).
		EngineLoop.RegisterBundleText(System.IO.Path.GetFileNameWithoutExtension(SceneResources.globalAssetFileName_g), "building_cursor", string.Empty);
		// The upgrade's confirmation, a question (its yes button, which holds the yes text, answers "yes"), and the gem
		// payment's.
		prefab("commonWindow_ContentUpgrade", typeof(commonWindow_ContentPowerupBuilding));
		// The bar that tells what a finish or removal gave.
		prefab("hudInfobar", typeof(PoliticHudInfobar));
		// What a finish, removal or harvest gave, rising from the building.
		prefab("reclaimReward", typeof(PoliticHudReclaimRewardObj));
		prefab("commonWindow_ContentYesNo", () =>
		{
			GameObject window = wired("commonWindow_ContentYesNo", typeof(commonWindow_ContentYesNo));
			commonWindow_ContentYesNo content = window.GetComponent<commonWindow_ContentYesNo>();
			// Each answer's text sits on its button (no, then yes).
			invoking(part(content, "buttonText_").transform.parent.gameObject.AddComponent<UIButton>(), content, "returnNoHash");
			invoking(part(content, "buttonText2_").transform.parent.gameObject.AddComponent<UIButton>(), content, "returnYesHash");
			return window;
		});
		prefab("buildingParamItem", () =>
		{
			GameObject item = wired("buildingParamItem", typeof(BuildingParamItem));
			// Each title sits on a button the title is scaled to.
			foreach (GameObject title in (GameObject[])typeof(BuildingParamItem).GetField("titleRoots_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(item.GetComponent<BuildingParamItem>())) title.AddComponent<UIButton>();
			return item;
		});
		prefab("commonWindow_ContentUseGemOrItem", () =>
		{
			GameObject window = wired("commonWindow_ContentUseGemOrItem", typeof(commonWindow_ContentUseGemOrItem));
			commonWindow_ContentUseGemOrItem content = window.GetComponent<commonWindow_ContentUseGemOrItem>();
			invoking(part(content, "buttonText2_").transform.parent.gameObject.AddComponent<UIButton>(), content, "returnYesHash");
			return window;
		});

		// Social: the inbox and mail, friends and profiles, chat.
		prefab("inboxMailViewRoot", () =>
		{
			GameObject root = wired("inboxMailViewRoot", typeof(InboxMailViewRoot));
			InboxMailViewRoot view = root.GetComponent<InboxMailViewRoot>();
			foreach (string panel in new[] { "itemReceivePanel_", "itemReceiveRecordPanel_", "receivedMailPanel_", "sendMailPanel_" }) listSlider(part(view, panel).GetComponent<MonoBehaviour>(), "scrollList_");
			return root;
		});
		prefab("inboxObject", typeof(InboxObject), typeof(UIListItemContainer));
		prefab("inboxDetail", typeof(InboxDetail));
		prefab("mailObject", () =>
		{
			GameObject mail = wired("mailObject", typeof(MailObject), typeof(UIListItemContainer));
			// The date's label sits on its button.
			part(mail.GetComponent<MailObject>(), "dateLabel_").transform.parent.gameObject.AddComponent<UIButton>();
			return mail;
		});
		prefab("mailDetail", () =>
		{
			GameObject detail = wired("mailDetail", typeof(MailDetail));
			// The body's text is the item of its scroll list.
			part(part(detail.GetComponent<MailDetail>(), "detailScroll_").GetComponent<DetailScrollList>(), "text_").AddComponent<UIListItem>();
			return detail;
		});
		prefab("commonWindow_ContentInput", typeof(commonWindow_ContentInput));
		Program.Companions[typeof(FriendScrollList)] = new[] { typeof(UIScrollList) };
		prefab("friendListRoot", typeof(FriendListRoot));
		prefab("friendPlayerListObject", typeof(PlayerListObject));
		prefab("commonWindow_ContentFriendRequest", () =>
		{
			GameObject window = wired("commonWindow_ContentFriendRequest", typeof(commonWindow_ContentFriendRequest));
			// Its answers are the buttons "yes" and "no", which call the window's answer.
			foreach (string answer in new[] { "yes", "no" })
			{
				BTButton button = child(window, answer, typeof(BTButton)).GetComponent<BTButton>();
				button.scriptWithMethodToInvoke = window.GetComponent<commonWindow_ContentFriendRequest>();
				button.methodToInvoke = answer == "yes" ? "returnYesHash" : "returnNoHash";
			}
			return window;
		});
		prefab("playerObject", typeof(PlayerListObject));
		prefab("mypageRoot", typeof(MypageRoot));
		prefab("profileWindow", typeof(ProfileWindow));
		prefab("profile", () =>
		{
			GameObject root = wired("profile", typeof(Profile));
			Profile profile = root.GetComponent<Profile>();
			// The labels that sit on their buttons, and the experience bar's text button.
			Component user = part(profile, "userInfo_").GetComponent<ProfileUser>();
			foreach (string label in new[] { "friendNum_", "userId_", "userProfile_" }) part(user, label).transform.parent.gameObject.AddComponent<UIButton>();
			part(user, "userExp_").AddComponent<BTButton>();
			Component guild = part(profile, "guildPanel_").GetComponent<ProfileGuildPanel>();
			foreach (string label in new[] { "guildMemberNum_", "guildType_", "guildTrophy_", "guildRanking_" }) part(guild, label).transform.parent.gameObject.AddComponent<UIButton>();
			return root;
		});
		prefab("profilePointPanel", typeof(ProfilePointPanel));
		prefab("profilePvPPointPanel", typeof(ProfilePointPanel));

		// The shop (HudPolitic.toShop): its top menu and category tiles, the category screen (ShopRoot).
		prefab("shopTopMenu", typeof(ShopTopMenu));
		prefab("shopTopMenuOnSale", () => new GameObject("shopTopMenuOnSale"));
		prefab("multiMenuPage", typeof(MultiMenuPage), typeof(UIListItemContainer));
		prefab("shopMenuItem", () =>
		{
			ShopTopMenuItem item = wired("shopMenuItem", typeof(ShopTopMenuItem)).GetComponent<ShopTopMenuItem>();
			child(part(item, "monsterCountText_"), "monsterCountButton", typeof(BTButton));
			child(item.Button.gameObject, "button", typeof(BTButton));
			return item.gameObject;
		});
		prefab("shopRoot", typeof(ShopRoot));
		// A row's filling sits on the row's background button, which sits on the row (the fillings find the button
		// two levels up, and the row above it).
		prefab("shopItemBoard", () =>
		{
			ShopItemObjRoot board = wired("shopItemBoard", typeof(ShopItemObjRoot)).GetComponent<ShopItemObjRoot>();
			board.Button.transform.parent = board.transform;
			part(board, "itemFillingRoot_").transform.parent = board.Button.transform;
			return board.gameObject;
		});
		prefab("shopFillingResources", typeof(ShopItemObjFillingResources));
		prefab("shopFillingResources_ex", typeof(ShopItemObjFillingExResources));
		prefab("shopFillingShield", typeof(ShopItemObjFillingShield));
		prefab("shopFillingPackage", typeof(ShopItemObjFillingPackage));
		prefab("shopFillingProducts", typeof(ShopItemObjFillingProducts));
		// The building pictures' atlas (buildingImageUvCache): its material and the gold maker's picture.
		resource("object/material/buildingImage", () => new Material((Shader)null));
		resource("object/texture/buildingImages/bld1_010_01", () => new Texture2D(2, 2));
		prefab("shopFillingDefense", typeof(ShopItemObjFillingProducts));
		prefab("shopFillingDecorates", typeof(ShopItemObjFillingDecorates));
		// The shop's windows (the gem price's confirmation is the town editing's, above): its two-way form (the friend
		// slots'), the call to buy gems, the mini shop and its gem buttons.
		prefab("commonWindow_ContentUseGem2Way", typeof(commonWindow_ContentUseGem2Way));
		prefab("commonWindow_ContentBuyGem", typeof(commonWindow_ContentBuyGem));
		prefab("commonWindow_ContentMiniShop", typeof(commonWindow_ContentMiniShop));
		prefab("miniShopGemButton", typeof(commonWindow_MiniShopButton));

		// Settings (HudSideGrandMenu's "setting", the "other" menu's first button): the sound, push and payment tabs.
		// The two faces of each screen button and of each energy button, ten phrases a chat category.
		Program.Companions[typeof(PushOrGemSettingListItem)] = new[] { typeof(UIListItemContainer) };
		Program.PartCounts["SoundSetting.btnArray_"] = 4;
		Program.PartCounts["SoundSetting.EnergybtnArray_"] = 6;
		foreach (string line in new[] { "entryBgButtons_", "displayStrings_", "problemFrames_" }) Program.PartCounts["MessageEditPanel." + line] = 10;
		prefab("SoundPushGemPrefab", () =>
		{
			GameObject screen = wired("SoundPushGemPrefab", typeof(SoundGemScreen));
			SoundGemScreen root = screen.GetComponent<SoundGemScreen>();
			tabs(root, "tabs_", typeof(UIPanelTab));
			PushOrGemSettingHud push = part(root, "pushGemSetting_").GetComponent<PushOrGemSettingHud>();
			listSlider(push, "pushScrollList_");
			listSlider(push, "gemScrollList_");
			// The cache row's button holds its label.
			PushOrGemSettingListItem cache = part(part(root, "soundSetting_").GetComponent<SoundSetting>(), "cacheSetting_").GetComponent<PushOrGemSettingListItem>();
			child(cache.btnArray_[0].gameObject, "nestFont", typeof(SpriteText));
			// The phrase boxes edit in their panel.
			MessageEditPanel edit = part(root, "messageEdit_").GetComponent<MessageEditPanel>();
			foreach (MessageEditBox box in edit.GetComponentsInChildren<MessageEditBox>(true)) if (box) owned(box, "editor_", edit);
			return screen;
		});
		prefab("pushOrGemSettingListItem", typeof(PushOrGemSettingListItem), typeof(UIListItemContainer));
		// The announcements (HudPolitic's announcement button, the town entry): their web page.
		prefab("announceRoot", typeof(Infomation));
		// The "other" menu (HudSideGrandMenu's "other"): its twelve buttons and their labels.
		Program.PartCounts["EtceteraTopMenu.buttons_"] = 12;
		Program.PartCounts["EtceteraTopMenu.buttonText_"] = 12;
		prefab("EtcTopMenu", () =>
		{
			GameObject menu = wired("EtcTopMenu", typeof(EtceteraTopMenu));
			listSlider(part(menu.GetComponent<EtceteraTopMenu>(), "viewRoot_").GetComponent<LinkListRoot>(), "scrollList_");
			return menu;
		});
		prefab("webViewMenu", typeof(WebViewMenu));
		// The help window (a header's help button): its web page.
		prefab("commonWindow_ContentWebView", typeof(commonWindow_ContentWebView));
		// The player report (another's profile's warning button): its seven reasons, each a radio button with its label, and
		// the button that confirms the reason chosen.
		Program.PartCounts["ProfileNoticeWindow.radioButtons_"] = 7;
		prefab("profileNoticeWindow", () =>
		{
			GameObject window = wired("profileNoticeWindow", typeof(ProfileNoticeWindow));
			ProfileNoticeWindow root = window.GetComponent<ProfileNoticeWindow>();
			foreach (GameObject radio in parts(root, "radioButtons_"))
			{
				UIRadioBtn button = radio.GetComponent<UIRadioBtn>();
				button.spriteText = child(radio, "label", typeof(SpriteText)).GetComponent<SpriteText>();
				invoking(button, root, "select");
			}
			invoking(part(root, "dicede_").GetComponent<UIButton>(), root, "toDeside");
			return window;
		});
		// The inquiry (the "other" menu's last button): five entries to send, each a toggle whose label holds its value's
		// text; its yes and back buttons.
		Program.PartCounts["EtcInquiryWindow.toggles_"] = 5;
		prefab("EtcInquiryWindow", () =>
		{
			GameObject window = wired("EtcInquiryWindow", typeof(EtcInquiryWindow));
			EtcInquiryWindow root = window.GetComponent<EtcInquiryWindow>();
			foreach (GameObject toggle in parts(root, "toggles_"))
			{
				UIStateToggleBtn button = toggle.GetComponent<UIStateToggleBtn>();
				button.spriteText = child(toggle, "label", typeof(SpriteText)).GetComponent<SpriteText>();
				child(button.spriteText.gameObject, "value", typeof(SpriteText));
			}
			invoking(part(root, "yesBtn_").GetComponent<UIButton>(), root, "yes");
			invoking(part(root, "backBtn_").GetComponent<UIButton>(), root, "onBackButton");
			return window;
		});
		// The event code input (the "other" menu's code button): its input and history tabs; the code box opens the
		// keyboard.
		prefab("codeInput", () =>
		{
			GameObject screen = wired("codeInput", typeof(EventAndFriendCodeInput));
			EventAndFriendCodeInput root = screen.GetComponent<EventAndFriendCodeInput>();
			tabs(root, "tabs_", typeof(UIRadioBtn));
			EventCodeInputScreen input = part(root, "inputPanel_").GetComponent<EventCodeInputScreen>();
			invoking(child(input.gameObject, "inputArea", typeof(UIButton)).GetComponent<UIButton>(), input, "startInput");
			return screen;
		});
		prefab("EventCodeListObject", typeof(EventCodeListObject));
		// The data transfer (the "other" menu's transfer button): its set and enter tabs; the code box opens the keyboard
		// through its entry, whose button enters the code.
		prefab("dataTransfer", () =>
		{
			GameObject screen = wired("dataTransfer", typeof(DataTransfer));
			DataTransfer root = screen.GetComponent<DataTransfer>();
			tabs(root, "tabs_", typeof(UIRadioBtn));
			dataCodeEntry entry = part(root, "dataCodeEntry_").GetComponent<dataCodeEntry>();
			owned(part(entry, "inputButton_").GetComponent<DataEntryInput>(), "owner_", entry);
			invoking(child(entry.gameObject, "enterButton", typeof(UIButton)).GetComponent<UIButton>(), entry, "DataTransferCodeCheck");
			return screen;
		});
	}
}
