/*
 * Keeps a stack of scene prefabs so screens can be opened over one another and closed back in
 * order. nowScenePrefab_ is the current scene and roots_ holds the scenes under it. The push
 * coroutines instantiate a prefab, hand it delegates back into this manager through onConstruct,
 * make it current and wait for its onAwake, while its end callback is chained after
 * returnPrevScenePrefab so closing it restores the scene below. Create and replace set a new
 * current scene without stacking the old one. Awake must run before any push, since it creates the
 * stack.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SceneManager : MonoBehaviour
{
	public delegate void PrefabEndCallback(Hashtable hashTable );

	public delegate void PrefabStartCallback(GameObject prefabObj);

	public const string sceneConditionsKey_g = "sceneConditions";
	
	
	/// <summary>
	/// Scenes under the current one, most recent on top; the current scene itself is never in this
	/// stack.
	/// </summary>
	Stack<ScenePrefab> roots_;


	/// <summary>
	/// 現在のRoot
	/// </summary>
	ScenePrefab nowScenePrefab_;

	/// <summary>
	/// Destroyed together with this manager in OnDestroy.
	/// </summary>
	public GameObject resolutionMask_;
	
	/// <summary>
	/// 見えるかもしれないScenePrefab一気にひっくり返したい時に使用するので呼んだ後は知らない
	/// </summary>
	/// <value>The change now prefab.</value>
	public ScenePrefab ChangeNowPrefab{
		// Only swaps the current reference; roots_ is left as is, so later pops and
		// SceneStackCount follow the new value.
		set{
			nowScenePrefab_ = value;
		}
	}

	/// <summary>
	/// Read by _pushScenePrefab: BeforeInvisible hides the previous scene before the new scene's
	/// onAwake, AfterInvisible after it.
	/// </summary>
	public enum PrevSceneVisibilityType {
		Visible , 		// 表示したまま
		BeforeInvisible ,	// 新しいシーンを作る前に消す
		AfterInvisible ,	// 新しいシーンを作った後に消す
	}
	
	void Awake()
	{
		roots_ = new Stack<ScenePrefab>();
    }

	/// <summary>
	/// Stacked scenes plus the current one, e.g. two stacked under a current scene give 3; with no
	/// current scene only the stack is counted.
	/// </summary>
	public int SceneStackCount{
		get{
			int result = 0;
			if (roots_ != null) {
				result = roots_.Count;
			}
			if (null != nowScenePrefab_) {
				result++;
			}
			return result;
		}
	}

	/// <summary>
	/// SceneのActive状態を変更
	/// HOME復帰したくなったときに使用
	/// </summary>
	/// <param name="active">If set to <c>true</c> active.</param>
	public void setNowScenePrefabActive( bool active )
	{
		if( null != nowScenePrefab_ )
		{
			nowScenePrefab_.gameObject.SetActive( active );
		}
	
	}

	/// <summary>
	/// シーンプレハブをスタックに入れる
	/// </summary>
	/// <param name="prevVisibility">前のシーンの表示状態を選択します</param>
	public void pushScenePrefab( PrevSceneVisibilityType prevVisibility , GameObject original, Hashtable initTable, PrefabStartCallback startCall, PrefabEndCallback endCall )
	{	
		// Runs as a coroutine, so this returns before the new scene is built.
		StartCoroutine( _pushScenePrefab(prevVisibility , original, initTable , startCall , endCall ) );
	}

	/// <summary>
	/// シーンプレハブをスタックに入れる
	/// 過去のシーンを消してから作成を開始します
	/// </summary>
	public void pushScenePrefab_invisiblePrev( GameObject original, Hashtable initTable = null, PrefabStartCallback startCall = null, PrefabEndCallback endCall = null )
	{	
		StartCoroutine( _pushScenePrefab(PrevSceneVisibilityType.BeforeInvisible, original, initTable , startCall , endCall ) );
	}

	/// <summary>
	/// シーンプレハブをスタックに入れる
	/// 過去のシーンより前に生成し作成処理中は過去のシーンを表示したままにします
	/// 作成処理中は処理をブロックします
	/// </summary>
	public void pushScenePrefab_visiblePrev( GameObject original, Hashtable initTable, PrefabStartCallback startCall = null, PrefabEndCallback endCall = null )
	{	
		StartCoroutine( _pushScenePrefab(PrevSceneVisibilityType.Visible, original, initTable , startCall , endCall ) );
	}


	/// <summary>Same as above, with only the table and the end callback (named addHash / onClosed by callers).</summary>
	public void pushScenePrefab_visiblePrev( GameObject original, Hashtable addHash, PrefabEndCallback onClosed )
	{
		pushScenePrefab_visiblePrev( original, addHash, null, onClosed );
	}

	/// <summary>Same as above, by push/pop callbacks; qualifier is the init table (object, so calls with nulls stay unambiguous).</summary>
	public void pushScenePrefab_visiblePrev( GameObject original, PrefabStartCallback onPush, object qualifier, PrefabEndCallback onPop )
	{
		// A qualifier that is not a Hashtable becomes null here, and the scene then starts with an
		// empty table.
		pushScenePrefab_visiblePrev( original, qualifier as Hashtable, onPush, onPop );
	}

	/// <summary>
	/// Pushes an object already placed in the scene: it is not instantiated again nor moved to the HUD root.
	/// </summary>
	public void pushScenePrefab_NoAddUI( GameObject obj, Hashtable initTable, PrefabStartCallback startCall, PrefabEndCallback endCall )
	{
		// With isAddUI false the object is used as is: not instantiated, not attached to the HUD
		// root and not destroyed if it lacks a ScenePrefab.
		StartCoroutine( _pushScenePrefab(PrevSceneVisibilityType.Visible, obj, initTable , startCall , endCall, false ) );
	}

	public void createScenePrefab( GameObject original, Hashtable initTable = null, PrefabStartCallback startCall = null, PrefabEndCallback endCall = null )
	{	
		// removeAll runs first and synchronously; its StopAllCoroutines also cancels any
		// transition this manager is still running, so the new coroutine starts alone.
		removeAll();
		StartCoroutine( _createScenePrefab( original, initTable , startCall , endCall ) );
	}

	void replaceScenePrefab(ScenePrefab prefab, GameObject original, Hashtable initTable, PrefabStartCallback startCall, PrefabEndCallback endCall )
	{
		// Only the current scene may replace itself; a request from a covered scene is ignored.
		if (prefab != nowScenePrefab_) return;
		StartCoroutine( _replaceScenePrefab(original , initTable , startCall , endCall ) );
	}

	/// <summary>
	/// 現在の ScenePrefab と prefab が同一であることを判定する
	/// </summary>
	/// <returns><c>true</c> if is foward the scenePrefab; otherwise, <c>false</c>.</returns>
	/// <param name="prefab">Prefab.</param>
	public bool isFowardScene( ScenePrefab prefab )
	{
		return prefab == nowScenePrefab_;
	}
	
	public bool isGuildBattleTop()
	{
		GuildBattleTopMain view = nowScenePrefab_ as GuildBattleTopMain;
		return (view != null);
	}
	
	public bool isDeckEdit()
	{
		// Relies on the Unity object's bool conversion, false when the current scene is null or of
		// another type.
		return nowScenePrefab_ as SummonMonsterDeckEdit;
	}
	
	public bool isMiniRankingTop()
	{
		return nowScenePrefab_ as MiniRankingRoot;
	}
	
	public bool isGuildTop()
	{
		GuildView view = nowScenePrefab_ as GuildView;
		return (view != null);
	}
	
	public bool isRankingTop()
	{
		RankingRoot root = nowScenePrefab_ as RankingRoot;
		return (root != null);
	}
	
	public bool isFriendList()
	{
		FriendListRoot root = nowScenePrefab_ as FriendListRoot;
		return (root != null);
	}

	public Hashtable getSceneConditions()
	{
		if ( null != nowScenePrefab_ ) {
			// Delegates to the scene's override; the base ScenePrefab returns null.
			return nowScenePrefab_.getSceneConditions();
		}
		return null;
	}
	
	/// <summary>
	/// シーンプレハブ一本読み込み
	/// </summary>
	IEnumerator _pushScenePrefab( PrevSceneVisibilityType prevVisibility , GameObject original, Hashtable initTable, PrefabStartCallback startCall, PrefabEndCallback endCall, bool isAddUI = true )
	{
		// A null prefab ends the coroutine before input is locked, so there is nothing to release.
		if( null == original )
		{
			yield break;	
		}

		UIManager.instance.LockInput();
        // Input is disabled on both UIManager and PoliticMap; each later exit must enable both
        // again.
        PoliticInput politicInput = ServiceLocator<PoliticMap>.Instance.Input;
        politicInput.InputEnable = false;

        GameObject prefab = isAddUI ? (GameObject)Instantiate( original ) : original;

		//念のためOriginalセット
		original= null;

		var root = prefab.GetComponent<ScenePrefab>();

		// A missing ScenePrefab component also returns, after releasing input and destroying the
		// instantiated object (an object pushed as placed in the scene is left alone).
		if ( null == root )
		{
			if ( isAddUI )
			{
				Destroy( prefab );
			}
			UIManager.instance.UnlockInput();
			politicInput.InputEnable = true;
			yield break;
		}

		//コールバックを追加
		if( endCall == null )
		{
			// returnPrevScenePrefab comes first in the chain, so the previous scene is current
			// again before the caller's end callback runs.
			endCall = returnPrevScenePrefab;
		}
		else
		{
			endCall = new PrefabEndCallback(returnPrevScenePrefab) + endCall;
		}

		// NOTE : HUD ルートにひっつける場合
		if (isAddUI && root is HudScenePrefab) {
			HudScenePrefab hsp = (HudScenePrefab)root;
			hsp.addToHudRoot();
		}
		
		//シーンに処理の引数を代入
		//大本のマネージャを入れて置いて子孫が管理できるようにする 

		root.onConstruct(
			this,
			isFowardScene,
			removeAllConcurrent,
			replaceScenePrefab
			);
		
		// The previous scene is pushed before the new scene's onAwake starts, so a scene that
		// closes during its own start already finds its predecessor on the stack.
		ScenePrefab prev = nowScenePrefab_;

		// 戻り処理の都合上、前のSceneを保持しておく
		if ( prev != null ) {
			roots_.Push(prev);
		}

		nowScenePrefab_ = root;
		
		// before の場合、ここで消す
		if ( prev != null && prevVisibility == PrevSceneVisibilityType.BeforeInvisible ) {
			prev.gameObject.SetActive( false );
		}

		// onAwake stores endCall and runs the scene's onStart with initTable, or an empty table
		// when it is null.
		yield return StartCoroutine( root.onAwake( initTable , endCall ) );
		
		// after の場合、ここで消す
		if ( prev != null && prevVisibility == PrevSceneVisibilityType.AfterInvisible && !root.isDeleting ) {
			prev.gameObject.SetActive( false );
		}

		if( startCall != null )
		{
			// startCall gets the GameObject only after onAwake has finished.
			startCall(prefab);
		}

		// 常駐エフェクトが表示崩れを起こすため入力ブロック直後にwait
		yield return new WaitForSeconds (0.1f);
		UIManager.instance.UnlockInput();
        politicInput.InputEnable = true;
    }



	/// <summary>
	/// シーン生成
	/// </summary>
	IEnumerator _createScenePrefab( GameObject original, Hashtable initTable, PrefabStartCallback startCall, PrefabEndCallback endCall )
	{

		UIManager.instance.LockInput();
        PoliticInput politicInput = ServiceLocator<PoliticMap>.Instance.Input;
        politicInput.InputEnable = false;

        GameObject prefab = (GameObject)Instantiate( original );

		//念のためOriginalセット
		original= null;

		ScenePrefab root = prefab.GetComponent<ScenePrefab>();

		
		//コールバックを追加
		
		if( endCall == null )
		{
			endCall = returnPrevScenePrefab;
		}
		else
		{
			endCall = new PrefabEndCallback(returnPrevScenePrefab) + endCall;
		}

		// NOTE : HUD ルートにひっつける場合
		if (root is HudScenePrefab) {
			HudScenePrefab hsp = (HudScenePrefab)root;
			hsp.addToHudRoot();
		}
		
		//シーンに処理の引数を代入
		//大本のマネージャを入れて置いて子孫が管理できるようにする 
		
		root.onConstruct(
			this,
			isFowardScene,
			removeAllConcurrent,
			replaceScenePrefab
		);

		// Nothing is pushed onto roots_; after createScenePrefab has emptied the stack, closing
		// this scene leaves no current scene.
		nowScenePrefab_ = root;

		yield return StartCoroutine( root.onAwake( initTable , endCall ) );


		
		if( startCall != null )
		{
			startCall(prefab);
		}
		UIManager.instance.UnlockInput();
        politicInput.InputEnable = true;
	}

	/// <summary>
	/// 今見ている Scene を次の Scene に置き換える
	/// Scene が表示していないといけないので Scene 表示中以外は effectiveな効果は得られない
	/// </summary>
	/// <returns>The scene prefab.</returns>
	/// <param name="original">Original.</param>
	/// <param name="initTable">Init table.</param>
	/// <param name="startCall">Start call.</param>
	/// <param name="endCall">End call.</param>
	IEnumerator _replaceScenePrefab( GameObject original, Hashtable initTable, PrefabStartCallback startCall, PrefabEndCallback endCall )
	{
		// With no current scene there is nothing to replace, so this falls back to a plain create.
		ScenePrefab prev = nowScenePrefab_;
		if (prev == null) {
			yield return StartCoroutine(_createScenePrefab(original, initTable, startCall, endCall));
			yield break;
		}
		
		UIManager.instance.LockInput();
        PoliticInput politicInput = ServiceLocator<PoliticMap>.Instance.Input;
        politicInput.InputEnable = false;
		
		GameObject prefab = (GameObject)Instantiate( original );
		
		//念のためOriginalセット
		original= null;
		
		ScenePrefab root = prefab.GetComponent<ScenePrefab>();
		
		// NOTE : HUD ルートにひっつける場合
		if (root is HudScenePrefab) {
			HudScenePrefab hsp = (HudScenePrefab)root;
			hsp.addToHudRoot();
		}
		
		//シーンに処理の引数を代入
		//大本のマネージャを入れて置いて子孫が管理できるようにする 
		
		root.onConstruct(
			this,
			isFowardScene,
			removeAllConcurrent,
			replaceScenePrefab
		);
		
		// The new scene takes the current slot while roots_ stays as it is, so closing it pops the
		// scene that was under the replaced one; its endCall is the replaced scene's callback_,
		// passed on by ScenePrefab.replaceScenePrefab.
		nowScenePrefab_ = root;
		
		// The old scene is deleted only after the new one finishes onAwake, with call false so the
		// callback now owned by the new scene does not pop the stack; this deletion is started but
		// not waited for.
		yield return StartCoroutine( root.onAwake( initTable , endCall ) );
		// 従前の Scene を削除
		StartCoroutine(prev.onDelete(false, null));

		if( startCall != null )
		{
			startCall(prefab);
		}
		UIManager.instance.UnlockInput();
        politicInput.InputEnable = true;
	}
	
	/// <summary>
	/// 閉じた処理が返ってきたら実行される関数
	/// スタックの最後の元素を戻す
	/// </summary>
	/// <param name="hashTable">Hash table.</param>
	void returnPrevScenePrefab( Hashtable hashTable )
	{
	
		// Reactivates the popped scene if a BeforeInvisible or AfterInvisible push had hidden it;
		// with an empty stack the current scene becomes null.
		if ( roots_.Count > 0 ) {
			nowScenePrefab_ = roots_.Pop();
			if( nowScenePrefab_ != null && nowScenePrefab_.gameObject.activeSelf==false ){
				nowScenePrefab_.gameObject.SetActive( true );
			}
		} else {
			roots_.Clear();
			nowScenePrefab_ = null;
		}

			// インサートイベント時の戻り処理
			// アプリ起動の各シーンからインサートイベントを起動後　シーンを積み立てて
			// 戻ると元のシーンに戻るよう調整
			// 関数名はInsertEventUIManager/OnCompleetedEventに依存しているので
		var uiManager = Singleton<InsertEventUIManager>.Instance;

		// Sent on every pop, including each step of the remove-all loops.
		uiManager.call ("returnPrevScene");
	}

	public void removeAllScene()
	{
		// 削除するSceneの無限ループを排除するために
		// コルーチンを全て止める
		StopAllCoroutines();
		
		// Each pass pops one scene, so the loop ends when the stack is empty. A scene already
		// deleting is only popped; any other has its coroutines stopped and onDelete run with call
		// false, so its chained callback does not pop a second time.
		while( nowScenePrefab_ != null )
		{

			if( nowScenePrefab_.isDeleting )
			{
				//Deleteが呼ばれてるのでコールバックを呼んでもらう
				returnPrevScenePrefab(null);
			}
			else
			{
				//Coroutineを全部止める
				nowScenePrefab_.StopAllCoroutines();

				//デリートの中でCoroutineを使用してるのでOneTimeでやる（やらないと一部のシーンの挙動がおかしい 決め打ちの基準は判らない）
				OneTimeCoroutineCaller.call(()=>
				{
					return nowScenePrefab_.onDelete (false, null);
				});

				//Deleteが呼ばれてないのでコールバックを呼ぶ
				returnPrevScenePrefab(null);
			}
		}
	}

	public void removeNowScenePrefab(string nowScenePrefabName, System.Action callback = null )
	{
		if ( nowScenePrefab_ != null )
		{
			// Does nothing unless the given name equals the current scene's GameObject name.
			if ( nowScenePrefabName.CompareTo( nowScenePrefab_.name ) != 0 ) { return; }

			if( nowScenePrefab_.isDeleting )
			{
				//Deleteが呼ばれてるのでコールバックを呼んでもらう
				returnPrevScenePrefab(null);
			}
			else
			{
				//Coroutineを全部止める
				nowScenePrefab_.StopAllCoroutines();

				//デリートの中でCoroutineを使用してるのでOneTimeでやる（やらないと一部のシーンの挙動がおかしい 決め打ちの基準は判らない）
				OneTimeCoroutineCaller.call(()=>
				{
					return nowScenePrefab_.onDelete (false, null);
				});

				//Deleteが呼ばれてないのでコールバックを呼ぶ
				returnPrevScenePrefab(null);

				// Runs only when this call started the deletion, not when the scene was already
				// deleting.
				if( callback != null )
					callback();
			}
		}
	}

	/// <summary>
	/// 全シーンを削除する。
	/// 終了処理まで理論的に待つので重いが不具合が起こりにくいし、NowLoading中に表示されなくなる不具合はこれで解決できた。
	/// 時間的に問題がない場合これを使う方がいいと思われる。ただし、ローディングの再表示をする必要がある。
	/// </summary>
	/// <param name="callback">Callback.</param>
	public void removeAllSceneSafe( System.Action callback )
	{
		// 削除するSceneの無限ループを排除するために
		// コルーチンを全て止める
		StopAllCoroutines();
		
		// Unlike removeAllScene, this waits for each scene's onDelete, including its onClose,
		// before popping it.
		OneTimeCoroutineCaller.call(()=>
		{
			return removeAllSceneProcess(callback);
		});
	}

	IEnumerator removeAllSceneProcess( System.Action callback )
	{
		// シーン遷移が起きている時なので入力を止める（誤表示を防ぐ）
		if (UIManager.Exists()) UIManager.instance.LockInput();

		while( nowScenePrefab_ != null )
		{
			// シーン削除を実行し終わるまで待つ
			IEnumerator deleteProcess = nowScenePrefab_.onDelete(false, null);
			// Stepped by hand with one null per step, so each value onClose yields, such as a
			// WaitForSeconds, lasts one frame instead of being waited on.
			while (deleteProcess.MoveNext()) {
				yield return null;
			}
			// onDelete ran with call false, so this is the only pop for that scene.
			returnPrevScenePrefab(null);
		}

		if (UIManager.Exists()) UIManager.instance.UnlockInput();

		if (callback != null) callback();
	}

	public void removeAll()
	{
		// Scenes are popped at once; their Destroy calls and any onDelete still running finish
		// later.
		removeAllScene();

		// 使われていないアセットを解放する
		Resources.UnloadUnusedAssets();
	}
	
	// ScenePrefabから呼ばれるメソッド
	void removeAllConcurrent(ScenePrefab prefab)
	{
		// Only the current scene can clear the whole stack.
		if (nowScenePrefab_ != prefab) return;
		removeAll();
	}

	void OnDestroy()
	{
		if ( null != resolutionMask_ ) {
			Destroy(resolutionMask_);
		}
	}
}
