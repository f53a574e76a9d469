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

	// Blank children of these names (parts the code finds by name).
	static void named(GameObject parent, params string[] names)
	{
		foreach (string name in names) new GameObject(name).transform.parent = parent.transform;
	}

	// A button that calls the script's method when tapped (as its prefab sets it).
	static void invoking(UIButton button, MonoBehaviour script, string method)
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

	// The tabs of a screen (a GameObject array field): each a tab control (a panel tab or radio button) taking taps.
	static void tabs(Component script, string field, Type control)
	{
		foreach (GameObject tab in (GameObject[])script.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(script))
		{
			tab.AddComponent(control);
			tab.AddComponent<BoxCollider>();
		}
	}

	// A scroll list's slider, sizing the list (ScrollListSlider, as the list's prefab holds it).
	static void slid(UIScrollList list)
	{
		ScrollListSlider slider = part(list, "slider").AddComponent<ScrollListSlider>();
		typeof(ScrollListSlider).GetField("list_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(slider, list);
		Program.wire(slider);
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
		prefab("chatCanvas", () =>
		{
			GameObject canvas = Program.prefab("chatCanvas", typeof(ChatCanvas));
			ChatView view = child(canvas, "chatView", typeof(ChatView), typeof(GesturePanel)).GetComponent<ChatView>();
			part(view, "viewRoot_").AddComponent<BTButton>();
			return canvas;
		});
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
			return view;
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
			slid(part(push, "pushScrollList_").GetComponent<UIScrollList>());
			slid(part(push, "gemScrollList_").GetComponent<UIScrollList>());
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
			slid(part(part(menu.GetComponent<EtceteraTopMenu>(), "viewRoot_").GetComponent<LinkListRoot>(), "scrollList_").GetComponent<UIScrollList>());
			return menu;
		});
		prefab("webViewMenu", typeof(WebViewMenu));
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
	}
}
