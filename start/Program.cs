using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

// The start: does the engine's part of a run. It starts the game server's stand-in on a free loopback port, points the
// client's boot setting (BOOT_SETTINGS_URL, read by ConfigurationLoader) at it, registers each scene the code loads with
// the MonoBehaviours its root holds, gives the resources the boot loads blank placeholders, loads the first scene and
// runs frames; whenever the program waits for the player it reads a control to tap from its input. Usage: start [max frames]
public static class Program
{
	const string firstScene_g = "login";
	// The app version in the placeholder "appVer" resource, which the server also asks for.
	const string appVersion_g = "";
	// AssetInstaller.LoadTiming.Primary: bundles the login installs before its loading screen.
	const int primaryTiming_g = (int)AssetInstaller.LoadTiming.Primary;
	// Five minutes at 60 frames a second.
	const int maxFrames_g = 60 * 60 * 5;
	// Frames (ten seconds) of silence after an exception that count as the boot having stopped.
	const int stallFrames_g = 60 * 10;
	// Frames (a minute) a named control is waited for before the name counts as wrong.
	const int tapWait_g = 60 * 60;
	// Frames (a second) after the player's last input before the next is read while units fight: the input is taken.
	const int fightInputFrames_g = 60;
	static int frame_g;

	public static int Main(string[] args)
	{
		int maxFrames = args.Length > 0 ? int.Parse(args[0]) : maxFrames_g;

		string device = NewDevice();
		try
		{
			return run(maxFrames);
		}
		finally
		{
			try { Directory.Delete(device, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
		}
	}

	// Each run is a fresh install on a fresh device: its own saved settings and data folder (returned; the caller
	// removes it), and the text resources the boot reads.
	public static string NewDevice()
	{
		Environment.SetEnvironmentVariable("UNITY_RESOURCES_PATH", placeholderResources(appVersion_g));
		string device = Path.Combine(Path.GetTempPath(), "game-start-device-" + Environment.ProcessId + "-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(device);
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS_PATH", Path.Combine(device, "playerprefs.txt"));
		Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(device, "persistent"));
		return device;
	}

	// Starts the game server's stand-in, points the client at it and registers the scenes and placeholders.
	public static GameServer.Server Serve()
	{
		GameServer.Server server = new GameServer.Server(GameServer.Server.FreePort(), appVersion_g);
		// The asset bundles the boot installs and loads, each a blank placeholder.
		server.AddBundle("primaryAssets", primaryTiming_g, null);
		foreach (string lang in Configs.supportLanguages_g)
		{
			server.AddBundle(Path.GetFileNameWithoutExtension(fontBundle(lang)), primaryTiming_g, lang);
		}
		// The bundles of the main scene's assets (SceneResources: the global ones, and the language and voice ones
		// of each language), which the install scene installs.
		const int normalTiming = (int)AssetInstaller.LoadTiming.Normal;
		foreach (string name in new[] { SceneResources.firstLoadFileName_g, SceneResources.jingleAssetFileName_g, SceneResources.globalAssetFileName_g,
			SceneResources.musicAssetFileName_g, SceneResources.music01AssetFileName_g, SceneResources.se00AssetFileName_g, SceneResources.se01AssetFileName_g,
			SceneResources.se02AssetFileName_g, SceneResources.seadd01AssetFileName_g, SceneResources.leagueAssetFileName_g, SceneResources.languageAssetsFileName_g })
		{
			server.AddBundle(Path.GetFileNameWithoutExtension(name), normalTiming, null);
		}
		foreach (string lang in Configs.supportLanguages_g)
		{
			foreach (string name in new[] { SceneResources.campaignAssetName_g, SceneResources.shopItemImageAssetsFileName_g, SceneResources.firstguideAssetName_g, SceneResources.uraidAnnounceAssetName_g })
			{
				server.AddBundle(name + titleCase(lang), normalTiming, lang);
			}
		}
		// The town's stage (PoliticMap's default stage).
		server.AddBundle("map1_001", normalTiming, null);
		// The buildings' and characters' bundles, each a file group of the asset tables (a window's picture of a grade, a
		// monster's map model and pictures).
		foreach (string table in new[] { "buildingAssets", "characterAssets" })
		{
			foreach (object row in GameServer.Tables.Rows(table).Values) server.AddBundle((string)((Dictionary<string, object>)row)["fileGroup"], normalTiming, null);
		}
		foreach (string lang in Configs.supportVoiceLanguages_g)
		{
			server.AddBundle(SceneResources.voiceAssetName_g + titleCase(lang), normalTiming, null);
			server.AddBundle(SceneResources.firstLoadLangAssetName_g + titleCase(lang), normalTiming, null);
		}
		// Listening before the realtime server's port is taken, so that the same free port is not given to both.
		server.Start();
		// The realtime server's stand-in beside it, which the host list and the login name to the client.
		PhotonServer.Server realtime = new PhotonServer.Server(GameServer.Server.FreePort(), server);
		realtime.Start();
		server.Realtime = realtime;
		Environment.SetEnvironmentVariable(ConfigurationLoader.settingsUrlKey_g, server.HostListUrl);
		Console.WriteLine("start: game server stand-in, host list at " + server.HostListUrl + "; realtime server stand-in at " + realtime.HostAndPort);
		Register();
		return server;
	}

	// The engine's part of a launch: the scenes, the placeholders and the table bundle (a later launch on the same
	// device, against the same server, registers them again).
	public static void Register()
	{
		// Each scene name the code loads, with the MonoBehaviours its root object holds.
		EngineLoop.RegisterScene("login", () => root("Login", typeof(Login)));
		EngineLoop.RegisterScene("install", () => root("Install", typeof(Install)));
		// The main scene: its assets' loader (SceneResources, whose children wait for the scene's bundles) holding
		// the game's root, the main camera and the guild battle's object.
		EngineLoop.RegisterScene("game", () =>
		{
			GameObject scene = prefab("SceneResources", typeof(SceneResources));
			prefab("Game", typeof(Game), typeof(PoliticCameraProperty)).transform.parent = scene.transform;
			prefab("Main Camera", typeof(Camera)).tag = "MainCamera";
			// The panel shown while the game waits (ServiceLocator<ConnectingPanel> finds it), with its signs, background
			// and mask (the PvP search's waiting window resizes its background).
			wired("ConnectingPanel", typeof(ConnectingPanel));
			// The guild battle's scene object (GuildBattleMain.transform): the canvas of its UI area holds the guild
			// battle's loading scene, beside the HUD.
			GameObject area = prefab("UIArea");
			area.transform.parent = prefab("GuildBattleMain").transform;
			prefab("Canvas").transform.parent = area.transform;
		});
		// GameRestarter's full restart: its root releases the paused services and goes back to the title.
		EngineLoop.RegisterScene("restart", () => root("Restart", typeof(Restart)));

		// Prefabs and resources the jobs load: blank placeholders (start/Placeholders.cs).
		Placeholders.Register();

		// The parameter tables the server stand-in publishes, packed into each language's table bundle as the table
		// server packs them.
		foreach (KeyValuePair<string, string> table in GameServer.Tables.Texts)
		{
			byte[] packed = TableResources.convertJsonToMessagePack(table.Value);
			foreach (string lang in Configs.supportLanguages_g)
			{
				EngineLoop.RegisterBundleText("binaryTableAssets" + lang.ToLower(), table.Key + ".json.bytes", packed);
			}
		}

		// The assets the boot reads from those bundles: blank tables with the root key their reader needs.
		EngineLoop.RegisterBundleText("primaryAssets", "loadingMessageTable.json", "{\"loadingMessageTable\":{}}");
		EngineLoop.RegisterBundleText("primaryAssets", "errorMessage.json", "{\"" + ErrorMessageTableAccessor.rootKeyName_g + "\":{}}");
	}

	// The program started again on this device against the same server stand-in, as a new process: the services, the
	// player, the tables and the singletons of the last run released (NewProcess), the engine's part registered again
	// and the title loaded (a later launch: the saved account logs in).
	public static void Relaunch()
	{
		NewProcess();
		Register();
		EngineLoop.LoadScene(firstScene_g);
	}

	// What a new process of the program does not hold: the services, the player, the tables and singletons the last run
	// made, the scenes and objects, Infomation's flag of a window shown in this process, the league's state (its login
	// window's flag, kept by the process) and the guild battle top's next ship number (a screen left open counts on).
	public static void NewProcess()
	{
		ServiceLocatorClassCollection.release();
		Singleton<UserDataHolderRoot>.clear();
		SingletonClassCollection.release();
		EngineLoop.Reset();
		Singleton<LeagueBattleCommonData>.clear();
		typeof(Infomation).GetField("startInfo_", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, false);
		typeof(GuildBattleTopShipPanel).GetField("nextShipIndex_", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, 0);
	}

	static int run(int maxFrames)
	{
		using (GameServer.Server server = Serve())
		{
			// Game time follows the wall clock, so the client's timeouts mean what they say.
			EngineLoop.Paced = true;
			LogWatch log = LogWatch.Install();
			int frames = 0;
			bool stalled = false;
			List<string> waiting = new List<string>();
			bool inputEnded = false;
			// The frame from which silence counts (the last log line, or the player's last tap), and from which the frames
			// without the program waiting for the player count.
			int quietFrom = 0;
			try
			{
				EngineLoop.LoadScene(firstScene_g);
				while (!inputEnded && frames - quietFrom < maxFrames)
				{
					waiting.Clear();
					EngineLoop.RunUntil(() =>
					{
						frames++;
						frame_g = frames;
						// The client polls the server stand-in while it waits (chat, guild battle): the stand-in's lines are no sign
						// of the program's own work.
						int quiet = frames - Math.Max(log.FrameAtClientLine, quietFrom);
						// An exception with nothing logged for stallFrames_g frames after it: the boot has stopped.
						stalled = log.LastException != null && log.Lines - log.LinesAtException == 0 && frames - log.FrameAtException > stallFrames_g && quiet > stallFrames_g;
						// Nothing logged for stallFrames_g frames while controls wait for a tap (and no unit put down fights on the
						// map): the program waits for the player; while units fight, as soon as the input is taken where the battle's
						// HUD offers a card or a continue to put down (a player acts at any time in a battle).
						if (!stalled && (unitsFighting ? quiet > fightInputFrames_g && HudMain.Instance.Battle.CanSummonSomeOne : quiet > stallFrames_g)) waiting = tappable();
						return stalled || waiting.Count > 0;
					}, maxFrames - (frames - quietFrom));
					if (stalled || waiting.Count == 0) break;
					inputEnded = !playerTap(waiting);
					// The frames a tap waited for its control.
					frames = frame_g;
					quietFrom = frames;
				}
			}
			catch (Exception e)
			{
				// An exception the engine's part itself could not hand to the log (for example while loading the first scene).
				log.Exception("start: the engine's part threw: " + e, frames);
			}

			string scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
			// The end of the player's input while the program waits for a tap: it waits, which is no failure.
			if (inputEnded && !stalled && !EngineLoop.QuitRequested)
			{
				if (InTown) Console.WriteLine("start: the own town waits for the player after " + frames + " frames");
				else Console.WriteLine("start: the end of the input; in scene \"" + scene + "\" after " + frames + " frames these controls wait for a tap: " + string.Join(", ", waiting));
				return 0;
			}
			string why = EngineLoop.QuitRequested ? "the program quit"
				: stalled ? "nothing was logged for " + stallFrames_g + " frames after an exception"
				: log.LastException != null && frames - quietFrom < maxFrames ? "an exception stopped the engine's part"
				: maxFrames + " frames ran without the program waiting for the player";
			string[] last = log.Last;
			SortedSet<string> behaviours = new SortedSet<string>();
			foreach (MonoBehaviour mb in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>()) behaviours.Add(mb.GetType().Name);
			Console.WriteLine();
			Console.WriteLine("start: STOPPED in scene \"" + scene + "\" after " + frames + " frames: " + why + ".");
			Console.WriteLine("start: the behaviours in the scene: " + string.Join(", ", behaviours));
			Console.WriteLine("start: the last logs:");
			foreach (string line in last) Console.WriteLine("    " + line);
			if (log.LastException != null)
			{
				Console.WriteLine("start: the last exception (frame " + log.FrameAtException + "):");
				Console.WriteLine(log.LastException);
			}
			return 1;
		}
	}

	// The player's input, read from the input: a line naming one of the controls waiting (as tappable() names them) taps it;
	// "type: <text>" types the text on the keyboard the next tap opens (an input area's), "back" presses the back key,
	// "relaunch" closes the program and opens it again on this device (Relaunch),
	// "map: <building>" taps the map beside a building of the running battle, on one of the own town (as mapBuildings() names them), "release:
	// <control>" lets go of the control after a move; another
	// name is said so and the list shown again. False at the end of the input.
	static bool playerTap(List<string> waiting)
	{
		while (true)
		{
			foreach (KeyValuePair<string, Component> t in shownTexts()) Console.WriteLine("  text " + t.Key + ": " + textOf(t.Value).Replace('\n', ' '));
			Console.WriteLine("start: " + (InTown ? "the own town waits for the player" : "the program waits for the player") + "; the controls that take a tap: " + string.Join(", ", waiting));
			List<KeyValuePair<string, PoliticBuilding>> buildings = mapBuildings();
			if (buildings.Count > 0) Console.WriteLine("start: the map's buildings (\"map: <building>\" taps the map beside a battle's, on a town's): " + string.Join(", ", buildings.ConvertAll(b => b.Key)));
			// The own town's village hero ("map: hero" taps it where it walks), with its present balloon when that shows.
			PoliticLabor_Hero hero = InTown ? (PoliticLabor_Hero)UnityEngine.Object.FindObjectOfType(typeof(PoliticLabor_Hero)) : null;
			GameObject balloon = GameObject.Find("presentBalloon(Clone)");
			if (hero != null) Console.WriteLine("start: the village hero (\"map: hero\" taps it)" + (balloon != null && balloon.transform.localScale == Vector3.one ? ": its present balloon shows" : ""));
			Console.WriteLine("start: the control to tap (or \"type: <text>\", \"back\", \"relaunch\", \"map: <building>\", \"release: <control>\")?");
			System.Diagnostics.Stopwatch asked = System.Diagnostics.Stopwatch.StartNew();
			string line = Console.In.ReadLine();
			if (line == null) return false;
			// The time the line took to come passes in the game too, as on a device (a countdown ends on time): its frames
			// are played, unpaced, before the line is taken.
			float until = Time.unscaledTime + (float)asked.Elapsed.TotalSeconds;
			EngineLoop.Paced = false;
			EngineLoop.RunUntil(() => Time.unscaledTime >= until, int.MaxValue);
			EngineLoop.Paced = true;
			line = line.Trim();
			if (line.StartsWith("type:"))
			{
				TouchScreenKeyboard.Typed = line.Substring("type:".Length).Trim();
				Console.WriteLine("start: the keyboard the next tap opens takes \"" + TouchScreenKeyboard.Typed + "\"");
				continue;
			}
			if (line == "back")
			{
				Input.PressKey(KeyCode.Escape);
				Console.WriteLine("start: pressed the back key");
				return true;
			}
			if (line == "relaunch")
			{
				Relaunch();
				Console.WriteLine("start: closed the program and opened it again on this device");
				return true;
			}
			if (hero != null && line == "map: hero")
			{
				Input.PlayTap(ServiceLocator<PoliticMap>.Instance.MapCamera.GetComponent<Camera>().WorldToScreenPoint(hero.transform.position));
				Console.WriteLine("start: tapped the village hero");
				return true;
			}
			foreach (KeyValuePair<string, PoliticBuilding> b in buildings)
			{
				if (line != "map: " + b.Key) continue;
				// Beside the battle's building on the ground (the town's: on it, which opens its menu), on the map camera's
				// screen, as Device.tapMap plays a touch.
				Input.PlayTap(ServiceLocator<PoliticMap>.Instance.MapCamera.GetComponent<Camera>().WorldToScreenPoint(b.Value.transform.position + (InTown ? Vector3.zero : new Vector3(-150f, 0f, -150f))));
				Console.WriteLine("start: tapped the map " + (InTown ? "on " : "beside ") + b.Key);
				return true;
			}
			// "release: <control>": a touch on the control that moves before it lifts (a press, then a release, no tap).
			bool release = line.StartsWith("release:");
			string name = release ? line.Substring("release:".Length).Trim() : line;
			// A control not shown yet (a screen on its way, a battle's result) is waited for, as long as a battle may take.
			bool tapped = false;
			EngineLoop.RunUntil(() =>
			{
				frame_g++;
				KeyValuePair<string, Component> c = tappableControls().Find(n => n.Key == name);
				return tapped = c.Value != null && (release ? c.Value is AutoSpriteControlBase && touch((AutoSpriteControlBase)c.Value) : tap(c.Value));
			}, tapWait_g);
			if (tapped)
			{
				Console.WriteLine("start: " + (release ? "released " : "tapped ") + name);
				return true;
			}
			Console.WriteLine("start: no control \"" + line + "\" takes a tap now (waited " + tapWait_g / 60 + " seconds for it).");
			// The frames it waited may have changed the screen: the list shown again is of the controls now.
			waiting.Clear();
			waiting.AddRange(tappable());
		}
	}

	// Units the player put down fight in the map's running battle.
	static bool unitsFighting
	{
		get
		{
			PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
			return map != null && map.Battle != null && map.Battle.isBattling() && map.MonsterManager.getMonstersOf(Side.Type.Offense).Count > 0;
		}
	}

	// A tap on a GUI plug-in control, or a click on a canvas button or input field (shown and interactable: a button's
	// click, and the object's other click handlers, as ChatOpenButton); false where it takes none.
	static bool tap(Component c)
	{
		UnityEngine.UI.Selectable button = c as UnityEngine.UI.Selectable;
		if (button == null) return ((AutoSpriteControlBase)c).Tap();
		if (!button.gameObject.activeInHierarchy || !button.IsInteractable()) return false;
		if (button is UnityEngine.UI.Button) ((UnityEngine.UI.Button)button).onClick.Invoke();
		foreach (UnityEngine.EventSystems.IPointerClickHandler h in button.GetComponents<UnityEngine.EventSystems.IPointerClickHandler>()) h.OnPointerClick(new UnityEngine.EventSystems.PointerEventData());
		return true;
	}

	// A touch on a GUI plug-in control let go of on it after a move: a press, then a release (a list row takes that).
	static bool touch(AutoSpriteControlBase c)
	{
		if (!c.controlIsEnabled || c.IsHidden() || !c.gameObject.activeInHierarchy || (UIManager.Exists() && UIManager.instance.blockInput)) return false;
		POINTER_INFO ptr = new POINTER_INFO { targetObj = c, devicePos = c.transform.position, origPos = c.transform.position, active = true, evt = POINTER_INFO.INPUT_EVENT.PRESS };
		c.OnInput(ref ptr);
		ptr.active = false;
		ptr.evt = POINTER_INFO.INPUT_EVENT.RELEASE;
		c.OnInput(ref ptr);
		return true;
	}

	// The buildings of the map's running battle or of the own town waiting, by building id ("#2" where several share it).
	static List<KeyValuePair<string, PoliticBuilding>> mapBuildings()
	{
		List<KeyValuePair<string, PoliticBuilding>> named = new List<KeyValuePair<string, PoliticBuilding>>();
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (map == null || map.BuildingManager == null || (map.Battle == null || !map.Battle.isBattling()) && !InTown) return named;
		List<PoliticBuilding> alive = map.BuildingManager.Buildings.FindAll(b => b != null && !b.IsDead);
		foreach (PoliticBuilding b in alive)
		{
			List<PoliticBuilding> same = alive.FindAll(o => o.BuildingId == b.BuildingId);
			named.Add(new KeyValuePair<string, PoliticBuilding>(b.BuildingId + (same.Count > 1 ? "#" + (same.IndexOf(b) + 1) : ""), b));
		}
		return named;
	}

	// The own town waits for the player: the edit mode's normal state, the HUD in the town's layout, no window over it.
	public static bool InTown
	{
		get
		{
			PoliticMapEdit[] edit = UnityEngine.Object.FindObjectsOfType<PoliticMapEdit>();
			return edit.Length > 0 && edit[0].IsStateNormal && HudMain.Instance != null && HudMain.Instance.LayoutSwitcher.CurLayoutName == HudMain.LayoutIds.politic_g
				&& ServiceLocator<SceneManager>.Instance.SceneStackCount == 0;
		}
	}

	// The controls a player could tap now (enabled, shown, active; a canvas button or input field shown and interactable), each named with
	// the behaviour whose object holds it ("Window.control"); where several share that name, with the holder's object name
	// too ("Item[object].control"), where they still do and the next holder's tells them apart, with that one's instead
	// ("HudBldgEventButton[bldgEventButton_Upgrade].button_"; a list row's by the row, "UIListItemContainer[shopItemBoard_bld1_017].bgButton_"),
	// and then with their place among them ("#2"). A HUD's controls are listed only while
	// the layout shows them (onScreen).
	static List<KeyValuePair<string, Component>> tappableControls()
	{
		List<Component> controls = new List<Component>();
		foreach (AutoSpriteControlBase c in UnityEngine.Object.FindObjectsOfType<AutoSpriteControlBase>())
		{
			if (c.controlIsEnabled && !(c is UIButton && ((UIButton)c).controlState == UIButton.CONTROL_STATE.DISABLED) && !c.IsHidden() && c.gameObject.activeInHierarchy) controls.Add(c);
		}
		foreach (UnityEngine.UI.Selectable b in UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Selectable>())
		{
			if (b.gameObject.activeInHierarchy && b.IsInteractable()) controls.Add(b);
		}
		controls.RemoveAll(c => !onScreen(c));
		return named(controls);
	}

	// The texts shown (a GUI plug-in's text not hidden, a mesh text, a canvas text), active, on the screen and not blank,
	// named as the controls are.
	static List<KeyValuePair<string, Component>> shownTexts()
	{
		List<Component> texts = new List<Component>(Array.FindAll(UnityEngine.Object.FindObjectsOfType<SpriteText>(), t => !t.IsHidden()));
		texts.AddRange(UnityEngine.Object.FindObjectsOfType<TextMesh>());
		texts.AddRange(UnityEngine.Object.FindObjectsOfType<UnityEngine.UI.Text>());
		texts.RemoveAll(t => (textOf(t) ?? "").Trim() == "" || !t.gameObject.activeInHierarchy || !onScreen(t));
		return named(texts);
	}

	// A GUI plug-in's text without its colour codes ("RGBA(r,g,b,a)"), which colour what follows and show no letters.
	static string textOf(Component t)
	{
		return t is SpriteText ? System.Text.RegularExpressions.Regex.Replace(((SpriteText)t).Text, @"RGBA\([^)]*\)", "") : t is TextMesh ? ((TextMesh)t).text : ((UnityEngine.UI.Text)t).text;
	}

	// The components named with their window, as tappableControls() says; a building menu's button's parts by the button's
	// id, one button or several; a list row's (UIListItemContainer) by the row, one row or several.
	static List<KeyValuePair<string, Component>> named(List<Component> controls)
	{
		List<string> plain = new List<string>();
		List<string> full = new List<string>();
		List<string> fuller = new List<string>();
		foreach (Component c in controls)
		{
			MonoBehaviour owner = holder(c.transform), next = owner != null ? holder(owner.transform) : null;
			full.Add((owner != null ? owner.GetType().Name + "[" + owner.name + "]." : "") + c.name);
			fuller.Add((next != null ? next.GetType().Name + "[" + next.name + "]." : "") + c.name);
			plain.Add(owner is HudBldgEventButton || owner is UIListItemContainer ? full[full.Count - 1] : next is HudBldgEventButton ? fuller[fuller.Count - 1] : (owner != null ? owner.GetType().Name + "." : "") + c.name);
		}
		List<string> names = new List<string>();
		for (int i = 0; i < controls.Count; i++) names.Add(plain.FindAll(n => n == plain[i]).Count == 1 ? plain[i] : full.FindAll(n => n == full[i]).Count == 1 || fuller.FindAll(n => n == fuller[i]).Count > 1 ? full[i] : fuller[i]);
		List<KeyValuePair<string, Component>> named = new List<KeyValuePair<string, Component>>();
		for (int i = 0; i < controls.Count; i++)
		{
			string name = names[i];
			if (names.FindAll(n => n == name).Count > 1) name += "#" + (names.GetRange(0, i).FindAll(n => n == name).Count + 1);
			named.Add(new KeyValuePair<string, Component>(name, controls[i]));
		}
		return named;
	}

	// The behaviour whose object holds the object (the nearest above it; a control's window, not the control, as a button
	// holds its text).
	static MonoBehaviour holder(Transform t)
	{
		MonoBehaviour owner = null;
		for (t = t.parent; t != null && owner == null; t = t.parent) owner = Array.Find(t.GetComponents<MonoBehaviour>(), m => !(m is AutoSpriteControlBase));
		return owner;
	}

	// A control is on the screen unless moved farther off its centre than the screen's size (as a closed SubMenu is); a
	// control of a HUD while HudMain shows that HUD (the town's, the battle's ...), the town's only in the town's own layout
	// (a screen's layout puts it aside); the generic HUD's (gauges, menus) stay, its header's home and back buttons but in
	// the town's layout (a screen's layout brings the header). A gesture panel's parts (the side menu's) only while it
	// stands at its open place; its open button stays.
	static bool onScreen(Component c)
	{
		if (Math.Abs(c.transform.position.x) > Screen.width || Math.Abs(c.transform.position.y) > Screen.width) return false;
		GesturePanel panel = c.GetComponentInParent<GesturePanel>();
		if (panel != null && panel.transform.localPosition.x != panel.openPosX_ && c.GetComponent<GestureEventButton>() == null) return false;
		SceneHudBase scene = c.GetComponentInParent<SceneHudBase>();
		HudMain hud = HudMain.Instance;
		bool townLayout = hud != null && hud.LayoutSwitcher.CurLayoutName.StartsWith(HudMain.LayoutIds.politic_g);
		if (scene is HudGeneric && townLayout && (c == ((HudGeneric)scene).HomeButton || c == ((HudGeneric)scene).BackButton)) return false;
		if (scene == null || scene is HudGeneric || hud == null) return true;
		HudMain.HudType type = scene is HudPolitic ? HudMain.HudType.Politic : scene is PoliticHudLayoutMode ? HudMain.HudType.LayoutMode
			: scene is HudView ? HudMain.HudType.View : scene is HudBattle ? HudMain.HudType.Battle : HudMain.HudType.None;
		return hud.hudType == type && (type != HudMain.HudType.Politic || townLayout);
	}

	static List<string> tappable()
	{
		return tappableControls().ConvertAll(c => c.Key);
	}

	// The file name of a language's bundle, as the client names it ("fontAssets" + "Jp" + ".unity3d").
	internal static string fontBundle(string lang)
	{
		return PrimarySceneResources.fontAssetName_g + titleCase(lang) + ".unity3d";
	}

	static string titleCase(string lang)
	{
		return System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(lang);
	}

	// A blank prefab with the component and, for each of its serialized object or component fields left empty, an
	// object (holding a blank component of that field's type, itself wired so), as the prefab's editor links them; an
	// array or list of parts gets a few (partsInList_g). Each sits in a holder of its own below the root
	// ("button_Root/button_"), as parts of a layout do: code that hides a part's parent hides that part alone (but a
	// radio button, newPart).
	public static GameObject wired(string name, Type component)
	{
		GameObject go = prefab(name, component);
		wire(go.GetComponent(component));
		return go;
	}

	// Scripts that stand on the same object as a part of a type (its own GetComponent finds them), by the part's type.
	public static readonly Dictionary<Type, Type[]> Companions = new Dictionary<Type, Type[]>();

	// How many parts an array or list field holds where the code needs more than partsInList_g, by "Type.field_".
	public static readonly Dictionary<string, int> PartCounts = new Dictionary<string, int>();

	// Levels of script fields linked below a prefab's root script.
	const int wireDepth_g = 5;
	// Parts made for an array or list field.
	const int partsInList_g = 3;

	public static void wire(Component c, int depth = 0)
	{
		wire(c, c.GetType(), c, string.Empty, depth);
	}

	// The serialized fields of target (c itself, or a [Serializable] object c holds), their parts made below c's object.
	static void wire(object target, Type type, Component c, string prefix, int depth)
	{
		for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
		{
			foreach (System.Reflection.FieldInfo f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
			{
				if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false))) continue;
				Type ft = f.FieldType;
				bool list = ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>);
				Type part = ft.IsArray ? ft.GetElementType() : list ? ft.GetGenericArguments()[0] : ft;
				object value = f.GetValue(target);
				int count;
				bool counted = PartCounts.TryGetValue(t.Name + "." + f.Name, out count);
				// A [Serializable] object the engine made: its own fields are wired in turn, as c's parts named by its field path.
				if (!ft.IsArray && !list && value != null && !(value is UnityEngine.Object) && ft.IsClass && ft.IsSerializable && ft.Assembly != typeof(object).Assembly && prefix.Split('.').Length < 10)
				{
					wire(value, ft, c, prefix + f.Name + ".", depth);
					continue;
				}
				if (!(part == typeof(GameObject) || typeof(Component).IsAssignableFrom(part)))
				{
					// An array of values (colours, numbers) holds the count of blank values the code reads; an array of
					// [Serializable] objects holds that many, each with its own parts.
					if (ft.IsArray && counted && (value == null || ((Array)value).Length == 0))
					{
						Array values = Array.CreateInstance(part, count);
						bool objects = part.IsClass && part.IsSerializable && part != typeof(string);
						for (int i = 0; objects && i < count; i++)
						{
							values.SetValue(Activator.CreateInstance(part, true), i);
							wire(values.GetValue(i), part, c, prefix + f.Name + i + ".", depth);
						}
						f.SetValue(target, values);
					}
					// A [Serializable] object of the game's (the engine makes it) holds its own parts.
					else if (!ft.IsArray && !list && value != null && part.IsClass && part.IsSerializable && part.Assembly != typeof(object).Assembly)
					{
						wire(value, part, c, prefix + f.Name + ".", depth);
					}
					continue;
				}
				if (part.IsAbstract || part == typeof(MonoBehaviour) || part == typeof(Behaviour)) continue;
				if (ft.IsArray || list)
				{
					System.Collections.IList parts = (System.Collections.IList)value;
					if (parts != null && parts.Count > 0) continue;
					if (!counted) count = partsInList_g;
					parts = ft.IsArray ? (System.Collections.IList)Array.CreateInstance(part, count) : (System.Collections.IList)Activator.CreateInstance(ft);
					for (int i = 0; i < count; i++)
					{
						object one = newPart(c, prefix + f.Name + i, part, depth);
						if (ft.IsArray) parts[i] = one; else parts.Add(one);
					}
					f.SetValue(target, parts);
				}
				else if ((value as UnityEngine.Object) == null)
				{
					f.SetValue(target, newPart(c, prefix + f.Name, part, depth));
				}
			}
		}
	}

	// One part of c's: its own object in a holder below c's object, with a blank component of the part's type, wired; a
	// radio button (a tab) right below c's object, beside c's others, as a prefab holds a screen's tabs: one group.
	static object newPart(Component c, string name, Type part, int depth)
	{
		GameObject holder = c.gameObject;
		if (!typeof(UIRadioBtn).IsAssignableFrom(part))
		{
			holder = new GameObject(name + "Root");
			holder.transform.parent = c.transform;
		}
		GameObject child = new GameObject(name);
		child.transform.parent = holder.transform;
		object value = part == typeof(GameObject) ? child : part == typeof(Transform) ? child.transform : (object)child.AddComponent(part);
		// A GUI control takes its taps through a collider, as the editor gives it one.
		if (value is AutoSpriteControlBase) child.AddComponent<BoxCollider>();
		Type[] companions;
		if (Companions.TryGetValue(part, out companions)) foreach (Type companion in companions) wire(child.AddComponent(companion), depth + 1);
		if (value is MonoBehaviour && depth + 1 < wireDepth_g) wire((Component)value, depth + 1);
		return value;
	}

	// A scene's root object with its components; the engine runs their Awake/OnEnable after the scene is built.
	static void root(string name, params Type[] components)
	{
		prefab(name, components);
	}

	// A blank prefab with the components the code reads from it.
	public static GameObject prefab(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type component in components)
		{
			if (go.AddComponent(component) is AutoSpriteControlBase) go.AddComponent<BoxCollider>();
		}
		return go;
	}

	// A folder of the text resources the boot and the jobs read: the app version and, per language, an empty device list
	// and link list.
	static string placeholderResources(string appVersion)
	{
		string folder = Path.Combine(Path.GetTempPath(), "game-start-resources");
		Directory.CreateDirectory(folder);
		File.WriteAllText(Path.Combine(folder, "appVer.txt"), appVersion);
		// The app's packaged tables, read where the table bundle lacks them (TableResources.loadFromResources): the error
		// messages and the error codes, no rows.
		Directory.CreateDirectory(Path.Combine(folder, "tables"));
		foreach (string table in new[] { "errorMessage", "errorcode" }) File.WriteAllText(Path.Combine(folder, "tables", table + ".json.txt"), "{\"" + table + "\":{}}");
		foreach (string lang in Configs.supportLanguages_g)
		{
			string dialogs = Path.Combine(folder, lang, "ErrorDialog");
			Directory.CreateDirectory(dialogs);
			File.WriteAllText(Path.Combine(dialogs, "non_supported_devices.json"), "{}");
			// The "other" menu's link list (no links).
			string texts = Path.Combine(folder, lang, "object", "text");
			Directory.CreateDirectory(texts);
			File.WriteAllText(Path.Combine(texts, "linklist_settings.json.txt"), "{\"linklist_settings\":{}}");
		}
		return folder;
	}

	// Keeps the last log lines and the last exception the engine stand-in writes to the console, which still shows them.
	sealed class LogWatch : TextWriter
	{
		const int keep_g = 15;
		readonly TextWriter inner_;
		readonly LogWatch shared_;
		readonly Queue<string> last_ = new Queue<string>();
		readonly StringBuilder line_ = new StringBuilder();
		bool inException_;

		public string LastException;
		public int Lines;
		public int LinesAtException;
		public int FrameAtException;
		public int FrameAtLine;
		// The frame of the last line that is not the game server stand-in's.
		public int FrameAtClientLine;
		public string[] Last { get { lock (this) { return last_.ToArray(); } } }

		LogWatch(TextWriter inner, LogWatch shared) { inner_ = inner; shared_ = shared; }

		public override Encoding Encoding { get { return inner_.Encoding; } }

		public static LogWatch Install()
		{
			LogWatch watch = new LogWatch(Console.Out, null);
			Console.SetOut(watch);
			Console.SetError(new LogWatch(Console.Error, watch));
			return watch;
		}

		public void Exception(string text, int frame)
		{
			Console.Error.WriteLine(text);
			LastException = text;
			LinesAtException = Lines;
			FrameAtException = frame;
		}

		// The game server's stand-in logs from its own thread.
		public override void Write(char value)
		{
			lock (shared_ ?? this)
			{
				inner_.Write(value);
				if (value == '\n') { take(line_.ToString().TrimEnd('\r')); line_.Length = 0; }
				else line_.Append(value);
			}
		}

		void take(string line)
		{
			LogWatch w = shared_ ?? this;
			{
				if (line.StartsWith("Exception: "))
				{
					w.LastException = line;
					w.LinesAtException = w.Lines;
					w.FrameAtException = frame_g;
					inException_ = true;
				}
				else if (inException_ && line.StartsWith("   at "))
				{
					w.LastException += "\n" + line;
					return;
				}
				else
				{
					inException_ = false;
					w.Lines++;
				}
				w.FrameAtLine = frame_g;
				if (!line.StartsWith("[server]")) w.FrameAtClientLine = frame_g;
				w.last_.Enqueue(line);
				while (w.last_.Count > keep_g) w.last_.Dequeue();
			}
		}
	}
}
