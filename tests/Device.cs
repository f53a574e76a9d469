using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// A run of the program on a fresh device, set up as the start sets it up (Program.NewDevice, Program.Serve: the
// server stand-in, the scenes and placeholders), with game time following the wall clock. It keeps what the engine
// logs as exceptions (Exceptions). Disposing it releases the services, the run's player and tables and removes the
// device.
public sealed class Device : IDisposable
{
    public readonly string Folder;
    readonly GameServer.Server server_;
    readonly TextWriter error_ = Console.Error;
    readonly StringWriter log_ = new StringWriter();

    public Device()
    {
        // A new run holds no player and no tables of an earlier one (the own player is made from the session's user id;
        // the tables, messages and caches Login registers are read from the run's table bundle).
        Program.NewProcess();
        Folder = Program.NewDevice();
        EngineLoop.Paced = true;
        server_ = Program.Serve();
        // The players look at the quest select as players who saw the living global raid's announcement (its test shows it).
        server_.AnnounceGlobalRaids = false;
        Console.SetError(log_);
    }

    // The exceptions the engine logged during this run (their first lines).
    public string[] Exceptions
    {
        get { return Array.FindAll(log_.ToString().Split('\n'), line => line.StartsWith("Exception: ")); }
    }

    // The server stand-in of this run (the players it keeps).
    public GameServer.Server Server { get { return server_; } }

