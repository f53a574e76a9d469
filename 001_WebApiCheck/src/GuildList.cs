/*
 * Fills a scroll list with guild entries from a hashtable and reuses the entry objects between
 * fills. setup and instantSetup both call clear, which moves current entries under an off-screen
 * root. They then run setupRoutine, which reads the guild hashes and optionally sorts them by how
 * close each required trophy count is to a search value. It binds each GuildInfo to a reused or
 * newly instantiated GuildListObject. setup runs the routine as a coroutine yielding once per
 * entry, while instantSetup drains the same enumerator at once. setViewableArea sizes the list and
 * slider from two world-space heights.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ギルドリスト
/// </summary>
public class GuildList : MonoBehaviour
{
	/// <summary>
	/// ソートタイプ
	/// </summary>
	public enum SortType
	{
		None=0,	//未指定
		
		// 近いクラウン別ソート
		NearTrophy,	//トロフィーが近い順
	}

	public static readonly string	listHashKey_g="list";
	public static readonly string	sortTypeKey_g="sort";
	public static readonly string	searchTrophyKey_g="trophy";
	
	[SerializeField] UIScrollList		scrollList_;
	[SerializeField] ScrollListSlider	slider_;
	
	List<GuildListObject>	objList_;
	GameObject				freeObjRoot_;							// 未使用オブジェクトのルート
	GuildView.GuildViewEventCallback	callback_;					
	
	GameObject				listItemPrefab_;						// リストアイテムのプレハブ保存先

	int						searchTrophy_;
	
	/// <summary>
	/// awake
	/// </summary>
	void Awake()
	{
		// 未使用オブジェクトのルートを生成
		freeObjRoot_=new GameObject("freeObjRoot");
		freeObjRoot_.transform.parent=transform;
		// Entries taken out of the list are parked here, 10000 units up, so they stay out of view
		// without being destroyed.
		freeObjRoot_.transform.localPosition=Vector3.up*10000;	//画面外へ配置
	}

	/// <summary>
	/// スクロール可能エリアを設定
	/// </summary>
	/// <param name="topWorldPos">上部のワールド座標</param>
	/// <param name="bottomWorldPos">下部のワールド座標</param>
	public void setViewableArea(float topWorldPos,float bottomWorldPos)
	{
		var height=topWorldPos-bottomWorldPos;
		// Bottom edge relative to this object in y; the list's centre goes half the height above
		// it, e.g. top 5, bottom -3, own y 1: height 8, offset -4, list local y 0.
		var defLocalPosY=bottomWorldPos-transform.position.y;
		
		//リストの設定
		scrollList_.transform.localPosition=new Vector3(scrollList_.transform.localPosition.x,
														height/2+defLocalPosY,
														scrollList_.transform.localPosition.z);
		scrollList_.viewableArea.y=height;
		
		// スライダーの設定
		var sliderOrgPos=slider_.transform.localPosition;
		slider_.transform.localPosition=new Vector3(sliderOrgPos.x,
													scrollList_.transform.localPosition.y,
													sliderOrgPos.z);
		slider_.bg_.SetSize(height-10f,slider_.bg_.height);	// スピードアップするためギリギリのサイズで作成してるので -10f しています
	}
	
	/// <summary>
	/// setup
	/// 
	/// 初期化データ
	///  listHashKey_g     : ギルドのリスト
	///  sortTypeKey_g     : ソートタイプ
	///  searchTrophyKey_g : 検索トロフィー数
	///
	/// </summary>
	public IEnumerator setupRoutine(Hashtable initHash)
	{
		if( objList_==null )
			objList_=new List<GuildListObject>();
		
		HashAccessor ha=new HashAccessor(initHash);
		
		var listHash=ha.getHash(listHashKey_g);
		var sortType=ha.getInt(sortTypeKey_g);
		searchTrophy_=ha.getInt(searchTrophyKey_g);

		var count=0;
		List<GuildInfo> infoList=new List<GuildInfo>();
		// Only the values are used; without a sort the displayed order is the hashtable's
		// enumeration order.
		foreach(Hashtable guildHash in listHash.Values)
		{
			var info=new GuildInfo(guildHash);
			infoList.Add(info);
		}
		
		sort(ref infoList,sortType);

		for(var i=0;i<infoList.Count;i++)
		{
			// count tracks i, so the i-th entry reuses the i-th pooled object when one exists.
			var obj=getObj(count);
			var info=infoList[i];
			obj.setup(info,callback_);
			scrollList_.AddItem(obj.ListItemContainer);
			
			count++;

			//1件毎にyield
			yield return null;
		}

		// スライダーサイズの再計算
		slider_.calcSize();
		
		yield break;
	}
	
	/// <summary>
	/// セットアップ
	/// </summary>
	public Coroutine setup(Hashtable initHash,GuildView.GuildViewEventCallback callback)
	{
		clear();
		callback_=callback;
		// StopCoroutine by name only stops routines started by name, which is why the string form
		// is used for both; this ends an unfinished earlier fill before the new one starts.
		StopCoroutine("setupRoutine");
		return StartCoroutine("setupRoutine",initHash);
	}
	
	/// <summary>
	/// コルーチン無しのSetup
	/// </summary>
	public void instantSetup(Hashtable initHash,GuildView.GuildViewEventCallback callback)
	{
		clear();
		// Calling MoveNext until it returns false runs every step, including the per-entry yields,
		// within this call.
		callback_=callback;	

		//指定回数処理を回してデータ作成
		var fnc=setupRoutine(initHash);
		while(fnc.MoveNext());
	}
	
	/// <summary>
	/// クリア
	/// </summary>
	public void clear()
	{
		//scrollListから全部削除して非アクティブオブジェクトルートへ
		var itemCount=scrollList_.Count;
		for(var i=0;i<itemCount;i++)
		{
			// Removing index 0 once per item empties the list front to back; the objects are then
			// reparented to the free root for getObj to reuse.
			scrollList_.RemoveItem(0,false);	//常に0番目を削除していく
			objList_[i].transform.parent=freeObjRoot_.transform;
			objList_[i].transform.localPosition=Vector3.zero;
		}
		
		scrollList_.ClearList(false);	//内部でもクリア
	}
	

	
	/// <summary>
	/// リストアイテムの作成
	/// </summary>
	GuildListObject getObj(int id)
	{
		if( id<objList_.Count )
		{
			// Pooled objects are reactivated on reuse.
			objList_[id].gameObject.SetActive(true);
			return objList_[id];
		}
		
		// プレハブが空だったら
		if( listItemPrefab_==null )
			listItemPrefab_=SceneResources.load<GameObject>("globalAssets.unity3d","guildListObject");
		
		// プレハブからオブジェクトを生成
		GameObject obj=Instantiate(listItemPrefab_) as GameObject;
		// Appending the pool index gives each instance a distinct name, e.g. the first one ends in
		// 0.
		obj.name+=objList_.Count;
		
		// リストへ追加
		GuildListObject ret=obj.GetComponent<GuildListObject>();
		objList_.Add(ret);

		return ret;
	}
	
	public bool IsEmpty()
	{
		return scrollList_.Count==0;
	}
	
	/// <summary>
	/// ソート
	/// </summary>
	void sort(ref List<GuildInfo> list,int sortType)
	{
		System.Comparison<GuildInfo> comparison=getComparison(sortType);
		if( comparison!=null )
		{
			list.Sort(comparison);
		}
	}
	
	/// <summary>
	/// タイプに合わせてソート用のコンパレータを取得
	/// </summary>
	System.Comparison<GuildInfo> getComparison(int sortType)
	{
		System.Comparison<GuildInfo> comparison=null;

		switch(sortType)
		{
		case (int)SortType.NearTrophy:
			comparison=new System.Comparison<GuildInfo>(comparisonNearCrown);
			break;
		}
		
		return comparison;
	}
	
	/// <summary>
	/// 近いトロフィー順に並び変える
	/// </summary>
	int comparisonNearCrown(GuildInfo x,GuildInfo y)
	{
		//クラウン差の取得
		int xNum=Mathf.Abs(searchTrophy_-x.RequiredTrophy);
		int yNum=Mathf.Abs(searchTrophy_-y.RequiredTrophy);

		// Ties compare as 0 and List.Sort is not stable, so tied guilds may come out in any order;
		// e.g. search 1000: required 900 and 1100 tie at 100, and 1200 sorts after both.
		if( xNum==yNum )
			return 0;
		
		return ( xNum<=yNum ? -1 : 1 );
	}
}
