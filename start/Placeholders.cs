using System;
using System.Collections.Generic;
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

	// A blank text resource of each language's folder ("object/text/x": a model the map draws), as a file of the
	// resources folder.
	static void text(string path)
	{
		string folder = Environment.GetEnvironmentVariable("UNITY_RESOURCES_PATH");
		foreach (string lang in Configs.supportLanguages_g)
		{
			string file = System.IO.Path.Combine(folder, lang, path + ".bytes");
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
			if (!System.IO.File.Exists(file)) System.IO.File.WriteAllBytes(file, new byte[0]);
		}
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

	// A fade model: an Animation whose default clip (named) is its one clip.
	static GameObject fade(string name)
	{
		GameObject go = Program.prefab(name, typeof(Animation));
		Animation animation = go.GetComponent<Animation>();
		animation.clip = new AnimationClip { name = name };
		animation.AddClip(animation.clip, name);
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
		// The replay statement's button plays its replay (ChatItemBase.replay).
		part(itemBase.optionRoots_[(int)ChatStatement.ChatType.Replay].GetComponent<ChatItem_ReplayObj>(), "replay_").GetComponent<UnityEngine.UI.Button>().onClick.AddPersistentListener(itemBase, "replay");
		// A yell request's gauge and its background are sized by their rect (ChatItem_RequestObj.setup); its yell button
		// gives a yell (ChatItemBase.yell).
		ChatItem_RequestObj request = itemBase.optionRoots_[(int)ChatStatement.ChatType.Request].GetComponent<ChatItem_RequestObj>();
		foreach (string gauge in new[] { "progress_", "progressBg_" }) part(request, gauge).AddComponent<RectTransform>();
		part(request, "yellButton_").GetComponent<UnityEngine.UI.Button>().onClick.AddPersistentListener(itemBase, "yell");
		// A co-op call's button takes the player to its room (ChatItemBase.toCoopBattle).
		part(itemBase.optionRoots_[(int)ChatStatement.ChatType.Coop].GetComponent<ChatItem_CoopObj>(), "battleButton_").GetComponent<UnityEngine.UI.Button>().onClick.AddPersistentListener(itemBase, "toCoopBattle");
		// A raid call's button takes the player to the raid tab (ChatItemBase.toRaidBoss).
		part(itemBase.optionRoots_[(int)ChatStatement.ChatType.RaidBoss].GetComponent<ChatItem_RaidObj>(), "battleButton_").GetComponent<UnityEngine.UI.Button>().onClick.AddPersistentListener(itemBase, "toRaidBoss");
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

	// The objects that a wired script's array field links (parts of its prefab).
	static GameObject[] parts(Component script, string field)
	{
		Array value = (Array)script.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(script);
		GameObject[] objects = new GameObject[value.Length];
		for (int i = 0; i < value.Length; i++) objects[i] = value.GetValue(i) is Component ? ((Component)value.GetValue(i)).gameObject : (GameObject)value.GetValue(i);
		return objects;
	}

	// The tabs of a screen (a GameObject array field): each a tab control (a panel tab or radio button) taking taps, right
	// below the screen's object, one group (as Program.newPart puts radio buttons).
	static void tabs(Component script, string field, Type control)
	{
		foreach (GameObject tab in (GameObject[])script.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(script))
		{
			tab.AddComponent(control);
			tab.AddComponent<BoxCollider>();
			tab.transform.parent = script.transform;
		}
	}

	// A part's link back to the script that holds it (as its prefab links it), instead of a part of its own.
	static void owned(Component part, string field, Component owner)
	{
		System.Reflection.FieldInfo f = part.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		UnityEngine.Object.DestroyImmediate(((Component)f.GetValue(part)).transform.parent.gameObject);
		f.SetValue(part, owner);
	}

	// The object with the collider its control takes taps through.
	static GameObject collider(GameObject go)
	{
		if (go.GetComponent<BoxCollider>() == null) go.AddComponent<BoxCollider>();
		return go;
	}

	// A control that calls a method of a script when tapped (the control's methodToInvoke, set in its prefab).
	static void invokes(GameObject control, MonoBehaviour script, string method)
	{
		AutoSpriteControlBase c = control.GetComponent<AutoSpriteControlBase>();
		c.scriptWithMethodToInvoke = script;
		c.methodToInvoke = method;
	}

	// A monster screen's slot groups (SummonMonsterListPage.groups_, laid out in its prefab): each its id (its place),
	// its slots, of the counts given, and the mask over them.
	static GameObject slotGroups(GameObject page, params int[] slotCounts)
	{
		System.Reflection.FieldInfo groups = typeof(SummonMonsterListPage).GetField("groups_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		Type groupType = groups.FieldType.GetElementType();
		Array array = Array.CreateInstance(groupType, slotCounts.Length);
		for (int i = 0; i < slotCounts.Length; i++)
		{
			object group = Activator.CreateInstance(groupType, true);
			GameObject root = new GameObject("group" + i);
			root.transform.parent = page.transform;
			SummonMonsterScrollItemSlot[] slots = new SummonMonsterScrollItemSlot[slotCounts[i]];
			for (int j = 0; j < slots.Length; j++) slots[j] = collider(child(root, "slot" + j, typeof(SummonMonsterScrollItemSlot))).GetComponent<SummonMonsterScrollItemSlot>();
			groupType.GetField("id_").SetValue(group, i);
			groupType.GetField("slots_").SetValue(group, slots);
			groupType.GetField("dropMaskObj_").SetValue(group, collider(child(root, "mask", typeof(UIButton))));
			array.SetValue(group, i);
		}
		groups.SetValue(page.GetComponent<SummonMonsterListPage>(), array);
		return page;
	}

	// The parts of a serialized class field of a script (a group of parts its prefab links): each component or object
	// field of that class gets its own object below the script's, as a part does; a field of an abstract type holds the
	// one of the given concrete types that fits it.
	static void nested(Component script, string field, params Type[] concretes)
	{
		object group = script.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(script);
		foreach (System.Reflection.FieldInfo f in group.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
		{
			Type type = f.FieldType;
			if (type.IsAbstract) type = Array.Find(concretes, t => f.FieldType.IsAssignableFrom(t));
			if (type == null || (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))) continue;
			GameObject holder = new GameObject(f.Name + "Root");
			holder.transform.parent = script.transform;
			GameObject part = type == typeof(GameObject) ? new GameObject(f.Name) : wired(f.Name, type);
			part.transform.parent = holder.transform;
			f.SetValue(group, type == typeof(GameObject) ? (object)part : part.GetComponent(type));
		}
	}

	// A monster's status view: the parts of its second page, each value on the labelled button of its title.
	static GameObject statusView(GameObject go)
	{
		nested(go.GetComponent<SummonMonsterStatusView>(), "nextPage_");
		foreach (SpriteText text in go.GetComponentsInChildren<SpriteText>())
		{
			if (text.transform.parent != go.transform && text.transform.parent.GetComponent<UIButton>() == null) text.transform.parent.gameObject.AddComponent<UIButton>();
		}
		return go;
	}

	// A status panel whose values each sit on the labelled button of their title (the value's parent).
	static GameObject labelled(GameObject go, Type panel)
	{
		Component script = go.GetComponent(panel);
		foreach (System.Reflection.FieldInfo f in panel.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
		{
			SpriteText text = f.FieldType == typeof(SpriteText) ? f.GetValue(script) as SpriteText : null;
			if (text != null && text.transform.parent.GetComponent<UIButton>() == null) text.transform.parent.gameObject.AddComponent<UIButton>();
		}
		return go;
	}

	// The village hero's motions (PoliticLabor_Hero.MotionName.INDEX), the clips of its model.
	static readonly string[] heroMotions_g = Enum.GetNames(typeof(PoliticLabor_Hero.MotionName.INDEX));

	// An evolution's material slots (itemRoots_): each a button, the first the Mana cost, shown by a utility icon.
	static void evolutionMaterials(MonoBehaviour screen)
	{
		Array roots = (Array)screen.GetType().GetField("itemRoots_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(screen);
		for (int i = 0; i < roots.Length; i++)
		{
			SummonMonsterEvolutionMaterial material = (SummonMonsterEvolutionMaterial)roots.GetValue(i);
			collider(material.gameObject).AddComponent<UIButton>();
			if (i == 0) part(material, "itemRoot_").AddComponent<utilityObject>();
		}
	}

	// A screen's size (the HUD's design resolution), which scroll lists show their rows in.
	static readonly Vector2 listArea_g = new Vector2(1136f, 640f);

	// A dress-up status panel's six parameter lines (HeroEquipmentTextBuilder's titles): each its labelled title button
	// and its value.
	static void statusTexts(HeroDressUpStatusTexts panel)
	{
		System.Reflection.FieldInfo lines = typeof(HeroDressUpStatusTexts).GetField("paramaters_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		HeroDressUpStatusTexts.ParamaterTexts[] texts = new HeroDressUpStatusTexts.ParamaterTexts[6];
		for (int i = 0; i < texts.Length; i++)
		{
			UIButton title = child(panel.gameObject, "title" + i, typeof(UIButton)).GetComponent<UIButton>();
			title.spriteText = child(title.gameObject, "label", typeof(SpriteText)).GetComponent<SpriteText>();
			texts[i] = new HeroDressUpStatusTexts.ParamaterTexts { titleBase_ = title, value_ = child(title.gameObject, "value", typeof(SpriteText)).GetComponent<SpriteText>() };
		}
		lines.SetValue(panel, texts);
	}

	// A screen whose scroll lists show their rows in a screen's area.
	static GameObject viewable(GameObject go)
	{
		foreach (UIScrollList list in go.GetComponentsInChildren<UIScrollList>(true)) list.viewableArea = listArea_g;
		return go;
	}

	// The monster list of the monster screens: its scroll list (with its slider) below the root.
	static GameObject monsterList(string name)
	{
		GameObject root = Program.prefab(name);
		GameObject list = child(root, "list", typeof(SummonMonsterScrollList));
		UIScrollList scroll = list.GetComponent<UIScrollList>();
		Program.wire(scroll);
		// The list's viewable area: the width of a screen, the height of its rows.
		scroll.viewableArea = new Vector2(listArea_g.x, listArea_g.y);
		return root;
	}

	// A ranking row, its sub text on the button that shows its sub title.
	static GameObject rankingItem(RankingListItem item)
	{
		part(item, "subText_").transform.parent = part(item, "subTitleBg_").transform;
		return item.gameObject;
	}

	// A battle chat (BattleChatMain: the lobby's and the raid battle's).
	static GameObject battleChatView(string name)
	{
		GameObject view = wired(name, typeof(BattleChatMain));
		BattleChatMain chat = view.GetComponent<BattleChatMain>();
		// Each chat button sits in a function button (the lobby sets its icon layout).
		foreach (string button in new[] { "chatGreetButton_", "chatBattleButton_", "chatCheerButton_", "chatStampButton_", "chatSettingButton_" }) part(chat, button).transform.parent.gameObject.AddComponent<PoliticHudFuncBtn>();
		// The phrase picker's item (social).
		Program.wire(part(part(chat, "itemSelector_").GetComponent<BattleChatItemSelector>(), "itemPrefab_").AddComponent<BattleChatSelectorItem>());
		return view;
	}

	// A boss's model: the clips of its animation table (boss_animation_01_001), each a frame long, the nodes named below
	// "Scale/position", and a skinned mesh drawn by a material of the given name.
	static GameObject bossModel(string name, string material, params string[] nodes)
	{
		GameObject model = animated(Program.prefab(name), new List<string>(GameServer.Tables.Rows("boss_animation_01_001").Keys).ToArray());
		foreach (AnimationState motion in model.GetComponent<Animation>()) motion.clip.length = Time.fixedDeltaTime;
		named(model, "Scale");
		named(model.transform.Find("Scale").gameObject, "position");
		GameObject position = model.transform.Find("Scale/position").gameObject;
		named(position, nodes);
		Material drawn = new Material((Shader)null);
		drawn.name = name + "_" + material;
		child(position, "mesh", typeof(SkinnedMeshRenderer)).GetComponent<SkinnedMeshRenderer>().sharedMaterials = new[] { drawn };
		return model;
	}

	public static void Register()
	{
		// Scripts that stand beside a part's script on its object.
		Program.Companions[typeof(HudSideGrandMenu)] = new[] { typeof(GesturePanel) };
		Program.Companions[typeof(PoliticMapCamera)] = new[] { typeof(Camera) };
		// A monster's or anima's picture is drawn on the sprite beside it.
		Program.Companions[typeof(monsterObject)] = new[] { typeof(SimpleSprite) };
		// The bare-faced anima's status pages are list items of the hero screen's status list.
		Program.Companions[typeof(HeroSuppinEquipEffectText)] = new[] { typeof(UIListItemContainer) };
		Program.Companions[typeof(HeroSuppinEffectText)] = new[] { typeof(UIListItemContainer) };
		// Array parts the code fills one a button or entry.
		Program.PartCounts["HudSideGrandMenu.btnParents_"] = 13;
		Program.PartCounts["HudSideGrandMenu.newmarks_"] = 13;
		// A deck's six slots on the profile.
		Program.PartCounts["ProfileDeckPanel.deckEmptyIcons_"] = 6;
		// A week of login stamps.
		Program.PartCounts["LoginStampWindow.itemsPos_"] = 7;
		// One bar a preset colour of the time gauge.
		Program.PartCounts["PoliticHudTimeGauge2.progressBars_"] = 2;
		// The monster list's filter: its four labels and the buttons of each row (an "all" button and one a choice).
		Program.PartCounts["SummonMonsterFilterMenu.label_"] = 4;
		Program.PartCounts["SummonMonsterFilterMenu.rareBtn_"] = 6;
		Program.PartCounts["SummonMonsterFilterMenu.levelBtn_"] = 4;
		Program.PartCounts["SummonMonsterFilterMenu.ailementBtn_"] = 5;
		Program.PartCounts["SummonMonsterFilterMenu.potBtn_"] = 3;
		// The lines of a building's parameters (HP, making, storage, how many are held): six at most (a rapid cannon's, a
		// guild building's).
		foreach (string line in new[] { "titleRoots_", "titleTexts_", "mainValueTexts_", "subValueTexts_", "progressRoots_", "curProgressBars_", "nextProgressBars_" }) Program.PartCounts["BuildingParamItem." + line] = 6;

		// The boot.
		EngineLoop.RegisterAsset("jp/object/Prefab/_uScript", () => new GameObject("_uScript"));
		EngineLoop.RegisterAsset("jp/object/prefab/fadePlate", () => Program.prefab("fadePlate", typeof(Sprite)));
		resource("ErrorDialog/mainteMessageWindow", () => Program.wired("mainteMessageWindow", typeof(MainteMessageWindow)));
		prefab("loadingYesNoWindow", typeof(LoadingYesNoWindow));
		prefab("loadingFirstLanguageSettingWindow", typeof(loadingFirstLanguageSettingWindow));
		// Its language and voice buttons' list (LoadingRoot.createLanguageSelectWindow): the list's slider sizes the list.
		prefab("languageSelectWindow", () =>
		{
			GameObject window = wired("languageSelectWindow", typeof(LanguageSelectWindow));
			LanguageSelectWindow script = window.GetComponent<LanguageSelectWindow>();
			set(part(script, "slider_").GetComponent<ScrollListSlider>(), "list_", part(script, "scrollList_").GetComponent<UIScrollList>());
			return viewable(window);
		});
		prefab("languageListItem", typeof(LanguageListItem), typeof(UIListItemContainer));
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
		// The sounds the boot plays from the app's resources: the install's OK (Install), the title's music (Login), the
		// download book's music and page turn (LoadingRoot).
		foreach (string sound in new[] { "nt_sys_000", "nt_bgm_mas_001", "nt_bgm_mas_002", "pageTurn" }) resource("object/audio/" + sound, () => new AudioClip { name = sound });
		// The fonts of each language's font bundle (LoadingRoot.reloadFonts): each a material and its definition text.
		foreach (string lang in Configs.supportLanguages_g)
		{
			string fonts = System.IO.Path.GetFileNameWithoutExtension(Program.fontBundle(lang));
			foreach (string font in new[] { "nestFont", "nestNumberFont", "nestNumberFont_01", "nestNumberFont_02" })
			{
				bundle(fonts, font, () => new Material((Shader)null));
				EngineLoop.RegisterBundleText(fonts, font, string.Empty);
			}
		}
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
		// The side menu opens a unit off its closed place (a closed panel at the open place counts as opened).
		prefab("hud", () =>
		{
			GameObject hud = wired("hud", typeof(HudMain));
			hud.GetComponentInChildren<HudSideGrandMenu>().GetComponent<GesturePanel>().openPosX_ = 1f;
			// The town's info window shows its row in its list's area (a global raid's row has its button).
			viewable(hud.GetComponentsInChildren<PoliticHudBottomInfoWin>(true)[0].gameObject);
			return hud;
		});
		prefab("PoliticBuilding", typeof(PoliticBuilding));
		prefab("buildingAttackRange", typeof(PoliticBuildingAttackRange));
		// A unit's HP gauge: its background and bar are drawn, the bar a button tinted by side.
		prefab("HPGauge", () =>
		{
			GameObject gauge = wired("HPGauge", typeof(PoliticHudHPGauge));
			part(gauge.GetComponent<PoliticHudHPGauge>(), "back_").AddComponent<MeshRenderer>();
			part(gauge.GetComponent<PoliticHudHPGauge>(), "Gauge_").AddComponent<BTButton>();
			return gauge;
		});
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
			// The talking character's model: its animator and animation events under "Scale/Animation" (TalkingMecanimCharacter.setup).
			GameObject scale = new GameObject("Scale");
			scale.transform.parent = part(window.GetComponent<LoginStampWindow>(), "talkingChr_").transform;
			child(scale, "Animation", typeof(Animator), typeof(TalkerAnimEventCaller));
			return window;
		});
		prefab("loginStampItem", typeof(LoginStampItem));
		prefab("itemIcon", typeof(itemObject), typeof(SimpleSprite));
		prefab("loginOneTimeWindow", typeof(LoginOneTimeWindow));
		prefab("loginCampaignStampWindow", typeof(LoginCampaignStampWindow));
		// A later town entry's reports (EditStateInit.report, rentalReport): the defence report (its confirm button, its
		// score on the button of its title) and its rows (their time on the button of its title), the lent monsters' report
		// (its OK on the button of its label, its inbox button), the resources' confirmation (its button) and the talking
		// character they show, its animator under "Scale/Animation".
		prefab("battleReport", () =>
		{
			GameObject window = wired("battleReport", typeof(BattleReport));
			BattleReport report = window.GetComponent<BattleReport>();
			part(report, "trophy_").transform.parent.gameObject.AddComponent<UIButton>();
			invoking(part(report, "button_").GetComponent<UIButton>(), report, "onButton");
			return window;
		});
		prefab("battleReportLog", () =>
		{
			GameObject row = wired("battleReportLog", typeof(BattleReportItem));
			part(row.GetComponent<BattleReportItem>(), "time_").transform.parent.gameObject.AddComponent<UIButton>();
			return row;
		});
		prefab("rentalReport", () =>
		{
			GameObject window = wired("rentalReport", typeof(RentalReport));
			RentalReport report = window.GetComponent<RentalReport>();
			invoking(collider(part(report, "btnLabel_").transform.parent.gameObject).AddComponent<UIButton>(), report, "toBackButton");
			invoking(part(report, "inboxBtn_").GetComponent<UIButton>(), report, "toInbox");
			return window;
		});
		prefab("rewardConfirmation", () =>
		{
			GameObject window = wired("rewardConfirmation", typeof(RewardConfirmation));
			invoking(part(window.GetComponent<RewardConfirmation>(), "button_").GetComponent<UIButton>(), window.GetComponent<RewardConfirmation>(), "onButton");
			return window;
		});
		prefab("talker_01", () =>
		{
			GameObject talker = Program.prefab("talker_01");
			named(talker, "Scale");
			child(talker.transform.Find("Scale").gameObject, "Animation", typeof(Animator), typeof(TalkerAnimEventCaller));
			return talker;
		});
		// The town's stage bundle (PoliticStageBackground): ground, shadow, lawn texture and its mask.
		bundle("map1_001", "map1_001_1", () => new GameObject("map1_001_1"));
		bundle("map1_001", "map1_001_2", () => new GameObject("map1_001_2"));
		bundle("map1_001", "map1_001_3_0001", () => new Texture2D(2, 2) { name = "map1_001_3_0001" });
		bundle("map1_001", "map1_001_3_0001_mask", () => new Texture2D(2, 2) { name = "map1_001_3_0001_mask" });
		// The cloud fade of a map load (PoliticMapLoader): its clip ends at the frame's animation step, so that the load
		// goes on after the frame that started it, as its callers take it (HudView.onCopyMapBtn reads the town shown).
		prefab("Fade_in_low", () => fade("Fade_in_low"));
		prefab("Fade_ont_low", () => fade("Fade_ont_low"));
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
		// The map's preset models (PoliticMap.setPreloadAssets) and the texture its effects are all drawn with.
		foreach (string model in new[] { "bullet100", "target_a_001", "thinking_icon", "bld_mark_upg", "chr2_001_01", "chr2_002_01", "chr2_003_01" }) text("object/text/" + model);
		resource("object/texture/extraEffect", () => new Texture2D(2, 2) { name = "extraEffect" });
		// The HUD's bust of the anima in use (HudGeneric's hero icon, a BustupIcon: its image id and "_05", and the mask).
		foreach (string bust in new[] { "drg1_100_05", "drg1_100_05_mask" }) resource("object/texture/" + bust, () => new Texture2D(2, 2));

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
			return viewable(hud);
		});
		prefab("raidMatchMemberText", typeof(TextMesh), typeof(UIListItemContainer));
		// The window that invites members to a raid just called (its buttons call the guild's, recommended players and
		// friends; its OK closes it into the lobby).
		prefab("battleQuestRaidCallMemberWindow", () =>
		{
			GameObject window = wired("battleQuestRaidCallMemberWindow", typeof(BattleQuestRaidCallMemberWindow));
			BattleQuestRaidCallMemberWindow script = window.GetComponent<BattleQuestRaidCallMemberWindow>();
			invokes(part(script, "callGuildBtn_"), script, "callGuildMember");
			invokes(part(script, "callRecommendBtn_"), script, "callRecommendMember");
			invokes(part(script, "callFriendBtn_"), script, "callFriend");
			invokes(part(script, "ok_"), script, "onCancelWindow");
			return window;
		});
		resource("object/material/questMap", () => new Material((Shader)null));
		resource("object/texture/area_maps/boss01", () => new Texture2D(2, 2));
		prefab("commonWindow_ContentOneButton", typeof(commonWindow_ContentOneButton));
		// The common button and the upgrade window's (a cannon's element button in its information) show their text on
		// their label.
		foreach (string name in new[] { "commonWindowButton", "upgradeWindowButton" }) prefab(name, () =>
		{
			GameObject button = Program.prefab(name, typeof(UIButton));
			button.GetComponent<UIButton>().spriteText = child(button, "label", typeof(SpriteText)).GetComponent<SpriteText>();
			return button;
		});
		prefab("battleChatItem", typeof(BattleChatItem), typeof(UIListItemContainer));
		prefab("matchingChatView", () => battleChatView("matchingChatView"));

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
			// The member list's masks: their edges at the top and bottom of a screen, between which the list shows its
			// rows (GuildMemberList.setViewableArea).
			foreach (string mask in new[] { "selfViewMask_", "otherViewMask_" })
			{
				GuildBgPanel panel = part(part(view.GetComponent<GuildView>(), "memberListView_").GetComponent<GuildMemberList>(), mask).GetComponent<GuildBgPanel>();
				part(panel, "topMaskRoot_").transform.localPosition = new Vector3(0f, listArea_g.y * 0.5f, 0f);
				part(panel, "bottomMaskRoot_").transform.localPosition = new Vector3(0f, -listArea_g.y * 0.5f, 0f);
			}
			return viewable(view);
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
		// A row of the recommended guilds and of a search's.
		prefab("guildListObject", typeof(GuildListObject), typeof(UIListItemContainer));
		// The flag choice of the guild's creation and setting: a row of the list a line of flags, each flag a button.
		prefab("guildFlagSelectView", () =>
		{
			GameObject view = wired("guildFlagSelectView", typeof(GuildFlagSelectView));
			GuildFlagSelectView select = view.GetComponent<GuildFlagSelectView>();
			set(part(select, "slider_").GetComponent<ScrollListSlider>(), "list_", part(select, "scrollList_").GetComponent<UIScrollList>());
			return viewable(view);
		});
		prefab("guildFlagItem", typeof(UIButton), typeof(GuildFlagItem));
		// An applicant accepted, on the player's card.
		prefab("commonWindow_ContentPlayerOneBtn", typeof(commonWindow_ContentPlayerOneBtn));
		// The guild battle and tournament: the loading scene the HUD's buttons push, the petition screen.
		prefab("sceneLoader", typeof(SceneLoader));
		Program.PartCounts["GuildBattlePetitionTop.labels_"] = 19;
		// The petition screen's pages are the panels its tabs bring in (the tournament's tabs take its pages' panels).
		Program.Companions[typeof(GuildBattlePetitionTop)] = new[] { typeof(UIPanel) };
		Program.Companions[typeof(GuildBattlePetitionLog)] = new[] { typeof(UIPanel) };
		prefab("guildBattlePetitionScene", () =>
		{
			GameObject scene = wired("guildBattlePetitionScene", typeof(GuildBattlePetition));
			// Its four tabs are panel tabs, in place of the radio buttons linked (named as its field names them).
			foreach (GameObject linked in parts(scene.GetComponent<GuildBattlePetition>(), "tabs_")) UnityEngine.Object.DestroyImmediate(linked);
			UIRadioBtn[] tabs = new UIRadioBtn[4];
			for (int i = 0; i < tabs.Length; i++) tabs[i] = child(scene, "tabs_" + i, typeof(UIPanelTab)).GetComponent<UIPanelTab>();
			typeof(GuildBattlePetition).GetField("tabs_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(scene.GetComponent<GuildBattlePetition>(), tabs);
			// The top's right side: its first frame holds the entry's buttons (a member's join or not, buttons), the second
			// (while matching) the members entered and the entry's cancel, a button offered to a leader.
			GuildBattlePetitionTop top = part(scene.GetComponent<GuildBattlePetition>(), "topPage_").GetComponent<GuildBattlePetitionTop>();
			foreach (GameObject button in parts(top, "buttonJoin_")) button.AddComponent<UIButton>();
			part(top, "cancel_").AddComponent<UIButton>();
			GameObject[] frames = parts(top, "rightSideFrame_");
			foreach (string entry in new[] { "stateParts_", "buttonJoin_" }) foreach (GameObject button in parts(top, entry)) button.transform.parent.parent = frames[0].transform;
			foreach (string entry in new[] { "buttonMemberSelect_", "buttonBattle_" }) part(top, entry).transform.parent.parent = frames[0].transform;
			foreach (string matching in new[] { "scrollList_", "slider_", "cancel_" }) part(top, matching).transform.parent.parent = frames[1].transform;
			return viewable(scene);
		});
		// The guild battle's tips (the petition's and the top's help): its four tabs, a page each.
		Program.PartCounts["GuildBattleTips.tabs_"] = 4;
		prefab("guildBattleTips", typeof(GuildBattleTips));
		prefab("gvgPetitionTopBanner", typeof(UIButton));
		// A member entered, a row of the petition's list while matching: its background plates are tinted, its monster's
		// icon holds the button a long press opens the monster's detail by.
		prefab("guildMemberSimpleObject", () =>
		{
			GameObject row = wired("guildMemberSimpleObject", typeof(GuildMemberSimpleObject), typeof(UIListItemContainer));
			GuildMemberSimpleObject member = row.GetComponent<GuildMemberSimpleObject>();
			foreach (GameObject plate in parts(member, "bgPlates_")) plate.AddComponent<BTButton>();
			child(part(member, "monsterIconRoot_"), "monsterButton", typeof(UIButton));
			return row;
		});
		// The entry by member select: a member's row a guild member (guildMemberObject), the selected and the guild's
		// counts, the start button.
		Program.PartCounts["commonWindow_ContentGuildBattleMemberSelect.joinMemberValues_"] = 2;
		prefab("commonWindow_ContentGuildBattleMemberSelect", () =>
		{
			GameObject window = wired("commonWindow_ContentGuildBattleMemberSelect", typeof(commonWindow_ContentGuildBattleMemberSelect));
			commonWindow_ContentGuildBattleMemberSelect content = window.GetComponent<commonWindow_ContentGuildBattleMemberSelect>();
			set(part(content, "slider_").GetComponent<ScrollListSlider>(), "list_", part(content, "scrollList_").GetComponent<UIScrollList>());
			return viewable(window);
		});
		// The battle top: the guilds matched, a ship a member.
		prefab("GuildBattleTop", () =>
		{
			GameObject top = wired("GuildBattleTop", typeof(GuildBattleTopMain));
			GuildBattleTopMain main = top.GetComponent<GuildBattleTopMain>();
			// Its reward and detail buttons sit in function buttons (a watcher's top renames the reward one).
			foreach (string button in new[] { "rewardBox_", "detailed_" }) set(part(main, button).transform.parent.gameObject.AddComponent<PoliticHudFuncBtn>(), "button_", part(main, button).GetComponent<UIButton>());
			// Its setting, reward and detail buttons are greyed with their icons.
			foreach (string button in new[] { "homeSetting_", "deckSetting_", "rewardBox_", "detailed_" }) child(part(main, button), "funcIcon", typeof(PackedSprite));
			// The left upper text sits on its background button (a watcher's top sizes it).
			part(main, "leftUpperText_").transform.parent = part(main, "leftUpperBg_").transform;
			return top;
		});
		prefab("guildBattleTopCloud", typeof(GuildBattleTopCloud));
		// A page of five member ships (GuildBattleTopMain's shipNumInPanel), each with its three medals.
		Program.PartCounts["GuildBattleTopShipPanel.ships_"] = 5;
		prefab("guildBattleTopShipPanel", typeof(GuildBattleTopShipPanel));
		prefab("guildBattleTargetShipText", typeof(PackedSprite));
		// The attack's confirmation: the two guild decks (a deck's icons are empty buttons, the mask over a deck used is a
		// button with its text), its anima's status and its answers' labels.
		prefab("animaLegendConfirmWindow", () =>
		{
			GameObject window = wired("animaLegendConfirmWindow", typeof(AnimaLegendConfirmWindow));
			AnimaLegendConfirmWindow confirm = window.GetComponent<AnimaLegendConfirmWindow>();
			foreach (UIButton answer in new[] { confirm.yesBtn_, part(confirm, "noBtn_").GetComponent<UIButton>() }) answer.spriteText = child(answer.gameObject, "label", typeof(SpriteText)).GetComponent<SpriteText>();
			foreach (GameObject mask in parts(confirm, "deckMask_")) mask.AddComponent<UIButton>();
			return window;
		});
		prefab("emptyIconButton", typeof(UIButton));
		// A monster in a guild deck is marked with its deck's colours (the decks' colours 1 and 2, the tournament's 3
		// and 4; the number's colour for the first two and for the others).
		Program.PartCounts["SummonMonsterScrollItem.deckNumberBgColor_"] = 5;
		Program.PartCounts["SummonMonsterScrollItem.deckNumberColor_"] = 2;
		// A ship's window (a member's or an enemy's: its visit, replay and attack); the name, level, unit and experience
		// of each monster it lends sit on their labelled buttons, under the root its status shows with a monster set (rein_).
		prefab("guildBattleTopMiniWindow", () =>
		{
			GameObject window = wired("guildBattleTopMiniWindow", typeof(GuildBattleTopMiniWindow));
			foreach (string status in new[] { "guildReforcementMonsterStatus_", "friendReforcementMonsterStatus_", "defenseMonsterStatus_" })
			{
				labelled(part(window.GetComponent<GuildBattleTopMiniWindow>(), status), typeof(SummonMonsterItemStatusView));
				foreach (string text in new[] { "name_", "level_", "unit_", "exp_" }) part(part(window.GetComponent<GuildBattleTopMiniWindow>(), status), text).transform.parent.parent = part(part(window.GetComponent<GuildBattleTopMiniWindow>(), status), "rein_").transform;
				// Each status's slot takes taps (the monster to lend or borrow).
				GameObject slot = part(part(window.GetComponent<GuildBattleTopMiniWindow>(), status).GetComponent<SummonMonsterItemStatusViewGuidBattle>(), "slot_");
				slot.AddComponent<UIButton>();
				slot.AddComponent<BoxCollider>();
			}
			return window;
		});
		// The battle's result (its result minute): both guilds' stars and battles, the own guild's experience, the rewards.
		prefab("guildBattleResultWindow", typeof(GuildBattleResultWindow));
		// The battle's detail (the top's detail button): its tabs bring in their panels, held by its panel manager: the
		// status (two pages, the experience and the attacks, turned by its gauge's arrows), the log (a row an attack, its
		// replay button), both guilds' member lists (a row a guildMemberObject).
		Program.PartCounts["GuildBattleStatus.statusPages_"] = 2;
		prefab("guildBattleDetailView", () =>
		{
			GameObject view = wired("guildBattleDetailView", typeof(GuildBattleDetailView));
			GuildBattleDetailView detail = view.GetComponent<GuildBattleDetailView>();
			foreach (string[] panel in new[] { new[] { "statusPanel_", "status_" }, new[] { "logPanel_", "log_" }, new[] { "ownGuildListPanel_", "ownGuildList_" }, new[] { "enemyGuildListPanel_", "enemyGuildList_" } })
			{
				part(detail, panel[0]).transform.parent = part(detail, "panelManager_").transform;
				part(detail, panel[1]).transform.parent.parent = part(detail, panel[0]).transform;
				if (panel[1] != "status_") set(part(part(detail, panel[1]).GetComponent<MonoBehaviour>(), "slider_").GetComponent<ScrollListSlider>(), "list_", part(part(detail, panel[1]).GetComponent<MonoBehaviour>(), "scrollList_").GetComponent<UIScrollList>());
			}
			foreach (string tab in new[] { "tab1_", "tab2_", "tab3_", "tab4_" }) part(detail, tab).GetComponent<UIPanelTab>().panelManager = part(detail, "panelManager_").GetComponent<UIPanelManager>();
			GuildBattleStatus status = part(detail, "status_").GetComponent<GuildBattleStatus>();
			part(status, "expStatus_").transform.parent.parent = parts(status, "statusPages_")[0].transform;
			part(status, "battleStatus_").transform.parent.parent = parts(status, "statusPages_")[1].transform;
			indexGauge gauge = part(status, "indexGauge_").GetComponent<indexGauge>();
			invokes(part(gauge, "leftArrow_"), gauge, "pushLeftButton");
			invokes(part(gauge, "rightArrow_"), gauge, "pushRightButton");
			return viewable(view);
		});
		prefab("guildBattleIndividualLogItem", typeof(GuildBattleIndividualLogItem), typeof(UIListItemContainer));
		// A ship's defence slot (the own ship's: its own monster, paid as the maker's defender) and guild slot (another
		// member's: the player's monster lent): a slot for the monster and its status.
		prefab("summonMonsterGuildDefense", () =>
		{
			GameObject page = slotGroups(wired("summonMonsterGuildDefense", typeof(SummonMonsterGuildDefenseUI)), 1);
			labelled(part(page.GetComponent<SummonMonsterGuildDefenseUI>(), "statusView_"), typeof(SummonMonsterItemStatusView));
			return page;
		});
		prefab("summonMonsterGuildReinforcement", () =>
		{
			GameObject page = slotGroups(wired("summonMonsterGuildReinforcement", typeof(SummonMonsterGuildReinforce)), 1);
			labelled(part(page.GetComponent<SummonMonsterGuildReinforce>(), "statusView_"), typeof(SummonMonsterItemStatusView));
			return page;
		});
		prefab("guildTournamentTable", () => viewable(wired("guildTournamentTable", typeof(GuildTournamentTableRoot), typeof(UIPanel))));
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
		prefab("battleHud", () =>
		{
			GameObject hud = wired("battleHud", typeof(HudBattle));
			// The alert's blinking and hiding clips.
			animated(hud.GetComponentInChildren<BattleHudAlertScreenEffect>().gameObject, "battleAlertScreenEffect_anim_active", "battleAlertScreenEffect_anim_hide");
			return hud;
		});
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
			// Its around and top buttons are a radio group of their own (its tabs are the other).
			foreach (string button in new[] { "aroundRankingButton_", "upperRankingButton_" }) part(root.GetComponent<RankingRoot>(), button).GetComponent<UIRadioBtn>().radioGroup = 1;
			return viewable(root);
		});
		prefab("facebookGear", typeof(UIPanel), typeof(FacebookGear));
		prefab("facebookList", typeof(UIPanel), typeof(FacebookFriendList));
		prefab("subMenuPanel", typeof(SubMenu));
		prefab("subMenuButton", typeof(SubMenuButton));
		prefab("gvgRankingBanner", typeof(GvGRankingBanner));
		// A row of the ranking's pool, off until the ranking turns it on as it fills it (RankingRoot.setScrollListItem).
		prefab("rankingObject", () => { GameObject row = rankingItem(wired("rankingObject", typeof(RankingListItem), typeof(UIListItemContainer)).GetComponent<RankingListItem>()); row.SetActive(false); return row; });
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
		// The tours (HudBldgEventMenu.toTourHud, from the monster sender): the tour top and its manager.
		prefab("tourTop", typeof(TourHud));
		prefab("tourManager", typeof(TourManager));
		prefab("resourceTourListWindow", () =>
		{
			GameObject window = wired("resourceTourListWindow", typeof(ResourceTourListWindow));
			ResourceTourListWindow root = window.GetComponent<ResourceTourListWindow>();
			set(part(root, "slider_").GetComponent<ScrollListSlider>(), "list_", part(root, "scrollList_").GetComponent<UIScrollList>());
			return viewable(window);
		});
		prefab("resourceTour", () =>
		{
			GameObject row = wired("resourceTour", typeof(ResourceTour), typeof(UIListItemContainer));
			part(row.GetComponent<ResourceTour>(), "recommendLabel_").transform.parent.gameObject.AddComponent<UIButton>();
			return row;
		});
		// The party's choice: its decide and remove-all buttons call the screen.
		prefab("summonMonsterTour", () =>
		{
			GameObject page = wired("summonMonsterTour", typeof(SummonMonsterTour));
			SummonMonsterTour script = page.GetComponent<SummonMonsterTour>();
			invokes(part(script, "touristDecideBtn_"), script, "toTouristDecideBtn");
			invokes(part(script, "removeAllBtn_"), script, "toRemoveAllBtn");
			return page;
		});
		// The tour's confirmation and the tour under way: a party of six, the story tour's four rewards.
		foreach (string icons in new[] { "TourConfirmWindow.icons_", "TourConfirmWindow.recommendIcons_", "TouringWindow.icons_", "TouringWindow.recommendIcons_" }) Program.PartCounts[icons] = 6;
		foreach (string reward in new[] { "mask_", "storyTourRewardRankLabel_", "storyTourRewardItemIcon_", "storyTourRewardItemAmount_" }) Program.PartCounts["TourConfirmWindow." + reward] = 4;
		prefab("tourConfirmWindow", () =>
		{
			GameObject window = wired("tourConfirmWindow", typeof(TourConfirmWindow));
			// The party's and the reward's labels sit on their buttons.
			foreach (string label in new[] { "touristsLabel_", "rewardLabel_" }) part(window.GetComponent<TourConfirmWindow>(), label).transform.parent.gameObject.AddComponent<UIButton>();
			return window;
		});
		prefab("touringWindow", typeof(TouringWindow));
		// The story tours' list (the tour top's story button): four tabs (N, R, SR, SSR), each its list and the list's
		// slider (the script sizes its arrays of four), the lists of the tabs not shown put aside off the screen; the
		// list's row.
		foreach (string four in new[] { "tabBtn_", "tabBtnText_", "scrollList_", "slider_" }) Program.PartCounts["StoryTourListWindow." + four] = 4;
		prefab("storyTourListWindow", () =>
		{
			GameObject window = Program.prefab("storyTourListWindow", typeof(StoryTourListWindow));
			StoryTourListWindow root = window.GetComponent<StoryTourListWindow>();
			foreach (string four in new[] { "tabBtn_", "tabBtnText_", "scrollList_", "slider_" }) set(root, four, null);
			Program.wire(root);
			for (int i = 0; i < 4; i++) set(parts(root, "slider_")[i].GetComponent<ScrollListSlider>(), "list_", parts(root, "scrollList_")[i].GetComponent<UIScrollList>());
			part(root, "disactivePos_").transform.localPosition = new Vector3(listArea_g.x * 4f, 0f, 0f);
			return viewable(window);
		});
		prefab("storyTourMission", typeof(StoryTour), typeof(UIListItemContainer));
		// The tours' reward detail (a story tour's reward button, the touring window's reward button): the story tour's four
		// rank rewards; its OK's text sits on its button, which closes it.
		foreach (string reward in new[] { "mask_", "storyTourRewardRankLabel_", "storyTourRewardItemIcon_", "storyTourRewardItemAmount_" }) Program.PartCounts["TourRewardDetailWindow." + reward] = 4;
		prefab("tourRewardDetailWindow", () =>
		{
			GameObject window = wired("tourRewardDetailWindow", typeof(TourRewardDetailWindow));
			TourRewardDetailWindow detail = window.GetComponent<TourRewardDetailWindow>();
			invoking(part(detail, "okBtnText_").transform.parent.gameObject.AddComponent<UIButton>(), detail, "toOkButton");
			return window;
		});
		// The tour's result (the receive button of a tour that has ended): a party of six with their levels, six resource
		// rewards, the story tour's four; its labels sit on their buttons; the rank plate it loads, its four ranks and
		// the S rank's light.
		foreach (string six in new[] { "monsterIcons_", "recommendIcons_", "resourceTourRewardIcons_", "resourceTourRewardAmount_", "levelUpIcon_", "levelText_", "expGaugeBg_", "expGauge_", "expBg_" }) Program.PartCounts["TourResultWindow." + six] = 6;
		foreach (string reward in new[] { "mask_", "storyTourRewardRankLabel_", "storyTourRewardItemIcon_", "storyTourRewardItemAmount_" }) Program.PartCounts["TourResultWindow." + reward] = 4;
		prefab("tourResultWindow", typeof(TourResultWindow));
		prefab("tourRankResult", () =>
		{
			GameObject plate = wired("tourRankResult", typeof(UIButton));
			GameObject ranks = new GameObject("rank");
			ranks.transform.parent = plate.transform;
			foreach (string rank in new[] { "rankC", "rankB", "rankA", "rankS" }) child(ranks, rank, typeof(UIButton));
			child(plate, "lightForS", typeof(UIButton));
			return plate;
		});
		// The mini ranking (the quest select's PvP tab): its screen and the rows of its lists.
		prefab("miniRankingRoot", () =>
		{
			GameObject root = wired("miniRankingRoot", typeof(MiniRankingRoot));
			MiniRankingRoot script = root.GetComponent<MiniRankingRoot>();
			set(part(script, "scrollListSlider_").GetComponent<ScrollListSlider>(), "list_", part(script, "scrollList_").GetComponent<UIScrollList>());
			// The past ranking's two tabs, a radio group of their own, sit in its detail buttons' object.
			foreach (string tab in new[] { "oldRank_", "oldReplay_" }) part(script, tab).transform.parent = part(script, "oldDetailButtons_").transform;
			// The list's heights (with the own row inside the list or pinned above it): the screen's, as its other lists'.
			foreach (string layout in new[] { "outTopObjectList_", "inTopObjectList_" })
			{
				object pos = typeof(MiniRankingRoot).GetField(layout, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(script);
				pos.GetType().GetField("listSize_").SetValue(pos, listArea_g.y);
			}
			return viewable(root);
		});
		prefab("miniRankingObject", typeof(MiniRankingListItem), typeof(UIListItemContainer));

		// Editing the own town (PoliticMapEdit): the chips under a building being placed or moved (GroupFocus).
		EngineLoop.RegisterBundleText(System.IO.Path.GetFileNameWithoutExtension(SceneResources.globalAssetFileName_g), "building_cursor", string.Empty);
		// The upgrade's confirmation, a question (its yes button, which holds the yes text, answers "yes"), and the gem
		// payment's.
		prefab("commonWindow_ContentUpgrade", typeof(commonWindow_ContentPowerupBuilding));
		// Its picture of a grade (the grade row's mapImage) and the mask, in its building's bundle (buildingAssets).
		foreach (object grade in GameServer.Tables.Rows("building_grade").Values)
		{
			object image;
			if (!((Dictionary<string, object>)grade).TryGetValue("mapImage", out image)) continue;
			Dictionary<string, object> assets = GameServer.Tables.Row("buildingAssets", ((string)image).Substring(0, ((string)image).LastIndexOf('_')));
			if (assets == null) continue;
			foreach (string picture in new[] { "_0000_1_3", "_0000_1_3_mask" }) bundle((string)assets["fileGroup"], image + picture, () => new Texture2D(2, 2));
		}
		// The grade a job needs (a grade 1 monster sender's tour, a shop row the nest's grade holds back); its OK closes it.
		prefab("commonWindow_ContentBuildingEmptyLv", typeof(commonWindow_ContentBuildingEmptyLv));
		// The bar that tells what a finish or removal gave.
		prefab("hudInfobar", typeof(PoliticHudInfobar));
		// What a finish, removal or harvest gave, rising from the building.
		prefab("reclaimReward", typeof(PoliticHudReclaimRewardObj));
		prefab("commonWindow_ContentYesNo", () =>
		{
			GameObject window = wired("commonWindow_ContentYesNo", typeof(commonWindow_ContentYesNo));
			commonWindow_ContentYesNo content = window.GetComponent<commonWindow_ContentYesNo>();
			// Each answer's text sits on its button (no, then yes), named by the answer.
			UIButton no = part(content, "buttonText_").transform.parent.gameObject.AddComponent<UIButton>(), yes = part(content, "buttonText2_").transform.parent.gameObject.AddComponent<UIButton>();
			no.name = "noButton_";
			yes.name = "yesButton_";
			invoking(no, content, "returnNoHash");
			invoking(yes, content, "returnYesHash");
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
			return viewable(root);
		});
		prefab("inboxObject", typeof(InboxObject), typeof(UIListItemContainer));
		prefab("inboxDetail", typeof(InboxDetail));
		// The inbox's category receive (ItemReceivePanel.showCategoryList): a button a category, in InboxReceiveCategory's order.
		Program.PartCounts["inboxCategoryReceiveMenu.buttons"] = 6;
		prefab("inboxCategoryReceiveMenu", typeof(inboxCategoryReceiveMenu));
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
		prefab("friendListRoot", () =>
		{
			GameObject root = wired("friendListRoot", typeof(FriendListRoot));
			// The ID box opens the keyboard.
			invoking(child(root, "idInputArea", typeof(UIButton)).GetComponent<UIButton>(), root.GetComponent<FriendListRoot>(), "idInput");
			// Its tabs are panel tabs (in place of the radio buttons linked), each bringing in its list's panel, one at a time
			// (the friends' first).
			FriendListRoot script = root.GetComponent<FriendListRoot>();
			UIPanelManager lists = child(root, "lists", typeof(UIPanelManager)).GetComponent<UIPanelManager>();
			foreach (string[] tab in new[] { new[] { "friendButton_", "friendList_" }, new[] { "sendingButton_", "sendList_" }, new[] { "receivingButton_", "receivingList_" } })
			{
				UnityEngine.Object.DestroyImmediate(part(script, tab[0]));
				UIPanelTab panelTab = child(root, tab[0], typeof(UIPanelTab)).GetComponent<UIPanelTab>();
				set(script, tab[0], panelTab);
				panelTab.panelManager = lists;
				panelTab.panel = part(script, tab[1]).transform.parent.gameObject.AddComponent<UIPanel>();
				panelTab.panel.transform.parent = lists.transform;
			}
			lists.initialPanel = part(script, "friendList_").transform.parent.GetComponent<UIPanel>();
			return viewable(root);
		});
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
		// A friend's removal: the player's card and its answers, the buttons "yes" and "no"; a notice of text alone.
		prefab("commonWindow_ContentPlayerTwoBtn", () =>
		{
			GameObject window = wired("commonWindow_ContentPlayerTwoBtn", typeof(commonWindow_ContentPlayerTwoBtn));
			foreach (string answer in new[] { "yes", "no" }) invoking(child(window, answer, typeof(BTButton)).GetComponent<BTButton>(), window.GetComponent<commonWindow_ContentPlayerTwoBtn>(), answer == "yes" ? "returnYesHash" : "returnNoHash");
			return window;
		});
		prefab("commonWindow_ContentText", typeof(commonWindow_ContentBase));
		prefab("mypageRoot", typeof(MypageRoot));
		// A profile's window: its full-screen panel closes it.
		prefab("profileWindow", () =>
		{
			GameObject window = wired("profileWindow", typeof(ProfileWindow));
			invokes(part(window.GetComponent<ProfileWindow>(), "panel_"), window.GetComponent<ProfileWindow>(), "onBackButton");
			return window;
		});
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
			// The deck panel's slots: each drawn, a button that opens its monster's detail.
			foreach (GameObject slot in parts(part(profile, "deckPanel_").GetComponent<ProfileDeckPanel>(), "deckEmptyIcons_"))
			{
				slot.AddComponent<MeshRenderer>();
				collider(slot).AddComponent<UIButton>();
				slot.AddComponent<summonToDetailButton>();
			}
			return root;
		});
		prefab("profilePointPanel", typeof(ProfilePointPanel));
		// The PvP record's five rows (ProfilePvpPanel): two on the left (the current and best points), three on the right.
		prefab("profilePvPPointPanel", () =>
		{
			GameObject panel = wired("profilePvPPointPanel", typeof(ProfilePointPanel));
			ProfilePointPanel record = panel.GetComponent<ProfilePointPanel>();
			GameObject[] labels = parts(record, "leftLabel_"), values = parts(record, "leftValue_");
			set(record, "leftLabel_", new[] { labels[0].GetComponent<BTButton>(), labels[1].GetComponent<BTButton>() });
			set(record, "leftValue_", new[] { values[0].GetComponent<SpriteText>(), values[1].GetComponent<SpriteText>() });
			foreach (GameObject third in new[] { labels[2], values[2] }) UnityEngine.Object.DestroyImmediate(third);
			return panel;
		});
		// The profile's achievements panel: a pair of rows, each an achievement reached.
		prefab("miniMissionPair", typeof(miniMissionPair));
		prefab("miniachievementItem", typeof(AchievementItem));

		// The shop (HudPolitic.toShop): its top menu and category tiles, the category screen (ShopRoot).
		prefab("shopTopMenu", typeof(ShopTopMenu));
		prefab("shopTopMenuOnSale", () => new GameObject("shopTopMenuOnSale"));
		prefab("multiMenuPage", typeof(MultiMenuPage), typeof(UIListItemContainer));
		prefab("shopMenuItem", () =>
		{
			ShopTopMenuItem item = wired("shopMenuItem", typeof(ShopTopMenuItem)).GetComponent<ShopTopMenuItem>();
			child(part(item, "monsterCountText_"), "monsterCountButton", typeof(BTButton));
			child(item.Button.gameObject, "button", typeof(BTButton));
			// The new count shows on the new icon (hidden with it).
			part(item, "newIconValue_").transform.parent.parent = part(item, "newIconObj_").transform;
			return item.gameObject;
		});
		prefab("shopRoot", () => viewable(wired("shopRoot", typeof(ShopRoot))));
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
		// The building pictures' atlas (buildingImageUvCache): its material, the gold maker's and monster sender's pictures.
		resource("object/material/buildingImage", () => new Material((Shader)null));
		resource("object/texture/buildingImages/bld1_010_01", () => new Texture2D(2, 2));
		resource("object/texture/buildingImages/bld1_017_01", () => new Texture2D(2, 2));
		prefab("shopFillingDefense", typeof(ShopItemObjFillingProducts));
		prefab("shopFillingDecorates", typeof(ShopItemObjFillingDecorates));
		// The shop's windows (the gem price's confirmation is the town editing's, above): its two-way form (the friend
		// slots'), the call to buy gems, the mini shop and its gem buttons.
		prefab("commonWindow_ContentUseGem2Way", typeof(commonWindow_ContentUseGem2Way));
		prefab("commonWindow_ContentBuyGem", typeof(commonWindow_ContentBuyGem));
		prefab("commonWindow_ContentMiniShop", () => viewable(wired("commonWindow_ContentMiniShop", typeof(commonWindow_ContentMiniShop))));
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
			return viewable(screen);
		});
		prefab("pushOrGemSettingListItem", typeof(PushOrGemSettingListItem), typeof(UIListItemContainer));
		// The announcements (HudPolitic's announcement button, the town entry): their web page.
		prefab("announceRoot", typeof(Infomation));
		// The "other" menu (HudSideGrandMenu's "other"): its twelve buttons and their labels, a link list's row.
		Program.PartCounts["EtceteraTopMenu.buttons_"] = 12;
		Program.PartCounts["EtceteraTopMenu.buttonText_"] = 12;
		prefab("EtcTopMenu", () =>
		{
			GameObject menu = wired("EtcTopMenu", typeof(EtceteraTopMenu));
			listSlider(part(menu.GetComponent<EtceteraTopMenu>(), "viewRoot_").GetComponent<LinkListRoot>(), "scrollList_");
			return menu;
		});
		prefab("linkListItem", typeof(LinkListItem), typeof(UIListItemContainer));
		prefab("webViewMenu", typeof(WebViewMenu));
		// The SNS screen (the "other" menu's SNS button): its account register tab, chosen, and its panel, the first of the
		// screen's panels (the facebook panels it loads are dismissed).
		prefab("snsConnect", () =>
		{
			GameObject screen = wired("snsConnect", typeof(SnsConnect));
			SnsConnect root = screen.GetComponent<SnsConnect>();
			UIPanelTab tab = part(root, "accountRegister_").GetComponent<UIPanelTab>();
			tab.panel = child(part(root, "panelsObject_"), "accountRegister", typeof(UIPanel), typeof(accountRegister)).GetComponent<UIPanel>();
			part(root, "panelsObject_").AddComponent<UIPanelManager>().initialPanel = tab.panel;
			tab.Value = true;
			return viewable(screen);
		});
		prefab("facebookGear", typeof(UIPanel), typeof(FacebookGear));
		prefab("facebookList", typeof(UIPanel), typeof(FacebookFriendList));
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
				invokes(radio, root, "select");
			}
			invoking(part(root, "dicede_").GetComponent<UIButton>(), root, "toDeside");
			return window;
		});
		// The inquiry (the "other" menu's last button): five entries to send, each a toggle whose label holds its value's
		// text, checked until a tap unchecks it (its states "check" and "uncheck", as checkEntry reads them); its yes and
		// back buttons.
		Program.PartCounts["EtcInquiryWindow.toggles_"] = 5;
		prefab("EtcInquiryWindow", () =>
		{
			GameObject window = wired("EtcInquiryWindow", typeof(EtcInquiryWindow));
			EtcInquiryWindow root = window.GetComponent<EtcInquiryWindow>();
			foreach (GameObject toggle in parts(root, "toggles_"))
			{
				UIStateToggleBtn button = toggle.GetComponent<UIStateToggleBtn>();
				button.states = new[] { "check", "uncheck" };
				invokes(toggle, root, "onToggle");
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
			return viewable(screen);
		});
		prefab("EventCodeListObject", typeof(EventCodeListObject));
		// The coin history (the "other" menu's coin button, CoinConfirm): its list, a HistoryObj row a gem log entry.
		prefab("coinConfirm", () => viewable(wired("coinConfirm", typeof(CoinConfirm))));
		prefab("historyObj", typeof(HistoryObj), typeof(UIListItemContainer));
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
		// The monster screens (the monsters job): the monster menu and its pages and tiles.
		prefab("charaTopMenu", typeof(CharaTopMenu));
		prefab("charaMenuItem", () =>
		{
			ShopTopMenuItem item = wired("charaMenuItem", typeof(ShopTopMenuItem)).GetComponent<ShopTopMenuItem>();
			child(part(item, "monsterCountText_"), "monsterCountButton", typeof(BTButton));
			child(item.Button.gameObject, "button", typeof(BTButton));
			return item.gameObject;
		});
		// The monster list and slots the monster screens share (SummonMonsterListPage).
		prefab("IndexPageMarker", typeof(PackedSprite));
		prefab("summonMonsterList", () => monsterList("summonMonsterList"));
		prefab("summonMonsterListEx", () => monsterList("summonMonsterListEx"));
		prefab("monsterListContainer", typeof(SummonMonsterScrollContainer));
		prefab("summonMonsterScrollItem", () => collider(wired("summonMonsterScrollItem", typeof(SummonMonsterScrollItem), typeof(summonToDetailButton))));
		prefab("summonMonsterEmptyBg", () => new GameObject("summonMonsterEmptyBg"));
		prefab("summonMonsterItemMenu", () =>
		{
			GameObject menu = wired("summonMonsterItemMenu", typeof(SummonMonsterItemMenu));
			SummonMonsterItemMenu script = menu.GetComponent<SummonMonsterItemMenu>();
			named(part(script, "arrowPos_"), "upper", "center", "lower");
			invokes(part(script, "button_"), script, "pressButton");
			invokes(part(script, "outerCollider_"), script, "pressOutMenu");
			return menu;
		});
		prefab("summonMonsterDragIcon", () => collider(wired("summonMonsterDragIcon", typeof(SummonMonsterDragItem), typeof(UIButton))));
		prefab("summonMonsterSortMenu", () =>
		{
			GameObject menu = wired("summonMonsterSortMenu", typeof(SummonMonsterSortMenu));
			GameObject row = part(menu.GetComponent<SummonMonsterSortMenu>(), "buttonContainer_");
			child(row, "left", typeof(UIStateToggleBtn));
			child(row, "right", typeof(UIStateToggleBtn));
			return menu;
		});
		prefab("marker", typeof(PackedSprite));
		prefab("summonMonsterDeckEdit", () =>
		{
			// Its decks' list shows them in a screen's area (their slots' pictures give them their sizes).
			GameObject page = viewable(wired("summonMonsterDeckEdit", typeof(SummonMonsterDeckEdit)));
			// The deck's name on the config window: its label and the button that starts the input.
			GameObject name = part(part(page.GetComponent<SummonMonsterDeckEdit>(), "customWindow_").GetComponent<SummonMonsterDeckConfigWindow>(), "nameMesh_");
			child(name, "label", typeof(SpriteText));
			collider(child(name, "input", typeof(UIButton)));
			return page;
		});
		// A deck's slots: six monster slots, the mask over them and the place of the anima slot.
		prefab("summonMonsterDeckEditSlots", () =>
		{
			GameObject slots = Program.prefab("summonMonsterDeckEditSlots", typeof(UIListItemContainer));
			for (int i = 0; i < summonMonsterCache.deckSlotMax; i++) collider(child(slots, "slot" + i, typeof(SummonMonsterScrollItemSlot)));
			collider(child(slots, "deckSlotMask", typeof(UIButton)));
			named(slots, "animaSlotPos");
			return slots;
		});
		prefab("animaSlotBtn", () => collider(wired("animaSlotBtn", typeof(AnimaSlotBtn))));
		// The anima slot's window: the animas' list and the skill set view of the one chosen.
		prefab("animaSelectInDeckWindow", () => viewable(wired("animaSelectInDeckWindow", typeof(AnimaSelectInDeckWindow))));
		// The village hero of the magic maker (PoliticLabor_Hero): its map model, its motions' clips each a frame long (its
		// walk's turn runs by the motion's frames).
		prefab("drg1_000", () =>
		{
			GameObject hero = animated(Program.prefab("drg1_000"), heroMotions_g);
			foreach (AnimationState motion in hero.GetComponent<Animation>()) motion.clip.length = Time.fixedDeltaTime;
			return hero;
		});
		prefab("presentBalloon", () => new GameObject("presentBalloon"));
		// The monster maker's power-up and evolution scene on the map (EditStateMons): the platforms and their shadow, the
		// backdrop plane's material.
		foreach (string model in new[] { "PowPlatform", "EvoPlatform", "shd" }) text("object/text/" + model);
		resource("object/material/powerupPlaneMat", () => new Material((Shader)null));
		// The power-up: a base slot and five material slots, its confirmation and its result.
		prefab("summonMonsterPowerup", () =>
		{
			GameObject page = slotGroups(wired("summonMonsterPowerup", typeof(SummonMonsterPowerup)), 1, 5);
			labelled(part(page.GetComponent<SummonMonsterPowerup>(), "targetStatusView_"), typeof(SummonMonsterItemStatusView));
			return page;
		});
		prefab("summonMonsterPowerupConfirmation", typeof(SummonMonsterPowerupPredictionView));
		prefab("summonPowerupEffect", () =>
		{
			GameObject effect = wired("summonPowerupEffect", typeof(SummonPowerupEffect));
			// A tap on the mask skips the effect.
			invokes(collider(part(effect.GetComponent<SummonPowerupEffect>(), "skipMask_")), effect.GetComponent<SummonPowerupEffect>(), "skipEffect");
			return effect;
		});
		prefab("summonPowerupEffGauge", () => { GameObject gauge = Program.prefab("summonPowerupEffGauge"); child(gauge, "bar", typeof(BTProgressBar)); return gauge; });
		prefab("summonPowerupEffLevelUp", typeof(SummonMonsterEffFont));
		prefab("summonPowerupEffUnit", typeof(SummonMonsterEffFont));
		prefab("summonPowerupResult", () =>
		{
			GameObject result = wired("summonPowerupResult", typeof(SummonPowerupResult));
			// "Next power-up" goes on with the new base, "to the top" ends the power-up.
			invokes(part(result.GetComponent<SummonPowerupResult>(), "backBtn_"), result.GetComponent<SummonPowerupResult>(), "toContinue");
			invokes(part(result.GetComponent<SummonPowerupResult>(), "topBtn_"), result.GetComponent<SummonPowerupResult>(), "toFinish");
			return result;
		});
		// The monster maker's defender (its menu's reinforcement): a slot for the defender and its status.
		prefab("summonMonsterDefense", () =>
		{
			GameObject page = slotGroups(wired("summonMonsterDefense", typeof(SummonMonsterDefenseUI)), 1);
			labelled(part(page.GetComponent<SummonMonsterDefenseUI>(), "statusView_"), typeof(SummonMonsterItemStatusView));
			return page;
		});
		// The evolution: a base slot, its confirmation (the base and evolved statuses), its effect and result.
		prefab("summonMonsterEvolution", () =>
		{
			GameObject page = slotGroups(wired("summonMonsterEvolution", typeof(SummonMonsterEvolution)), 1);
			labelled(part(page.GetComponent<SummonMonsterEvolution>(), "targetStatusView_"), typeof(SummonMonsterItemStatusView));
			evolutionMaterials(page.GetComponent<SummonMonsterEvolution>());
			return page;
		});
		prefab("summonMonsterEvolutionConfirmation", () =>
		{
			GameObject window = wired("summonMonsterEvolutionConfirmation", typeof(SummonMonsterEvolutionConfirmation));
			evolutionMaterials(window.GetComponent<SummonMonsterEvolutionConfirmation>());
			return window;
		});
		prefab("summonEvolutionStatus", () => statusView(wired("summonEvolutionStatus", typeof(SummonMonsterEvolutionStatusView), typeof(SummonMonsterStatusView))));
		prefab("itemIconStatus", typeof(ItemIObjectStatus));
		prefab("summonEvoEffect", () =>
		{
			GameObject effect = wired("summonEvoEffect", typeof(SummonEvolutionEffect));
			invokes(collider(part(effect.GetComponent<SummonEvolutionEffect>(), "skipMask_")), effect.GetComponent<SummonEvolutionEffect>(), "skipEffect");
			return effect;
		});
		prefab("summonEvolutionEffEvo", () => new GameObject("summonEvolutionEffEvo"));
		prefab("summonEvoResult", typeof(SummonEvoResult));
		// The sale: ten slots of monsters to sell (the window that confirms the gold is the town editing's).
		prefab("summonMonsterSell", () =>
		{
			GameObject page = slotGroups(wired("summonMonsterSell", typeof(SummonMonsterSell)), 10);
			labelled(part(page.GetComponent<SummonMonsterSell>(), "calcView_"), typeof(SummonMonsterSellCalcView));
			return page;
		});
		// The window of a full monster box (HudSideGrandMenu.openCharaCapOverWnd): its count on the "countBG" plate and
		// its red and blue buttons (sell, add space, power-up).
		prefab("commonWindow_ContentUmptyButton", () =>
		{
			GameObject window = wired("commonWindow_ContentUmptyButton", typeof(commonWindow_ContentUmptyButton));
			named(window, "countBG");
			return window;
		});
		prefab("commonWindowRedButton", typeof(UIButton));
		prefab("commonWindowBlueButton", typeof(UIButton));
		// The base materials of the monster and item picture atlases (monsterObjectUvCache, itemObjectUvCache), which a
		// picture not in the atlas is drawn with.
		resource("object/material/monsterImage", () => new Material((Shader)null));
		resource("object/material/itemImage", () => new Material((Shader)null));
		// The atlases' pictures: each monster row's image id, each item row's icon.
		foreach (object row in GameServer.Tables.Rows("monster").Values)
		{
			object image;
			if (((Dictionary<string, object>)row).TryGetValue("imageId", out image)) resource("object/texture/monsterImages/" + image, () => new Texture2D(2, 2));
		}
		foreach (object row in GameServer.Tables.Rows("item").Values) resource("object/texture/itemImages/" + ((Dictionary<string, object>)row)["iconName"], () => new Texture2D(2, 2));
		// Each monster's bundle (the file group of its map image, characterAssets): the map's model and texture
		// (PoliticCharacterLoader), the detail's and the effect's pictures with their masks (LoadMonsterImage).
		foreach (KeyValuePair<string, object> image in GameServer.Tables.Rows("characterAssets"))
		{
			string group = (string)((Dictionary<string, object>)image.Value)["fileGroup"];
			EngineLoop.RegisterBundleText(group, image.Key + ".lannoria", string.Empty);
			foreach (string picture in new[] { "", "_02", "_02_mask", "_04", "_04_mask" })
			{
				string name = image.Key + picture;
				bundle(group, name, () => new Texture2D(2, 2) { name = name });
			}
		}
		// The legend monster maker's picture in the shop's production list.
		resource("object/texture/buildingImages/bld1_070_01", () => new Texture2D(2, 2));
		// The legend monster maker's pages (evolution, power-up) and their rows.
		prefab("summonMonsterLegendPage", () => viewable(wired("summonMonsterLegendPage", typeof(SummonMonsterLegendPage))));
		// A row's level and unit each sit on the labelled button of their title.
		prefab("summonMonsterLegendItem_Evolution", () => labelled(wired("summonMonsterLegendItem_Evolution", typeof(SummonMonsterLegendItem_EvolItem), typeof(UIListItemContainer)), typeof(SummonMonsterLegendItem)));
		prefab("summonMonsterLegendItem_Powerup", () => labelled(wired("summonMonsterLegendItem_Powerup", typeof(SummonMonsterLegendItem_PowerupItem), typeof(UIListItemContainer)), typeof(SummonMonsterLegendItem)));
		// A legend evolution's confirmation (the base and legend statuses; its yes evolves, its no backs out), its effect
		// (the effect's root with the monster's planes and the item slots) and result.
		prefab("summonMonsterLegendEvolutionConfirmation", () =>
		{
			GameObject window = wired("summonMonsterLegendEvolutionConfirmation", typeof(SummonMonsterLegendEvolConfirmation));
			SummonMonsterLegendEvolConfirmation script = window.GetComponent<SummonMonsterLegendEvolConfirmation>();
			invokes(part(script, "yesBtn_"), script, "toEvolution");
			invokes(part(script, "noBtn_"), script, "onBackButton");
			return window;
		});
		prefab("summonEvolutionLegendStatus", () => statusView(wired("summonEvolutionLegendStatus", typeof(SummonMonsterEvolutionStatusView), typeof(SummonMonsterStatusView))));
		prefab("summonLegendEvoEffect", typeof(SummonMonsterLegendEvolEffect));
		prefab("Legend_Revolution", () =>
		{
			GameObject root = wired("Legend_Revolution", typeof(SummonMonsterLegendEvolEffectRoot));
			// Each of the monster's planes is drawn by a material of its own renderer.
			foreach (GameObject plane in parts(root.GetComponent<SummonMonsterLegendEvolEffectRoot>(), "chrPlanes_")) plane.AddComponent<MeshRenderer>().sharedMaterial = new Material((Shader)null);
			return root;
		});
		// The rental (the grand menu's "rental"): one slot for each kind of monster lent (the attack's first and second,
		// the defence's), in the order of summonMonsterCache.RentalAssort.
		prefab("summonRentalReinforcement", () => slotGroups(wired("summonRentalReinforcement", typeof(SummonMonsterRental)), 1, 1, 1));
		// Breeding (the monster maker's increase): the screen and a breeding slot's page.
		prefab("summonMonsterIncrease", () =>
		{
			GameObject page = wired("summonMonsterIncrease", typeof(SummonMonsterIncrease));
			SummonMonsterIncrease script = page.GetComponent<SummonMonsterIncrease>();
			invokes(part(script, "increaseButton_"), script, "increase");
			invokes(part(script, "cancelButton_"), script, "cancel");
			invokes(part(script, "cutTimeButton_"), script, "cutTime");
			return page;
		});
		prefab("commonWindow_ContentIncreaseResult", typeof(commonWindow_ContentIncreaseResult));
		prefab("summonMonsterIncreaseEditSlots", () =>
		{
			GameObject page = labelled(wired("summonMonsterIncreaseEditSlots", typeof(summonMonsterIncreaseEditSlots), typeof(UIListItemContainer)), typeof(summonMonsterIncreaseEditSlots));
			labelled(part(page.GetComponent<summonMonsterIncreaseEditSlots>(), "statusView_"), typeof(SummonMonsterItemStatusView));
			collider(child(page, "slot", typeof(SummonMonsterScrollItemSlot)));
			collider(child(page, "deckSlotMask", typeof(UIButton)));
			return page;
		});
		// The hero (anima) screen.
		prefab("heroHudScene", () =>
		{
			GameObject hud = wired("heroHudScene", typeof(HeroHud));
			viewable(hud);
			// The passive skills' list lists that kind.
			set(part(hud.GetComponent<HeroHud>(), "passiveSkillWnd_").GetComponent<HeroSkillList>(), "skillType_", DragonDataContainer.Data.SettingSkillDataFrame.eType.PASSIVE);
			// Its 3D button opens the hero's model view.
			invokes(part(hud.GetComponent<HeroHud>(), "viewModelButton_"), hud.GetComponent<HeroHud>(), "viewModel");
			HeroStatusView status = part(hud.GetComponent<HeroHud>(), "statusWnd_").GetComponent<HeroStatusView>();
			nested(status, "paramObj_", typeof(BTProgressBar));
			// Each status value sits below its title label.
			foreach (SpriteText value in status.GetComponentsInChildren<SpriteText>())
			{
				if (value.transform.parent.name.EndsWith("SpriteTextRoot") && value.transform.parent.GetComponent<SpriteText>() == null) value.transform.parent.gameObject.AddComponent<SpriteText>();
			}
			return hud;
		});
		// The hero's model view (HeroHud's 3D button): the anima's model, playing its clip whose name ends with idle, and its
		// close.
		prefab("heroModelView", () =>
		{
			GameObject view = wired("heroModelView", typeof(HeroUnitView));
			typeof(HeroModelViewObject).GetField("animEndWithNumbers_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(part(view.GetComponent<HeroUnitView>(), "viewObject_").GetComponent<HeroModelViewObject>(), new[] { "idle" });
			return view;
		});
		// The anima's level-up (HeroHud's level-up button): its answers' texts each on its button (cancel, level up).
		prefab("HeroPurchaseLevelWindow", () =>
		{
			GameObject window = wired("HeroPurchaseLevelWindow", typeof(HeroPurchaseLevelWindow));
			HeroPurchaseLevelWindow content = window.GetComponent<HeroPurchaseLevelWindow>();
			invoking(content.buttonText_.transform.parent.gameObject.AddComponent<UIButton>(), content, "toBack");
			invoking(content.buttonText2_.transform.parent.gameObject.AddComponent<UIButton>(), content, "toBuy");
			return window;
		});
		// A skill's level-up window (a skill item's power-up button): its start button calls it.
		prefab("heroSkillPowerupWnd", () =>
		{
			GameObject window = wired("heroSkillPowerupWnd", typeof(HeroSkillLevelUpWindow));
			invokes(part(window.GetComponent<HeroSkillLevelUpWindow>(), "excute_"), window.GetComponent<HeroSkillLevelUpWindow>(), "excute");
			return window;
		});
		prefab("animaSkillSetView", () => viewable(wired("animaSkillSetView", typeof(AnimaSkillSetView))));
		prefab("animaSkillSetSlots", typeof(AnimaSkillSetSlots), typeof(UIListItemContainer));
		prefab("HeroSkillBtn", typeof(HeroSkillBtn));
		// The anima's picture on the hero screen (its dragon row's imageName) and the mask.
		foreach (string picture in new[] { "drg1_100", "drg1_100_mask" }) resource("object/texture/" + picture, () => new Texture2D(2, 2));
		prefab("heroSelectItem", typeof(DragonAndAnimaSelectItem), typeof(UIListItemContainer));
		prefab("newScrollMonsterObject", () => wired("newScrollMonsterObject", typeof(monsterObject), typeof(SimpleSprite)));
		prefab("heroUnlockConditionObject", () => new GameObject("heroUnlockConditionObject"));
		prefab("skillListItem", () =>
		{
			GameObject item = labelled(wired("skillListItem", typeof(HeroSkillItem), typeof(UIListItemContainer)), typeof(HeroSkillItem));
			// The shortcut button shows its label.
			UIButton shortcut = part(item.GetComponent<HeroSkillItem>(), "shortcutButton_").GetComponent<UIButton>();
			shortcut.spriteText = child(shortcut.gameObject, "label", typeof(SpriteText)).GetComponent<SpriteText>();
			return item;
		});
		prefab("removeSkill", () => { GameObject item = Program.prefab("removeSkill", typeof(UIListItemContainer)); collider(child(item, "button", typeof(UIButton))); return item; });
		prefab("dragonSkillIcon", typeof(DragonSkillIcon));
		// The dress-up (HeroDressUp): the screen, its list of pieces and the bare-faced anima's model, whose pieces the
		// avatar builder puts on its skinned body.
		prefab("heroDressUp", () =>
		{
			GameObject screen = viewable(wired("heroDressUp", typeof(HeroDressUp)));
			// Its avatar and battle tabs are a radio group of their own (its closet and shop tabs are the other).
			foreach (string tab in new[] { "avatarButton_", "battleButton_" }) part(screen.GetComponent<HeroDressUp>(), tab).GetComponent<UIRadioBtn>().radioGroup = 1;
			foreach (string parts in new[] { "clothesButton_", "eyepatchButton_", "helmButton_", "weaponButton_" }) nested(screen.GetComponent<HeroDressUp>(), parts);
			foreach (string panel in new[] { "heroStatus_", "itemStatus_" }) statusTexts(part(screen.GetComponent<HeroDressUp>(), panel).GetComponent<HeroDressUpStatusTexts>());
			// The model view plays the model's clips whose names end with these (its idle).
			HeroModelViewObject view = part(screen.GetComponent<HeroDressUp>(), "modelObject_").GetComponent<HeroModelViewObject>();
			typeof(HeroModelViewObject).GetField("animEndWithNumbers_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(view, new[] { "idle" });
			return screen;
		});
		prefab("heroDressUpItemContainer", typeof(HeroDressUpItemContainer), typeof(UIListItemContainer));
		// A piece's window: the purchase's confirmation (yes: buy, no: back) and a long press's detail.
		prefab("heroDressUpBuyConfirmWindow", () =>
		{
			GameObject window = wired("heroDressUpBuyConfirmWindow", typeof(HeroDressUpItemWindow));
			invokes(part(window.GetComponent<HeroDressUpItemWindow>(), "buyButton_"), window.GetComponent<HeroDressUpItemWindow>(), "toBuy");
			invokes(part(window.GetComponent<HeroDressUpItemWindow>(), "cancelButton_"), window.GetComponent<HeroDressUpItemWindow>(), "toBack");
			return window;
		});
		prefab("heroDressUpDetailItemWindow", typeof(HeroDressUpItemWindow));
		// The anima's model, with the clips of its animation table's motions and the node its actions start from (the
		// dragon row's action_node).
		prefab("drg1_100", () =>
		{
			GameObject model = animated(Program.prefab("drg1_100", typeof(AvatarBuilder)), new List<string>(GameServer.Tables.Rows("dragon_animation_1_000_01").Keys).ToArray());
			named(model, "action_node");
			GameObject body = Program.prefab("body", typeof(SkinnedMeshRenderer));
			body.transform.parent = model.transform;
			animated(body, "idle");
			return model;
		});
		// The pieces of the equipment rows (their prefabName): each a skinned mesh that the avatar builder binds to the
		// model's skeleton, its part's category the name's last word.
		foreach (object row in GameServer.Tables.Rows("equipment").Values)
		{
			string piece = (string)((Dictionary<string, object>)row)["prefabName"];
			prefab(piece, () => { GameObject go = Program.prefab(piece); child(go, "mesh", typeof(SkinnedMeshRenderer)); return go; });
		}
		// A monster's detail window (the power-up's result, a list item's long press).
		prefab("summonDetailWindow", () =>
		{
			GameObject window = wired("summonDetailWindow", typeof(summonMonsterDetailPrefab));
			// The monster's picture is drawn on a sprite.
			part(window.GetComponent<summonMonsterDetailPrefab>(), "imageObj_").AddComponent<SimpleSprite>();
			return window;
		});
		prefab("summonDetail_PowerupStatus", () => statusView(wired("summonDetail_PowerupStatus", typeof(SummonMonsterStatusView))));
		prefab("summonDetail_Status", () => statusView(wired("summonDetail_Status", typeof(SummonMonsterStatusView))));
		prefab("summonMonsterRareSprite", typeof(PackedSprite));

		// Quest select and map battles: the quest select screen and its list items.
		prefab("questSelectView", () =>
		{
			GameObject view = wired("questSelectView", typeof(QuestSelectView));
			// The cure panel's gauge titles sit on buttons.
			QuestSelectCurePanel cure = view.GetComponentInChildren<QuestSelectCurePanel>();
			foreach (string title in new[] { "bpTitleText_", "animaTitleText_" }) part(cure, title).transform.parent.gameObject.AddComponent<UIButton>();
			// The coop deck's unit titles sit on buttons.
			for (int i = 0; i < 6; i++) part(view, "objectHolder_.coopDeckPanel_.monsterItems_" + i + ".unitTitleText_").transform.parent.gameObject.AddComponent<UIButton>();
			// The mini ranking's background is a sprite of a frame a league type.
			part(view, "objectHolder_.miniRankingPanel_.defaultBgPanel_").AddComponent<PackedSprite>();
			return viewable(view);
		});
		prefab("questSelectAreaItem", typeof(QuestSelectAreaItem), typeof(UIListItemContainer));
		prefab("questSelectStageItem", typeof(QuestSelectStageItem), typeof(UIListItemContainer));
		prefab("questSelectRaidSearchItem", typeof(QuestSelectRaidSearchItem), typeof(UIListItemContainer));
		prefab("questSelectRaidDifficultyItem", typeof(QuestSelectRaidDifficultyItem), typeof(UIListItemContainer));
		prefab("questSelectCalledRaidItem", typeof(QuestSelectCalledRaidItem), typeof(UIListItemContainer));
		prefab("battleRuleDetailFrame", typeof(BattleRuleBalloonFrame));
		resource("object/texture/league_panels/battleq_11_001", () => new Texture2D(2, 2));
		prefab("classEmblem", typeof(PvPClassEmblem));
		prefab("questSelectStageItemExpand", typeof(QuestSelectStageItemExpand), typeof(UIListItemContainer));
		prefab("questSelectRaidItemExpand", typeof(QuestSelectRaidItemExpand), typeof(UIListItemContainer));
		// The coop tab's deck panel: its six monster slots, its anima slot's marker.
		Program.PartCounts["QuestSelectCoopDeckPanel.monsterItems_"] = 6;
		prefab("summonMonsterRareAnim", typeof(PackedSprite));
		// An area's stage map (QuestSelectSceneChanger.openStageMap): its map-style stage select and markers.
		Program.Companions[typeof(BattleQuestBgSnapShotObject)] = new[] { typeof(SimpleSprite) };
		resource("object/texture/area_maps/area01_001", () => new Texture2D(2, 2));
		prefab("questSelectStageMapView", typeof(QuestSelectStageMapView));
		prefab("battleQuestSelectHud", typeof(BattleQuestSelectHud));
		prefab("battleQuestSelectLineRender", typeof(LineRenderer));
		prefab("battleQuestSelectMarker", typeof(BattleQuestSelectMarker));
		prefab("battleQuestRewardButton", typeof(QuestSelectRewardButton));

		// The map battle: its HUD.
		// The battle's reward machines and crystals (PoliticBuildingManager.createMachineInstance).
		foreach (string machine in new[] { "chr2_004", "bossCrystal", "bldCrystal" }) prefab(machine, () => new GameObject(machine));
		prefab("gvgBattleMaxAttack", typeof(HudGvgMaxAttackerInfo));
		prefab("battleHudDeckItem", typeof(BattleHudDeckItem));
		prefab("damageBalloon", typeof(PoliticDamageBalloon));
		Program.Companions[typeof(HudRentalList)] = new[] { typeof(UIScrollList) };
		prefab("battelRentalWindow", () =>
		{
			GameObject window = wired("battelRentalWindow", typeof(HudRentalSelectView));
			// The helper list's slider sizes it.
			UIScrollList helpers = window.GetComponentInChildren<HudRentalList>().GetComponent<UIScrollList>();
			ScrollListSlider slider = part(helpers, "slider").AddComponent<ScrollListSlider>();
			set(slider, "list_", helpers);
			Program.wire(slider);
			return viewable(window);
		});
		// The models of the units and animas put down (their monster rows' mapModel).
		foreach (string model in new[] { "chr1_001", "chr1_002", "chr1_003", "chr1_004" }) prefab(model, () => new GameObject(model));
		// The battle logs (the side menu's log) and their entries, from which a replay plays and a revenge starts.
		prefab("logHudScene", () =>
		{
			GameObject scene = wired("logHudScene", typeof(LogHudScene));
			// Each tab is a panel tab of the log panels.
			tabs(scene.GetComponent<LogHudScene>(), "tabs_", typeof(UIPanelTab));
			return viewable(scene);
		});
		// An entry's list container is the one the log's list adds (LogScrollList.setup), which it takes out again.
		prefab("logHudListItem", typeof(LogHudListItem));
		// The battle's result screens.
		prefab("battleResult", typeof(BattleResultMain));
		prefab("replayResult", typeof(ReplayResultMain));
		// The PvP class change page (a PvP battle's result, the town entry) and its emblems' change up or down.
		prefab("pvpClassChangePage", typeof(PvPClassChangePage));
		prefab("classEmblemAnimUp", typeof(PvPClassEmblemForChange));
		prefab("classEmblemAnimDown", typeof(PvPClassEmblemForChange));
		// The voice a lost battle's result plays, one of these at random (BattleResultMain.stateMedalIcon).
		foreach (string voice in new[] { "VOICE_result_0006", "VOICE_result_0007", "VOICE_result_0008", "VOICE_result_0009", "VOICE_result_0010" }) resource("object/audio/" + voice, () => new AudioClip());
		// The won medal: its controller's clip sounds the coin, then ends the medal (BattleResultMain waits for that).
		prefab("result_coin", () =>
		{
			GameObject coin = wired("result_coin", typeof(BattleMedalAnimation), typeof(Animator));
			AnimationClip clip = new AnimationClip();
			clip.AddEvent(new AnimationEvent { functionName = "medalSound" });
			clip.AddEvent(new AnimationEvent { functionName = "medalFinish" });
			coin.GetComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { clip } };
			return coin;
		});
		prefab("dropMonster", typeof(BattleResultDropCharacter));
		prefab("battleRentalPlayerItem", () =>
		{
			GameObject row = wired("battleRentalPlayerItem", typeof(HudRentalWindowItem), typeof(UIListItemContainer));
			// Each helper's icon stands on a sprite; its type (guild, friend) on a plate the type tints.
			foreach (HudRentalListItem item in row.GetComponentsInChildren<HudRentalListItem>())
			{
				part(item, "iconRoot_").AddComponent<PackedSprite>();
				part(item, "typePanel_").AddComponent<UIButton>();
			}
			return row;
		});
		// A deck's six slots.
		Program.PartCounts["BattleHudDeckItem.emptyIcons_"] = 6;
		Program.PartCounts["BattleHudDeckItem.unitCountPanels_"] = 6;
		Program.PartCounts["BattleHudDeckCardList.cards_"] = 6;

		// Boss battles and raids: a boss stage's marker on its area's stage map.
		prefab("battleQuestSelectBossMarker", typeof(BattleQuestSelectMarker));
		// Boss 001's models (its boss_color_01 rows' modelAsset): the core and the body it stands on, each with the clips of
		// its animation table's motions (a frame long: a motion's end is counted in its frames) under a "Scale", the nodes
		// its node table and behaviour name below "position", and a skinned mesh with the materials its nodes are drawn by.
		prefab("bos1_001", () => bossModel("bos1_001", "core", "core", "root_pilot", "L_toe", "R_toe", BossBehavior_01_0001_core.swordHeadNode_g));
		prefab("bos1_001_body", () => bossModel("bos1_001_body", "leg", "L_leg"));
		// The raid battle's chat, which opens and closes as a gesture panel.
		prefab("battleChatView", () =>
		{
			GameObject view = battleChatView("battleChatView");
			Program.wire(view.AddComponent<GesturePanel>());
			return view;
		});
		// The raid battle's result screen and the rows of its ranking.
		prefab("raidResult", () =>
		{
			GameObject result = wired("raidResult", typeof(raidResultMain));
			// The ranking list's slider sizes it.
			listSlider(result.GetComponent<raidResultMain>(), "slider_");
			return result;
		});
		// The window a raid result that is not a win opens on its way out (a hint; yes, no, OK and back): the yes and no
		// buttons' labels are their first children.
		prefab("raidResultRestartWindow", () =>
		{
			GameObject window = wired("raidResultRestartWindow", typeof(raidResultRestartWindow));
			raidResultRestartWindow script = window.GetComponent<raidResultRestartWindow>();
			foreach (string yes in new[] { "yes_", "yesNext_" }) invokes(part(script, yes), script, "callYes");
			invokes(part(script, "no_"), script, "callNo");
			invokes(part(script, "ok_"), script, "callOk");
			invokes(part(script, "back_"), script, "exitButton");
			foreach (string button in new[] { "yes_", "no_" })
			{
				Transform label = part(script, button).GetComponent<UIButton>().spriteText.transform;
				GameObject holder = label.parent.gameObject;
				label.parent = holder.transform.parent;
				UnityEngine.Object.DestroyImmediate(holder);
			}
			return window;
		});
		// A cushion of its drops.
		prefab("raidResultBonus", typeof(raidResultBonus));
		// A row of its ranking: its rank and damage stand on plates.
		prefab("raidResultRank", () =>
		{
			GameObject row = wired("raidResultRank", typeof(raidResultRank));
			foreach (string plate in new[] { "userRank_", "userDamage_" }) part(row.GetComponent<raidResultRank>(), plate).transform.parent.gameObject.AddComponent<BTButton>();
			return row;
		});
		// The cut scene's bands at a boss's first contact.
		prefab("cinemaScope", () => new GameObject("cinemaScope"));
		// The boss's name shown at its first contact.
		prefab("bossNamePlate", typeof(BossNamePlate));
		// The boss's icon on its gauge (BattleHudBossGauge, a BustupIcon: its icon name and "_04", and the mask), the
		// voice of its first contact's cut scene and the sound of its death.
		foreach (string icon in new[] { "boss01_04", "boss01_04_mask" }) resource("object/texture/" + icon, () => new Texture2D(2, 2));
		foreach (string sound in new[] { "VOICE_boss_0001", "se_boss01_deth" }) resource("object/audio/" + sound, () => new AudioClip());
		// The marker over a boss's weak point (BossBase.WeakEffect): its motions (in, stay, out) and its HP gauge.
		prefab("Target_", () =>
		{
			GameObject marker = Program.prefab("Target_");
			named(marker, "Scale");
			GameObject motions = animated(Program.prefab("Animation"), "in", "stay", "out");
			foreach (AnimationState motion in motions.GetComponent<Animation>()) motion.clip.length = Time.fixedDeltaTime;
			motions.transform.parent = marker.transform.Find("Scale");
			named(motions, "target");
			child(motions.transform.Find("target").gameObject, "gauge", typeof(IntGaugeController));
			return marker;
		});

		// The town's charm, trap and cannon: their pictures in the shop.
		foreach (string grade in new[] { "bld1_013_01", "bld1_024_01", "bld1_043_01" }) resource("object/texture/buildingImages/" + grade, () => new Texture2D(2, 2));

		// Co-op quests: a co-op area's stage select (BattleCoopStageSelectHud) on its area's map picture, and
		// its room select.
		prefab("battleCoopStageSelect", typeof(BattleCoopStageSelectHud));
		resource("object/texture/area_maps/area01_001_01", () => new Texture2D(2, 2));
		prefab("battleCoopRoomSelect", typeof(BattleCoopRoomSelectHud));
		// The co-op deck's edit: its one group of two slots, each with its status view (values on labelled buttons).
		prefab("summonCoopDeckEdit", () =>
		{
			GameObject page = slotGroups(wired("summonCoopDeckEdit", typeof(SummonMonsterCoopDeck)), 2);
			foreach (GameObject view in parts(page.GetComponent<SummonMonsterCoopDeck>(), "statusView_")) labelled(view, typeof(SummonMonsterItemStatusView));
			return page;
		});
		// The room's lobby: each call button greys its icon with it.
		prefab("battleCoopLobby", () =>
		{
			GameObject lobby = wired("battleCoopLobby", typeof(BattleCoopLobbyHud));
			foreach (string call in new[] { "callBtn_", "callFriendBtn_", "freeCallBtn_" }) child(part(lobby.GetComponent<BattleCoopLobbyHud>(), call), "funcIcon", typeof(PackedSprite));
			return lobby;
		});

		// Other calls: the own profile's rename: the new name's confirmation and its one-button notice (each
		// answer's text on its button, no then yes, as the question's).
		prefab("commonWindow_ContentNameEditConfirm", () =>
		{
			GameObject window = wired("commonWindow_ContentNameEditConfirm", typeof(commonWindow_ContentNameEditConfirm));
			commonWindow_ContentNameEditConfirm content = window.GetComponent<commonWindow_ContentNameEditConfirm>();
			invoking(part(content, "buttonText_").transform.parent.gameObject.AddComponent<UIButton>(), content, "returnNoHash");
			invoking(part(content, "buttonText2_").transform.parent.gameObject.AddComponent<UIButton>(), content, "returnYesHash");
			return window;
		});
		// A purchase's birthday, asked before the first purchase: its two views (the date's setting and its decision),
		// each a root with the places of its text, attention and date; its date fields and buttons call the window.
		prefab(setBirthdayWindow.objectName_, () =>
		{
			GameObject window = wired(setBirthdayWindow.objectName_, typeof(setBirthdayWindow));
			setBirthdayWindow content = window.GetComponent<setBirthdayWindow>();
			foreach (string view in new[] { "settingPoses_", "decidePoses_" })
			{
				GameObject root = new GameObject(view);
				root.transform.parent = window.transform;
				named(root, "text", "attention", "date");
				setBirthdayWindow.PosRoot poses = new setBirthdayWindow.PosRoot { baseRoot_ = root.transform, textPos_ = root.transform.Find("text"), attentionPos_ = root.transform.Find("attention"), datePos_ = root.transform.Find("date") };
				typeof(setBirthdayWindow).GetField(view, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(content, poses);
			}
			string[] inputs = { "inputYear", "inputMonth", "inputDay" };
			for (int i = 0; i < inputs.Length; i++) invoking(parts(content, "inputArea_")[i].GetComponent<UIButton>(), content, inputs[i]);
			invoking(part(content, "okBtn_").GetComponent<UIButton>(), content, "onOkBtn");
			invoking(part(content, "yesBtn_").GetComponent<UIButton>(), content, "onYesBtn");
			invoking(part(content, "noBtn_").GetComponent<UIButton>(), content, "onNoBtn");
			invoking(part(content, "closeBtn_").GetComponent<UIButton>(), content, "onCloseBtn");
			return window;
		});

		// The items screen: its list of the items held (rows "itemViewItemObj") and the selected item's detail,
		// its four exchange targets' buttons; the exchange (its buttons "exchangeBtn"; its close button) and its finish
		// (its OK button).
		Program.PartCounts["ItemViewDetail.exchangeItemIcons_"] = 4;
		prefab("itemViewRoot", () =>
		{
			GameObject root = viewable(wired("itemViewRoot", typeof(ItemViewRoot)));
			foreach (GameObject icon in parts(part(root.GetComponent<ItemViewRoot>(), "detail_").GetComponent<ItemViewDetail>(), "exchangeItemIcons_")) icon.AddComponent<ExchangeItemIcon>();
			return root;
		});
		prefab("itemViewItemObj", typeof(ItemViewItemObj), typeof(UIListItemContainer));
		prefab("exchangeItemView", () =>
		{
			GameObject view = wired("exchangeItemView", typeof(ExchangeItemView));
			invoking(child(view, "closeButton", typeof(UIButton)).GetComponent<UIButton>(), view.GetComponent<ExchangeItemView>(), "toBackButton");
			return view;
		});
		prefab("exchangeBtn", typeof(ExchangeBtn), typeof(UIButton));
		prefab("exchangeItemFinishView", () =>
		{
			GameObject view = wired("exchangeItemFinishView", typeof(ExchangeItemFinishView));
			invoking(part(view.GetComponent<ExchangeItemFinishView>(), "btnTitle_").transform.parent.gameObject.AddComponent<UIButton>(), view.GetComponent<ExchangeItemFinishView>(), "toConfirmButton");
			return view;
		});

		// The town's layouts (HudPolitic.toLayout): the layout select, whose edit button opens the layout edit on the
		// layout chosen; its layouts' items (the comment button edits the comment) and their copy target arrow.
		prefab("PoliticHudLayoutSelect", () =>
		{
			GameObject view = wired("PoliticHudLayoutSelect", typeof(MapLayoutSelectView), typeof(MapThumbnailUtil));
			part(view.GetComponent<MapLayoutSelectView>(), "layoutButton_").AddComponent<EditMapLayoutButton>();
			return view;
		});
		prefab("mapLayoutItem", () =>
		{
			GameObject item = wired("mapLayoutItem", typeof(MapLayoutSelectItem), typeof(MapThumbnailUtil));
			part(item.GetComponent<MapLayoutSelectItem>(), "commentEditButton_").AddComponent<EditMapLayoutComment>();
			return item;
		});
		prefab("arrow", () => new GameObject("arrow"));
		// The cursor (its model) on each building the layout edit chooses.
		text("object/text/building_cursor");
		// A building put away in the layout edit's inventory: its picture (a new player's town's buildings), its grade on
		// a plate.
		foreach (string grade in new[] { "bld1_001_01", "bld1_011_01", "bld1_012_01", "bld1_015_01", "bld1_016_01", "bld1_018_01", "bld1_019_01" }) resource("object/texture/buildingImages/" + grade, () => new Texture2D(2, 2));
		prefab("buildingLevelBg", typeof(PackedSprite));
		// A layout's picture (its thumbnail, taken of the town) is drawn with this material.
		resource("object/material/layoutThumbnailMaterial", () => new Material((Shader)null));

		// Co-op rooms joined by their number: the room select's keypad (BattleCoopSelectTenky): ten number keys,
		// each typing its own digit, and the five places of the number shown.
		Program.PartCounts["BattleCoopSelectTenky.numKey_"] = 10;
		Program.PartCounts["BattleCoopSelectTenky.disp_"] = 5;
		prefab("BattleCoopRoomSelectTenky", () =>
		{
			GameObject pad = wired("BattleCoopRoomSelectTenky", typeof(BattleCoopSelectTenky));
			set(pad.GetComponent<BattleCoopSelectTenky>(), "keyValue_", new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" });
			return pad;
		});

		// The visits (a friend's town from the friend list, a guild battle member's from its ship): the HUD of a
		// town visited (HudView) and its guild battle panel of the best attack taken, hidden as the HUD's layouts keep it
		// (no layout row of the tables shows it).
		prefab("viewHud", () =>
		{
			GameObject hud = wired("viewHud", typeof(HudView));
			part(hud.GetComponent<HudView>(), "gvgMaxAttackRoot_").SetActive(false);
			return hud;
		});

		// The building menus: the friend and guild buildings' defenders (ReinforcementList: its decide, remove
		// and close buttons call it; its list of players, two a pair), each player's row with its monster's detail
		// button.
		prefab("reinforcelWindow", () =>
		{
			GameObject window = wired("reinforcelWindow", typeof(ReinforcementList));
			ReinforcementList list = window.GetComponent<ReinforcementList>();
			set(part(list, "slider_").GetComponent<ScrollListSlider>(), "list_", part(list, "rentalList_").GetComponent<UIScrollList>());
			invoking(part(list, "decideButton_").GetComponent<UIButton>(), list, "decide");
			invoking(part(list, "removeBtn_").GetComponent<UIButton>(), list, "remove");
			invoking(part(list, "closeBtn_").GetComponent<UIButton>(), list, "toBack");
			return viewable(window);
		});
		prefab("reinforcePair", typeof(reinforcePair), typeof(UIListItemContainer));
		prefab("reinforcePlayerItem", () =>
		{
			GameObject item = wired("reinforcePlayerItem", typeof(ReinforcementListItem));
			part(item.GetComponent<ReinforcementListItem>(), "monsterButton_").AddComponent<summonToDetailButton>();
			return item;
		});
		// A cannon's element window (HudBldgEventMenu.onElementSetting): a radio button and a rate line an element, its
		// decide button calls it; the mark of the element set.
		prefab("commonWindow_ContentElementSetting", () =>
		{
			GameObject window = wired("commonWindow_ContentElementSetting", typeof(commonWindow_ContentElementSetting));
			commonWindow_ContentElementSetting content = window.GetComponent<commonWindow_ContentElementSetting>();
			DamageParameter.ElementType[] elements = (DamageParameter.ElementType[])Enum.GetValues(typeof(DamageParameter.ElementType));
			set(content, "elementButtons_", Array.ConvertAll(elements, e => new commonWindow_ContentElementSetting.ElementButton { elementType_ = e, button_ = collider(child(window, "element" + e, typeof(UIRadioBtn))).GetComponent<UIRadioBtn>() }));
			set(content, "elementRates_", Array.ConvertAll(elements, e => new commonWindow_ContentElementSetting.ElementRateText { elementType_ = e, rateText_ = child(window, "rate" + e, typeof(SpriteText)).GetComponent<SpriteText>(), elementIcon_ = child(window, "icon" + e, typeof(utilityObject)).GetComponent<utilityObject>(), conditionMsgId_ = string.Empty }));
			invoking(part(content, "decideButton_").GetComponent<UIButton>(), content, "decide");
			return window;
		});
		prefab("commonWindow_ElementNowSettingObject", () => new GameObject("commonWindow_ElementNowSettingObject"));
		// The auto-charge service's price (commonWindow.pushRepairWindow): its button buys it.
		prefab("commonWindow_ContentUseGem", typeof(commonWindow_ContentUseGem));
		// The main building's settings window (HudBldgEventMenu.onSettingMenu): its rows are list items; the anima row's
		// defences are the normal decks 1 to 3 (their deck ids, a choice), each an anima slot taking taps; a building
		// kind's element row has a button an element.
		foreach (Type row in new[] { typeof(PoliticSettingWindowItem_Anima), typeof(PoliticSettingWindowItem_Repair), typeof(PoliticSettingWindowItem_Element) }) Program.Companions[row] = new[] { typeof(UIListItemContainer) };
		prefab("settingWindow", () =>
		{
			GameObject window = wired("settingWindow", typeof(PoliticSettingWindow));
			const System.Reflection.BindingFlags own = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
			Component anima = part(window.GetComponent<PoliticSettingWindow>(), "anima_").GetComponent<PoliticSettingWindowItem_Anima>();
			Array defences = (Array)anima.GetType().GetField("defenseAnimaButtons_", own).GetValue(anima);
			for (int i = 0; i < defences.Length; i++)
			{
				object defence = defences.GetValue(i);
				defence.GetType().GetField("deckId_", own).SetValue(defence, i + 1);
				collider(((Component)defence.GetType().GetField("button_", own).GetValue(defence)).gameObject).AddComponent<UIButton>();
			}
			return viewable(window);
		});
		Program.PartCounts["PoliticSettingWindowItem_Element.elements_"] = Enum.GetValues(typeof(DamageParameter.ElementType)).Length;
		prefab("settingWindowItem_element", () =>
		{
			GameObject item = wired("settingWindowItem_element", typeof(PoliticSettingWindowItem_Element), typeof(UIListItemContainer));
			Array elements = (Array)typeof(PoliticSettingWindowItem_Element).GetField("elements_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(item.GetComponent<PoliticSettingWindowItem_Element>());
			for (int i = 0; i < elements.Length; i++) ((PoliticSettingWindowItem_Element.ElementButton)elements.GetValue(i)).element_ = (DamageParameter.ElementType)i;
			return item;
		});

		// The guild battle's log (the petition screen's log tab): a row, its reward's window (its OK a button, its two
		// lower labels on buttons).
		Program.PartCounts["GuildBattleLog.flagIcons_"] = 2;
		prefab("guildBattleLog", typeof(GuildBattleLog), typeof(UIListItemContainer));
		Program.PartCounts["commonWindow_ContentGuildBattleGetReward.labels_"] = 4;
		prefab("commonWindow_ContentGuildBattleGetReward", () =>
		{
			GameObject window = wired("commonWindow_ContentGuildBattleGetReward", typeof(commonWindow_ContentGuildBattleGetReward));
			commonWindow_ContentGuildBattleGetReward content = window.GetComponent<commonWindow_ContentGuildBattleGetReward>();
			part(content, "buttonOk_").AddComponent<UIButton>();
			foreach (int label in new[] { 2, 3 }) ((SpriteText[])content.GetType().GetField("labels_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(content))[label].transform.parent.gameObject.AddComponent<UIButton>();
			return viewable(window);
		});

		// The battle side's jobs: a continue's effect on its card.
		prefab("continue_efc_01_001", () => new GameObject("continue_efc_01_001"));
		// A defence log's reward (the log's defence entry) and the window that shows it taken, each reward on a background.
		prefab("logHudListRewardItem", typeof(LogHudListRewardItem));
		prefab("commonWindow_ContentEffectReward", typeof(commonWindow_ContentEffectReward));
		prefab("iconBg", typeof(PackedSprite));
		// The helper tabs of the battle log (the rental screen's log button): an entry, its finish time's label on a button.
		prefab("rentalLogHudListItem", () =>
		{
			GameObject entry = wired("rentalLogHudListItem", typeof(LogHudRentalListItem));
			part(entry.GetComponent<LogHudRentalListItem>(), "finishTimeLabel_").transform.parent.gameObject.AddComponent<UIButton>();
			return entry;
		});

		// Global raids: a battle's finish screen (its retry and home buttons).
		prefab("GlobalRaidFinish", typeof(GlobalRaidFinish));
		// Its closing result after its end (the ranking's rows are the raid result's, raidResultRank; the sliders size the
		// ranking and the scores, and the lower scores' texts are GlobalRaidResultScoreTexts).
		prefab("globalRaidResult", () =>
		{
			GameObject result = wired("globalRaidResult", typeof(GlobalRaidResult));
			GlobalRaidResult script = result.GetComponent<GlobalRaidResult>();
			listSlider(script, "slider_");
			listSlider(script, "scoreScroll_");
			Program.wire(part(script, "botTextsObj_").AddComponent<GlobalRaidResultScoreTexts>());
			return result;
		});
		// A new global raid's announcement on the quest select (UnionRaidAnnouncer): its window (a page dot and the scroll
		// list of pages) and a page, its image's material and texture from the language's announce bundle.
		prefab("commonWindow_ContentUnionRaidAnnounce", () =>
		{
			GameObject content = wired("commonWindow_ContentUnionRaidAnnounce", typeof(commonWindow_ContentUnionRaidAnnounce));
			part(content.GetComponent<commonWindow_ContentUnionRaidAnnounce>(), "pot_").AddComponent<PackedSprite>();
			return content;
		});
		prefab("unionRaidAnnounceObject", typeof(UnionRaidAnnounceObject), typeof(SimpleSprite), typeof(UIListItemContainer));
		resource("object/texture/uraid_Announce/uraid_01", () => new Texture2D(2, 2));
		// The town's info window's union raid row has its orange button (a header text row's second, HeaderTextListItem).
		Program.PartCounts["HeaderTextListItem.buttons_"] = 2;
		// The league (mini ranking) and its champion vote: the town entry's league window (EditStateInit.miniRanking),
		// its talking character's model as the login stamp's, and the rows of its standings.
		prefab("miniRankingWindow", () =>
		{
			GameObject window = wired("miniRankingWindow", typeof(MiniRankingWindow));
			GameObject scale = new GameObject("Scale");
			scale.transform.parent = part(window.GetComponent<MiniRankingWindow>(), "talkingChr_").transform;
			child(scale, "Animation", typeof(Animator), typeof(TalkerAnimEventCaller));
			return viewable(window);
		});
		prefab("miniRankingWindowObject", typeof(MiniRankingListItem), typeof(UIListItemContainer));
		// A league reward taken (MiniRankingRoot.receiveReward): a place an item of the reward.
		Program.PartCounts["MiniRankingRewardReceived.itemRoots_"] = 3;
		prefab("miniRankingRewardReceived", typeof(MiniRankingRewardReceived));
		// The league's final round: the ready panel a member of it sees (MiniRankingRoot.createReadyPanel; its copy and edit
		// buttons open the layout windows, its period's label sits on a button), the champion vote's screen
		// (QuestSelectSceneChanger.openChampVote; its vote and log panels' sliders on their lists), a row of its vote list
		// and its log's member select (its row a list item).
		prefab("miniRankingReadyPanel", () =>
		{
			GameObject panel = wired("miniRankingReadyPanel", typeof(MiniRankingReadyPanel));
			part(panel.GetComponent<MiniRankingReadyPanel>(), "copyBtn").AddComponent<OpenLeagueCopyMapWindowButton>();
			part(panel.GetComponent<MiniRankingReadyPanel>(), "editBtn").AddComponent<EditMapLayoutButton>();
			// Its period's label sits on a button (sized to it).
			part(panel.GetComponent<MiniRankingReadyPanel>(), "termTitle").transform.parent.gameObject.AddComponent<UIButton>();
			return panel;
		});
		prefab("championLeagueVoteRoot", () =>
		{
			GameObject root = wired("championLeagueVoteRoot", typeof(ChampionLeagueVoteRoot));
			ChampionLeagueVoteRoot script = root.GetComponent<ChampionLeagueVoteRoot>();
			foreach (Component panel in new Component[] { part(script, "votePanel_").GetComponent<ChampionLeagueVotePanel_Vote>(), part(script, "logPanel_").GetComponent<ChampionLeagueVotePanel_Log>() })
			{
				set(part(panel, "scrollListSlider_").GetComponent<ScrollListSlider>(), "list_", part(panel, "scrollList_").GetComponent<UIScrollList>());
			}
			return viewable(root);
		});
		prefab("championLeagueVoteObject", typeof(ChampionLeagueVoteObject), typeof(UIListItemContainer));
		prefab("championLeagueLogUserSelect", () =>
		{
			GameObject select = wired("championLeagueLogUserSelect", typeof(ChampionLeagueLogUserSelect));
			part(select.GetComponent<ChampionLeagueLogUserSelect>(), "rowTemplate_").AddComponent<UIListItemContainer>();
			return viewable(select);
		});
		// Town jobs: the main building's upgrade confirmation (its nest variant).
		prefab("commonWindow_ContentUpgradeNest", typeof(commonWindow_ContentPowerupBuilding));
		// A building the next nest grade unlocks, a row of its list.
		prefab("commonWindow_BuildingImgObj", typeof(commonWindow_BuildingImgObj), typeof(UIListItemContainer));
		// Town jobs: the first tutorial's name entry (its input area and text; its decide button is the window's
		// own common button).
		prefab("commonWindow_ContentNameEdit", typeof(commonWindow_ContentNameEdit));
		// The login campaign's sheet (a week of stamps), its items and its header's banner.
		Program.PartCounts["LoginCampaignStampWindow.itemsPos_"] = 7;
		prefab("loginCampaignStampItem", typeof(LoginCampaignStampItem));
		prefab("loginStampCmHeader", typeof(PackedSprite));
		// The other menu's login stamp (EtceteraTopMenu.toLoginStamp): the login stamp's scene, pushed with no init values.
		prefab("lookLoginStamp", typeof(LoginStampMain));
		// The one-time resource offer's mark on its shop row.
		prefab("shopOneTimeIcon", () => new GameObject("shopOneTimeIcon"));
		// A package's detail and its buy decision (ShopPackageDetailWindow: its yes and no buttons call it).
		prefab("shopPackageDetailWindow", typeof(ShopPackageDetailWindow));
		prefab("shopPackageDetailWindow_buy", () =>
		{
			GameObject window = wired("shopPackageDetailWindow_buy", typeof(ShopPackageDetailWindow));
			invoking(part(window.GetComponent<ShopPackageDetailWindow>(), "yesBtn_").GetComponent<UIButton>(), window.GetComponent<ShopPackageDetailWindow>(), "onBuyBtn");
			invoking(part(window.GetComponent<ShopPackageDetailWindow>(), "noBtn_").GetComponent<UIButton>(), window.GetComponent<ShopPackageDetailWindow>(), "onBuyCancelBtn");
			return window;
		});
		// The report of an attack on the own town at login (SessionKeeper.checkLockStatus) and its picture.
		prefab("underAttackReport", typeof(UnderAttackReport));
		foreach (string picture in new[] { "attack_01_001", "attack_01_001_mask" }) bundle("primaryAssets", picture, () => new Texture2D(2, 2));
	}
}
