/*
 * Loads a scene's asset bundles at startup and finds single assets by trying three places in
 * order: Resources under a language- and type-specific path, then the scene's local ResidentAsset,
 * then a shared global ResidentAsset. Awake builds the global file list from FileDataBase and
 * Configs, hides this object's active children, and calls loading. loading starts the global load
 * and builds the static assetFileName_g table from scene, language and voice names. It then either
 * reuses a local ResidentAsset cached under a CRC32 of that table or loads a new one. The static
 * load methods reach bundles only through globalAsset_, localAsset_ and assetFileName_g, which
 * loading fills and clearResidentAsset resets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneResources : MonoBehaviour
{
	/// <summary>
	/// Names in this list skip the type-based subfolders; getResourcePath maps each one to
	/// "&lt;language&gt;/font/&lt;name&gt;" and ignores baseDir.
	/// </summary>
	private readonly static List<string> fonPrefabs_g = new List<string>{
		"nestFont",
		"nestNumberFont",
		"nestNumberFont_01",
		"nestNumberFont_02",
	};

	public const string globalAssetGroupName_g = "GlobalAsset";
	public const string globalAssetFileName_g = "globalAssets.unity3d";

	public const string se00AssetFileName_g = "se0000.unity3d";
	public const string se01AssetFileName_g = "se0001.unity3d";
	public const string se02AssetFileName_g = "se0002.unity3d";
	public const string musicAssetFileName_g = "music.unity3d";
	public const string music01AssetFileName_g = "music01.unity3d";
	public const string jingleAssetFileName_g = "jingle.unity3d";
	public const string seadd01AssetFileName_g = "se_add01.unity3d";

	public const string scriptAssetFileName_g = "scriptAssets.unity3d";

	public const string firstLoadFileName_g = "firstLoadAssets.unity3d";
	public const string leagueAssetFileName_g = "leagueAssets.unity3d";

	public const string languageAssetsFileName_g = "languageAssets";
	public const string shopItemImageAssetsFileName_g = "shopItemImageAssets";
	public const string campaignAssetName_g = "campaignAssets";
	public const string firstguideAssetName_g = "firstguideAssets";
	public const string uraidAnnounceAssetName_g = "uraidAnnounceAssets";

	public const string voiceAssetName_g = "voice";

	public const string firstLoadLangAssetName_g = "firstLoadLangAssets";

	public const string sceneFilePathName_g = "";
	public const string uiPathName_g = "object/";
	public const string prefabPathName_g = "prefab/";
	public const string texturePathName_g = "texture/";
	public const string textPathName_g = "text/";
	public const string materialPathName_g = "material/";
	public const string audioPathName_g = "audio/";
	public const string animationPathName_g = "animation/";
	public const string fontPathName_g = "font/";

	/// <summary>
	/// If assetFileName_ is null, loading returns before it builds the table or calls its callback,
	/// so the hidden children are never reactivated and the garbage collector stays disabled.
	/// </summary>
	public string assetGroupName_ = string.Empty;
	public string[] assetFileName_ = new string[]{};
	private string[] globalAssetsFileList_;
	/// <summary>
	/// Awake replaces these entries in place with the prefixed path whenever FileDataBase reports
	/// that the path exists.
	/// </summary>
	private string[] globalAssetsFileList_g = new string[]{
		firstLoadFileName_g,
		jingleAssetFileName_g,
		globalAssetFileName_g,
		musicAssetFileName_g,
		music01AssetFileName_g,
		se00AssetFileName_g,
		se01AssetFileName_g,
		se02AssetFileName_g,
		seadd01AssetFileName_g,
		leagueAssetFileName_g,
	};
	private string[] languageGlobalAssetsFileList_g = new string[]{
		languageAssetsFileName_g,
	};
	/// <summary>
	/// loading overwrites each entry with the name Configs.getLanguageAssetName returns for it,
	/// then copies the entries into the table.
	/// </summary>
	private string[] languageAssetFileName_ = new string[]{
		campaignAssetName_g,
		shopItemImageAssetsFileName_g,
		firstguideAssetName_g,
		uraidAnnounceAssetName_g,
	};
	/// <summary>
	/// Each name here expands into one table entry per language in Configs.supportVoiceLanguages_g;
	/// loadVoice searches only the variant for the current VoiceLanguage.
	/// </summary>
	private static string[] voiceAssetFileName_ = new string[] {
		voiceAssetName_g,
		firstLoadLangAssetName_g,
	};
	/// <summary>
	/// Static table shared by the load methods: scene bundle names first, then language bundle
	/// names, then voice names grouped by base name. The concatenation of its entries is also the
	/// source of the local cache key.
	/// </summary>
	private static string[] assetFileName_g;
	
	public bool isAutoLogin_ = true;
	public bool isGlobalAssetLoad_ = true;
	/// <summary>
	/// Bundles that loadSoundEffect searches, in this order, when it is called with a null bundle
	/// name.
	/// </summary>
	private static string[] soundEffectAssetsFileList_g = new string[] {
		se00AssetFileName_g,
		se01AssetFileName_g,
		se02AssetFileName_g,
		seadd01AssetFileName_g,
	};

	/// <summary>
	/// Cached ResidentAssets are only removed from the dictionary here and are not destroyed; only
	/// the current local asset's GameObject is destroyed immediately.
	/// </summary>
	public static void clearResidentAsset()
	{
		ResidentAsset mgr = ServiceLocator<ResidentAsset>.InstanceOrNull;
		if (null != mgr)
		{
			ServiceLocator<ResidentAsset>.clear();
		}
		
		globalAsset_ = null;

		if (null != localAsset_)
		{
			UnityEngine.Object.DestroyImmediate(localAsset_.gameObject);
			localAsset_ = null;
		}

		localAssetCache_.Clear();
	}

	private delegate void Callback();

	private static ResidentAsset globalAsset_ = null;
	private static ResidentAsset localAsset_ = null;
	/// <summary>
	/// Maps the hex CRC32 key of assetFileName_g to a loaded ResidentAsset, so a later scene with
	/// the same table reuses those assets instead of loading them again.
	/// </summary>
	private static Dictionary<string, ResidentAsset> localAssetCache_ = new Dictionary<string, ResidentAsset>();

	public static bool isGlobalDataLoaded { get {
		if (null == globalAsset_)
		{
			return false;
		}
		return globalAsset_.IsValid;
	} }

	/// <summary>
	/// The collector is disabled first and re-enabled only by restoreTree, which runs once the
	/// local assets are ready; until then the children that were active stay inactive.
	/// </summary>
	private void Awake()
	{
		string resourceHeadPath = string.Empty;

		RegularGarbageCollector garbageCollector = ServiceLocator<RegularGarbageCollector>.Instance;
		garbageCollector.IsValid = false;

		// FileDataBase を確認してファイル名を決定
		FileDataBase fileDataBase = Singleton<FileDataBase>.Instance;
		// Each global name is tried with the head path prepended; entries whose path FileDataBase
		// does not report as existing keep their plain name.
		int globalCnt = globalAssetsFileList_g.Length;
		for (int i=0; i<globalCnt; i++)
		{
			string path = resourceHeadPath + globalAssetsFileList_g[i];
			if (fileDataBase.isExist(path))
			{
				globalAssetsFileList_g[i] = path;
			}
		}
		int languageGlobalCnt = languageGlobalAssetsFileList_g.Length;
		Configs configs = ServiceLocator<Configs>.Instance;
		for (int i=0; i<languageGlobalCnt; i++)
		{
			string path = resourceHeadPath + configs.getLanguageAssetName(languageGlobalAssetsFileList_g[i]);
			if (fileDataBase.isExist(path))
			{
				languageGlobalAssetsFileList_g[i] = path;
			}
		}
		// Global bundles come first, then the language ones, so with the ten names above and one
		// language name the global load gets 11 entries.
		globalAssetsFileList_ = new string[ globalCnt + languageGlobalCnt ];
		globalAssetsFileList_g.CopyTo(globalAssetsFileList_, 0);
		languageGlobalAssetsFileList_g.CopyTo(globalAssetsFileList_, globalCnt);

		// Only children that are active now are recorded, so children that started inactive stay
		// inactive after restoreTree runs.
		List<GameObject> activeObjects = new List<GameObject>();
		foreach (Transform child in gameObject.transform)
		{
			if (!child.gameObject.activeSelf)
			{
				continue;
			}
			child.gameObject.SetActive(false);
			activeObjects.Add(child.gameObject);
		}
		// Skips recorded children destroyed in the meantime; Unity's null comparison is true for
		// destroyed objects.
		Callback restoreTree = delegate {
			garbageCollector.IsValid = true;
			foreach (GameObject objt in activeObjects)
			{
				if (null != objt)
				{
					objt.SetActive(true);
				}
			}
			activeObjects.Clear();
			activeObjects = null;
		};

		{
			Callback l = delegate {
				restoreTree.Invoke();
			};
			loading(l);
		}
	}

	/// <summary>
	/// Logs in through SessionKeeper and then runs loading whatever the login result is; the
	/// failure handler does nothing.
	/// </summary>
	IEnumerator login(Callback syncTime)
	{
		SessionKeeper sessionKeeper = ServiceLocator<SessionKeeper>.Instance;
		sessionKeeper.login(delegate(bool isSucceeded) {
			loading(syncTime);
		}, delegate {
		});

		yield break;
	}

	private void loading(Callback callback)
	{
		// The global load starts only while globalAsset_ is null. Its completion callback is
		// empty, so the local load below does not wait for it.
		if (null == globalAsset_ && isGlobalAssetLoad_)
		{
			globalAsset_ = ServiceLocator<ResidentAsset>.Instance;
			if (! globalAsset_.IsValid)
			{
				globalAsset_.load(globalAssetGroupName_g, globalAssetsFileList_, delegate {});
			}
		}

		if (null == assetFileName_)
		{
			return;
		}

		int assetFileLength = assetFileName_.Length;
		int languageAssetLength = (null == languageAssetFileName_) ? 0 : languageAssetFileName_.Length;
		string[] assetNameTable = new string[assetFileLength + languageAssetLength];
		assetFileName_.CopyTo(assetNameTable, 0);
		if (0 < languageAssetLength)
		{
			Configs configs = ServiceLocator<Configs>.Instance;
			for (int i=0; i<languageAssetLength; i++)
			{
				languageAssetFileName_[i] = configs.getLanguageAssetName(languageAssetFileName_[i]);
			}
			languageAssetFileName_.CopyTo(assetNameTable, assetFileLength);
		}

		assetFileLength = assetNameTable.Length;
		int voiceAssetLength = (null == voiceAssetFileName_) ? 0 : voiceAssetFileName_.Length;
		// Worked example: with 2 scene files, 4 language names and 2 voice names over 3 voice
		// languages, the table holds 2 + 4 + 2*3 = 12 entries. Voice name i with language j goes
		// to offset 6 + i*3 + j, so i = 1, j = 2 lands at index 11.
		assetFileName_g = new string[assetFileLength + voiceAssetLength * Configs.supportVoiceLanguages_g.Count];
		string[] voiceAssetNameTable = new string[voiceAssetLength * Configs.supportVoiceLanguages_g.Count];
		assetNameTable.CopyTo(assetFileName_g, 0);
		if (0 < voiceAssetLength)
		{
			Configs configs = ServiceLocator<Configs>.Instance;
			for (int i=0; i<voiceAssetLength; i++)
			{
				for (int j=0; j<Configs.supportVoiceLanguages_g.Count; j++)
				{
					voiceAssetNameTable[i*Configs.supportVoiceLanguages_g.Count + j] = configs.getLanguageAssetName(voiceAssetFileName_[i], Configs.supportVoiceLanguages_g[j]);
				}
			}
			voiceAssetNameTable.CopyTo(assetFileName_g, assetFileLength);
		}

		// A cache hit means the callback runs at once and no load starts.
		if (null == localAsset_)
		{
			localAsset_ = getLocalAssetCache();
		}

		gameObject.SetActive(true);
		if (null == localAsset_)
		{
			// The new ResidentAsset is named after the active scene plus "_Asset" and is kept
			// across scene loads.
			GameObject nodeObj = new GameObject(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + "_Asset");
			localAsset_ = nodeObj.AddComponent<ResidentAsset>();
			DontDestroyOnLoad(localAsset_.gameObject);
		}
		else
		{
			callback();
			return;
		}

		// Captured in a local so the completion callback caches the instance that was actually
		// loaded, even if localAsset_ is cleared or replaced first.
		ResidentAsset loadingAsset = localAsset_;
		// The callback runs before the asset is added to the cache.
		loadingAsset.load(assetGroupName_, assetFileName_g, delegate {
			callback();
			addLocalAssetCache(loadingAsset);
		});
	}

	/// <summary>
	/// Returns null for a null or empty table. Otherwise it joins all the names and returns the
	/// lowercase hex CRC32 of the result. Two tables whose names join to the same string therefore
	/// share a key.
	/// </summary>
	private string getLocalAssetCacheKey()
	{
		if (null == assetFileName_g)
		{
			return null;
		}

		if (0 == assetFileName_g.Length)
		{
			return null;
		}

		string seed = string.Empty;
		foreach (string word in assetFileName_g)
		{
			seed += word;
		}

		return CRC32.Compute(seed).ToString("x");
	}

	private ResidentAsset getLocalAssetCache()
	{
		string cacheKey = getLocalAssetCacheKey();
		if (null == cacheKey)
		{
			return null;
		}

		ResidentAsset cache;
		if (! localAssetCache_.TryGetValue(cacheKey, out cache))
		{
			return null;
		}

		return cache;
	}

	/// <summary>
	/// The asset is first parented under this object. It moves under ServiceLocatorRoot, is renamed
	/// to key + "Assets" and is stored only when there is a key and that key is not cached yet;
	/// otherwise it stays a child of this object.
	/// </summary>
	private void addLocalAssetCache(ResidentAsset cache)
	{
		cache.transform.parent = transform;

		string cacheKey = getLocalAssetCacheKey();
		if (null == cacheKey)
		{
			return;
		}

		if (localAssetCache_.ContainsKey(cacheKey))
		{
			return;
		}

		DontDestroyOnLoad(cache.gameObject);
		cache.transform.parent = ServiceLocator<ServiceLocatorRoot>.Instance.transform;
		cache.gameObject.name = cacheKey + "Assets";
		localAssetCache_.Add(cacheKey, cache);
	}

	/// <summary>
	/// Only the static reference is dropped; the GameObject and any cache entry for it remain.
	/// </summary>
	private void releaseLocalAsset()
	{
		if (null == localAsset_)
		{
			return;
		}

		localAsset_ = null;
	}

	/// <summary>
	/// With both references cleared, the next call to loading fetches the global asset from
	/// ServiceLocator again and looks up the local one in the cache.
	/// </summary>
	private void OnDestroy()
	{
		StopAllCoroutines();

		globalAsset_ = null;

		releaseLocalAsset();
	}

	public static T load<T>(string bundleName, string filename) where T : UnityEngine.Object
	{
		return (T) load(bundleName, filename, typeof(T));
	}

	// シーン内に存在する同名の他アセットは考慮しない
	public static T load<T>(string filename) where T : UnityEngine.Object
	{
		return (T) load(filename, typeof(T));
	}

	public static T loadSoundEffect<T>(string filename, string bundlename) where T : UnityEngine.Object
	{
		return (T) loadSoundEffect(filename, bundlename, typeof(T));
	}

	public static IEnumerator loadAsync<T>(string filename, Action<object> callback) where T : UnityEngine.Object
	{
		return loadAsync(filename, callback, typeof(T));
	}

	/// <summary>
	/// The global asset is searched with the same bundle name only if the local one misses. When
	/// localAsset_ is null the method returns null without trying the global asset.
	/// </summary>
	public static UnityEngine.Object load(string bundleName, string filename, Type type)
	{
		UnityEngine.Object resObject;

		resObject = Resources.Load(getResourcePath(filename, type), type);
		if (null != resObject)
		{
			return resObject;
		}

		if (null == localAsset_)
		{
			return null;
		}

		resObject = localAsset_.load(bundleName, filename, type);

		if (null == resObject && null != globalAsset_)
		{
			resObject = globalAsset_.load(bundleName, filename, type);
		}

		return resObject;
	}

	/// <summary>
	/// Waits for each ResidentAsset callback by checking isFinished at the end of every frame. When
	/// localAsset_ is null the global asset is not tried.
	/// </summary>
	private static IEnumerator loadAsync(string bundleName, string filename, Action<object> callback, Type type)
	{
		ResourceRequest request = Resources.LoadAsync(getResourcePath(filename, type), type);
		yield return request;
		object result = request.asset;

		if (result == null) {
			if (localAsset_ != null)
			{
				// シーンごとのリソースを読み込みに行く
				bool isFinished = false;
				localAsset_.loadAsync(bundleName, filename, delegate (object obj) {
					result = obj;
					isFinished = true;
				}, type);

				while (! isFinished)
				{
					yield return new WaitForEndOfFrame();
				}


				// シーンのリソースでも見つからなかった場合、グローバルのリソースも探してみる
				if (result == null && globalAsset_ != null)
				{
					isFinished = false;
					globalAsset_.loadAsync(bundleName, filename, delegate (object obj) {
						result = obj;
						isFinished = true;
					}, type);

					while (! isFinished)
					{
						yield return new WaitForEndOfFrame();
					}
				}
			}
		}

		callback(result);
	}

	public static UnityEngine.Object[] loadAll(string bundleName)
	{
		if (null == localAsset_)
		{
			return null;
		}

		UnityEngine.Object[] objs =  localAsset_.loadAll(bundleName);

		if (null == objs && null != globalAsset_)
		{
			objs = globalAsset_.loadAll(bundleName);
		}

		return objs;
	}

	// シーン内に存在する同名の他アセットは考慮しない
	public static UnityEngine.Object load(string filename, Type type)
	{
		UnityEngine.Object resObject;

		// Resources.Loadしてれば見つかる場合があるので先にチェック
		resObject = Resources.Load(getResourcePath(filename, type), type);
		if (null != resObject)
		{
			return resObject;
		}

		if (assetFileName_g == null)
		{
			return null;
		}

		if (0 < assetFileName_g.Length)
		{
			for (int i = 0 ; i < assetFileName_g.Length ; i++)
			{
				string bundleName = Path.GetFileName(assetFileName_g[i]);
				resObject = load(bundleName, filename, type);
				if (null != resObject)
				{
					return resObject;
				}
			}
		}

		return loadGlobal(filename, type);
	}

	/// <summary>
	/// Despite the guard on assetFileName_g, only the voice bundles for configs.VoiceLanguage are
	/// searched, one per voice base name.
	/// </summary>
	public static UnityEngine.Object loadVoice(string filename, Type type)
	{
		UnityEngine.Object resObject;

		// Resources.Loadしてれば見つかる場合があるので先にチェック
		resObject = Resources.Load(getResourcePath(filename, type), type);
		if (null != resObject)
		{
			return resObject;
		}

		if (assetFileName_g == null)
		{
			return null;
		}

		if (0 < assetFileName_g.Length)
		{
			Configs configs = ServiceLocator<Configs>.Instance;
			for (int i = 0 ; i < voiceAssetFileName_.Length ; i++)
			{
				string bundleName = Path.GetFileName(configs.getLanguageAssetName(voiceAssetFileName_[i], configs.VoiceLanguage));
				resObject = load(bundleName, filename, type);
				if (null != resObject)
				{
					return resObject;
				}
			}
		}

		return loadGlobal(filename, type);
	}

	// シーン内に存在する同名の他アセットは考慮しない
	public static UnityEngine.Object loadSoundEffect(string filename, string bundlename, Type type)
	{
		UnityEngine.Object resObject;
		
		// Resources.Loadしてれば見つかる場合があるので先にチェック
		resObject = Resources.Load(getResourcePath(filename, type), type);
		if (null != resObject)
		{
			return resObject;
		}

		if (bundlename != null)
		{
			resObject = load(bundlename, filename, type);
			if (null != resObject)
			{
				return resObject;
			}
		}
		else if (0 < soundEffectAssetsFileList_g.Length)
		{
			for (int i = 0 ; i < soundEffectAssetsFileList_g.Length ; i++)
			{
				string bundleName = Path.GetFileName(soundEffectAssetsFileList_g[i]);
				resObject = load(bundleName, filename, type);
				if (null != resObject)
				{
					return resObject;
				}
			}
		}

		return loadGlobal(filename, type);
	}

	/// <summary>
	/// Each nested coroutine is driven by hand with MoveNext, yielding one frame per step. The
	/// callback is called exactly once: on the first bundle hit, by loadGlobalAsync, or with the
	/// Resources result when the table is null.
	/// </summary>
	private static IEnumerator loadAsync(string filename, Action<object> callback, Type type)
	{
		ResourceRequest request = Resources.LoadAsync(getResourcePath(filename, type), type);
		yield return request;
		object result = request.asset;

		if (result == null) {
			if (assetFileName_g != null)
			{
				if (0 < assetFileName_g.Length)
				{
					for (int i = 0 ; i < assetFileName_g.Length ; i++)
					{
						string bundleName = Path.GetFileName(assetFileName_g[i]);
						IEnumerator e = loadAsync(bundleName, filename,
						                          delegate (object obj) {
							result = obj;
						}, type);
						while (e.MoveNext())
						{
							yield return new WaitForEndOfFrame();
						}
						if (result != null)
						{
							callback(
							result);
							yield break;
						}
					}
				}
				{
					IEnumerator e = loadGlobalAsync(filename, callback, type);
					while (e.MoveNext())
					{
						yield return new WaitForEndOfFrame();
					}
				}
				yield break;
			}
		}

		callback(
		result);
	}

	private static UnityEngine.Object load(ResidentAsset residentAsset, string bundleName, string filename, Type type)
	{
		return residentAsset.load(bundleName, filename, type);
	}

	private static void loadAsync(ResidentAsset residentAsset, string bundleName, string filename, Action<object> callback, Type type)
	{
		residentAsset.loadAsync(bundleName, filename, callback, type);
	}

	/// <summary>
	/// The global asset is searched without a bundle name. The fallback Resources.Load uses the
	/// bare filename, with no language or type path.
	/// </summary>
	private static UnityEngine.Object loadGlobal(string filename, Type type)
	{
		if (globalAsset_ != null)
		{
			UnityEngine.Object resObject = globalAsset_.load(filename, type);
			if (null != resObject)
			{
				return resObject;
			}
		}

		// Resources.Loadしてる場合はエラーログを吐かない
		return Resources.Load(filename, type);
	}

	/// <summary>
	/// When there is no global asset it yields one frame and then falls back to Resources.LoadAsync
	/// with the bare filename.
	/// </summary>
	private static IEnumerator loadGlobalAsync(string filename, Action<object> callback, Type type)
	{
		if (globalAsset_ != null)
		{
			bool isFinished = false;
			object result = null;
			globalAsset_.loadAsync(filename, delegate (object obj) {
				result = obj;
				isFinished = true;
			}, type);
			
			while (! isFinished)
			{
				yield return new WaitForEndOfFrame();
			}

			if (result != null)
			{
				callback(result);
				yield break;
			}
		}
		else
		{
			yield return null;
		}

		// Resources.Loadしてる場合はエラーログを吐かない
		ResourceRequest request = Resources.LoadAsync(filename, type);
		yield return request;
		callback(request.asset);
	}

	private static string getResourcePath(string filename, Type type)
	{
		return getResourcePath(filename, type, uiPathName_g);
	}

	/// <summary>
	/// Types are matched exactly, so subclasses such as RenderTexture get no subfolder. Example: a
	/// GameObject named "title" maps to "&lt;language&gt;/object/prefab/title", and an unlisted
	/// type maps to "&lt;language&gt;/object/title".
	/// </summary>
	private static string getResourcePath(string filename, Type type, string baseDir)
	{
		Configs configs = ServiceLocator<Configs>.Instance;

		if (fonPrefabs_g.Contains(filename))
		{
			return configs.Language + "/" + fontPathName_g + filename;
		}

		string resourcePathBase = baseDir;
		if (typeof(GameObject) == type)
		{
			resourcePathBase += prefabPathName_g;
		}
		else if (typeof(Texture) == type || typeof(Texture2D) == type)
		{
			resourcePathBase += texturePathName_g;
		}
		else if (typeof(TextAsset) == type)
		{
			resourcePathBase += textPathName_g;
		}
		else if (typeof(Material) == type)
		{
			resourcePathBase += materialPathName_g;
		}
		else if (typeof(AudioClip) == type)
		{
			resourcePathBase += audioPathName_g;
		}
		else if (typeof(AnimationClip) == type)
		{
			resourcePathBase += animationPathName_g;
		}

		return configs.Language + "/" + resourcePathBase + filename;
	}
}
