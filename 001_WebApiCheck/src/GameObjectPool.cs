/*
 * Keeps reusable components of type T under one root object that has two children, active and
 * free; free is kept inactive so that parked objects are hidden. addCapacity creates objects in
 * batches, alloc and free move them between the two lists and the two parents, and clear destroys
 * them all together. beginProgressSetup must run before capacity is added, because it creates the
 * free parent that new objects attach to; setup runs begin, add and end in that order.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameObjectPool<T> where T : Component
{
	//--------------------------------------------------------------------
	// メンバ属性
	//--------------------------------------------------------------------

	private List<T>		activeList_ = new List<T>();			// アクティブ
	private List<T>		freeList_   = new List<T>();			// フリー
	
	private Transform active_;
	private Transform free_;
	
	private Transform	root_;									// ルートトランスフォーム
	

	//--------------------------------------------------------------------
	// メンバ関数
	//--------------------------------------------------------------------

	/// <summary>
	/// ルートトランスフォーム
	/// </summary>
	public Transform transform {
		get {
			return this.root_;
		}
	}

	/// <summary>
	/// 設定.
	// デフォルトの生成関数
	/// </summary>
	public virtual void setup(int count, GameObject src, Transform parent)
	{
		// setup progress
		this.beginProgressSetup(parent);
		this.addCapacityProgress(count, src);
		this.endProgressSetup();
	}
	/// <summary>
	/// 進行式での設定.
	/// </summary>
	public virtual void beginProgressSetup(Transform parent)
	{
		// Destroys whatever a previous setup built, so calling setup again replaces the pool
		// rather than adding to it.
		this.clear ();

		// ゲームオブジェクト生成
		GameObject rootObj = new GameObject ("GameObjectPool." + typeof(T).Name);
		GameObject actObj = new GameObject ("active");
		GameObject freeObj = new GameObject ("free");
		
		// ルートトランスフォーム
		this.root_ = rootObj.transform;
		this.root_.parent = parent;
		this.root_.localPosition = Vector3.zero;
		
		// アクティブ／フリー状態格納用トランスフォームを準備
		this.active_ = actObj.transform;
		this.active_.parent = this.root_;
		this.active_.localPosition = Vector3.zero;
		
		this.free_ = freeObj.transform;
		this.free_.parent = this.root_;
		this.free_.localPosition = Vector3.zero;
        // Deactivating this parent hides every object parked under it without changing each
        // object's own active flag.
        this.free_.gameObject.SetActive(false);
	}
	/// <summary>
	/// キャパシティ増加
	/// </summary>
	public virtual void addCapacityProgress(int localCount, GameObject src)
	{
		this.addCapacity<T> (localCount, src);
	}
	/// <summary>
	/// 進行式での設定終了.
	/// </summary>
	public virtual void endProgressSetup()
	{
	}
	

	/// <summary>
	/// Clear this instance.
	/// 削除
	/// </summary>
	public virtual void clear()
	{	
		// Errors during destruction are swallowed, and the finally block still empties both lists.
		try {
			if (null != activeList_) {
				for (int i = 0; i < activeList_.Count; ++i) {
					T t = activeList_ [i];
					if (null == t) {
						continue;
					}

					GameObject go = t.gameObject;
					if (null == go) {
						continue;
					}

					UnityEngine.Object.DestroyImmediate (go);
				}
			}
			
			if (null != freeList_) {
				for (int i = 0; i < freeList_.Count; ++i) {
					T t = freeList_ [i];
					if (null == t) {
						continue;
					}
					
					GameObject go = t.gameObject;
					if (null == go) {
						continue;
					}
					
					UnityEngine.Object.DestroyImmediate (go);
				}
			}
		}
		catch {
		}
		finally {
			if (null != freeList_) {
				freeList_.Clear ();
			}
			
			if (null != activeList_) {
				activeList_.Clear ();
			}
		}

		// Destroying root also destroys its active and free children along with them.
		if ((null != this.root_) && (null != this.root_.gameObject)) {
			UnityEngine.Object.DestroyImmediate (this.root_.gameObject);
			this.root_ = null;
		}
		if ((null != this.free_) && (null != this.free_.gameObject)) {
			UnityEngine.Object.DestroyImmediate (this.free_.gameObject);
			this.free_ = null;
		}
		if ((null != this.active_) && (null != this.active_.gameObject)) {
			UnityEngine.Object.DestroyImmediate (this.active_.gameObject);
			this.active_ = null;
		}
		
		// Capacity counts every object the pool has created, active or free, so it goes back to 0
		// only here.
		this.Capacity = 0;
	}
	
	/// <summary>
	/// オブジェクト名称
	/// </summary>
	public string Name {
		get {
			return (null != this.root_) ? this.root_.name : null;
		}
		set {
			if (null != this.root_) {
				this.root_.name = value;
			}
		}
	}
	

	/// <summary>
	/// 容量を追加する
	/// </summary>
	protected void addCapacity<U>(int size, GameObject src) where U : Component
	{
		// Runs size times; a size of zero or less adds nothing.
		for (int i = size - 1; 0 <= i; --i) {
			// ゲームオブジェクト生成
			T com = null;
			GameObject go;
			// Without a source object, a bare object named after its index gets a U component,
			// which is cast to T, so U has to be T or derive from it.
			if (null == src) {
				go = new GameObject (this.Capacity.ToString ());
				com = go.AddComponent<U> () as T;
			}
			else {
				go = (GameObject.Instantiate (src) as GameObject);
				// The suffix is the running capacity, so the third clone of Bullet becomes
				// Bullet(Clone)_2.
				go.name = go.name + "_" + this.Capacity;
				
				com = go.GetComponent<T> ();
			}
			
			// 初期化
			com.gameObject.transform.parent = this.free_;
			
			// 配列に追加
			freeList_.Add (com);
			
			// サイズをカウント
			this.Capacity++;
		}
	}
	

	/// <summary>
	/// アクティブ状態の配列を取得
	/// </summary>
	public List<T> Array {
		get {
			return activeList_;
		}
	}

	/// <summary>
	/// フリー状態の配列を取得
	/// </summary>
	public List<T> FreeArray {
		get {
			return freeList_;
		}
	}

	
	/// <summary>
	/// プールから比較用要素を取得して有効にする
	/// </summary>
	/// <returns>プールされている利用可能なオブジェクト</returns>
	public virtual T alloc()
	{
		if (freeList_.Count == 0) {
			return null;
		}
		
		// Taking from the end of the list reuses the most recently freed object first.
		T val = freeList_[freeList_.Count-1];
		if (freeList_.Remove(val)) {
			activeList_.Add (val);
			
			// ゲームオブジェクトの親を変更
			val.transform.parent = this.active_;
			return val;
		}
		
		return null;
	}
	
	/// <summary>
	/// 指定された要素を解放する
	/// </summary>
	/// <param name="val">解放する比較用</param>
	public void free(T val)
	{
		if (null == val) {
			return;
		}

		// Only an item that is currently active is moved back, so freeing the same item twice, or
		// an item from another pool, does nothing.
		if (activeList_.Remove(val)) {
			freeList_.Add (val);
			
			// ゲームオブジェクトの親を変更
			val.gameObject.transform.parent = this.free_;
		}
	}

	/// <summary>
	/// アクティブなものをすべて無効にする
	/// </summary>
	public void freeAll(System.Action<T> onFree)
	{
		// Like free, this reparents each object under "free", so it is hidden.
		for (int i = activeList_.Count - 1; 0 <= i; --i) {
			// Items are returned in reverse order of activation, and onFree sees each one before
			// it is reparented.
			var oldest = activeList_ [i];
			if(onFree != null) {
				onFree(oldest);
			}
			freeList_.Add (oldest);
			oldest.gameObject.transform.parent = this.free_;
		}
		
		// The active list is emptied once after the loop instead of removing items inside it.
		activeList_.Clear ();
	}

	/// <summary>
	/// アクティブなものをすべて無効にする
	/// </summary>
	public void freeAll()
	{
		freeAll (null);
	}

	/// <summary>
	/// 要素の最大容量
	/// </summary>
	public int Capacity { get; private set; }
	/// <summary>
	/// アクティブな要素数
	/// </summary>
	public int Count {
		get {
			if (null == activeList_) {
				return 0;
			}
			
			return activeList_.Count;
		}
	}
}
