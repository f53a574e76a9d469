/*
 * Turns the server's resource-gathering reply into a fixed-size array of ResourceTourData that the
 * list window reads by row index. The array length comes from the defines value tourDispatchCount,
 * while displayMissionNum counts the filled slots and is the bound callers must respect. A null
 * reply, a nonzero result or a missing mission_list leaves zero rows. Entries are taken in the
 * order getKeyList returns them until the cap is reached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ResourceTourListData
{
    #region (MemberVariables)
    private int resourceTourMax=0;					//一覧で表示する最大数
	/// <summary>
	/// Always between 0 and resourceTourMax; slots at or past it stay null.
	/// </summary>
	private int displayMissionNum=0;				//実際に表示する数
    private ResourceTourData[] data=null;			//リスト表示用のデータユニットが入ったリスト
    #endregion

    /// <summary>
    /// ハッシュテーブルを入力にデータを設定するする
    /// </summary>
    /// <param name="hashtable">サーバーから戻ってきた値</param>
    public ResourceTourListData(Hashtable hashtable)
    {
        // The defines value is cast to int. For example, a value of 5 keeps at most five rows even
        // if the server sends more.
        resourceTourMax = (int) Singleton<DefinesTableAccessor>.Instance.getValue( "tourDispatchCount" );
        data = new ResourceTourData[resourceTourMax];
        displayMissionNum = 0;
        
        if( hashtable == null )
            return;
        
        //サーバーから持ってきた値を入れる
        HashAccessor accessor = new HashAccessor( hashtable );
        
        //結果
        int result = accessor.getInt("result");
        
        // Any nonzero result code leaves the array allocated but empty.
        if( result != 0 )
            return;
        
        if( hashtable.Contains("mission_list") )
        {
            HashAccessor missionHash = accessor.getHashAccessor( "mission_list" );
            List<string> keyList = missionHash.getKeyList();
            foreach(string key in keyList)
			{            
				//最大表示分になったので抜ける
				if( displayMissionNum >= resourceTourMax )
					break;
				
                //難易度が存在している＝開放条件だったもののうち、クリアできたもの
                int diff = missionHash[key].getInt("diff");
                
                // A nonzero diff means the mission is open, so the recommended ids are read. diff
                // 0 stores the entry with a null id list, which ResourceTour never reads because
                // zero difficulty sends it down the table path.
                if( diff != 0 )
                {
                    //結果を格納
                    List<int> bestCharaArray = new List<int>(5);
                    HashAccessor charackList = missionHash[key].getHashAccessor("bchara_list");
                    // Without bchara_list, the entry is skipped before displayMissionNum advances,
                    // so the next key reuses this slot.
                    if( charackList == null )
                        continue;
                    // The ids sit under the string keys "0" up to Count-1. For example, Count 3
                    // reads keys "0", "1" and "2" in that order.
                    for( int i = 0; i < charackList.Count; i++ )
                        bestCharaArray.Add( charackList.getInt(i.ToString()) );

                    data[displayMissionNum] = new ResourceTourData( missionHash[key].getInt("mission_id"),
                                                                   missionHash[key].getInt("mana"),
                                                                   missionHash[key].getInt("gold"),
                                                                   diff,
                                                                   bestCharaArray );
                }
                //ない＝開放条件を満たしていなかったので、データだけ入れて、アイコンをブロックにする
                else
                {
                    //結果を格納　ないといっても構造体の型は用意しないといけないので用意するけど入れない
                    data[displayMissionNum] = new ResourceTourData( missionHash[key].getInt("mission_id"),
                                                                   missionHash[key].getInt("mana"),
                                                                   missionHash[key].getInt("gold"),
                                                                   diff,
                                                                   null );
                }
                
                displayMissionNum++;
            }
        }
    }
    
    /// <summary>
    /// リストからミッションIDを取り出す
    /// </summary>
    /// <param name="index">取り出したいデータの要素番号</param>
    /// <returns>ミッションID(クエストエントリー、タイトルのテーブル取得に使用)</returns>
    public int getMissionId( int index ){
        // Callers must pass an index below getTourDataLength; slots beyond it are null.
        return data[index].missionId;
    }

    /// <summary>
    /// リストからデータを取り出す
    /// </summary>
    /// <param name="index">取り出したいデータの要素番号</param>
    /// <returns>指定要素の結果データ</returns>
    public ResourceTourData getTourData( int index ){
        return data[ index ];
    }
	
	/// <summary>
	/// データの表示用の長さを取り出す（リストへの搭載時はこれの数だけ回す）
	/// </summary>
	/// <returns>リストの数</returns>
	public int getTourDataLength(){
        return displayMissionNum;
    }

    /// <summary>
    /// リストのデータを削除する
    /// </summary>
    public void destroyAllData()
    {
        // Clears every slot up to the array size, not just the filled count.
        for (int i = 0; i < resourceTourMax; i++)
        {
            if (data[i] != null)
            {
                data[i] = null;
            }
        }
    }
}
