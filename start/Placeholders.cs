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

	// The part a wired script's [Serializable] object links, by the field path ("holder_.panel_.bg_").
	static GameObject part(GameObject root, string path)
	{
		return root.transform.Find(path + "Root/" + path).gameObject;
	}

	// Blank children of these names (parts the code finds by name).
	static void named(GameObject parent, params string[] names)
	{
		foreach (string name in names) new GameObject(name).transform.parent = parent.transform;
	}

	// A child holding these scripts, wired.
	static GameObject child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = wired(name, components);
		go.transform.parent = parent.transform;
		return go;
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
			// The map camera looks down at the ground at 45 degrees along the town's diagonal (as PoliticUtil.toGroundPos
			// projects), without perspective (its zoom is the orthographic size).
			PoliticMapCamera mapCamera = root.GetComponentInChildren<PoliticMapCamera>();
			mapCamera.transform.localRotation = Quaternion.Euler(45f, 45f, 0f);
			mapCamera.GetComponent<Camera>().orthographic = true;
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

		// Quest select and map battles: the quest select screen and its list items.
		prefab("questSelectView", () =>
		{
			GameObject view = wired("questSelectView", typeof(QuestSelectView));
			// The cure panel's gauge titles sit on buttons.
			QuestSelectCurePanel cure = view.GetComponentInChildren<QuestSelectCurePanel>();
			foreach (string title in new[] { "bpTitleText_", "animaTitleText_" }) part(cure, title).transform.parent.gameObject.AddComponent<UIButton>();
			// The mini ranking's background is a sprite of a frame a league type.
			part(view, "objectHolder_.miniRankingPanel_.defaultBgPanel_").AddComponent<PackedSprite>();
			return view;
		});
		prefab("questSelectAreaItem", typeof(QuestSelectAreaItem), typeof(UIListItemContainer));
		prefab("questSelectStageItem", typeof(QuestSelectStageItem), typeof(UIListItemContainer));
		prefab("questSelectRaidSearchItem", typeof(QuestSelectRaidSearchItem), typeof(UIListItemContainer));
		prefab("questSelectRaidDifficultyItem", typeof(QuestSelectRaidDifficultyItem), typeof(UIListItemContainer));
		prefab("questSelectCalledRaidItem", typeof(QuestSelectCalledRaidItem), typeof(UIListItemContainer));
		prefab("battleRuleDetailFrame", typeof(BattleRuleBalloonFrame));
		resource("object/material/questMap", () => new Material((Shader)null));
		resource("object/texture/league_panels/battleq_11_001", () => new Texture2D(2, 2));
		prefab("classEmblem", typeof(PvPClassEmblem));
		prefab("questSelectStageItemExpand", typeof(QuestSelectStageItemExpand), typeof(UIListItemContainer));
		prefab("questSelectRaidItemExpand", typeof(QuestSelectRaidItemExpand), typeof(UIListItemContainer));
		prefab("dropIcon", typeof(PackedSprite));
		prefab("dragonSkillIcon", typeof(DragonSkillIcon));
		// An area's stage map (QuestSelectSceneChanger.openStageMap): its map-style stage select and markers.
		Program.Companions[typeof(BattleQuestBgSnapShotObject)] = new[] { typeof(SimpleSprite) };
		resource("object/texture/area_maps/area01_001", () => new Texture2D(2, 2));
		prefab("questSelectStageMapView", typeof(QuestSelectStageMapView));
		prefab("battleQuestSelectHud", typeof(BattleQuestSelectHud));
		prefab("battleQuestSelectLineRender", typeof(LineRenderer));
		prefab("battleQuestSelectMarker", typeof(BattleQuestSelectMarker));
		prefab("battleQuestRewardButton", typeof(QuestSelectRewardButton));

		// The map battle: its HUD.
		prefab("battleHud", () =>
		{
			GameObject hud = wired("battleHud", typeof(HudBattle));
			// The alert's blinking and hiding clips.
			animated(hud.GetComponentInChildren<BattleHudAlertScreenEffect>().gameObject, "battleAlertScreenEffect_anim_active", "battleAlertScreenEffect_anim_hide");
			return hud;
		});
		// The battle's reward machines and crystals (PoliticBuildingManager.createMachineInstance).
		foreach (string machine in new[] { "chr2_004", "bossCrystal", "bldCrystal" }) prefab(machine, () => new GameObject(machine));
		prefab("battleHudParticles", () => new GameObject("battleHudParticles"));
		prefab("gvgBattleMaxAttack", typeof(HudGvgMaxAttackerInfo));
		prefab("IndexPageMarker", typeof(PackedSprite));
		prefab("battleHudDeckItem", typeof(BattleHudDeckItem));
		prefab("damageBalloon", typeof(PoliticDamageBalloon));
		Program.Companions[typeof(HudRentalList)] = new[] { typeof(UIScrollList) };
		prefab("battelRentalWindow", () =>
		{
			GameObject window = wired("battelRentalWindow", typeof(HudRentalSelectView));
			// The helper list's slider sizes it.
			UIScrollList helpers = window.GetComponentInChildren<HudRentalList>().GetComponent<UIScrollList>();
			ScrollListSlider slider = part(helpers, "slider").AddComponent<ScrollListSlider>();
			typeof(ScrollListSlider).GetField("list_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(slider, helpers);
			Program.wire(slider);
			return window;
		});
		// The battle's result screens.
		prefab("battleResult", typeof(BattleResultMain));
		prefab("replayResult", typeof(ReplayResultMain));
		prefab("result_coin", typeof(BattleMedalAnimation), typeof(Animator));
		prefab("dropMonster", typeof(BattleResultDropCharacter));
		prefab("battleRentalPlayerItem", () =>
		{
			GameObject row = wired("battleRentalPlayerItem", typeof(HudRentalWindowItem), typeof(UIListItemContainer));
			// Each helper's icon stands on a sprite.
			foreach (HudRentalListItem item in row.GetComponentsInChildren<HudRentalListItem>()) part(item, "iconRoot_").AddComponent<PackedSprite>();
			return row;
		});
		// A deck's six slots.
		Program.PartCounts["BattleHudDeckItem.emptyIcons_"] = 6;
		Program.PartCounts["BattleHudDeckItem.unitCountPanels_"] = 6;
		Program.PartCounts["BattleHudDeckCardList.cards_"] = 6;
		resource("object/material/monsterImage", () => new Material((Shader)null));
		Program.Companions[typeof(monsterObject)] = new[] { typeof(SimpleSprite) };
	}
}