    // Another player, made beside the run, sets up a guild, and the run's player is put in it as a member (the server's
    // state, as a join keeps it); that other player.
    public Player JoinOthersGuild()
    {
        GameServer.Player own = server_.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
        Player other = new Player(server_);
        other.Call("guild/set_up", "name", "Early Larks", "policy", "policy_001", "admission_procedure", 0, "required_trophy", 0, "flag_id", "flag100_001", "description", string.Empty, "country_id", 0);
        GameServer.Guild guild = server_.FindGuild(server_.FindPlayer(other.UserId).guildId);
        guild.members.Add(own);
        own.SetGuild(guild, GameServer.Player.GuildMember, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        return other;
    }

    // A first launch from the login scene to the own town, the player's taps played as BootTests plays them: the
    // language window (its first choice, confirmed), then the download confirmation; then the new player's first town
    // entry: the first tutorial's message (a tap on the screen), its name entry when it shows (naming, else a name
    // typed and confirmed), the first-time guide that follows it (its pages, then its close button), the login
    // campaign's sheet (its OK), the day's login stamp (a tap on it) and the announcements (the back key), each when it
    // shows; true once the town waits for the player, its HUD in the town's layout and the tutorial's end done.
    public static bool BootToTown(Action naming = null)
    {
        EngineLoop.LoadScene("login");
        if (!EngineLoop.RunUntil(() => open<loadingFirstLanguageSettingWindow>() != null, 60 * 30)) return false;
        tap(open<loadingFirstLanguageSettingWindow>(), "button_");
        if (!EngineLoop.RunUntil(() => open<LoadingYesNoWindow>() != null, 60)) return false;
        tap(open<LoadingYesNoWindow>(), "yesButton_");
        if (!EngineLoop.RunUntil(() => open<MainteMessageWindow>() != null, 60 * 30)) return false;
        tap(open<MainteMessageWindow>(), "button_");
        if (!EngineLoop.RunUntil(() => open<TextBalloon>() != null, 60 * 60)) return false;
        tapScreen();
        // The tutorial's name entry, when it shows: a name typed, decided and confirmed.
        if (EngineLoop.RunUntil(() => open<commonWindow_ContentNameEdit>() != null || open<commonWindow_ContentFirstTime>() != null, 60 * 10) && open<commonWindow_ContentNameEdit>() != null)
        {
            if (naming != null) naming();
            else
            {
                enterName("Player1");
                confirmName();
            }
        }
        if (!EngineLoop.RunUntil(() => open<commonWindow_ContentFirstTime>() != null, 60 * 10)) return false;
        commonWindow_ContentFirstTime guide = open<commonWindow_ContentFirstTime>();
        while (guide.transform.Find("rightArrow_Root/rightArrow_").gameObject.activeSelf) tap(guide, "rightArrow_");
        tap(guide.transform.parent.Find("commonWindow_BackButton").GetComponent<UIButton>());
        if (!EngineLoop.RunUntil(() => campaignClosed() && open<LoginStampWindow>() != null, 60 * 10)) return false;
        tap(open<LoginStampMain>(), "button_");
        bool info = false;
        if (!EngineLoop.RunUntil(() => (info |= open<Infomation>() != null) && false || infomationClosed() && InTown && hudIdle, 60 * 10)) return false;
        // The HUD's layout moves back from the announcements' (its animation) before the town takes taps.
        if (info) EngineLoop.RunUntil(() => false, 60 * 2);
        return true;
    }

    // The login campaign's sheet, when it shows, closed by its OK (true: none shows).
    public static bool campaignClosed()
    {
        if (open<LoginCampaignStampWindow>() == null) return true;
        tap(open<LoginCampaignStampWindow>(), "ok_");
        return EngineLoop.RunUntil(() => open<LoginCampaignStampWindow>() == null, 60);
    }

    // The announcements' window of a town entry, when it shows (its page open), closed by the back key.
    public static bool infomationClosed()
    {
        if (open<Infomation>() == null) return true;
        if (open<WebViewObject>() != null) backKey();
        return false;
    }

    // The first tutorial's name entry: the text typed into its input area (as much as it takes), then its decide button.
    public static void enterName(string text)
    {
        commonWindow_ContentNameEdit entry = null;
        Assert.True(EngineLoop.RunUntil(() => (entry = open<commonWindow_ContentNameEdit>()) != null, 60 * 10));
        TouchScreenKeyboard.Typed = text;
        tap(part<UIButton>(entry, "inputArea_"));
        Assert.True(EngineLoop.RunUntil(() => part<TextMesh>(entry, "inputText_").text.Length > 0, 60));
        tap(entry.transform.Find("commonWindowButton").GetComponent<UIButton>());
    }

    // The name entered is confirmed (the confirmation's yes), and taken.
    public static void confirmName()
    {
        Assert.True(EngineLoop.RunUntil(() => open<commonWindow_ContentNameEditConfirm>() != null, 60 * 10));
        tapInvoking(open<commonWindow_ContentNameEditConfirm>(), "returnYesHash");
        Assert.True(EngineLoop.RunUntil(() => open<commonWindow_ContentNameEditConfirm>() == null && open<commonWindow_ContentNameEdit>() == null, 60 * 10));
    }

    // A later launch of the program on this device (StartAgain), from the title to the town (the saved account logs
    // in), the day's login stamp (once stampPlayed, when given) and login information tapped when they show; true once
    // the town waits for the player.
    public bool Relaunch(Func<bool> stampPlayed = null)
    {
        StartAgain();
        return EngineLoop.RunUntil(() =>
        {
            if (open<LoginStampWindow>() != null && (stampPlayed == null || stampPlayed())) tap(open<LoginStampMain>(), "button_");
            if (open<LoginOneTimeWindow>() != null) tap(open<LoginOneTimeWindow>(), "okBtn_");
            if (open<MiniRankingWindow>() != null) closeLeagueWindow();
            // The town entry's reports of what happened while away, closed by their masks.
            if (open<BattleReport>() != null) tap(open<BattleReport>().transform.Find("mask(Clone)").GetComponent<UIButton>());
            if (open<RentalReport>() != null) tap(open<RentalReport>().transform.Find("mask(Clone)").GetComponent<UIButton>());
            return campaignClosed() && infomationClosed() && InTown && hudIdle;
        }, 60 * 60);
    }

    // The town entry's league window closed as a player does: its talk's lines tapped through, then its background.
    public static void closeLeagueWindow()
    {
        MiniRankingWindow window = open<MiniRankingWindow>();
        Assert.True(EngineLoop.RunUntil(() => field<UIButton>(window, "talkWindowMaskButton_") != null, 60 * 10));
        GameObject talk = field<GameObject>(window, "messageRoot_");
        while (talk.activeInHierarchy) tap(field<UIButton>(window, "talkWindowMaskButton_"));
        tap(field<UIButton>(window, "bgMaskButton_"));
        Assert.True(EngineLoop.RunUntil(() => open<MiniRankingWindow>() == null, 60 * 10));
    }

    // A press of the device's back key (Android's; the HUD runs its back action), once input is not blocked.
    public static void backKey()
    {
        Assert.True(EngineLoop.RunUntil(() => !UIManager.instance.blockInput, 60));
        Input.PressKey(KeyCode.Escape);
        EngineLoop.RunUntil(() => false, 2);
    }

    // The insert event's tap on the screen (the full-screen button its messages wait on).
    public static void tapScreen()
    {
        tap(Array.Find(UnityEngine.Object.FindObjectsOfType<UIButton>(), b => b.name == "foregroundScreenButton"));
    }

    // The HUD runs no routine (the tutorial's end runs on it).
    static bool hudIdle
    {
        get
        {
            System.Reflection.FieldInfo routines = typeof(Coroutines).GetField("routines_", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return ((System.Collections.IList)routines.GetValue(HudMain.Instance.HudCoroutines)).Count == 0;
        }
    }

    // The own town waits for the player (as the start sees it).
    public static bool InTown { get { return Program.InTown; } }

    public static T open<T>() where T : UnityEngine.Object
    {
        T[] found = UnityEngine.Object.FindObjectsOfType<T>();
        return found.Length > 0 ? found[0] : null;
    }

    // A player's tap on the window's button, once the button takes taps.
    public static void tap(MonoBehaviour window, string button)
    {
        tap(part<AutoSpriteControlBase>(window, button));
    }

    // A player's tap on a control (a button, a tab), once it takes taps (within ten seconds: a screen may wait on the
    // server first).
    public static void tap(AutoSpriteControlBase control)
    {
        Assert.NotNull(control);
        Assert.True(EngineLoop.RunUntil(() => control.Tap(), 60 * 10));
    }

    // A player's tap on a button of the focused building's menu (HudBldgEventMenu), by its id ("Upgrade"), once it
    // takes taps (a menu made anew replaces its buttons: the one shown then is tapped).
    public static void tapBuildingButton(string id)
    {
        Assert.True(EngineLoop.RunUntil(() => Array.Exists(UnityEngine.Object.FindObjectsOfType<HudBldgEventButton>(), b => b.name.EndsWith("_" + id) && b.GetComponentInChildren<PoliticHudFuncBtn>().Button.Tap()), 60 * 10));
    }

    // A player's tap on the window's button that calls method (as its prefab sets it), once it takes taps.
    public static void tapInvoking(MonoBehaviour window, string method)
    {
        UIButton control = Array.Find(window.GetComponentsInChildren<UIButton>(true), b => b.methodToInvoke == method);
        Assert.True(EngineLoop.RunUntil(() => control.Tap(), 60 * 10));
    }

    // A wired part of a window (its field's object, "field_Root/field_"; a radio button's right below the window's): a
    // view, a panel, a control.
    public static T part<T>(Component window, string field) where T : Component
    {
        return (window.transform.Find(field + "Root/" + field) ?? window.transform.Find(field)).GetComponent<T>();
    }

    // The player types the text into the open input window (its keyboard) and confirms it.
    public static void type(string text)
    {
        Assert.True(EngineLoop.RunUntil(() => open<commonWindow_ContentInput>() != null, 60 * 10));
        commonWindow_ContentInput input = open<commonWindow_ContentInput>();
        TouchScreenKeyboard.Typed = text;
        tap(part<UIButton>(input, "inputArea_"));
        Assert.True(EngineLoop.RunUntil(() => part<TextMesh>(input, "inputText_").text == text, 60));
        tap(input, "yesButton_");
    }

    // A player's tap on the button of the one-button window shown (its common button), once it shows.
    public static void confirm()
    {
        Assert.True(EngineLoop.RunUntil(() => open<commonWindow_ContentOneButton>() != null, 60 * 10));
        AutoSpriteControlBase button = open<commonWindow_ContentOneButton>().transform.Find("commonWindowButton").GetComponent<AutoSpriteControlBase>();
        Assert.True(EngineLoop.RunUntil(() => button.Tap(), 60));
    }

    // A player's click on a canvas button (shown and interactable).
    public static void click(UnityEngine.UI.Button button)
    {
        Assert.True(EngineLoop.RunUntil(() => button.gameObject.activeInHierarchy && button.IsInteractable(), 60));
        button.onClick.Invoke();
    }

    // A player's tap on a menu button of the HUD's side menu (HudSideGrandMenu: "friend", "profile" ...).
    public static void menu(string name)
    {
        PoliticHudFuncBtn button = Array.Find(UnityEngine.Object.FindObjectsOfType<PoliticHudFuncBtn>(), b => b.name == "grandMenuBtn_" + name);
        Assert.True(EngineLoop.RunUntil(() => button.Button.Tap(), 60));
    }

    // The guild screen, opened from the town by the grand menu's guild button, once it has loaded.
    public static GuildView openGuild()
    {
        menu("guild");
        Assert.True(EngineLoop.RunUntil(() => open<GuildView>() != null && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
        return open<GuildView>();
    }

    // The town's player creates a guild on the guild screen (the create tab, the name typed, confirmed, created); the
    // screen then shows the player's guild.
    public static GuildView createGuild(string name)
    {
        GuildView view = openGuild();
        tap(part<UIPanelTab>(view, "tab2Button_"));
        GuildCreateAndSetting create = part<GuildCreateAndSetting>(view, "createAndSettingView_");
        tap(part<UIButton>(part<GuildEditBox>(create, "nameBox_"), "defaultButton_"));
        type(name);
        tap(create, "confirmButton_");
        // The name is taken: the create button comes forward (the screen shows a button by its depth).
        UIButton createButton = part<UIButton>(create, "createButtun_");
        Assert.True(EngineLoop.RunUntil(() => createButton.transform.localPosition.z < 0, 60 * 10));
        tap(createButton);
        Assert.True(EngineLoop.RunUntil(() => GuildDataHolder.Own.IsLeaderSelf && !ServiceLocator<ConnectingPanel>.Instance.IsShown, 60 * 10));
        return view;
    }

    // On a defence page (the maker's or a guild battle ship's): its first slot set to the own monster 3, decided, and its
    // price paid (the price window's yes).
    public static void setDefenceMonster(MonoBehaviour page)
    {
        setSlotMonster(page, 3);
        tap(field<UIButton>(page, "decideButton_"));
        Assert.True(EngineLoop.RunUntil(() => open<commonWindow_ContentUseGemOrItem>() != null, 60 * 10));
        tap(((SpriteText)field(open<commonWindow_ContentUseGemOrItem>(), "buttonText2_")).transform.parent.GetComponent<UIButton>());
    }

    // On a monster page of slots (a defence page, a ship's guild slot's): its first slot set to the own monster of the id
    // (the slot, the monster, the slot menu's set).
    public static void setSlotMonster(MonoBehaviour page, int id)
    {
        object slot = ((Array)field(page, "groups_")).GetValue(0);
        tap(((SummonMonsterScrollItemSlot)((Array)field(slot, "slots_")).GetValue(0)).MonsterItem.GetComponent<UIButton>());
        tap(field<SummonMonsterScrollList>(page, "list_").getScrollItem(ServiceLocator<summonMonsterCache>.Instance.getMonsterStatus(id)).GetComponent<UIButton>());
        tap((UIButton)field(field(slot, "SlotMenu"), "button_"));
    }

    // Back to the town from a screen of the side menu (its header's home button).
    public static void home()
    {
        tap(HudMain.Instance.Generic.HomeButton);
        Assert.True(EngineLoop.RunUntil(() => open<ScenePrefab>() == null && InTown, 60 * 10));
    }

    // Another player of this run's server stand-in: an account made as the client makes its own (account/create), which
    // plays its part through the web API as its own client would (Call).
    public sealed class Player
    {
        readonly string url_;
        readonly string session_;
        public readonly string UserId;

        public Player(GameServer.Server server)
        {
            url_ = "http://" + server.HostAndPort + "/api/";
            Hashtable created = post("account/create", new Dictionary<string, object>());
            UserId = Convert.ToString(created["user_id"]);
            session_ = (string)created["session_id"];
        }

        // A call of this player's (the parameters by name and value, in turns); its reply.
        public Hashtable Call(string api, params object[] nameAndValue)
        {
            Dictionary<string, object> param = new Dictionary<string, object> { { "session_id", session_ } };
            for (int i = 0; i < nameAndValue.Length; i += 2) param[(string)nameAndValue[i]] = nameAndValue[i + 1];
            return post(api, param);
        }

        Hashtable post(string api, Dictionary<string, object> param)
        {
            using (System.Net.Http.HttpClient http = new System.Net.Http.HttpClient())
            {
                System.Net.Http.HttpResponseMessage reply = http.PostAsync(url_ + api, new System.Net.Http.ByteArrayContent(MessagePack.MessagePackSerializer.Serialize(param))).Result;
                Assert.True(reply.IsSuccessStatusCode, api);
                return MiniJSON.JsonDecode(MiniJSON.JsonEncode(new MsgPack.ObjectPacker().Unpack<object>(reply.Content.ReadAsByteArrayAsync().Result))) as Hashtable;
            }
        }
    }

    // A script's field or property as its prefab links it (a part, a holder), by name.
    public static T field<T>(object owner, string name)
    {
        return (T)field(owner, name);
    }

    public static object field(object owner, string name)
    {
        const System.Reflection.BindingFlags any = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly;
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            System.Reflection.FieldInfo f = t.GetField(name, any);
            if (f != null) return f.GetValue(owner);
            System.Reflection.PropertyInfo p = t.GetProperty(name, any);
            if (p != null) return p.GetValue(owner);
        }
        throw new ArgumentException("no field " + name);
    }

    // A player's tap on the map at a place of the ground (played on the map camera's screen, as a touch is taken).
    public static void tapMap(Vector3 ground)
    {
        Input.PlayTap(ServiceLocator<PoliticMap>.Instance.MapCamera.GetComponent<Camera>().WorldToScreenPoint(ground));
    }

    // A map battle's start as the player plays it (its map set up, the battle HUD shown): the HUD's start, no helper,
    // the rental window's start; then the tap on the map beside the building, which puts down the chosen unit.
    public static void startAndPutDownBeside(PoliticBuilding building)
    {
        tap(HudMain.Instance.Battle, "startButton_");
        HudRentalWindowItem helpers = null;
        Assert.True(EngineLoop.RunUntil(() => (helpers = open<HudRentalWindowItem>()) != null, 60 * 10));
        tap(field<UIButton>(helpers.NoItem, "button_"));
        tap(field<UIButton>(open<HudRentalSelectView>(), "startButton_"));
        Assert.True(EngineLoop.RunUntil(() => ServiceLocator<PoliticMap>.Instance.Battle.isBattling(), 60 * 20));
        tapMap(building.transform.position + new Vector3(-150f, 0f, -150f));
        Assert.True(EngineLoop.RunUntil(() => ServiceLocator<PoliticMap>.Instance.MonsterManager.getMonstersOf(Side.Type.Offense).Count == 1, 60));
    }

    // The player's retreat from the running battle (the HUD's retreat, confirmed); the result screen it leads to.
    public static BattleResultMain retreat()
    {
        tap(HudMain.Instance.Battle, "retreatBtn_");
        Assert.True(EngineLoop.RunUntil(() => open<commonWindow_ContentYesNo>() != null, 60));
        tapInvoking(open<commonWindow_ContentYesNo>(), "returnYesHash");
        BattleResultMain result = null;
        Assert.True(EngineLoop.RunUntil(() => (result = open<BattleResultMain>()) != null, 60 * 10));
        return result;
    }

    // The host list, read first as Login reads it.
    public static void LoadHostList()
    {
        IEnumerator config = ConfigurationLoader.process(null);
        Assert.True(EngineLoop.RunUntil(() => !config.MoveNext(), 60 * 10));
    }

    // A session as Login makes it: the host list, then SessionKeeper.login.
    public static SessionKeeper LogIn()
    {
        LoadHostList();
        SessionKeeper session = ServiceLocator<SessionKeeper>.Instance;
        session.login(ok => { }, () => { });
        Assert.True(EngineLoop.RunUntil(() => session.IsValid, 60 * 10));
        return session;
    }

    // Tables (name, JSON, name, JSON ...) packed as the table server packs them into the table bundle, loaded as the boot loads it.
    public static void LoadTables(params string[] nameAndJson)
    {
        for (int i = 0; i < nameAndJson.Length; i += 2)
        {
            EngineLoop.RegisterBundleText(TableResources.TableFileId, nameAndJson[i] + ".json.bytes", TableResources.convertJsonToMessagePack(nameAndJson[i + 1]));
        }
        bool loaded = false;
        ServiceLocator<TableResources>.Instance.loadTable(GameServer.Server.TableVersion, 0, () => loaded = true);
        Assert.True(EngineLoop.RunUntil(() => loaded, 60 * 10));
    }

    // A web API call as the program queues it (RpcQueue), waited for; its reply.
    public static Hashtable Call(Action<WebApiClient, WebApiClient.Responder> call)
    {
        Hashtable reply = null;
        ServiceLocator<RpcQueue>.Instance.sequential(sender => call((WebApiClient)sender, result => reply = (Hashtable)result));
        Assert.True(EngineLoop.RunUntil(() => reply != null, 60 * 10));
        return reply;
    }

    // What GameRestarter's dialog needs on screen: a main camera and the window's prefab.
    public static void PrepareRestartDialog()
    {
        new GameObject("camera").AddComponent<Camera>().tag = "MainCamera";
        EngineLoop.RegisterAsset(ServiceLocator<Configs>.Instance.Language + "/object/prefab/gameRestarterWindow", () => Program.wired("gameRestarterWindow", typeof(GameRestarterWindow)));
    }

    // The program started again on this device, as a new process (its saved settings and data kept, the services,
    // player and tables of the last run gone), on the same server stand-in: its title is loaded (a later launch: no
    // first-launch windows, the day's login stamp already taken).
    public void StartAgain()
    {
        Program.Relaunch();
    }

    // The program's first launch on another device (its own saved settings, keychain and data), on the same server
    // stand-in, to the own town (BootToTown): a new player.
    public bool BootOtherDevice()
    {
        Program.NewProcess();
        otherFolders_.Add(Program.NewDevice());
        Program.Register();
        return BootToTown();
    }

    readonly System.Collections.Generic.List<string> otherFolders_ = new System.Collections.Generic.List<string>();

    public void Dispose()
    {
        Console.SetError(error_);
        error_.Write(log_.ToString());
        ServiceLocatorClassCollection.release();
        Singleton<UserDataHolderRoot>.clear();
        SingletonClassCollection.release();
        EngineLoop.Reset();
        EngineLoop.Paced = false;
        server_.Dispose();
        Directory.Delete(Folder, true);
        foreach (string folder in otherFolders_) Directory.Delete(folder, true);
    }
}
