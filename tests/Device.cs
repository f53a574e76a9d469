using System;
using System.Collections;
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
        ServiceLocatorClassCollection.release();
        // A new run holds no player and no tables of an earlier one (the own player is made from the session's user id;
        // the tables, messages and caches Login registers are read from the run's table bundle).
        Singleton<UserDataHolderRoot>.clear();
        SingletonClassCollection.release();
        EngineLoop.Reset();
        Folder = Program.NewDevice();
        EngineLoop.Paced = true;
        server_ = Program.Serve();
        Console.SetError(log_);
    }

    // The exceptions the engine logged during this run (their first lines).
    public string[] Exceptions
    {
        get { return Array.FindAll(log_.ToString().Split('\n'), line => line.StartsWith("Exception: ")); }
    }

    // The server stand-in of this run (the players it keeps).
    public GameServer.Server Server { get { return server_; } }

    // A first launch from the login scene to the own town, the player's taps played as BootTests plays them: the
    // language window (its first choice, confirmed), then the download confirmation; then the town's first entry of
    // the day: the login stamp (a tap on it) and the day's login information (its OK); true once the town waits for
    // the player, its HUD in the town's layout.
    public static bool BootToTown()
    {
        EngineLoop.LoadScene("login");
        if (!EngineLoop.RunUntil(() => open<loadingFirstLanguageSettingWindow>() != null, 60 * 30)) return false;
        tap(open<loadingFirstLanguageSettingWindow>(), "button_");
        if (!EngineLoop.RunUntil(() => open<LoadingYesNoWindow>() != null, 60)) return false;
        tap(open<LoadingYesNoWindow>(), "yesButton_");
        if (!EngineLoop.RunUntil(() => open<MainteMessageWindow>() != null, 60 * 30)) return false;
        tap(open<MainteMessageWindow>(), "button_");
        if (!EngineLoop.RunUntil(() => open<LoginStampWindow>() != null, 60 * 60)) return false;
        tap(open<LoginStampMain>(), "button_");
        if (!EngineLoop.RunUntil(() => open<LoginOneTimeWindow>() != null, 60 * 10)) return false;
        tap(open<LoginOneTimeWindow>(), "okBtn_");
        return EngineLoop.RunUntil(() => InTown, 60 * 10);
    }

    // The own town waits for the player (as the start sees it).
    public static bool InTown { get { return Program.InTown; } }

    public static T open<T>() where T : UnityEngine.Object
    {
        T[] found = UnityEngine.Object.FindObjectsOfType<T>();
        return found.Length > 0 ? found[0] : null;
    }

    // A player's tap on the window's button, once the button takes taps (within a second).
    public static void tap(MonoBehaviour window, string button)
    {
        UIButton control = window.transform.Find(button + "Root/" + button).GetComponent<UIButton>();
        Assert.True(EngineLoop.RunUntil(() => control.Tap(), 60));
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
    }
}
