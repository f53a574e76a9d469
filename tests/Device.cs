using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

// A run of the program on a fresh device, set up as the start sets it up (Program.NewDevice, Program.Serve: the
// server stand-in, the scenes and placeholders), with game time following the wall clock. Disposing it releases
// the services, the run's player and tables and removes the device.
public sealed class Device : IDisposable
{
    public readonly string Folder;
    readonly GameServer.Server server_;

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
    }

    // The server stand-in of this run (the players it keeps).
    public GameServer.Server Server { get { return server_; } }

    // A first launch from the login scene to the own town, the player's taps played as BootTests plays them: the
    // language window (its first choice, confirmed), then the download confirmation; true once the map holds the
    // own town's buildings.
    public static bool BootToTown()
    {
        EngineLoop.LoadScene("login");
        if (!EngineLoop.RunUntil(() => open<loadingFirstLanguageSettingWindow>() != null, 60 * 30)) return false;
        tap(open<loadingFirstLanguageSettingWindow>(), "button_");
        if (!EngineLoop.RunUntil(() => open<LoadingYesNoWindow>() != null, 60)) return false;
        tap(open<LoadingYesNoWindow>(), "yesButton_");
        if (!EngineLoop.RunUntil(() => open<MainteMessageWindow>() != null, 60 * 30)) return false;
        tap(open<MainteMessageWindow>(), "button_");
        return EngineLoop.RunUntil(() =>
        {
            PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
            return map != null && map.BuildingManager != null && map.BuildingManager.Buildings.Count > 0;
        }, 60 * 60);
    }

    public static T open<T>() where T : UnityEngine.Object
    {
        T[] found = UnityEngine.Object.FindObjectsOfType<T>();
        return found.Length > 0 ? found[0] : null;
    }

    public static void tap(MonoBehaviour window, string button)
    {
        Assert.True(window.transform.Find(button + "Root/" + button).GetComponent<UIButton>().Tap());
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
        ServiceLocatorClassCollection.release();
        Singleton<UserDataHolderRoot>.clear();
        SingletonClassCollection.release();
        EngineLoop.Reset();
        EngineLoop.Paced = false;
        server_.Dispose();
        Directory.Delete(Folder, true);
    }
}
