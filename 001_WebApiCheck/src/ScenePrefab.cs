/*
 * Base class for scenes driven by SceneManager: onConstruct receives the manager's delegates,
 * onAwake stores the end callback and runs the subclass's onStart, and onDelete runs onClose,
 * invokes the stored callback and destroys the GameObject. Subclasses close themselves through the
 * protected onDelete overloads and can replace themselves or clear every scene through the stored
 * delegates.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// シーンプレハブ。ホーム画面とかインゲームとかロードとか
/// </summary>
public abstract class ScenePrefab : MonoBehaviour {

	public delegate bool IsFoward( ScenePrefab prefab );
    public delegate void RemoveAllScnes(ScenePrefab prefab);
    public delegate void ReplaceScene( ScenePrefab prefab , GameObject original , Hashtable initTable , SceneManager.PrefabStartCallback startCall , SceneManager.PrefabEndCallback endCall );
	
	protected SceneManager.PrefabEndCallback callback_;
	RemoveAllScnes removeAllScenes_;
	ReplaceScene replaceScene_;
	IsFoward isFoward_;

	protected int androidBackKeyActionId_;

	protected abstract IEnumerator onStart( Hashtable initHash );

	public void onConstruct( SceneManager sceneManager , IsFoward isFoward , RemoveAllScnes removeFunc , ReplaceScene replaceFunc )
	{
		// Accepts delegates only from the registered SceneManager and only once; later calls keep
		// the first wiring.
		if ( sceneManager != ServiceLocator<SceneManager>.Instance ) return;
		if ( isFoward_ != null || removeAllScenes_ != null || replaceScene_ != null ) return;
		isFoward_ = isFoward;
		removeAllScenes_ = removeFunc;
		replaceScene_ = replaceFunc;
	}

	public IEnumerator onAwake( Hashtable initHash , SceneManager.PrefabEndCallback endCall )
	{
		callback_ = endCall;
		Hashtable table = new Hashtable();
		if ( initHash != null ) table = initHash;
		// Started by name so onDelete can stop it with StopCoroutine("onStart").
		yield return StartCoroutine( "onStart" , table );
	}

	protected virtual IEnumerator onClose()
	{
		yield break;
	}

	private bool isDeleting_ = false;

	public bool isDeleting{
		get{ return isDeleting_; }
	}

	protected void onDelete(Hashtable hash = null)
	{
		if(isDeleting_){ return; }
		// isDeleting_ blocks a second deletion through this overload; call true makes the end
		// callback run.
		StartCoroutine( onDelete( true , hash ) );
	}

	protected void onDelete (Hashtable hash, bool bThroughClose)
	{
		// With bThroughClose true, onClose is skipped, isDeleting stays false and the object is
		// destroyed right after the callback.
		if (bThroughClose == false) {
			onDelete(hash);
			return;
		}
		else {
			/* ニタルルール用の特殊処理 */
			//---------------------------------------

			// _onStart.onStart()の処理を停止
			StopCoroutine ("onStart");

			// 同一階層のシーンを起動させる特殊処理
			if (callback_ != null) {
				callback_(hash);
			}
			callback_ = null;

			//---------------------------------------
			Destroy (gameObject);

		}
	}

	public IEnumerator onDelete ( bool call , Hashtable hash = null){

		isDeleting_ = true;

		StopCoroutine( "onStart" );

		//Active状態の変更できるので念のためなっていなかったら設定する
		if( gameObject.activeSelf == false )
		{
			gameObject.SetActive( true );
		}

		IEnumerator closeProcess = onClose();
		while (closeProcess.MoveNext()) {
			yield return closeProcess.Current;
		}
		if (call && callback_ != null)
		{
			callback_(hash);
		}
		// Cleared even when call is false, so a later deletion cannot invoke it.
		callback_ = null;

		Destroy( gameObject );
	}

	protected void removeAllScenes()
	{
		removeAllScenes_(this);
	}

	protected void replaceScenePrefab( GameObject original, Hashtable initHash, SceneManager.PrefabStartCallback startCall = null )
	{	
		replaceScene_(this , original , initHash , startCall , callback_ );
	}

	/// <summary>
	/// くっつけた SceneManager から現在這入っている ScenePrefab が見えているかどうかを判定する
	/// </summary>
	/// <value>Is a visible.</value>
	protected bool IsFowardScene
	{
		get{ return isFoward_(this); }
	}

	public virtual Hashtable getSceneConditions()
	{
		//書式未定
		return null;
	}
}
