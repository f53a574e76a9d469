using System;
using System.Collections;
using System.IO;
using UnityEngine;
using Xunit;

// A run of the program on a fresh device, set up as the start sets it up (Program.NewDevice, Program.Serve: the
// server stand-in, the scenes and placeholders), with game time following the wall clock. Disposing it releases
// the services and the player's data and removes the device.
public sealed class Device : IDisposable
{
    public readonly string Folder;
    readonly GameServer.Server server_;
    // The server stand-in of this run (its players, or to take it down).
    public GameServer.Server Server { get { return server_; } }

    public Device()
    {
        ServiceLocatorClassCollection.release();
        EngineLoop.Reset();
        Folder = Program.NewDevice();
        EngineLoop.Paced = true;
        server_ = Program.Serve();
    }

    // The first launch from the start, as a player plays it: the language window's choice confirmed, the download
    // confirmed, until the game scene is up.
    public static void BootToGame()
    {
        EngineLoop.LoadScene("login");
        Assert.True(EngineLoop.RunUntil(() => Open<loadingFirstLanguageSettingWindow>() != null, 60 * 30));
        Tap(Open<loadingFirstLanguageSettingWindow>(), "button_");
        Assert.True(EngineLoop.RunUntil(() => Open<LoadingYesNoWindow>() != null, 60));
        Tap(Open<LoadingYesNoWindow>(), "yesButton_");
        Assert.True(EngineLoop.RunUntil(() => Open<MainteMessageWindow>() != null, 60 * 30));
        Tap(Open<MainteMessageWindow>(), "button_");
        Assert.True(EngineLoop.RunUntil(() => UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "game", 60 * 60));
    }

    // The first open window (or other object) of this type, or null.
    public static T Open<T>() where T : UnityEngine.Object
    {
        T[] found = UnityEngine.Object.FindObjectsOfType<T>();
        return found.Length > 0 ? found[0] : null;
    }

    // A tap on a window's button (its wired part "button_Root/button_").
    public static void Tap(MonoBehaviour window, string button)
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

    // What GameRestarter's dialog needs on screen: a main camera and the window's prefab.
    public static void PrepareRestartDialog()
    {
        new GameObject("camera").AddComponent<Camera>().tag = "MainCamera";
        EngineLoop.RegisterAsset(ServiceLocator<Configs>.Instance.Language + "/object/prefab/gameRestarterWindow", () => Program.wired("gameRestarterWindow", typeof(GameRestarterWindow)));
    }

    public void Dispose()
    {
        ServiceLocatorClassCollection.release();
        // The run's player (kept across scenes) goes with the device.
        Singleton<UserDataHolderRoot>.clear();
        EngineLoop.Reset();
        EngineLoop.Paced = false;
        server_.Dispose();
        Directory.Delete(Folder, true);
    }
}
