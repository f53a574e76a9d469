/*
 * Splits the server's story-tour reply into four rarity tabs, each a list of StoryTourData, plus
 * per-tab clear and mission counts. Tabs are read under the keys "1" to "4" and stored at
 * positions 0 to 3, and a storyTourTab value is cast straight to that position. The mission counts
 * from achieve_list decide how many entries are read from each tab of mission_list, so
 * achieve_list has to be parsed first. The getters check tab and index bounds and return 0 or null
 * when out of range.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StoryTourListData
{
    #region (MemberVariables)
    	/// <summary>
    	/// The outer index is the tab position. It is filled only when mission_list is present, and
    	/// then holds exactly tabMax lists.
    	/// </summary>
    	private List<List<StoryTourData>> storyTourData;
    	/// <summary>
    	/// Zero for any tab missing from achieve_list, since new int arrays start at zero.
    	/// </summary>
    	private int[] clearNumPerRare;
    	private int[] missionNumPerRare;
    	/// <summary>
    	/// Server keys for the tabs: position 0 reads key "1", and position 3 reads key "4".
    	/// </summary>
    	private int[] rareTabKey;
	    #endregion
	    
	    #region (Constant)
	    	private static readonly int tabMax = 4;        //!<  とりあえず固定 基本ゲーム使用を動的にと思ったけど無理なので固定に変更
	    																				//!<       将来、タブの数が変わる可能性があるので、定数を用意
	    #endregion

    /// <summary>
	/// ハッシュテーブルを入力にデータを設定するする
	/// </summary>
	/// <param name="hashtable">サーバーから戻ってきた値</param>
	/// <param name="tourManager">TourManagerのオブジェ</param>
    public StoryTourListData(Hashtable hashtable, TourManager tourManager)
    {
		rareTabKey = new int[]{1, 2, 3, 4};
        storyTourData = new List<List<StoryTourData>>();
		clearNumPerRare = new int[tabMax];
		missionNumPerRare = new int[tabMax];
        // Early returns still leave the arrays and the list allocated, so the getters work and
        // report zero rows.
        if (hashtable == null || tourManager == null)
            return;
        
        //サーバーから持ってきた値を入れる
        HashAccessor accessor = new HashAccessor( hashtable );
        
        //結果
        int result = accessor.getInt("result");
        
        // Any nonzero result code stops parsing with all counts at zero.
        if( result != 0 )
            return;

		if( hashtable.Contains("achieve_list") )
		{
			HashAccessor achieveListHash = accessor.getHashAccessor("achieve_list");
			//タブの数分だけ情報を格納する
			for(int i = 0; i < tabMax; i++){
				HashAccessor tabHash = achieveListHash.getHashAccessor(rareTabKey[i].ToString());
				if( tabHash != null ){
					// These counts are kept apart from the lists and also bound the entry loop
					// below; a tab with total_count 0 gets an empty list.
					clearNumPerRare[i] = tabHash.getInt("clear_count");
					missionNumPerRare[i] = tabHash.getInt("total_count");
				}
			}
		}
        
        if( hashtable.Contains("mission_list") )
        {
            HashAccessor missionHash = accessor.getHashAccessor("mission_list");
			Tour_list_charaTableAccessor localTour = Singleton<Tour_list_charaTableAccessor>.Instance;
			
			//タブの数分だけ情報を格納する
			for(int i = 0; i < tabMax; i++){
				HashAccessor rareHash = missionHash.getHashAccessor(rareTabKey[i].ToString());

				if( rareHash != null ){
					List<StoryTourData> rareList = new List<StoryTourData>();
				
					//レア度タブ内の要素数だけ情報を格納する
	            	for(int j = 0; j < missionNumPerRare[i]; j++){
	                    // Entries sit under the keys "0" up to total_count-1 of that tab. For
	                    // example, total_count 3 reads "0", "1" and "2".
	                    HashAccessor each = rareHash.getHashAccessor(j.ToString());
						int missionId = each.getInt("mission_id");
						
						//報酬ID、報酬のアイテムIDを取得し情報をセット
						string key = missionId.ToString();
						// The reward is resolved in two steps. The table gives a numeric lottery
						// id for the mission, and TourManager turns that id into the reward key
						// that StoryTour later looks up in the reward table.
						int reward01Id = (int)localTour.getRewardLotteryId4( key );
						string reward01Key = tourManager.getReward01TourId( reward01Id );
						// The stored rank integer is cast straight to tourClearRank. A value
						// outside the listed cases reaches StoryTour's default branch.
						StoryTourData add = new StoryTourData(missionId, (tourClearRank)each.getInt("latest_result_rank"), reward01Key);
						rareList.Add( add );
					}
					
					// A missing rarity key adds an empty list, so every tab keeps its own index.
					storyTourData.Add( rareList );
				} else {
					storyTourData.Add( new List<StoryTourData>() );
				}
			}
        }
	}
    
    /// <summary>
    /// タブのレア度とリストの要素番号から、入っているミッションIDを返す
    /// </summary>
    /// <param name="tab">レア度タブ</param>
    /// <param name="index">要素番号</param>
    /// <returns>ミッション種類(クエストエントリー、タイトルのテーブル取得に使用)</returns>
    public int getMissionId( storyTourTab tab, int index ){
        //存在し得ないIDだったら終了
        if (!isValid(tab, index))
        {
            return 0;
        }
        if (storyTourData[(int)tab][index] == null)
        {
            return 0;
        }
        return storyTourData[(int)tab][index].missionId;
    }
    
    /// <summary>
    /// タブのレア度とリストの要素番号から、入っているデータを返す
    /// </summary>
    /// <param name="tab">レア度タブ</param>
    /// <param name="index">要素番号</param>
    /// <returns>指定要素の結果データ</returns>
    public StoryTourData getTourData( storyTourTab tab, int index ){
        //存在し得ないIDだったら終了
        if (!isValid(tab, index))
        {
            return null;
        }
        return storyTourData[(int)tab][index];
    }

	/// <summary>
	/// タブの中のクリア数を表示
	/// </summary>
	/// <param name="tab">レア度タブ</param>
	/// <returns>指定要素のクリア数</returns>
	public int getClearNumPerTab( storyTourTab tab ) {
		//存在し得ないIDだったら終了
		if (!isValidTab(tab))
		{
			return 0;
		}
		return clearNumPerRare[(int)tab];
	}

	/// <summary>
	/// タブの中のミッション数を表示
	/// </summary>
	/// <param name="tab">レア度タブ</param>
	/// <returns>指定要素のミッション数</returns>
	public int getMissionNumPerTab( storyTourTab tab ) {
		//存在し得ないIDだったら終了
		if (!isValidTab(tab))
		{
			return 0;
		}
		return missionNumPerRare[(int)tab];
	}
	
    /// <summary>
    /// タブのレア度の要素の数を取得する（リストへの搭載時はこれの数だけ回す）
    /// </summary>
    /// <param name="tab">レア度タブ</param>
    /// <returns>リストの要素の数</returns>
    public int getTourDataLength( storyTourTab tab ){
        if( isValidTab( tab ) == false ){
            return 0;
        }
        // isValidTab alone is not enough: when mission_list was absent the list is empty, and this
        // count check keeps the indexer within it.
        if( (int)tab >= storyTourData.Count)
        {
            return 0;
        }
        return storyTourData[(int)tab].Count;
    }

	/// <summary>
	/// 有効なタブかどうか
	/// </summary>
	/// <returns>指定しているタブが有効かどうか</returns>
	/// <param name="tab">レア度タブ</param>
	private bool isValidTab(storyTourTab tab){
		if( (int)tab < 0 || (int)tab >= tabMax)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// 有効なデータかどうか
	/// </summary>
	/// <returns>指定しているタブやインデックスが有効かどうか</returns>
	/// <param name="tab">レア度タブ</param>
	/// <param name="index">メンバーのインデックス</param>
	private bool isValid(storyTourTab tab, int index){
		// Short-circuit order matters here. The tab is checked against storyTourData.Count before
		// storyTourData[tab] is read, and a negative index is rejected before the Count
		// comparison.
		if((int)tab >= tabMax || (int)tab < 0 || index < 0 || (int)tab >= storyTourData.Count || index >= storyTourData[(int)tab].Count ){
			return false;
		}
		
		return true;
	}

    /// <summary>
    /// データを削除する
    /// </summary>
    public void destroyAllData()
    {
        // Each inner slot is nulled before its list is dropped; the outer list keeps its length,
        // now holding null entries.
        for (int i = 0; i < tabMax && i < storyTourData.Count; i++)
        {
            if (storyTourData[i] != null)
            {
                for (int j = 0; j < storyTourData[i].Count; j++)
                {
                    storyTourData[i][j] = null;
                }

                storyTourData[i] = null;
            }
        }
    }
}
