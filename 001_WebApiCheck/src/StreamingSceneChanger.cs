/*
 * Runs one scene change at a time as a coroutine. It fades or shows a loading icon, then stops
 * pending loads, queues, sounds and caches. It fetches the scene's asset bundle, either from
 * AssetCache or through Loader, and retries until the bundle is cached. Then it loads the scene
 * and polls the caller's callback. The public process overloads only record scene names and start
 * the coroutine. isRunning_ stays true from processForce until the coroutine's last step, and
 * every entry point returns early while it is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;


// ---------------------------------------------------------------------------
// Streaming用シーンチェンジャー
//
// Streamingシーンのチェンジに使用する
// シーンを取得してシーンを再生成する処理のみになる
// ---------------------------------------------------------------------------
public class StreamingSceneChanger : MonoBehaviour
{
	// ------------------------------------------------
	// Instance
	// ------------------------------------------------
	/// <summary>
	/// 実行中フラグ
	/// </summary>
	private bool isRunning_ = false;


	/// <summary>
	/// ロードグループ
	/// </summary>
	private string loadGroup_ = string.Empty;


	// ------------------------------------------------
	// Property
	// ------------------------------------------------
	public string SceneName		{ get { return sceneName_; } }
	/// <summary>
	/// Falls back to the active scene's name until a transition has recorded a previous scene.
	/// </summary>
	public string PrevSceneName	{ get { if(prevSceneName_.Length == 0) { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } return prevSceneName_; } }
	public string SubSceneName	{ get { return subSceneName_; } }
	public string ExtName		{ get { return extName_; } }


	public bool IsRunning { get { return isRunning_; } }


	// ------------------------------------------------
	// Delegate
	// ------------------------------------------------
	public delegate bool Callback();



	// ------------------------------------------------
	// Privte Struct
	// ------------------------------------------------
	private struct FadeParamater
	{
		public int loadedCount_;
		public string sceneName_;
		public string groupName_;
		public string[] loadFiles_;
		public Callback callback_;
		public float fadeTime_;

		public FadeParamater(string name, string groupName, string[] loadFiles, float time, Callback callback)
		{
			sceneName_ = name;
			groupName_ = groupName;
			loadFiles_ = loadFiles;
			fadeTime_ = time;
			callback_ = callback;
			loadedCount_ = 0;
		}

		/// <summary>
		/// Counts the scene bundle itself plus each extra file. processForce passes an empty
		/// loadFiles_ array, so 0 + 1 means a single increment completes it.
		/// </summary>
		public bool IsDone	{ get { return loadedCount_ >= (loadFiles_.Length + 1); } }

		public string getGroup() { return groupName_; }
	}



	// ------------------------------------------------
	// Private Function
	// ------------------------------------------------
	private IEnumerator _process(FadeParamater paramater)
	{
		// フェードアウト開始
		Fader fader = ServiceLocator<Fader>.Instance;
		fader.IsForceLoadingIcon = true;

		// 処理キューのドロップ
		ServiceLocator<CallbackQueue>.Instance.dropAllRequests();

		// 非同期ロードアセットのクリア
		ServiceLocator<AsyncAssetLoader>.Instance.clear();

		Loader loader = ServiceLocator<Loader>.Instance;
		// Only creates the stop enumerator here; it is driven step by step further down with
		// MoveNext, after the fade has finished.
		System.Collections.IEnumerator loadRequest = loader.stopAllRequest();

		float fadeTime = paramater.fadeTime_;
		if (0.0f < fadeTime)
		{
			// ローディング開始
			YieldInstruction fade = fader.play(1.0f, fadeTime, true, null);	// RpcQueueのdropAllRequestsでレイティング解除申請も破棄されるので操作させないようにしておく

			// フェード終了まで待機
			yield return fade;

			// 1フレ We鯖申請個所
			yield return new WaitForEndOfFrame();
			fader.IsForceLoadingIcon = true;
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();
		}
		else
		{
			fader.IsForceLoadingIcon = true;
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();
		}

		// 終了待ち
		while (loadRequest.MoveNext()) { yield return 0; }
		// Both loops hold the transition until the stop enumerator is exhausted and Loader reports
		// nothing in flight.
		while (Loader.IsSomethingLoading) { yield return 0; }

		// 不要アセットを削除
		AsyncOperation resourceUnloadOperation = Resources.UnloadUnusedAssets();

		// キューのクリア
		ServiceLocator<RpcQueue>.Instance.dropAllRequests();

		// ApiClient処理
		WebApiClient client = ServiceLocator<WebApiClient>.Instance;
		if (client.IsRunning) { yield return 0; }	// ApiClientの動作待ち

		// キューのクリア
		ServiceLocator<CallbackQueue>.Instance.dropAllRequests();

		// コンフィグイベントの停止
		ServiceLocator<ServiceLocatorRoot>.Instance.stop();

		// ロードグループを解放
		if (loadGroup_ != string.Empty)
		{
			// Unloads the group from the previous transition; this must run before loadGroup_ is
			// overwritten with the new group further down.
			loader.unload(loadGroup_);
		}

		// サウンド再生を停止
		ServiceLocator<SoundPlayer>.Instance.VoiceFadeRatio = 0.0f;
		// Voice and SE ratios are zeroed before the stopAll calls and restored to 1 afterwards, so
		// sounds played in the next scene start at full ratio.
		ServiceLocator<SoundPlayer>.Instance.SeFadeRatio = 0.0f;
		if(!ServiceLocator<SoundPlayer>.Instance.IsBGMPlaying)
		{
			// BGMを再生していない場合は1フレーム待つ
			yield return new WaitForEndOfFrame();
		}
		ServiceLocator<SoundPlayer>.Instance.voiceStopAll();
		ServiceLocator<SoundPlayer>.Instance.seStopAll();
		ServiceLocator<SoundPlayer>.Instance.VoiceFadeRatio = 1.0f;
		ServiceLocator<SoundPlayer>.Instance.SeFadeRatio = 1.0f;

		// キューのクリア
		ServiceLocator<RpcQueue>.Instance.dropAllRequests();

		// Resoucesのキャッシュ破棄
		ServiceLocator<AssetCache>.Instance.unloadFlushForce();

		// マテリアルライブラリクリア
		Singleton<MaterialLibrary>.Instance.clear();



		// シーン生成開始
		// ここからロード組みにいれるプロジェクトごとに取得方法を変更してください
		loadGroup_ = paramater.getGroup();
		// The bundle group key is the CRC32 of the group name as a decimal string; processForce
		// always supplies an empty group name.
		string sceneGroup = CRC32.Compute(loadGroup_).ToString();
		// Waits for the UnloadUnusedAssets operation started earlier, so the bundle lookup happens
		// after that unload completes.
		while (!resourceUnloadOperation.isDone)
		{
			yield return null;
		}
		string sceneBundleFineName = string.Empty + paramater.sceneName_ + ".unity3d";
		AssetBundle sceneAsset = ServiceLocator<AssetCache>.Instance.getCache(sceneGroup, sceneBundleFineName);
		do
		{
			// ダウンロード
			if(null == sceneAsset)
			{
				loader.load(sceneGroup, sceneBundleFineName, (name, asset) => 
				{
					// Load completion is reported only through this callback; IsDone reads the
					// same counter in the wait loop below.
					paramater.loadedCount_ += 1;
				});
			}
			else
			{
				paramater.loadedCount_ += 1;
			}

			// ロード完了待ち
			do
			{
				yield return null;
			} while (!paramater.IsDone);

			// キャッシュデータ存在チェック
			if(null == sceneAsset)
			{
				sceneAsset = ServiceLocator<AssetCache>.Instance.getCache(sceneGroup, sceneBundleFineName);
			}
			if(null == sceneAsset)
			{
				// If the bundle is still not cached, waits a second and loops to request it again.
				// loadedCount_ is not reset, so on later passes the inner wait ends after one
				// frame and the cache check alone decides whether to retry.
				yield return new WaitForSeconds(1.0f);
			}
		}while(sceneAsset == null);

		// シーンのロード開始

		//  BGMを再生していれば、非同期でシーンをロード
		if(!ServiceLocator<SoundPlayer>.Instance.IsBGMPlaying)
		{
			// Without BGM the scene loads synchronously. With BGM, the async branch loads it and
			// waits for the operation to finish.
			UnityEngine.SceneManagement.SceneManager.LoadScene(paramater.sceneName_);
		}
		else
		{
			AsyncOperation sceneLoadOperation = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(paramater.sceneName_);

			// 待つ
			while(!sceneLoadOperation.isDone)
			{
				yield return null;
			}
		}

		if(!ServiceLocator<SoundPlayer>.Instance.IsBGMPlaying)
		{
			// BGMを再生しているとフレームが2分の1の頻度になるので、しない
			// GCを実行
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();
			// The second Collect reclaims objects whose finalizers ran during
			// WaitForPendingFinalizers.
			System.GC.Collect();
		}

		// 次のシーンの処理
		if (paramater.callback_ != null)
		{
			// Yields at least one frame, then polls the callback once per frame until it returns
			// true.
			do
			{
				yield return null;
			} while (!paramater.callback_());
		}

		Configs configs = ServiceLocator<Configs>.Instance;

		// Clearing the flag is the last step, so new transition requests are ignored until the
		// callback has reported completion.
		isRunning_ = false;
		yield break;
	}


	// ------------------------------------------------
	// Public Function
	// ------------------------------------------------
	public void process(string nextSceneName, float fadeTime, Callback callback)
	{
		string nowScene = sceneName_;
		// Compares against the last scene name this component recorded, not the active scene.
		// Repeating a request for the current target is ignored.
		if(nowScene == nextSceneName)
		{
			return;
		}

		processForce(nextSceneName, fadeTime, callback);
	}

	public void processForce(string nextSceneName, float fadeTime, Callback callback)
	{
		// 実行中は無効
		if(isRunning_) { return; }

		// ソースのシーンを取得
		string scene = string.Empty;
		// The first transition uses the active scene as its source; if that name is empty too, the
		// request is dropped.
		if(sceneName_.Length == 0)	{ scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; }
		else						{ scene = sceneName_; }

		// 無効指定
		if(scene == null || scene == string.Empty) { return; }

		// スタートコルーチン
		StopAllCoroutines();
		// The coroutine is started before the names are updated, so the new target is not yet
		// stored when it starts; prevSceneName_ then becomes the source scene.
		sceneName_ = scene;
		isRunning_ = true;
		FadeParamater param = new FadeParamater(nextSceneName, string.Empty, new string[]{}, fadeTime, callback);
		// The string overload of StartCoroutine is paired with StopAllCoroutines above, which ends
		// any other coroutine running on this component.
		StartCoroutine("_process", param);

		// 次回の情報を更新
		prevSceneName_ = sceneName_;
		sceneName_ = nextSceneName;

		// UIManager非表示
		if (UIManager.Exists())
		{
			// The UI root stays deactivated here; nothing in this class re-enables it.
			UIManager.instance.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// subSceneName_ is stored even when the inner process call then returns because the target
	/// equals the current scene.
	/// </summary>
	public void process(string sceneName, string subSceneName, float fadeTime, Callback callback)
	{
		// 実行中は無効
		if(isRunning_) { return; }

		// 更新
		subSceneName_ = subSceneName;

		// スタート
		process(sceneName, fadeTime, callback);
	}
	public void process(string sceneName, string subSceneName, string extName, float fadeTime, Callback callback)
	{
		// 実行中は無効
		if(isRunning_) { return; }

		// 更新
		subSceneName_ = subSceneName;
		extName_ = extName;

		// スタート
		process(sceneName, fadeTime, callback);
	}
	private string sceneName_ = string.Empty;
	private string prevSceneName_ = string.Empty;
	private string subSceneName_ = string.Empty;
	private string extName_ = string.Empty;
}
