/*
 * Holds the player's dragon records in one dictionary keyed by table id and rebuilds them from the
 * server's dragon list. loadTableData first fills the dictionary with locked entries from the
 * static tables. loadListWebApi caches the raw response, and convertListFromCache then overlays it
 * through makeByHash and createDragonData. The container also owns a shared HP recovery timer, a
 * recovery finish time and the skill whose upgrade timer is running; update polls these timers and
 * their end handlers change the records. The static createImmediate methods build hashes in the
 * shape createDragonData reads, so a record can be made without a server response.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using WebApiCheck;
using WebApiCheck.Checkers;

public class DragonDataContainer
{
	/// <summary>
	/// The instance comes from the generic Singleton holder, so every caller shares one dictionary
	/// and one set of timers.
	/// </summary>
	public static DragonDataContainer Instance { get { return Singleton<DragonDataContainer>.Instance; } }

	/// <summary>
	/// makeByHash moves this id to the end of the key list, and IsSuppin compares against the same
	/// literal.
	/// </summary>
	public static readonly string UnpaintFaceDrgonId_g = "drg1_100"; // face_suppin

	public int ActiveAnimaSkillSetId;

	/// <summary>
	/// Keyed by the dragon table key. Entries are added only in loadTableData and are then updated
	/// in place by createDragonData.
	/// </summary>
	private Dictionary<string, Data> dataDic_ = new Dictionary<string, Data>();
	public int MagicMakerGrade { get; private set; }
	public string nowUseDragonId { get; set; }

	// 予約関連の情報
	private Data reservedDic_;
	/// <summary>
	/// Together with reservedDic_, this holds the id and the Data object that resumeNowDragon
	/// writes back.
	/// </summary>
	private string reservedDragonId_;

	/// <summary>
	/// 現在使用中のアニマをお祈りしたアニマに一時的に書き換え
	/// </summary>
	/// <param name="dragonId">Dragon identifier.</param>
	public void reserveNowDragon(string dragonId)
	{
		// The object stored under the id is kept by reference. An id that is not in the dictionary
		// throws KeyNotFoundException before any field changes.
		reservedDragonId_ = dragonId;
		reservedDic_ = dataDic_[reservedDragonId_];
	}

	/// <summary>
	/// 一時的に書き換えたアニマを元の状態に戻す
	/// </summary>
	public void resumeNowDragon()
	{
		// A resume with no earlier reserve, or a second resume, does nothing.
		if(reservedDic_==null){
			return;
		}
		dataDic_[reservedDragonId_] = reservedDic_;
		reservedDic_ = null;
		reservedDragonId_ = null;
	}

	/// <summary>
	/// The recovery finish time as a unix time. Zero means no full recovery is pending.
	/// </summary>
	private long complete_recovery_at_unit_time;
	public bool isDefeated{
		get{
			// Only a positive finish time counts. cutTimeCallback and clear set it back to zero.
			return 0L < complete_recovery_at_unit_time;
		}
	}

	/// <summary>
	/// Finds the skill level-up table key that has the skill's grow type and the given level. For
	/// example, with grow type "A" and level 3, it returns the first key whose type is "A" and
	/// whose level is 3. The search is a linear pass over all keys.
	/// </summary>
	public static string getDragonSkillLvTableIdName( int in_lvNum , DragonDataContainer.Data.SkillData in_skillData )
	{
		// A null skill and a search with no match both give null.
		if( in_skillData==null ) return null;
		Dragon_skill_levelupTableAccessor dragonSkillLevelupTable = Singleton<Dragon_skill_levelupTableAccessor>.Instance;
		Dragon_skillTableAccessor dragonSkillTable = Singleton<Dragon_skillTableAccessor>.Instance;
		string growType = dragonSkillTable.getGrowType( in_skillData.idName_ );
		foreach( string key in dragonSkillLevelupTable.Keys ) {
			if( dragonSkillLevelupTable.getType( key ) == growType && dragonSkillLevelupTable.getLevel( key ) == in_lvNum ) {
				return key;
			}
		}
		return null;
	}

	public Dictionary<string, DragonDataContainer.Data> dataDic {
		get {
			return dataDic_;
		}
		set {
			dataDic_ = value;
		}
	}
	
	public Data getCurrentData()
	{
		// Before loadTableData has run, the dictionary is empty and there is no current dragon.
		if (dataDic_.Count <= 0)
		{
			return null;
		}

		string dragonId = nowUseDragonId.ToString();
		// A dragon that is in the table but not owned (bLock_ true) is not returned as current. An
		// id missing from the dictionary also gives null.
		if (dataDic_.ContainsKey(dragonId) && !dataDic_[dragonId].bLock_)
		{
			return dataDic_[nowUseDragonId.ToString()];
		}

		return null;
	}
	

	public Data getData( string dragonId )
	{
		Data returnData = null;
		
		if( dataDic_.ContainsKey( dragonId ) ) {
			returnData = dataDic_[ dragonId ];
		}
		
		return returnData;
	}
	
	/// <summary>
	/// This timer is created once in convertListFromCache and rearmed by hpTimerRefresh.
	/// Data.getNowHp reads it.
	/// </summary>
	private PoliticTimeCharge cureTimeCharge_;
	public PoliticTimeCharge getCureTimeCharge(){
		return cureTimeCharge_;
	}
	
	/// <summary>
	/// The first unlocked skill found with upgrade time left. The upgrade end handler built in
	/// createDragonData clears it.
	/// </summary>
	private Data.SkillData chargeSkill_;
	public Data.SkillData ChargeSkill {
		get {
			return this.chargeSkill_;
		}
		set {
			this.chargeSkill_ = value;
		}
	}
	
	/// <summary>
	/// Empties the records and the recovery state. The cached list response and the reserved entry
	/// are kept.
	/// </summary>
	public void clear()
	{
		dataDic_.Clear();
		nowUseDragonId = string.Empty;
		complete_recovery_at_unit_time = 0L;
		cureTimeCharge_ = null;
		chargeSkill_ = null;
	}

	/// <summary>
	/// Each call checks every skill's upgrade timer and the cure timer for expiry. The end handlers
	/// fire from inside these checks.
	/// </summary>
	public void update()
	{
		foreach(Data data in dataDic_.Values){
			// After loadTableData, every skill entry has a timeLevel_, so the loop does not need a
			// null check.
			foreach( Data.SkillData skill in data.aHaveSkillDataDict_.Values ){
				skill.timeLevel_.checkEndUpgrade();
			}
		}

		if( cureTimeCharge_!=null ){
			cureTimeCharge_.checkEndCharge();
		}
	}

	private Hashtable loadListApiResultHash_;
	public void loadListWebApi( System.Action onLoadSuccess )
	{
		// The current id is cleared at once. It is set again only when convertListFromCache reads
		// "now_dragon_id".
		nowUseDragonId = string.Empty;
		ServiceLocator<RpcQueue>.Instance.sequential( delegate( object sender ) {
			WebApiClient api = (WebApiClient)sender;
			api.getDragonList( delegate(object result) {
				// A non-Hashtable result leaves the earlier cache in place. The success callback
				// still runs in both cases.
				if(result is Hashtable){
					loadListApiResultHash_ = (Hashtable)result;
				}
				if(onLoadSuccess!=null){
					onLoadSuccess.Invoke();
				}
			});
		});
	}
	/// <summary>
	/// Must run after loadListWebApi has stored a response; without a cached response it returns at
	/// once.
	/// </summary>
	public void convertListFromCache(){
		if(loadListApiResultHash_==null){
			return;
		}
		HashAccessor ha = new HashAccessor(loadListApiResultHash_);
		// makeByHash writes each dragon's own "rt" into complete_recovery_at_unit_time. The
		// top-level "rt" read two lines below replaces it, so this order decides which value wins.
		makeByHash( ha );
		nowUseDragonId = ha.getString("now_dragon_id");
		object rt = ha.get<object>("rt");
		// The value is parsed from its string form, so an integer or a string value from the
		// response both work.
		complete_recovery_at_unit_time = long.Parse(rt.ToString());

		// The timer and its end handler are set up only once. Later calls reuse the same timer
		// object.
		if( cureTimeCharge_==null ){
			cureTimeCharge_ = new PoliticTimeCharge();
			cureTimeCharge_.setup();
			cureTimeCharge_.EndChargeHandler += cutTimeCallback;
		}
		// This must follow the "rt" read, because hpTimerRefresh picks its branch from isDefeated.
		hpTimerRefresh( getCurrentData() );
		// スキルクールタイム復元
		chargeSkill_ = null;
		
		// The search stops at the first unlocked skill with time left, in dictionary order. If no
		// skill has time left, chargeSkill_ stays null.
		foreach(Data data in dataDic.Values){
			foreach(Data.SkillData skillData in data.aHaveSkillDataDict_.Values){
				if(skillData.bLock_){
					continue;
				}
				if(0d < skillData.timeLevel_.RestSec){
					chargeSkill_ = skillData;
					break;
				}
			}
			if(chargeSkill_!=null){
				break;
			}
		}

		HashAccessor user_dragon_buildings = ha.getHashAccessor( "user_dragon_buildings" );
		// If the response has no building table, the grade defaults to 1.
		MagicMakerGrade = 1;
		if( user_dragon_buildings != null ) {
			// Only the first building entry is read, and its grade is used.
			foreach( string key in user_dragon_buildings.Keys ) {
				HashAccessor user_dragon_building = user_dragon_buildings.getHashAccessor( key );
				MagicMakerGrade = user_dragon_building.getInt( "grade" );
				break;
			}
		}
	}

	public List<string> getNewsFromCache()
	{
		if(loadListApiResultHash_==null){
			return null;
		}
		HashAccessor ha = new HashAccessor(loadListApiResultHash_);
		if(ha.hasKey("news")){
			HashAccessor newsha = ha.getHashAccessor("news");
			List<string> messages = new List<string>();
			// Messages are read in order under the keys "0", "1", and so on, up to Count minus 1.
			// A missing key is skipped and not replaced, so the list can be shorter than Count.
			for ( int loop = 0; loop < newsha.Count; loop++ )
			{
				string key = loop.ToString();
				if( newsha.hasKey( key ) )
				{
					messages.Add( newsha.getString( key ) );
				}
			}

			return messages;
		}

		// No cached response and no "news" key both give null, not an empty list.
		return null;
	}

	/// <summary>
	/// Runs when the shared recovery timer ends. It clears the finish time, so isDefeated becomes
	/// false, and it sets every dragon's current HP to its maximum.
	/// </summary>
	private void cutTimeCallback(PoliticTimeCharge.EndChargeEvent obj){
		complete_recovery_at_unit_time = 0L;
		if(dataDic_.Count<=0){
			return;
		}
		foreach(Data data in dataDic_.Values){
			if(data.nowHp_!=data.hp_){
				data.nowHp_ = data.hp_;
			}
		}
	}
	public void cutTime( int useGem, Action<bool> callback )
	{
		// The server time is read when the request is queued, not when it is sent. This is the
		// time reported as the finish.
		long finishUnixTime = ClockTimer.getUnixTime(ServiceLocator<ClockTimer>.Instance.ServerDate);
		ServiceLocator<RpcQueue>.Instance.sequential( delegate( object recoverFinishSender){
			WebApiClient recoverFinishApi = (WebApiClient)recoverFinishSender;
			recoverFinishApi.hpRecoveryFinishDragon(
				useGem,
				finishUnixTime,
				delegate(object recoverFinishResult) {
					// A null response reports failure and leaves the wallet unchanged.
					if( recoverFinishResult == null ) {
						callback(false);
						return;
					}

					HashAccessor recoverFinishHash = new HashAccessor((Hashtable)recoverFinishResult);
					// The gem wallet is set to the server's total, not changed by useGem.
					UserDataHolder.Own.Status.WalletGem.Value = recoverFinishHash["resources"].getInt( "gem" );
					callback(true);
				}
			);
		});
	}

	public void hpTimerRefresh(Data data){
		// Any earlier subscription is removed first, so cutTimeCallback stays registered once.
		if(cureTimeCharge_!=null){
			cureTimeCharge_.EndChargeHandler -= cutTimeCallback;
			cureTimeCharge_.EndChargeHandler += cutTimeCallback;
		}

		ClockTimer clockTimer = ServiceLocator<ClockTimer>.Instance;
		DefinesTableAccessor defineTbl = Singleton<DefinesTableAccessor>.Instance;

		// The define value is scaled by 10000. For example, 2500 gives 0.25, the share of HP
		// restored per unit time.
		float hpRecoverPt = defineTbl.getValue("dragonHpRecoverPt") / 10000f;
		int unitTime = defineTbl.getValueInt("dragonHpRecoverUnitTimeSeconds");
		// The time for a full recovery from zero. With 60 seconds per unit and a rate of 0.25,
		// RangeSec is 60 / 0.25 = 240.
		long RangeSec = (long)(unitTime / hpRecoverPt);

		// A pending full recovery takes priority over the passed dragon's HP. The timer then ends
		// at the server's finish time.
		if(isDefeated){//回復完了時間.
			DateTime finishTime = ClockTimer.getDateTimeByUnixTime(complete_recovery_at_unit_time);
			DateTime chargeStartAt = clockTimer.ServerDate;

			cureTimeCharge_.loadFromServer( DateTimeRange.makeByEndAt(
				finishTime,
				RangeSec
			), chargeStartAt );
		}else if(data != null && data.nowHp_ < data.hp_){//回復中.
			// Only the missing share of HP is timed. For example, 300 of 1000 HP with 60 seconds
			// per unit and a rate of 0.25 gives 60 * 0.7 / 0.25 = 168 seconds.
			float nowHpPt = (float)data.nowHp_ / (float)data.hp_;
			long hpCureSec = (long)(unitTime * (1f - nowHpPt) / hpRecoverPt);

			DateTime finishTime = clockTimer.ServerDate.AddSeconds( hpCureSec );
			DateTime chargeStartAt = clockTimer.ServerDate;

			// The range keeps the full RangeSec length but ends after hpCureSec. This lets the
			// timer's rest percentage match the current HP share.
			cureTimeCharge_.loadFromServer( DateTimeRange.makeByEndAt(
				finishTime,
				RangeSec
			), chargeStartAt );
		}else{//待機中.
			// A full-HP or null dragon with no pending recovery leaves the timer cleared.
			cureTimeCharge_.clear();
		}
	}
	
	void makeByHash( HashAccessor in_hashAccesssor )
	{
		// Table entries are built here if the response arrives before loadTableData has run
		// another way. createDragonData can only update keys that already exist.
		if(dataDic_.Count==0){//storeListが実行される前にstoreDataが実行された場合の合わせ.
			loadTableData();
		}
		if( in_hashAccesssor == null ){
			return;
		}

		HashAccessor dragonList = in_hashAccesssor[ "user_dragons" ];
		
		//この時だけ最後においやりたい。
		List<string> keys = dragonList.getKeyList();
		int plusfaceIdx = keys.IndexOf( UnpaintFaceDrgonId_g );
		// IsSuppin records copy lock and level values from other dragons' skills in
		// createDragonData. Moving this id to the end makes those other records current first. An
		// id already last, or absent, is left alone.
		if( 0 <= plusfaceIdx && plusfaceIdx < keys.Count-1 ){
			keys.RemoveAt( plusfaceIdx );
			keys.Add( UnpaintFaceDrgonId_g );
		}

		foreach( string key in keys ){
			// Ids from the server that are not in the dragon table are ignored.
			if(dataDic_.ContainsKey(key)){
				createDragonData( dragonList[ key ], key );
			}
		}
	}

	ParameterTable.Array getUnlockLevelList( string dragonId, Data.SettingSkillDataFrame.eType skillType )
	{
		DragonTableAccessor dragonTable = Singleton<DragonTableAccessor>.Instance;
		
		ParameterTable.Array unlockLevelList = null;
		// Any other type returns null.
		switch( skillType ) {
		case Data.SettingSkillDataFrame.eType.ACITVE:
			unlockLevelList = dragonTable.getUnlockLevelActiveSkillSlots( dragonId );
			break;
		case Data.SettingSkillDataFrame.eType.PASSIVE:
			unlockLevelList = dragonTable.getUnlockLevelPassiveSkillSlots( dragonId );
			break;
		default:
			break;
		}
		return unlockLevelList;
	}

	void setSkillDataFrameHash( Hashtable in_hash, ParameterTable.Array levelArray, Data.SettingSkillDataFrame.eType skillType, Data dstData )
	{
		Hashtable skillHash = in_hash;
		foreach( DictionaryEntry de in skillHash ) {
			HashAccessor haL_2 = new HashAccessor((Hashtable)de.Value);

			Data.SettingSkillDataFrame settingSkillDataFrame = new Data.SettingSkillDataFrame();
			string id = haL_2.getString("s");
			// The frame number comes from the hash key, for example "2" becomes 2.
			settingSkillDataFrame.idFrame_ = int.Parse(de.Key.ToString());
			int unlockLevelArray = 1;
			// Frame numbers beyond the unlock list keep level 1. For example, frame 3 with the
			// list [1, 5, 10] reads 10, and a dragon at level 8 then has the frame locked. An
			// unparsable entry makes TryParse set the level to 0.
			if( settingSkillDataFrame.idFrame_ <= levelArray.Count )
				int.TryParse( levelArray[ settingSkillDataFrame.idFrame_ -1  ].ToString(),out unlockLevelArray);
			
			settingSkillDataFrame.unlockLvNum_ = unlockLevelArray;
			settingSkillDataFrame.bLock_ = dstData.level_ < unlockLevelArray;
			
			// A frame whose skill id is not owned keeps haveSkill_ null but is still added.
			if( dstData.aHaveSkillDataDict_.ContainsKey(id) )
			{
				Dragon_skillTableAccessor dta = Singleton<Dragon_skillTableAccessor>.Instance;

				settingSkillDataFrame.haveSkill_ = dstData.aHaveSkillDataDict_[id];
				dstData.aHaveSkillDataDict_[id].skillId_ = dta.getSkillId(id);
			}
			
			settingSkillDataFrame.type_ = skillType;
			dstData.aSkillDataFrameList_.Add(settingSkillDataFrame);
		}
	}

	private List<Data.SkillData> getSkillDatas( HashAccessor ha, Data dstData, Dragon_skillTableAccessor dsta, int slotsCnt ){
		List<Data.SkillData> ret = new List<Data.SkillData>();
		// Slots are read under the keys "1" to slotsCnt. An empty or unknown skill becomes a null
		// placeholder, so list positions stay equal to slot numbers minus 1.
		for( int index = 1; index <= slotsCnt; index++ ){
			string skill = ha.getString(index.ToString());
			if( skill==null || skill==string.Empty || !dstData.aHaveSkillDataDict_.ContainsKey(skill) ){
				ret.Add(null);
			}else{
				ret.Add(dstData.aHaveSkillDataDict_[skill]);
				dstData.aHaveSkillDataDict_[skill].skillId_ = dsta.getSkillId(skill);
			}
		}
		return ret;
	}

	private void setSkillSetDataFrameHash( HashAccessor ha, Data dstData, int slotsCnt )
	{
		Dragon_skillTableAccessor dta = Singleton<Dragon_skillTableAccessor>.Instance;
		// Every preallocated set is replaced. A set missing from the hash, or a null hash, becomes
		// all-empty slots.
		for( int index = 1; index <= dstData.getSkillSetMaxCnt(); index++ ){
			string key = index.ToString();
			if(ha==null || !ha.hasKey(key)){//データがない場合空で生成.
				Data.SkillSetData skillSetData = new Data.SkillSetData(null,null,slotsCnt);
				dstData.skillSetDatas[index-1] = skillSetData;
			}else{
				HashAccessor hf_2 = ha.getHashAccessor(key);
				List<Data.SkillData> ass = getSkillDatas( hf_2.getHashAccessor("a"), dstData, dta, slotsCnt );
				List<Data.SkillData> pss = getSkillDatas( hf_2.getHashAccessor("p"), dstData, dta, slotsCnt );
				// Active and passive lists both use slotsCnt, which the caller takes from the
				// active unlock list.
				Data.SkillSetData skillSetData = new Data.SkillSetData(ass,pss,slotsCnt);
				dstData.skillSetDatas[index-1] = skillSetData;
			}
		}
	}
	/// <summary>
	/// With isLimited true, the caller's Data is filled without touching the container's recovery
	/// time or the skill timers. In that case the target need not be a dictionary entry.
	/// </summary>
	public Data createDragonData( HashAccessor in_haAccessor, string dragonId, Data data, bool isLimited )
	{
		if( in_haAccessor == null )
			return null;
		
		data.id_ = dragonId;

		// Only the value 1 marks the dragon as not owned.
		data.bLock_ = in_haAccessor.getInt( "is_lock" ) == 1;
		data.level_ = in_haAccessor.getInt("level");
		data.levelMax_ = in_haAccessor.getInt( "max_level" );
		data.exp_ = in_haAccessor.getInt("exp");

		data.element_ = DamageParameter.ElementTypes.elemStringToEnum( in_haAccessor.getString("element") );
		data.hp_ = in_haAccessor.getInt("hp");
		data.atk_ = in_haAccessor.getInt("atk");
		data.def_ = in_haAccessor.getInt("def");
		data.mov_ = in_haAccessor.getInt("mov");
		data.nowHp_ = in_haAccessor.getInt("now_hp");

		if(!isLimited){
			// This writes the shared container value, so the last dragon processed sets it.
			// convertListFromCache later replaces it with the top-level value.
			complete_recovery_at_unit_time = in_haAccessor.getInt("rt");
		}

		if( in_haAccessor.hasKey("h") ){
			Hashtable h = in_haAccessor.getHash("h");
			Dragon_skillTableAccessor dta = Singleton<Dragon_skillTableAccessor>.Instance;
			foreach( DictionaryEntry kvp in h ) {
				HashAccessor ah = new HashAccessor((Hashtable)kvp.Value);
				string key = kvp.Key.ToString();
				// Skills not created by loadTableData are added with a fresh timer, so the timer
				// calls below have an object to use.
				if( data.aHaveSkillDataDict_ == null ) {
					data.aHaveSkillDataDict_ = new Dictionary<string, Data.SkillData>();
				}
				if( !data.aHaveSkillDataDict_.ContainsKey( key ) ) {
					data.aHaveSkillDataDict_.Add( key, new Data.SkillData() );
					data.aHaveSkillDataDict_[ key ].timeLevel_ = new PoliticTimeLevel();
				}
				Data.SkillData ret = data.aHaveSkillDataDict_[ key ];
				// Any skill listed under "h" counts as owned. Skills that are not listed keep
				// their earlier lock state.
				ret.bLock_ = false;
				ret.lvNum_ = ah.getInt("l");
				ret.upgradeFinishTime_ = ah.getInt("b");
				ret.idName_ = key;
				ret.skillId_ = dta.getSkillId(key);
				if(ah.hasKey("u")){
					ret.unlockLvNum_ = ah.getInt("u");
				}
				if(!isLimited){
					// The skill is looked up in the dictionary entry, not in data, so when not
					// limited, data must be the entry stored under dragonId.
					Data.SkillData ds = dataDic_[dragonId].aHaveSkillDataDict_[key];
					ret.timeLevel_.setup();
					ret.timeLevel_.resetLevel(ret.lvNum_);
					ret.timeLevel_.Name = ds.idName_;
					ret.timeLevel_.EndUpgradeHandler += delegate(PoliticTimeLevel.EndUpgradeEvent obj) {
						// The handler looks up the skill by the timer's Name, which is set to the
						// skill id just above.
						Data.SkillData newData = data.aHaveSkillDataDict_[obj.Src.Name];
						newData.lvNum_ = obj.OldLevel+1;

						// Only an upgrade that ended by spending gems reports to the server. The
						// gem count and the server time are read before the request is queued.
						if( obj.Src.IsEndCutTime ){
							long finishUnixTime = ClockTimer.getUnixTime(ServiceLocator<ClockTimer>.Instance.ServerDate);
							int useGem = newData.timeLevel_.UsedGemForCutTime;
							DragonUpgradeSkillFinishChecker checker_ = new DragonUpgradeSkillFinishChecker();
							checker_.load();
							ServiceLocator<RpcQueue>.Instance.sequential( delegate( object sender ) {
								WebApiClient api = (WebApiClient)sender;
								api.setUpgradeSkillFinshDragon( data.id_, obj.Src.Name, useGem, finishUnixTime, delegate(object result) {
									Root.check( result,checker_ );
									
									HashAccessor response = new HashAccessor((Hashtable)result);
									if( response.hasKey( "resources" ) ) {
										HashAccessor resources = response[ "resources" ];
										// Each resource key is mapped to its money type, and that
										// wallet is set to the server's total.
										foreach (string key2 in resources.Keys)
										{
											UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet( DataModel.MoneyType.getByName( key2 ) );
											wallet.Value = resources.getInt( key2 );
										}
									}
									
								});
							});
						}

						// The finished upgrade is no longer the running one, whichever way it
						// ended.
						chargeSkill_=null;
					};
					// A positive finish time means an upgrade to the next level is in progress.
					// The timer is restarted with that level's table duration, ending at the
					// stored time.
					if( 0L<ds.upgradeFinishTime_ ){
						Dragon_skill_levelupTableAccessor dslTable = Singleton<Dragon_skill_levelupTableAccessor>.Instance;
						float restSec = dslTable.getTimeCost_seconds( getDragonSkillLvTableIdName( ret.lvNum_+1, ret ) );

						DateTime finishTime = ClockTimer.getDateTimeByUnixTime( ds.upgradeFinishTime_ );
						DateTime startAt = ServiceLocator<ClockTimer>.Instance.ServerDate;
						ret.timeLevel_.loadFromServer( ret.lvNum_+1, DateTimeRange.makeByEndAt(
							finishTime,
							restSec
						), startAt );
					}
				}
			}
		}
	
		// These records take lock state, level and unlock level from the related skill of the
		// related dragon. This is why makeByHash processes them last.
		if(IsSuppin(data.id_) && !isLimited){
			foreach( KeyValuePair<string,Data.SkillData> hd in data.aHaveSkillDataDict_ ){
				Data.SkillData sd = hd.Value;
				if(0<sd.relationDragonId_.Length){
					sd.bLock_ = ( dataDic_[sd.relationDragonId_].aHaveSkillDataDict_[sd.relationSkillId_].bLock_);
					sd.lvNum_ = ( dataDic_[sd.relationDragonId_].aHaveSkillDataDict_[sd.relationSkillId_].lvNum_);
					sd.unlockLvNum_ = ( dataDic_[sd.relationDragonId_].aHaveSkillDataDict_[sd.relationSkillId_].unlockLvNum_);
				}
			}
		}

		// Frames are rebuilt from scratch on every call, so repeated loads do not duplicate them.
		data.aSkillDataFrameList_.Clear();

		ParameterTable.Array unlockLevelActive = null;
		ParameterTable.Array unlockLevelPassive = null;
		if( in_haAccessor.hasKey( "a" ) ) {
			unlockLevelActive = getUnlockLevelList( dragonId, Data.SettingSkillDataFrame.eType.ACITVE );
			setSkillDataFrameHash( in_haAccessor.getHash("a"), unlockLevelActive, Data.SettingSkillDataFrame.eType.ACITVE, data );
		}
		if( in_haAccessor.hasKey( "p" ) ) {
			unlockLevelPassive = getUnlockLevelList( dragonId, Data.SettingSkillDataFrame.eType.PASSIVE );
			setSkillDataFrameHash( in_haAccessor.getHash("p"), unlockLevelPassive, Data.SettingSkillDataFrame.eType.PASSIVE, data );
		}

		if( in_haAccessor.hasKey( "ss" ) ){
			// Skill sets need the active slot count even when the hash has no "a" table.
			if( unlockLevelActive==null )
				unlockLevelActive = getUnlockLevelList( dragonId, Data.SettingSkillDataFrame.eType.ACITVE );
			setSkillSetDataFrameHash( in_haAccessor.getHashAccessor("ss"), data, unlockLevelActive.Count );
		}

		if( in_haAccessor.hasKey( "equipment" ) ) {
			// Equipment key "1" holds the battle parts and key "2" holds the avatar parts.
			setBattleEquipmentFromHash( data, in_haAccessor["equipment"]["1"] );
			setAvatarEquipmentFromHash( data, in_haAccessor["equipment"]["2"] );
		}

		if(in_haAccessor.hasKey("effects")){
			setNormalAnimaBoostFromHash( data, in_haAccessor );
		}

		return data;
	}

	public Data createDragonData( HashAccessor in_haAccessor, string animaId )
	{
		if( in_haAccessor==null )
			return null;
		// Only an id already in the dictionary can be passed; any other id throws
		// KeyNotFoundException.
		Data data = dataDic[animaId];
		return createDragonData( in_haAccessor, animaId, data, false );
	}

	/// <summary>
	/// Builds a full-HP, owned, not-recovering record from the level-up table for the given level,
	/// using the keys createDragonData reads. Hashtable.Add throws if dstHash already has any of
	/// these keys.
	/// </summary>
	public static void createImmediateHash( string dragonId, int dragonLv, Hashtable dstHash )
	{
		MonsterTableAccessor mta = Singleton<MonsterTableAccessor>.Instance;
		Dragon_levelupTableAccessor dta = Singleton<Dragon_levelupTableAccessor>.Instance;

		string tableId = HeroStatusView.getDragonLvTableId(dragonLv, dragonId);

		dstHash.Add( "id", dragonId );
		dstHash.Add( "atk", (int)dta.getAtk(tableId) );
		dstHash.Add( "def", (int)dta.getDef(tableId) );
		dstHash.Add( "now_hp", (int)(dta.getHp(tableId)) );
		dstHash.Add( "hp", (int)(dta.getHp(tableId)) );
		// A zero "rt" means a record built here never starts a recovery wait.
		dstHash.Add( "rt", 0 );
		dstHash.Add( "level" , dragonLv );
		dstHash.Add( "mov", (int)dta.getMov(tableId) );
		dstHash.Add( "element", mta.getElemId1(dragonId) );
		dstHash.Add( "exp", (int)(dta.getTotal_exp(tableId)) );
		dstHash.Add( "is_lock", 0 );
	}
	
	/// <summary>
	/// Each table row is a pair of skill id and level. The level is stored as a double and cast to
	/// an int.
	/// </summary>
	static Data.SkillData[] createSkillRawArray( ParameterTable.Array sk )
	{
		Data.SkillData[] returnSkillRawData = new Data.SkillData[ sk.Count ];
		Dragon_skillTableAccessor dta = Singleton<Dragon_skillTableAccessor>.Instance;
		for( int loop=0; loop<sk.Count; ++loop ) {
			ParameterTable.Array sub = (ParameterTable.Array)sk[ loop ];
			returnSkillRawData[ loop ] = new Data.SkillData();
			returnSkillRawData[ loop ].lvNum_    = (int)(double)sub[ 1 ];
			returnSkillRawData[ loop ].idName_    = sub[ 0 ].ToString();
			returnSkillRawData[ loop ].skillId_ = dta.getSkillId(returnSkillRawData[ loop ].idName_);
		}
		return returnSkillRawData;
	}
	
	static void setSkillHash( Data.SkillData[] skills, string hashKey, Hashtable dstHash )
	{
		Hashtable topHash = new Hashtable();
		// Slots are keyed "1" to n. A slot with level 0 keeps only its "id", so it reads as empty.
		for( int loop=0; loop<skills.Length; ++loop ) {
			int idx = loop + 1;
			Hashtable subHash = new Hashtable();
			subHash.Add( "id", idx );
			if( skills[ loop ].lvNum_ != 0 ) {
				subHash.Add( "l", skills[ loop ].lvNum_ );
				subHash.Add( "s", skills[ loop ].idName_ );
			}
			topHash.Add( idx.ToString(), subHash );
		}
		dstHash.Add( hashKey, topHash );
	}
	
	static void setHaveSkillHash( Data.SkillData[] skills, Hashtable dstHash )
	{
		for( int loop=0; loop<skills.Length; ++loop ) {
			// Level-0 skills are not owned and are skipped. For a repeated id, the later entry
			// replaces the earlier one, so a passive entry overrides an active entry with the same
			// id.
			if( skills[loop].lvNum_==0 ) continue;
			Hashtable subHash = new Hashtable();
			subHash.Add( "l", skills[ loop ].lvNum_ );
			if( !dstHash.ContainsKey( skills[ loop ].idName_ ) ) {
				dstHash.Add( skills[ loop ].idName_, subHash );
			} else {
				dstHash[ skills[ loop ].idName_ ] = subHash;
			}
		}
	}
	
	public static void createImmediateSkillHash( ParameterTable.Array active, ParameterTable.Array passive, Hashtable dstHash )
	{
		Data.SkillData[] skillsActive  = createSkillRawArray( active );
		Data.SkillData[] skillsPassive = createSkillRawArray( passive );
		setSkillHash( skillsActive, "a", dstHash );
		setSkillHash( skillsPassive, "p", dstHash );
		Hashtable hashHave = new Hashtable();
		setHaveSkillHash( skillsActive, hashHave );
		setHaveSkillHash( skillsPassive, hashHave );
		dstHash.Add( "h", hashHave );
	}

	public static void recastSkillHash5to3( string[] keyList, Hashtable dstHash )
	{
		// The key list is a path of nested tables from dstHash downward. Entries "4" and "5" are
		// removed from the table at its end. A null or empty path does nothing.
		if(keyList!=null && 0<keyList.Length){
			Hashtable ht = dstHash;
			for(int index = 0; index < keyList.Length; index++){
				ht = (Hashtable)ht[keyList[index]];
			}
			ht.Remove( "4" );
			ht.Remove( "5" );
		}
	}
	
	static void setEquipHash( HeroDressUp.PartsType eqPos, int id, Hashtable dstHash ) {
		dstHash.Add( ((int)( eqPos )).ToString(), id );
	}

	static void setLimitedAnimaEquipSetHash( HeroDressUp.EquipType eqType, string limitedAnimaID, Hashtable dstHash )
	{
		var limitedAnimaTable = Singleton<Limited_animaTableAccessor>.Instance;
		
		var hashTbl = new Hashtable();		
		var firstIndex = HeroDressUp.PartsType.Helm;
		// The loop assumes the part type values are contiguous from Helm and equal in number to
		// the four getters below. For example, if Helm is 1 and there are 4 names, the loop runs
		// for 1 to 4.
		var total = Enum.GetNames( typeof(HeroDressUp.PartsType) ).Length + (int)firstIndex;

		var accessorList = new List<Func<String,int>>();
		accessorList.Add( limitedAnimaTable.getEquipHelm );
		accessorList.Add( limitedAnimaTable.getEquipEyepatch );
		accessorList.Add( limitedAnimaTable.getEquipClothes );
		accessorList.Add( limitedAnimaTable.getEquipWeapon );
	
		for( HeroDressUp.PartsType i=firstIndex; (int)i < total ; i++ ) {
			// The getter order must follow the enum order, from Helm onward.
			var itemID = accessorList[(int)i - (int)firstIndex]( limitedAnimaID );
			if( itemID != 0 ) setEquipHash( i, itemID, hashTbl ); // アニマに装備がない場合、やることがない
		}

		dstHash.Add( ((int)eqType).ToString(), hashTbl );
	}

	public static void createImmediateEquipHash( string limitedAnimaID, Hashtable dstHash )
	{
		var limitedAnimaTable = Singleton<Limited_animaTableAccessor>.Instance;

		var dragonId = limitedAnimaTable.getDragonID( limitedAnimaID );
		// Equipment is built only for the IsSuppin dragon; other dragons add no "equipment" key.
		if( dragonId == string.Empty || !IsSuppin( dragonId ) )
			return; // エラー/サッピンじゃないので早期リターン

		var hashTbl = new Hashtable();
		setLimitedAnimaEquipSetHash( HeroDressUp.EquipType.Param, limitedAnimaID, hashTbl );
		setLimitedAnimaEquipSetHash( HeroDressUp.EquipType.Avatar, limitedAnimaID, hashTbl );

		dstHash.Add( "equipment", hashTbl );
	}

	public List<Data.SettingSkillDataFrame> createSkillFrameList( Hashtable hash, Data.SettingSkillDataFrame.eType type )
	{
		List<Data.SettingSkillDataFrame> dstFrameList = new List<Data.SettingSkillDataFrame>();
		HashAccessor haL_2 = new HashAccessor(hash);
		Dragon_skillTableAccessor dta = Singleton<Dragon_skillTableAccessor>.Instance;

		// Slots are read under the keys "1" to hash.Count. Each slot gets a fresh table-built
		// skill, not the owned record in dataDic_.
		for( int loop = 1; loop <= hash.Count; loop++ )
		{
			string loopStr = loop.ToString();
			HashAccessor haL_3 = haL_2.getHashAccessor( loopStr );
			Data.SkillData hs = null;
			if( haL_3.hasKey("s") ) {
				string skillName = haL_3.getString( "s" );
				int skillLv = haL_3.getInt( "l" );
				hs = loadFromTable( skillName , dta );
				hs.lvNum_ = skillLv;
			}
			Data.SettingSkillDataFrame newSkillFrame = new Data.SettingSkillDataFrame();
			newSkillFrame.type_   = type ;
			newSkillFrame.idFrame_ = loop;
			// Frames built here are always unlocked and have unlock level 1.
			newSkillFrame.unlockLvNum_ = 1;
			newSkillFrame.bLock_ = false;
			newSkillFrame.haveSkill_ = hs;

			dstFrameList.Add( newSkillFrame );
		}
		return dstFrameList;
	}

	static void setSuppinBoostHash( DragonDataContainer.Data.ParamRevisionData.ParamaterType type, int id, Hashtable dstHash )
	{
		dstHash.Add( ((int)type).ToString(), id );
	}
	public static void createImmediateSuppinBoostHash ( Hashtable dstHash, params int[] boostIndex )
	{
		Dragon_levelup_stateTableAccessor dlsTable= Singleton<Dragon_levelup_stateTableAccessor>.Instance;
		Hashtable hashTbl = new Hashtable();
		if(boostIndex!=null){
			for(int index=0;index<boostIndex.Length;index++){
				// Only positive indices are used. Each index is stored under its add type from the
				// state table, so two indices with the same add type make Hashtable.Add throw.
				if( boostIndex[index]>0 ){
					setSuppinBoostHash( (DragonDataContainer.Data.ParamRevisionData.ParamaterType)(int)dlsTable.getAdd_type(boostIndex[index].ToString()), boostIndex[index], hashTbl );
				}
			}
		}
		dstHash.Add( "effects", hashTbl );
	}

	private void loadTableData(){
		var dataList = Singleton<DragonTableAccessor>.Instance;
		string[] dataKeys = dataList.Keys;
		// A null key array is treated as empty.
		for( int i = 0, count = dataKeys == null ? 0 : dataKeys.Length; i < count; i++ )
		{
			var dataId = dataKeys[ i ];
			var data = new Data();
			data.id_ = dataList.getId( dataId );
			data.element_ = (DamageParameter.ElementType)(int)dataList.getElemId( dataId );
			data.atkNum_ = (int)dataList.getAtkNum( dataId );
			data.atkWait_ = Singleton<MonsterTableAccessor>.Instance.getAttack_wait( data.id_ );
			
			// ロックしておく
			data.bLock_ = true;
			data.aHaveSkillDataDict_ = new Dictionary<string, Data.SkillData>();
			data.aSkillDataFrameList_ = new List<Data.SettingSkillDataFrame>();
			dataDic_.Add( dataId, data );
		}

		Dragon_skillTableAccessor dta = Singleton<Dragon_skillTableAccessor>.Instance;
		Dragon_skill_relationTableAccessor dsrTable = Singleton<Dragon_skill_relationTableAccessor>.Instance;
		string[] skillKeys = dta.Keys;
		for( int i = 0, count = skillKeys == null ? 0 : skillKeys.Length; i < count; i++ ) {
			string skillName = skillKeys[ i ];
			Data.SkillData ds = loadFromTable( skillName, dta );
			ds.timeLevel_ = new PoliticTimeLevel();
			ds.timeLevel_.clear();

			// A related skill also records its own dragon, so createDragonData can find it in
			// dataDic_.
			if( dsrTable.ContainsKey( skillKeys[ i ] ) ) {
				ds.relationSkillId_ = dsrTable.getOrigin( skillKeys[ i ] );
				if( 0 < ds.relationSkillId_.Length ) {
					ds.relationDragonId_ = dta.getDragonId( ds.relationSkillId_ );
				}
			}

			var dragonId = dta.getDragonId( skillName );
			// Every skill must belong to a dragon in the dragon table, or the indexer throws. A
			// repeated skill id makes Add throw.
			dataDic_[ dragonId ].aHaveSkillDataDict_.Add( ds.idName_, ds );
		}
	}

	private DragonDataContainer.Data.SkillData loadFromTable(string tableId, Dragon_skillTableAccessor dragonSkillTable){
		var data = new Data.SkillData();
		data.idName_    = tableId;
		data.isInvalidBoss_    = dragonSkillTable.getInvalid_boss( tableId );
		// Table-built skills start locked. createDragonData unlocks those listed under "h".
		data.bLock_     = true;
		data.skillId_     = dragonSkillTable.getSkillId( tableId );
		data.unlockLvNum_ = dragonSkillTable.getUnlockDragonLevel( tableId );
		return data;
	}
	
	public void setBattleEquipmentFromHash( Data targetData, HashAccessor hash ) {
		targetData.battleEquipList_ = new List<Data.EquipmentData>();
		// Parts are added in the numeric order of their keys, so the list order does not depend on
		// hash order.
		List<string> keys = hash.getSortedIntStringKeys();
		for( int loop = 0; loop < keys.Count; loop++ ) {
			targetData.battleEquipList_.Add( new Data.EquipmentData( hash.getString( keys[loop] ) ) );
		}
	}

	public void setBattleEquipmentFromHash( string targetId, HashAccessor hash ) {
		var targetData = dataDic_[ targetId ];
		setBattleEquipmentFromHash( targetData, hash );
	}

	public void setAvatarEquipmentFromHash( Data targetData, HashAccessor hash ) {
		targetData.avatarEquipHash_ = hash;
	}

	public void setAvatarEquipmentFromHash( string targetId, HashAccessor hash ) {
		var targetData = dataDic_[ targetId ];
		setAvatarEquipmentFromHash( targetData, hash );
	}

	public void setNormalAnimaBoostFromHash(Data targetData, HashAccessor hash){
		// Only the hash is kept. The number fields of the boost are not filled here.
		targetData.normalAnimaBoost.init(hash);
	}

	/// <summary>
	/// サッピンかどうかを返します。
	/// </summary>
	public static bool IsSuppin( string dragonId ){
		return dragonId == "drg1_100";
	}
	


	public class Data
	{
		public const int bodyEquipType_g = 3;
		public const int weaponEquipType_g = 4;

		public string id;
		public string id_ {
			get {
				return this.id;
			}
			set {
				// A new value is assigned only when it differs by ordinal string comparison.
				if( string.Compare( value, this.id ) != 0 ) {
					this.id = value;
				}
			}
		}
		// The id name, as callers that build monster status texts name it.
		public string monsterIdName_ { get { return this.id; } }
		public bool bLock_;	// true : 未所持

		public int level_; // 現在のレベル
		public int levelMax_; // 最大レベル
		public int exp_; // 現在の経験値
		public DamageParameter.ElementType element_;

		public int hp_;
		public int atk_;
		public int def_;
		public int mov_;
		public int nowHp_;

		public int atkNum_;
		public float atkWait_;

		public Data(){
			// One null placeholder is added for each skill set in the defines table.
			// setSkillSetDataFrameHash assigns them by index and does not add new ones.
			int skillSetMax = GetSkillSetMax();
			skillSetDatas = new List<Data.SkillSetData>(skillSetMax);
			for( int index = 0; index < skillSetMax; index++ ){
				skillSetDatas.Add(null);
			}
		}

		public int getSkillSetMaxCnt(){
			return skillSetDatas.Count;
		}
		public List<Data.SkillSetData> skillSetDatas;
		public static int GetSkillSetMax(){
			return Singleton<DefinesTableAccessor>.Instance.getValueInt("AnimaSkillSetMax");
		}

		public HashAccessor avatarEquipHash_;

		public List<SettingSkillDataFrame> aSkillDataFrameList_ = new List<SettingSkillDataFrame>();
		public Dictionary<string,SkillData> aHaveSkillDataDict_= new Dictionary<string,SkillData>();

		public List<EquipmentData> battleEquipList_ = new List<EquipmentData>();

		public NormalAnimaBoost normalAnimaBoost = new NormalAnimaBoost();

		public int getNowHp(){
			DragonDataContainer container = Singleton<DragonDataContainer>.Instance;
			PoliticTimeCharge cureTimeCharge = container.getCureTimeCharge();
			// Without a timer, or once the charge is full or ended, the maximum HP is returned.
			if( cureTimeCharge==null || 1f<=cureTimeCharge.RestPercentage || cureTimeCharge.IsEndCharge || cureTimeCharge.IsEndCutTime ){
				return hp_;
			}
			// The rate is floored to whole percent first. For example, 0.456 becomes 0.45, and
			// 1000 HP then gives 450.
			float restRate = Mathf.Floor( cureTimeCharge.RestPercentage * 100f ) / 100f;
			int nowHp = Mathf.FloorToInt( hp_ * restRate );
			return nowHp;
		}

		public float getNowHpRatio(){
			int nowHp = getNowHp();
			// If HP is at or above maximum, the ratio is 1. Otherwise it is clamped to the range 0
			// to 1.
			if( hp_<=nowHp ){
				return 1f;
			}
			float ratio = Mathf.Clamp01( (float)nowHp / (float)hp_ );
			return ratio;
		}

		public List<SettingSkillDataFrame> getActiveSettingSkillFrameList(){
			List<SettingSkillDataFrame> ret = new List<SettingSkillDataFrame>();
			for( int i = 0; i < aSkillDataFrameList_.Count; i++ ){
				if( aSkillDataFrameList_[i].type_ == SettingSkillDataFrame.eType.ACITVE ){
					ret.Add( aSkillDataFrameList_[i] );
				}
			}
			return ret;
		}

		public IList<SettingSkillDataFrame> getPassiveSettingSkillFrame(){
			return getPassiveSettingSkillFrameList();
		}

		public List<SettingSkillDataFrame> getPassiveSettingSkillFrameList(){
			List<SettingSkillDataFrame> ret = new List<SettingSkillDataFrame>();
			for( int i = 0; i < aSkillDataFrameList_.Count; i++ ){
				if( aSkillDataFrameList_[i].type_ == SettingSkillDataFrame.eType.PASSIVE ){
					ret.Add( aSkillDataFrameList_[i] );
				}
			}
			return ret;
		}

		public ParamRevisionData getParamCorrectionData(){
			// Uses every battle part currently equipped.
			return getParamCorrectionData( battleEquipList_.ToArray() );
		}

		public ParamRevisionData getParamCorrectionData( params EquipmentData[] equipments ){
			return ParamRevisionData.getEquipParamCollection( hp_, atk_, def_, mov_, atkWait_, equipments );
		}

		public ParamRevisionData getParamCorrectionData( ParamRevisionData effectiveData ){
			return effectiveData.getEquipRevParam( hp_, atk_, def_, mov_, atkWait_ );
		}

		public class SkillData
		{
			public bool bLock_;
			public long upgradeFinishTime_;
			public string idName_;
			public string skillId_;
			public int lvNum_;
			public int unlockLvNum_;
			public bool isNew_;
			public PoliticTimeLevel timeLevel_;
			public bool isInvalidBoss_;

			public string relationSkillId_ = string.Empty;
			public string relationDragonId_ = string.Empty;
		}

		public class SettingSkillDataFrame
		{
			public enum eType : int
			{
				ACITVE  = 0,
				/// <summary>
				/// Both names have the value 0, so switches on either name match the same members.
				/// </summary>
				ACTIVE  = ACITVE,	// the same, as most callers spell it
				PASSIVE = 1,
			};

			public eType type_;
			public int idFrame_;
			public int unlockLvNum_;
			public bool bLock_;
			public SkillData haveSkill_;

			public bool IsInvalidBoss(){
				return haveSkill_!=null && haveSkill_.isInvalidBoss_;
			}
		}

		//スキルセット
		public class SkillSetData
		{
			private List<SkillData> activeSkills;
			private List<SkillData> passiveSkills;
			public SkillSetData(
				List<SkillData> activeSkills,
				List<SkillData> passiveSkills,
				int slotsCnt
			){
				// If either list is null, both are replaced by slotsCnt null slots, so a passed
				// non-null list is dropped too.
				if(activeSkills==null||passiveSkills==null){
					List<SkillData> ass = new List<SkillData>();
					List<SkillData> pss = new List<SkillData>();
					for( int index = 0; index < slotsCnt; index++ ){
						ass.Add(null);
						pss.Add(null);
					}
					this.activeSkills = ass;
					this.passiveSkills = pss;
				}else{
					this.activeSkills = activeSkills;
					this.passiveSkills = passiveSkills;
				}
			}

			public void SetHaveSkillData( SettingSkillDataFrame.eType type, int index, SkillData skillData){
				switch(type)
				{
				case SettingSkillDataFrame.eType.ACITVE:
					this.activeSkills[index] = skillData;
					break;
				case SettingSkillDataFrame.eType.PASSIVE:
					this.passiveSkills[index] = skillData;
					break;
				}
			}
			public int GetSlotCnt(){
				// The slot count comes from the active list. The constructor gives both lists the
				// same length when it builds them.
				return this.activeSkills.Count;
			}

			public bool IsEmpty(SettingSkillDataFrame.eType type,int index){
				var ret = false;
				switch(type)
				{
				case SettingSkillDataFrame.eType.ACITVE:
					if(this.activeSkills[index]==null) ret = true;
					break;
				case SettingSkillDataFrame.eType.PASSIVE:
					if(this.passiveSkills[index]==null) ret = true;
					break;
				}
				return ret;
			}
			public string GetSkillIdName( SettingSkillDataFrame.eType type, int index ){
				string ret = null;
				switch(type)
				{
				case SettingSkillDataFrame.eType.ACITVE:
					if(this.activeSkills[index]!=null) ret = this.activeSkills[index].idName_;
					break;
				case SettingSkillDataFrame.eType.PASSIVE:
					if(this.passiveSkills[index]!=null) ret = this.passiveSkills[index].idName_;
					break;
				}
				return ret;
			}
			public List<SkillData> GetSkills( SettingSkillDataFrame.eType type ){
				switch(type)
				{
				case SettingSkillDataFrame.eType.ACITVE:
					return this.activeSkills;
				case SettingSkillDataFrame.eType.PASSIVE:
					return this.passiveSkills;
				default:
					return null;
				}
			}
			public List<SkillData> GetAllSkills()
			{
				List<SkillData> ret = new List<SkillData>();
				for(int i = 0; i < this.activeSkills.Count; i++){
					ret.Add( this.activeSkills[i] );
				}
				for(int i = 0; i < this.passiveSkills.Count; i++){
					ret.Add( this.passiveSkills[i] );
				}
				return ret;
			}
			public bool isEqual( SettingSkillDataFrame.eType srcType, int srcSlotIndex, SkillData dstSkilData ) {
				bool ret = false;
				switch(srcType)
				{
				case SettingSkillDataFrame.eType.ACITVE:
					// This compares references, so only the same SkillData object counts as equal.
					ret = activeSkills[srcSlotIndex]==dstSkilData;
					break;
				case SettingSkillDataFrame.eType.PASSIVE:
					ret = passiveSkills[srcSlotIndex]==dstSkilData;
					break;
				}
				return ret;
			}
		}

		
		public class ParamRevisionData {
			public enum ParamaterType : int {
				None,
				Hp,
				MoveSpeed,
				AtkWait,
				Atk,
				Def
			}

			public List<ParamaterType> SettingParamaterType {
				get;
				private set;
			}

			public ParamRevisionData(){
				SettingParamaterType = new List<ParamaterType>();
			}

			/// <summary>
			/// vtype 0 adds a percentage and vtype 1 adds a flat amount. Any other vtype adds
			/// nothing but still records the type.
			/// </summary>
			public void set( int type, int vtype, float value ) {
				ParamaterType paramType = (ParamaterType)type;
				float modValue = 0f;
				int modRatio = 0;

				switch( vtype ) {
				case 0: modRatio = (int)value;break;
				case 1: modValue = value;break;
				}

				switch( paramType ) {
				// None returns before it can be recorded in SettingParamaterType.
				case ParamaterType.None: return;
				case ParamaterType.Hp:
					hp_   += (int) modValue;
					hpRatio_   += modRatio;
					break;
				case ParamaterType.MoveSpeed:     
					mov_      += (int) modValue;
					movRatio_ += modRatio;
					break;
				case ParamaterType.AtkWait:
					atkWait_      += modValue;
					atkWaitRatio_ += modRatio;
					break;
				case ParamaterType.Atk:
					atk_      += (int) modValue;
					atkRatio_ += modRatio;
					break;
				case ParamaterType.Def:
					def_      += (int) modValue;
					defRatio_ += modRatio;
					break;
				}

				// Each type is recorded once, however many times it is set.
				if( paramType != ParamaterType.None && !SettingParamaterType.Contains( paramType ) ){
					SettingParamaterType.Add( paramType );
				}
			}

			public int hp_;
			public int atk_;
			public int def_;
			public int mov_;
			public float atkWait_;

			public int hpRatio_;
			public int atkRatio_;
			public int defRatio_;
			public int movRatio_;
			public int atkWaitRatio_;

			public void add( ParamRevisionData parmData ) {
				hp_ += parmData.hp_;
			 	hpRatio_ += parmData.hpRatio_;
				mov_ += parmData.mov_;
				movRatio_ += parmData.movRatio_;
				atkWait_ += parmData.atkWait_;
				atkWaitRatio_ += parmData.atkWaitRatio_;
				atk_ += parmData.atk_;
				atkRatio_ += parmData.atkRatio_;
				def_ += parmData.def_;
				defRatio_ += parmData.defRatio_;
			}

			public static ParamRevisionData createEquipRevData( params EquipmentData[] equipments ) {
				var effectiveParam = new ParamRevisionData();
				// The sum starts from zero, so an empty array gives a record with no change.
				for( int i = 0; i < equipments.Length; i ++ ) {
					effectiveParam.add( equipments[i].equipmentParam_ );
				}
				return effectiveParam;
			}
			public void setEquipRevParam(DamageParameter dp) {
				ParamRevisionData correction = getEquipRevParam( (int) dp.base_.hitPointL_ ,dp.attack_.attack_ ,dp.defense_.defense_ ,(int) dp.base_.moveSpeed_ ,dp.base_.attackWait_);
				dp.base_.hitPointL_ = correction.hp_;
				dp.attack_.attack_ = correction.atk_;
				dp.defense_.defense_ = correction.def_;
				dp.base_.moveSpeed_ = correction.mov_;
				dp.base_.attackWait_ = correction.atkWait_;
			}
			public ParamRevisionData getEquipRevParam( int hp, int atk, int def, int mov, float atkWait ) {
				var dp = new ParamRevisionData();
				// The percentage is applied first, then the flat amount, with integer division.
				// For example, 1000 HP with 10 percent and +50 gives 1000 * 110 / 100 + 50 = 1150.
				dp.hp_  = hp  * (100 + hpRatio_)  / 100 + hp_;
				dp.atk_ = atk * (100 + atkRatio_) / 100 + atk_;
				dp.def_ = def * (100 + defRatio_) / 100 + def_;
				dp.mov_ = mov * (100 + movRatio_) / 100 + mov_;
				// Attack wait uses float arithmetic, so nothing is truncated.
				dp.atkWait_ = atkWait * (100 + atkWaitRatio_) * .01f + atkWait_;
				return dp;
			}
			public static ParamRevisionData getEquipParamCollection( int hp, int atk, int def, int mov, float atkWait, params EquipmentData[] equipments ) {
				var effectiveParam = createEquipRevData( equipments );
				return effectiveParam.getEquipRevParam( hp, atk, def, mov, atkWait );
			}
			public static void setEquipElements(DamageParameter dp, List<EquipmentData> equipList)
			{
				// An empty list leaves both element slots unchanged.
				if(0<equipList.Count){
					//武器ID:4.
					EquipmentData eqWeapon = equipList.Find( delegate(EquipmentData eqd) {
						return eqd.partsId_==Data.weaponEquipType_g;
					});
					if (eqWeapon != null)
					{
						// The first weapon part sets element slot 0 from its attack element. The
						// first body part sets slot 1 from its defense element.
						dp.base_.elementTypes_[0] = eqWeapon.atkElement_;
					}
					//戦闘服ID:3.
					EquipmentData eqBody = equipList.Find( delegate(EquipmentData eqd) {
						return eqd.partsId_==Data.bodyEquipType_g;
					});
					if (eqBody != null)
					{
						dp.base_.elementTypes_[1] = eqBody.defElement_;
					}
				}
			}
			public static void setEquiptResistStatusAilmentType(DamageParameter dp, List<EquipmentData> equipList)
			{
				// Only the first body part found is used. With none, the resistance stays as it
				// was.
				EquipmentData eqBody = equipList.Find( delegate(EquipmentData eqd) {
					return eqd.partsId_==Data.bodyEquipType_g;
				});
				if (eqBody != null)
				{
					dp.defense_.resistStatusAilmentType_ = eqBody.resistStatusAilmentType_;
				}
			}
		}

		public class EquipmentData {
			public int partsId_;
			public string targetSkillId_;
			public float addTargetSkillRatio_;
			public DamageParameter.ElementType atkElement_;
			public DamageParameter.ElementType defElement_;
			public string equipmentId_;
			public int resistStatusAilmentType_;
			public ParamRevisionData equipmentParam_;

			public EquipmentData() {}
			public EquipmentData( string equipmentId ) {
				equipmentId_ = equipmentId;

				var accessor = Singleton<EquipmentTableAccessor>.Instance;
				atkElement_ = (DamageParameter.ElementType)(int)accessor.getElemId1( equipmentId );
				defElement_ = (DamageParameter.ElementType)(int)accessor.getElemId2( equipmentId );
				targetSkillId_ = accessor.getAddSkillId( equipmentId );
				addTargetSkillRatio_ = accessor.getAddSkillRatio( equipmentId );
				equipmentParam_ = new ParamRevisionData();
				int type = (int)accessor.getAdd1_type( equipmentId );
				ParameterTable.Array status = accessor.getAdd1_state( equipmentId );
				// Each of the three add slots is a pair of value kind and amount, so one part can
				// give up to three changes.
				equipmentParam_.set( type, (int)(double)status[ 0 ], (float)(double)status[ 1 ] );
				type = (int)accessor.getAdd2_Type( equipmentId );
				status = accessor.getAdd2_State( equipmentId );
				equipmentParam_.set( type, (int)(double)status[ 0 ], (float)(double)status[ 1 ] );
				type = (int)accessor.getAdd3_Type( equipmentId );
				status = accessor.getAdd3_State( equipmentId );
				equipmentParam_.set( type, (int)(double)status[ 0 ], (float)(double)status[ 1 ] );

				partsId_ = (int)accessor.getPartsId( equipmentId );
				resistStatusAilmentType_ = (int)accessor.getStatus_guard( equipmentId );
			}
		}

		public class NormalAnimaBoost {
			public int buffBoost_;
			public int hp_;
			public int atk_;
			public int reserved_;
			public HashAccessor naHash_;
			public void init(HashAccessor ha){
				naHash_ = ha;
			}
		}
	};

};
