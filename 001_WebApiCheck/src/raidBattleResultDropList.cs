/*
 * Lays out rows of cushion prefabs under this transform and fills them with drop characters. The
 * filled characters are kept in dropAllList_, so that callers can address drops by index. Awake
 * loads the cushion prefab and creates the list, so it must run before any create overload. The
 * first create chooses between empty cushions, server rewards and retreat placeholders based on
 * the clear condition. The other two each build one row from a reward hash. Index accessors guard
 * with hasId, and the selection helpers forward to every stored character.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class raidBattleResultDropList : MonoBehaviour
{
	/// <summary>
	/// Rarity codes compared against the server's rarity field and against nodeDropList entries.
	/// </summary>
	const int GOLD = 6;
	const int SILVER = 5;
	const int BRONZE = 4;
	const int WHITE = 3;
	const int TREASURE = 2;
	const int NORMAL_TREASURE = 1;

	private const int node = 2;
	private const int rank = 1;
	private const int GlobalOneTimeRewardLineNum = 7;
	private const int RewardLineNum = 9;

	private int crystalId;
	private GameObject white_;
	
	private GameObject white;
	
	/// <summary>
	/// Awake.
	/// </summary>
	private void Awake()
	{
		this.white_ = SceneResources.load<GameObject>( "globalAssets.unity3d", "raidResultBonus" );
		this.dropAllList_ = new List<raidBattleResultDropCharacter> ();
	}

	/// <summary>
	/// ドロップリストの生成.
	/// </summary>
	/// <param name="result">Result.</param>
	/// <param name='type'>
	/// 1=Normal.2=Dangeon
	/// </param>
	public void create( int[] wa, HashAccessor ha, raidResultMain.ClearCondition result, int type ,List<int> nodeDropList = null)
	{
		int amountWhiteDrop = 0;
		HashAccessor ha2 = ha;
		int totalDropCount = 0;
		// wa is read as four per-rarity counts, and their sum is used as the drop count for
		// retreat results.
		if (wa != null) totalDropCount = wa[0]+wa[1]+wa[2]+wa[3];
		//設置する中央のScale
		float scale_w    = 80f;
		//座布団の数
		int max = 0;
		int count = 0;
		if (ha2 != null) {
			// Both counts stay at zero when no reward hash is given.
			max = ha2.Count;
			count = ha2.Hashtable.Count;
		}
		float sett       = 0;
		float setScale_h = 80f;
		bool onlyCushions = false;
		// Type 2 doubles the empty grid to 18 cushions, which is two rows of 9.
		amountWhiteDrop = RewardLineNum;
		if (type == 2) {
			amountWhiteDrop = (RewardLineNum * 2);
		}
		
		if(result == raidResultMain.ClearCondition.LoseRetreat &&
		   type == 1 ) {
			onlyCushions = true;
		}

		// When there is nothing to show, this draws (amountWhiteDrop-1)/9+1 full rows of empty
		// cushions and returns without adding to dropAllList_. For example, 9 gives 1 row and 18
		// gives 2 rows.
		if (((result != raidResultMain.ClearCondition.Retreat && result != raidResultMain.ClearCondition.LoseRetreat) && max == 0) ||
		   max == 0 && totalDropCount == 0 || onlyCushions){
			for(int i=0;i<(amountWhiteDrop-1)/RewardLineNum+1;i++){
				for(int column=0;column<RewardLineNum;column++){
					this.white = UnityEngine.Object.Instantiate( white_ ) as GameObject;
					this.white.transform.parent = transform;
					// column - 4 centres 9 cushions at x = -320 to 320.
					float x = scale_w * (column - 4);
					this.white.transform.localPosition = new Vector3(x, sett, -1);
					this.white = null;
				}
				sett -= setScale_h;
			}
			return;
		}
		// Retreat results size the grid from the wa counts instead of from the hash entries.
		if (result == raidResultMain.ClearCondition.Retreat || result == raidResultMain.ClearCondition.LoseRetreat) {
			count = totalDropCount;
		}
		
		// wHave keeps the number of filled cushions. When count is 18 or less, count is padded to
		// amountWhiteDrop. For example, type 1 with 5 rewards gives wHave 5 and count 9, which is
		// one row whose first 5 cushions are filled.
		int wHave = count;
		if (count <= RewardLineNum*2) {
			wHave = count;
			count = amountWhiteDrop;
		}
		
		int n = 0;
		for(int i=0;i<(count-1)/RewardLineNum+1;i++){
			int cushionsInRow = 0;
			// Full rows hold 9 cushions and the last row holds the rest: for example a count of 20
			// gives rows of 9, 9 and 2, since 20 % 9 is 2.
			if(count % RewardLineNum == 0 || i < (count-1)/RewardLineNum){
				cushionsInRow = RewardLineNum;
			}else{
				cushionsInRow = count%RewardLineNum;
			}
			for(int j=0;j<cushionsInRow;j++){
							raidBattleResultDropCharacter chara = null;
							HashAccessor ha3=null;
					if(ha2 != null){
						// Entries are looked up by the keys "0", "1" and so on. n advances only on
						// filled cushions.
						ha3 = ha2[n.ToString()];
					}
					this.white = UnityEngine.Object.Instantiate( white_ ) as GameObject;
					this.white.transform.parent = transform;
					// Centres each row: 9 cushions give offsets -4 to 4, and 2 cushions give x =
					// -40 and 40.
					float x = scale_w * (j - (cushionsInRow-1)*0.5f);
					this.white.transform.localPosition = new Vector3(x, sett, -1);
					// A cushion is filled only while its flat index i*9+j is below wHave.
					if(wHave > i*RewardLineNum+j){
							chara = white.GetComponent<raidResultBonus>().Chara;
						
						if(result != raidResultMain.ClearCondition.Retreat && result != raidResultMain.ClearCondition.LoseRetreat)
						{
								// This mapping sends BRONZE to 2, and SILVER, GOLD and unknown
								// values to the default of 4. Only this branch adds to
								// dropAllList_.
								RewardItem reward =new RewardItem(ha3.getString( "itemId" ), ha3.getString("inbox_id"), ha3.getInt("amount"), ha3.getInt("is_new")); 
								int rare = ha3.getInt("rarity");
								switch(rare)
								{
									case NORMAL_TREASURE: crystalId = 6;  break;
									case TREASURE: crystalId = 5; break;
									case WHITE: crystalId = 4; break;
									case BRONZE: crystalId = 2;  break;
									default: crystalId = 4; break;
								}
								chara.setup(crystalId, reward);
								dropAllList_.Add(chara);
						}else{
								// The placeholder has an empty item id, so it can never be opened.
								RewardItem reward =new RewardItem (string.Empty,1,0);
								if (type != 2){
									// The crystal is chosen by j against the cumulative wa counts.
									// For example, with wa = {2,1,3,x}, j 0–1 gives 6, j 2 gives
									// 5, j 3–5 gives 4, and higher j gives 2.
									if(j < wa[0]){
										crystalId = 6;
									}else if( j < wa[0] + wa[1] ){
										crystalId = 5;
									}else if( j < wa[0] + wa[1] + wa[2]){
										crystalId = 4;
									}else{
										crystalId = 2;
									}
								}else{
									// Dungeon retreats take the rarity per cushion from
									// nodeDropList, indexed by n.
									switch (nodeDropList[n]) {
									case NORMAL_TREASURE: crystalId = 6; break;
									case TREASURE: crystalId = 5; break;
									case WHITE: crystalId = 4; break;
									case BRONZE: crystalId = 2; break;
									default: crystalId = 2; break;
								}
							}
							// Placeholders are set up but not stored, so the index accessors never
							// see them.
							chara.setup(crystalId, reward);
						}
						this.white = null;
						n++;
					}
			}
			sett -= setScale_h;
		}
		
	}
	
	// 種類がひとつでもあったら処理
	public bool hasId( int id )
	{
		// An id is valid when it is below the list count.
		if( null == dropAllList_ || id+1 > dropAllList_.Count ){
			return false;
		}
		return true;
	}

	public int getRarity( int id )
	{
		if( hasId( id ) ){
			return dropAllList_[id].getRarity();
		}
		return 0;
	}
	
	public int getIsNew( int id )
	{
		if( hasId( id ) ){
			return dropAllList_[id].getIsNew();
		}
		return 0;
	}
	
	public void open( int id, bool noEffect )
	{
		// Unlike hasId, this checks only that the list is non-empty, so callers must keep id in
		// range.
		if(dropAllList_ != null && 0 < dropAllList_.Count){
			dropAllList_[id].open( noEffect );
		}
	}

	public bool CanOpen( int id )
	{
		return dropAllList_ != null && 0 < dropAllList_.Count && dropAllList_[id].CanOpen();
	}
	
	public string getParameterId( int id )
	{
		if( hasId( id ) ){
			return dropAllList_[id].getParameterId();
		}
		return string.Empty;
	}
	// 同じモンスターがドロップした場合はエフェクトを上書き
	public bool isAlreadyOpenEffect( int id )
	{
		
		// Returns true when an earlier entry has the same parameter id. Out-of-range ids also
		// return true.
		if( hasId( id ) ){
			string temp = dropAllList_[id].getParameterId();
			for(int i = 0; i < id; ++i) {
				if(temp == dropAllList_[i].getParameterId()) {
					return true;
				}
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// Scans the whole list for any entry with this parameter id.
	/// </summary>
	public bool isAlreadyOpenEffect(string id) {
		for(int i = 0; i < dropAllList_.Count; ++i) {
			if(id == dropAllList_[i].getParameterId()) {
				return true;
			}
		}
		return false;
	}
	
	public void endRareEff( int id )
	{
		if(hasId(id)){
			dropAllList_[id].endRareEff();
		}
	}

	public int getCrystalId( int id )
	{
		if(hasId(id)){
			return dropAllList_[id].getCrystalId();
		}
		return 0;
	}

	public int Count {
		get {
			return null != dropAllList_ ? dropAllList_.Count : 0;
		}
	}
	
	/// <summary>
	/// Empties the list without freeing icons, so call freeObject first if pooled icons must be
	/// returned.
	/// </summary>
	public void clear()
	{
		if( dropAllList_ != null ){
			dropAllList_.Clear();
		}
	}
	
	//全てfree
	public void freeObject()
	{
		if( null == dropAllList_ ){
			return;
		}
		foreach (var chara in dropAllList_ ) {
			chara.freeObject();
		}
	}
	
	/// <summary>
	/// Filled by the create overloads. clear and freeObject act on it independently.
	/// </summary>
	public List<raidBattleResultDropCharacter> dropAllList_ ;

	public void create(HashAccessor rewards, int line)
	{
		//設置する中央のScale
		float scale_w    = 80f;
		//座布団の数
		int max    = rewards.Hashtable.Count;
		float sett       = line * -86f + 30f;

		int n = 0;

		for(int j = 0; j < GlobalOneTimeRewardLineNum; j++){
			this.white = UnityEngine.Object.Instantiate( white_ ) as GameObject;
			this.white.transform.parent = transform;
			// Seven cushions at x = -160 to 320 in steps of 80.
			float x = -160f + scale_w * j;
			this.white.transform.localPosition = new Vector3(x, sett, -1);
			// All seven cushions are drawn, but only the first max of them receive rewards.
			if(max <= j){
				continue;
			}

			HashAccessor ha = rewards[n.ToString()];

			raidBattleResultDropCharacter chara = white.GetComponent<raidResultBonus>().Chara;
			
			RewardItem reward =new RewardItem(ha.getString( "itemId" ), ha.getString("inbox_id"), ha.getInt("amount"), ha.getInt("is_new")); 

			int rare = ha.getInt("rarity");

			// This mapping differs from the first create: BRONZE gives 3, SILVER gives 2 and GOLD
			// gives 1.
			switch(rare)
			{
				case NORMAL_TREASURE: crystalId = 6; break;
				case TREASURE: crystalId = 5; break;
				case WHITE: crystalId = 4; break;
				case BRONZE: crystalId = 3; break;
				case SILVER: crystalId = 2; break;
				case GOLD: crystalId = 1; break;
				default: crystalId = 4; break;
			}
			chara.setup(crystalId, reward);
			// The crystal effect starts hidden for this row.
			chara.setEffActive(false);

			dropAllList_.Add(chara);

			this.white = null;

			n++;
		}
	}

	public void create(HashAccessor rewards, float xpos, GameObject parentObj)
	{
		//設置する中央のScale
		float scale_w    = 80f;
		//座布団の数
		int max    = rewards.Hashtable.Count;

		int n = 0;

		for(int j = 0; j < RewardLineNum; j++){
			this.white = UnityEngine.Object.Instantiate( white_ ) as GameObject;
			this.white.transform.parent = transform;
			// Nine cushions at y = 0 and x = -320 to 320, using the same rarity mapping as the
			// seven-cushion row.
			float x = -320f + scale_w * j;
			this.white.transform.localPosition = new Vector3(x, 0, -1);
			if(max <= j){
				continue;
			}
			
			HashAccessor ha = rewards[n.ToString()];
			
			raidBattleResultDropCharacter chara = white.GetComponent<raidResultBonus>().Chara;
			
			RewardItem reward =new RewardItem(ha.getString( "itemId" ), ha.getString("inbox_id"), ha.getInt("amount"), ha.getInt("is_new")); 
			
			int rare = ha.getInt("rarity");
			
			switch(rare)
			{
				case NORMAL_TREASURE: crystalId = 6;  break;
				case TREASURE: crystalId = 5; break;
				case WHITE: crystalId = 4; break;
				case BRONZE: crystalId = 3; break;
				case SILVER: crystalId = 2;  break;
				case GOLD: crystalId = 1;  break;
				default: crystalId = 4; break;
			}
			chara.setup(crystalId, reward);
			
			dropAllList_.Add(chara);
			
			this.white = null;
			
			n++;
		}
	}
	public List<raidBattleResultDropCharacter> getSelectedItem() {
		List<raidBattleResultDropCharacter> selectedItemList = new List<raidBattleResultDropCharacter>();
		for(int i = 0; i < dropAllList_.Count; ++i) {
			if(dropAllList_[i].IsSelected) {
				selectedItemList.Add(dropAllList_[i]);
			}
		}
		return selectedItemList;
	}

	public void setSelectCallback(System.Action callback) {
		for(int i = 0; i < dropAllList_.Count; ++i) {
			dropAllList_[i].setSelectCallback(callback);
		}
	}

	/// <summary>
	/// Only unsold monster entries take the new state, and no select callback is run.
	/// </summary>
	public void setSelectiveStateAll(bool selectiveState) {
		for(int i = 0; i < dropAllList_.Count; ++i) {
			dropAllList_[i].setSelectiveState(selectiveState);
		}
	}

	public bool existSelectableItem() {
		for(int i = 0; i < dropAllList_.Count; ++i) {
			if(dropAllList_[i].IsSelectable()) {
				return true;
			}
		}
		return false;
	}

}
