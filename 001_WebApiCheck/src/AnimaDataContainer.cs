/*
 * Holds the player's owned animas and their charge slots, rebuilt from a server response and
 * linked both ways. loadListWebApi queues an animaList request, turns the returned hashtable into
 * a new Data through createDataByHash, and replaces the held data before calling the success
 * callback. Each anima carries an upgrade timer and each slot a charge timer. Their end handlers
 * find their owner by an index stored in the timer's Name, and they read the container's current
 * data, not the Data being built. update polls those timers, while setSlot, freeSlot and the
 * lookup methods edit or query the slot links between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnimaDataContainer {
	
	/// <summary>
	/// Upper bound on slots: createDataByHash gives up and returns null when the response holds
	/// more than this many slot entries.
	/// </summary>
	static public readonly int slotNumMax_g		=	3;
	private Data data_ = new Data();
	
	/// <summary>
	/// Message ids indexed by attack type, 0 to 3 in list order.
	/// </summary>
	private static readonly List<string> atkTypeMsgList_g = new List<string>() {
		"SystemMsg_AnimaAttackTypeShort",
		"SystemMsg_AnimaAttackTypeMiddle",
		"SystemMsg_AnimaAttackTypeLong",
		"SystemMsg_AnimaAttackTypeOption"
	};	
	public static string getAtkTypeMessageId(int in_id){
		// Indices at or past the list's end, e.g. 4, give an empty string instead of a message id.
		if(atkTypeMsgList_g.Count <= in_id){
			return string.Empty;
		}
		return atkTypeMsgList_g[in_id];
	}
	
	public Data data{
		get	{ return data_; }
		private set { data_ = value; }
	}
	
	///////////////////////////////////////////////////////////////////////////
	//	クリア
	///////////////////////////////////////////////////////////////////////////
	public void clear() {
		data.clear();
	}
	
	///////////////////////////////////////////////////////////////////////////
	//	初期化
	///////////////////////////////////////////////////////////////////////////
	public void loadListWebApi(System.Action onLoadSuccess){
		// The old lists are emptied at once, so until the response arrives callers see no animas
		// or slots.
		data.clear();
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(System.Object sender){
			WebApiClient webapi = (WebApiClient)sender;
			webapi.animaList(delegate(object result){//最新の強化状況を取得
				HashAccessor hash = new HashAccessor((System.Collections.Hashtable)result);
				// Assigning here is what lets the end handlers created inside createDataByHash
				// find their entries, since they index into data rather than the returned object.
				data = this.createDataByHash(hash);//読み込んだデータをインスタンス変数にセット
				if(onLoadSuccess != null){
					onLoadSuccess();
				}
			});
		});
	}
	
	/**
	 *	更新
	 *
	 *	@return なし
	*/
	public void update(){
		// Each call polls every anima's upgrade timer, but a slot's charge timer only when an
		// anima is set in that slot.
		foreach(Data.anima animaTmp in data.animaList_){
			//	強化時間の終了
			animaTmp.upgradeTimeLevel_.checkEndUpgrade();
		}		
		foreach(Data.slot slotTmp in data.slotList_){
			//	チャージ
			if(slotTmp.settingAnima_ != null){
				slotTmp.chargeTimeLevel_.checkEndCharge();
			}
		}
	}
	
	///////////////////////////////////////////////////////////////////////////
	/**
	 *	ハッシュ値からデータ複製
	 *
	 */
	///////////////////////////////////////////////////////////////////////////
	public Data createDataByHash(HashAccessor in_hashAccesssor) {
		//! 引数チェック
		if(in_hashAccesssor == null) {
			// A null accessor gives null rather than an empty Data.
			return null;
		}

		Data baseData = new Data();

		//----------------------------------------------------------------
		//	アニマ所持情報
		//----------------------------------------------------------------
		int animMasterDataCnt = 0; //! 強化情報にアニマが存在しない可能性のためdictionaryと別にカウントする
		AnimaTableAccessor animaTable = Singleton<AnimaTableAccessor>.Instance;	
	
		Hashtable srcUserAnimaHash = in_hashAccesssor.getHash("user_animas");
		foreach(DictionaryEntry userAnimaPair in srcUserAnimaHash) {
			HashAccessor userAnimaHash = new HashAccessor((Hashtable)userAnimaPair.Value);
			
			//! 無効なIDはスキップ
			string id = userAnimaHash.getString("anima_id");
			// Entries for which the anima table's getMenu returns 0 are dropped, which is why the
			// index counter above can lag behind the source entries.
			if(animaTable.getMenu(id) == 0.0f) {
				continue;
			}

			Data.anima anima = new Data.anima();
			anima.idName_ = userAnimaHash.getString("anima_id");		//! アニマID
			anima.lvNum_ = userAnimaHash.getInt("level");				//! アニマレベル
			anima.bLocked_ = userAnimaHash.getInt("is_lock") == 1 ? true : false;
			anima.upgradeBuildupAt_ = userAnimaHash.getInt("upgrade_buildup_at");
			anima.upgradeTimeLevel_.setup ();
			anima.upgradeTimeLevel_.resetLevel (anima.lvNum_);
			// Name stores the anima's position in animaList_. For example, with three source
			// entries where the second is dropped, the kept ones get "0" and "1".
			anima.upgradeTimeLevel_.Name = animMasterDataCnt.ToString ();
			// When an upgrade ends, the handler parses that index back, looks the anima up in
			// data.animaList_, and sets its level to one above the timer's old level.
			anima.upgradeTimeLevel_.EndUpgradeHandler += (obj) => {
				int index = int.Parse (obj.Src.Name);
				var upgradeAnimaData = data.animaList_ [index];
				upgradeAnimaData.lvNum_ = obj.OldLevel + 1;
				// The server is told only when the timer ended through a gem time cut. The gem
				// count and the current unix time are sent with animeUpgradeFinish, and the reply
				// is checked by a checker that is loaded before the request is queued.
				if(obj.Src.IsEndCutTime){
					//! Check WebAPI
					long finishUnixTime = ClockTimer.getUnixTime (ServiceLocator<ClockTimer>.Instance.Date);
					int useGem = upgradeAnimaData.upgradeTimeLevel_.UsedGemForCutTime;
					WebApiCheck.Checkers.AnimaUpgradeFinishChecker checker = new WebApiCheck.Checkers.AnimaUpgradeFinishChecker();
					checker.load();
					ServiceLocator<RpcQueue>.Instance.sequential (delegate (System.Object sender) {
						var webapi = (WebApiClient)sender;
						webapi.animeUpgradeFinish(upgradeAnimaData.idName_,useGem,finishUnixTime, delegate(object result){
							WebApiCheck.Root.check(result,checker);
						});
					});
				}
			};
			// A start time of 0 or less means no upgrade is running, so the timer keeps the state
			// set by resetLevel.
			if(0 < anima.upgradeBuildupAt_) {
				var buildUpDate = ClockTimer.getDateTimeByUnixTime (anima.upgradeBuildupAt_);
				anima.upgradeTimeLevel_.loadFromServer (anima.lvNum_, DateTimeRange.makeByEndAt(buildUpDate,0.0f), ServiceLocator<ClockTimer>.Instance.Date);
			}
			
			baseData.animaList_.Add(anima);
			animMasterDataCnt += 1;
		}

		// Slot idx follows the Hashtable's enumeration order, which a Hashtable does not tie to
		// the server's order.
		Hashtable srcUserSlotsHash = in_hashAccesssor.getHash("user_anima_slots");
		int slotDataCnt = 0;
		foreach(DictionaryEntry slotHashEntry in srcUserSlotsHash) {
			if(slotNumMax_g <= slotDataCnt) {
				return null;
			}
			
			Data.slot slotData = new Data.slot();
			slotData.clear ();
			HashAccessor slotHash = new HashAccessor( (Hashtable)slotHashEntry.Value );
			slotData.idx = slotDataCnt;
			slotData.idNum_ = slotHash.getInt("id");
			slotData.animaIdName_ = slotHash.getString("anima_id");
			// Every anima whose id string matches is linked. If several match, settingAnima_ ends
			// on the last one; a slot with no match keeps settingAnima_ null.
			for(int animaDataCnt = 0; animaDataCnt < baseData.animaList_.Count; animaDataCnt++){
				if(baseData.animaList_[animaDataCnt].idName_.CompareTo(slotData.animaIdName_) == 0){
					slotData.settingAnima_ = baseData.animaList_[animaDataCnt];
					baseData.animaList_[animaDataCnt].attachSlotDataList_.Add(slotData);
				}
			}
			//この時点で割り当てられていないスロットが入ってくる可能性があるが文字化けを
			//されることいれているので仕方なし
			slotData.chargeBuildupAt_ = slotHash.getInt("charge_buildup_at");
			// A fresh charge timer replaces the one from the field initializer before its Name and
			// handler are set.
			slotData.chargeTimeLevel_ = new PoliticTimeCharge ();
			slotData.chargeTimeLevel_.setup ();
			slotData.chargeTimeLevel_.Name = slotDataCnt.ToString ();
			// Like the upgrade handler, this resolves the slot through data.slotList_ by the index
			// in Name, so it relies on the built Data having been assigned to data.
			slotData.chargeTimeLevel_.EndChargeHandler += (obj) => {
				Data.slot chargeSlot = data.slotList_[int.Parse(obj.Src.Name)];
				
				// Only a charge ended by a gem time cut is reported, via animaChrageFinish with
				// the slot's server id, the gems used and the current unix time.
				if(obj.Src.IsEndCutTime){
					//! Check WebAPI
					long finishUnixTime = ClockTimer.getUnixTime (ServiceLocator<ClockTimer>.Instance.Date);
					int useGem = chargeSlot.chargeTimeLevel_.UsedGemForCutTime;
					WebApiCheck.Checkers.AnimaChargeFinishChecker checker = new WebApiCheck.Checkers.AnimaChargeFinishChecker();
					checker.load();
					ServiceLocator<RpcQueue>.Instance.sequential (delegate (System.Object sender) {
						var webapi = (WebApiClient)sender;
						webapi.animaChrageFinish(chargeSlot.idNum_,useGem,finishUnixTime, delegate(object result){
							WebApiCheck.Root.check(result,checker);
						});
					});
				}
			};
			if(0 < slotData.chargeBuildupAt_ ) {
				var buildUpDate = ClockTimer.getDateTimeByUnixTime (slotData.chargeBuildupAt_);
				// The charge length comes from the set anima's current-level parameters; a slot
				// with no anima uses 0 seconds.
				float chargeSecond = 0.0f;
				if(slotData.settingAnima_ != null){
					chargeSecond = slotData.settingAnima_.getParamData().chargeSecond_;
				}
				slotData.chargeTimeLevel_.loadFromServer (DateTimeRange.makeByEndAt(buildUpDate,chargeSecond), ServiceLocator<ClockTimer>.Instance.Date);
			}
			
			baseData.slotList_.Add(slotData);
			slotDataCnt++;
		}

		return baseData;
	}

	/**
	 *	スロットを設定する
	 *
	 *	@param[in] in_idx スロットのインデックス
	 *	@param[in] in_data 設定するデータ
	 *
	 *	@return スロット情報構造体　ID無し番号の注意
	 */
	///////////////////////////////////////////////////////////////////////////
	public Data.slot setSlot(int in_idx, Data.anima in_animaData){
		//! 引数チェック
		if(in_idx < 0 
		|| in_animaData == null
		|| data.slotList_.Count <= in_idx){
			// Null is returned for a negative or out-of-range index or a null anima, and nothing
			// changes.
			return null;
		}
		// The existing slot object is updated in place, and this slot is appended to the anima's
		// attach list so getNowChargeSlot can find it.
		Data.slot setData = data.slotList_[in_idx];
		setData.animaIdName_ = in_animaData.idName_;
		setData.settingAnima_ = in_animaData;
		setData.idx = in_idx;
		in_animaData.attachSlotDataList_.Add(setData);
		
		return setData;
	}
	/**
	 *	現在チャージ中のスロットを見つける
	 *
	 *	@param[in] in_animData アニマデータ
	 *
	 *	@return スロットデータ チャージしていない場合はnullを返す　
	 */
	///////////////////////////////////////////////////////////////////////////
	public Data.slot getNowChargeSlot(Data.anima in_animData){
		if(in_animData == null ){
			return null;
		}
		// Returns the first attached slot whose charge timer reports charging. An anima with no
		// attached slots gives null.
		for(int count = 0; count < in_animData.attachSlotDataList_.Count; count++){
			if(in_animData.attachSlotDataList_[count].chargeTimeLevel_.IsNowCharging){
				return in_animData.attachSlotDataList_[count];
			}
		}
		return null;
	}
	/**
	 *	空いているスロットを見つける
	 *
	 *	@param[in] なし
	 *
	 *	@return スロットデータのインデックス　空きが無いときは-1を返す　
	 */
	///////////////////////////////////////////////////////////////////////////	
	public int getFreeSlotIdx(){
		// Returns the slot's stored idx, which createDataByHash and setSlot set to its list
		// position. The result is -1 when every slot is filled or there are no slots.
		for(int count = 0; count < data.slotList_.Count; count++){
			if(data.slotList_[count].settingAnima_ == null){
				return data.slotList_[count].idx;
			}
		}
		return -1;
	}
	
	/**
	 *	スロットを解放する
	 *
	 *	@param[in] in_slotIdx スロットのIDx
	 *	
	 *	@return なし
	 */
	///////////////////////////////////////////////////////////////////////////	
	public void freeSlot(int in_slotIdx){
		// Indices at or past the count throw a UnityException with an empty message. The slot must
		// have an anima set, since settingAnima_ is dereferenced below.
		if(data.slotList_.Count <= in_slotIdx){
			throw new UnityException("");
		}
		Data.slot slotData = data.slotList_[in_slotIdx];
		// The slot leaves the anima's attach list first, while settingAnima_ still points at that
		// anima.
		slotData.settingAnima_.attachSlotDataList_.Remove(slotData);
		slotData.settingAnima_ = null;
		slotData.animaIdName_ = string.Empty;
	}	
	
	//! アニマスライムのユーザ情報
	public class Data {
		public List<anima> animaList_ = new List<anima>();		//! アニマ所持情報リスト
		public List<slot> slotList_ = new List<slot>();			//! スロット情報リスト
		
		public void clear(){
			animaList_.Clear();
			slotList_.Clear();
		}
		
		/// <summary>
		/// Level-dependent values built by getParamData; every field stays at its default when the
		/// level row cannot be found.
		/// </summary>
		public class ParamData	{
			public DataModel.MoneyType	chargeCostType_;			//! チャージ費用タイプ
			public long	chargeCost_;								//! チャージ費用
			public long chargeSecond_;								//! チャージ時間
			public long	effectSecond_;								//! 効果時間
			public int	damageNum_;									//! ダメージ量

		}
		public class LvOptionParamData	{
			public long effectSecond_;
			public int	damageNum_;
		}
		//!　アニマ所持情報
		public class anima {
			public string idName_		= string.Empty;		//! アニマID
			public int lvNum_;								//! アニマレベル
			public long upgradeBuildupAt_;					//! 強化開始時刻
			public PoliticTimeLevel upgradeTimeLevel_ = new PoliticTimeLevel();			//! 強化組み込む
			public bool		bLocked_;						//! ロック状態
			public List<slot> attachSlotDataList_ = new List<slot>();	//! 設定しているスロット

			/// <summary>
			/// Scans the level table linearly for the row whose type equals this anima's grow type
			/// and whose level equals in_lv, and returns null when none matches.
			/// </summary>
			public string getAnimaLvTableIdName(int in_lv)	{
				AnimaTableAccessor animaTable = Singleton<AnimaTableAccessor>.Instance;
				string growType = animaTable.getGrowType(idName_);
				Anima_levelupTableAccessor animaLvTable = Singleton<Anima_levelupTableAccessor>.Instance;
				foreach(string lvTblId in animaLvTable.Keys){
					if(animaLvTable.getType(lvTblId) == growType
					&& animaLvTable.getLevel(lvTblId) == in_lv){
						return lvTblId;
					}
				}
				return null;
				
			}
			/// <summary>
			/// Uses the anima's current level.
			/// </summary>
			public ParamData getParamData() {
				return getParamData(lvNum_);
			}
			public ParamData getParamData(int in_lvNum){
				AnimaTableAccessor animaTable = Singleton<AnimaTableAccessor>.Instance;
				Anima_levelupTableAccessor animaLvTable = Singleton<Anima_levelupTableAccessor>.Instance;

				ParamData param = new ParamData();
				
				//! レベルからIDを探す
				string animaLvIdName = this.getAnimaLvTableIdName(in_lvNum);
				// A missing level row logs an error and returns default values, so the charge
				// time, cost, effect time and damage are all 0.
				if(string.IsNullOrEmpty(animaLvIdName)){
					Debug.LogError("現在のアニマレベル[" + in_lvNum + "]から[anima_levelup.xlsx]のidを取得できない");
					return param;
				}
				//! 共通のアニマテーブルからレベルパラメータ取得
				string animaLvTableId = this.getAnimaLvTableIdName(in_lvNum);
				param.chargeSecond_ = (long)animaLvTable.getChargeTimeCost_seconds(animaLvTableId);
				//!	費用
				param.chargeCost_ = 0;
				// All listed amounts are added together, e.g. amounts 100 and 50 give a cost of
				// 150. Each entry goes through long.Parse, so a non-numeric entry throws.
				ParameterTable.Array chargeCosts = animaLvTable.getChargeCostAmounts(animaLvIdName);
				if(chargeCosts != null){
					for(int count = 0; count < chargeCosts.Count; count++){
						param.chargeCost_ += long.Parse(chargeCosts[count].ToString());
					}
				}
				//!	費用タイプ
				ParameterTable.Array chargeCostTypes = animaLvTable.getChargeCostTypes(animaLvIdName);
				// Only "mana" and "gold" are recognised. With several entries the last recognised
				// one wins, and if none is recognised the enum default stays.
				if(chargeCostTypes != null){
					for(int count = 0; count < chargeCostTypes.Count; count++){
						string mone = chargeCostTypes[count].ToString();
						if(mone == "mana"){
							param.chargeCostType_ = DataModel.MoneyType.Mana;
						}else if(mone == "gold"){
							param.chargeCostType_ = DataModel.MoneyType.Gold;
						}
					}
				}
				
				LvOptionParamData lvOption = this.getLvOptionParamData(in_lvNum);
			
				//! アニマ依存のレベルパラメータ取得
				//! 効果時間の計算
				param.effectSecond_ = (long)animaTable.getEffectSecond(idName_);
				// The level bonus is added only when the base is not negative. For example, a base
				// of 30 at level 5 gives 35, while a base of -1 stays -1.
				if(0 <= param.effectSecond_) {
					param.effectSecond_ += lvOption.effectSecond_;
				}

				param.damageNum_ = (int)animaTable.getDamage(idName_);
				// Same rule as the effect time: a negative base damage is kept without the bonus.
				if(0 <= param.damageNum_) {//! アニマ効果中のみの値を使用する
					param.damageNum_ += lvOption.damageNum_;
				}
								
				return param;
			}
			
			public LvOptionParamData getLvOptionParamData(int in_lvNum) {
				LvOptionParamData optionParam = new LvOptionParamData();
				
				// Levels 1 and below give no bonus; above that the bonus equals the level, e.g.
				// level 4 adds 4 to both damage and effect seconds.
				in_lvNum = (in_lvNum <= 1) ? 0 : in_lvNum;
				//spec003(HP回復時間)を参照しない
				optionParam.damageNum_ = in_lvNum;
				optionParam.effectSecond_ = in_lvNum;
				return optionParam;
			}
		}
		
		//! アニマスライムのチャージのユーザ情報
		public class slot {
			public int idx = 0;											//! ID　自分のインデックス
			public int idNum_ = 0;										//! ID　何も設定していない時は文字化けする
			public string animaIdName_	= string.Empty;					//! IDの文字情報
			public anima settingAnima_ = null;							//! 現在設定しているアニマスライム
			public PoliticTimeCharge chargeTimeLevel_ = new PoliticTimeCharge();		//! チャージの組み込み
			public long chargeBuildupAt_;								//! チャージ開始時刻

			/// <summary>
			/// Resets the ids, start time and anima link, but leaves chargeTimeLevel_ untouched.
			/// </summary>
			public void clear () {
				idx = 0;												//! ID　自分のインデックス
				idNum_ = 0;												//! ID　何も設定していない時は文字化けする
				animaIdName_ = string.Empty;							//! IDの文字情報
				chargeBuildupAt_ = 0;									//! チャージ開始時刻
				settingAnima_					= null;					//! 現在設定しているアニマスライム
			}
		}
	}
}
