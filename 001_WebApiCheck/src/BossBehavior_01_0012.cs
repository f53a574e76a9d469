/*
 * Runs a Mecanim boss whose fight is tied to the map's anti-dragon pump buildings. setup() sets
 * each pump's attack and reload from the tables, registers the pumps as weak buildings, and hangs
 * a hidden target mark on each one; three dictionaries keyed by UserBuildingId track the marks.
 * updateSyncObj() runs every frame. It shrinks the shadows as the boss rises, and once the clan
 * battle has started it shows, loops or retires each pump's mark based on the pump's range and HP.
 * breakWeakPoint() and moveNextWeakPoint() step through the weak points, resetState() clears
 * animator triggers listed in a JSON table, and the coop methods exchange the logic script's
 * target vector.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;

public class BossBehavior_01_0012 : BossBehaviorMecanimBase
{
	public BossBehavior_01_0012(BossBase bossBase)
		: base(bossBase, true)
	{
	}
	
	/// <summary>
	/// 使用するロジックスクリプト名
	/// </summary>
	protected override string LogicScriptName{ get { return "boss_012_logic"; } }
	
	/// <summary>
	/// 使用するパラメーターテーブル名
	/// </summary>
	protected override string ParamTableName{ get { return "boss_param_12"; } }
	
	/// <summary>
	/// 使用する強化テーブル名
	/// </summary>
	protected override string LevelTableName{ get { return "boss_level_12"; } }
	
	/// <summary>
	/// ダウン時間のオフセット
	/// </summary>
	protected override float DownTimeOffset { get { return 2.0f; } }
	
	/// <summary>
	/// setup
	/// </summary>
	public override void setup()
	{
		base.setup();
		// The starting shadow scales are read once here. The starting scale is the maximum and
		// half of it is the minimum that updateSyncObj() moves toward.
		shadowSizeMax = new float[bossBase_.ShadowList.Length];
		shadowSizeMin = new float[bossBase_.ShadowList.Length];
		
		
		for(int i = 0; i < bossBase_.ShadowList.Length; ++i) {
			shadowSizeMax[i] = bossBase_.ShadowList[i].ShadowScale;
			shadowSizeMin[i] = bossBase_.ShadowList[i].ShadowScale / 2f;
		}
		
		Vector3 angle = new Vector3(0,225,0);
		bossBase_.transform.eulerAngles = angle;
		bossBase_.isStunDamage_   = false;
		bossBase_.isStunState     = false;
		bossBase_.isWallEnable_ =  false;
		bossBase_.isShowWeakForefront_ = true;
		//アニメ挙動チェック用
		tbl = new Trigger_Name_TableAccessor("boss_reset_trigger_012");
		
		var map = ServiceLocator<PoliticMap>.InstanceOrNull;
		var reload = LevelParams.getFloat("anti_dragon_time");

		BossTableAccessor table = Singleton<BossTableAccessor>.Instance;
		float param = table.getFloatParamByLabel(bossBase_.bossName_, "anti_dragon_atk");

		// Every anti-dragon pump gets the table attack value. Only pumps whose brain is
		// PoliticBrains.AntiDragon also get the reload time and join buildings_ and
		// WeakBuildingList.
		foreach(var item in map.BuildingManager.Buildings)
		{
			if(item.Category == PoliticBuildingCategory.AntiDragonPump)
			{
				item.DamageParameter.attack_.attack_ = (int)param;
				var brain = item.brain_ as PoliticBrains.AntiDragon;
				if(brain == null) continue;
				brain.reloadTime = reload;
				
				buildings_.Add(item);
				
				WeakBuildingList.Add(item);
			}
		}
		
		if (buildings_.Count > 0){
			// The first mark is loaded from resources, moved with all its children to the
			// DropedRayer layer, and billboarded. The later marks are cloned from it, so they
			// inherit that setup.
			GameObject targetObj = GameObject.Instantiate(SceneResources.load<GameObject>("Target_target")) as GameObject;
			targetObj.layer = LayerMask.NameToLayer("DropedRayer");
			targetObj.transform.parent = buildings_[0].transform;
			targetObj.transform.localPosition = Vector3.zero;
			var childList = targetObj.GetComponentsInChildren<Transform>();
			foreach(Transform tr in childList){
				tr.gameObject.layer = LayerMask.NameToLayer("DropedRayer");
			}
			var billTr = targetObj.gameObject.transform;
			PoliticUtil.billBoard( billTr );
			// All three dictionaries use UserBuildingId as the key, and Dictionary.Add throws if
			// two pumps share an id.
			targetMark.Add(buildings_[0].UserBuildingId,targetObj);
			targetAnim.Add(buildings_[0].UserBuildingId,targetObj.GetComponentInChildren<Animation>());
			targetAnimActive.Add(buildings_[0].UserBuildingId,false);
			
			registerGameObject( targetObj );
			
			for (int index = 1; index < buildings_.Count; ++index){
				GameObject obj = GameObject.Instantiate(targetObj) as GameObject;
				obj.transform.parent = buildings_[index].transform;
				obj.transform.localPosition = Vector3.zero;
				targetMark.Add(buildings_[index].UserBuildingId,obj);
				targetAnim.Add(buildings_[index].UserBuildingId,obj.GetComponentInChildren<Animation>());
				targetAnimActive.Add(buildings_[index].UserBuildingId,false);
				registerGameObject( obj );
				setActivePosition(obj,false);
			}
			
			// Every mark, including this first one, starts hidden until updateSyncObj() or
			// initializeTargetMark() shows it.
			setActivePosition(targetObj,false);
		}
		
		bossBase_.Model.ShadowId = -1;
	}
	
	/// <summary>
	/// Pumps tracked by this boss, in map order. The pump at index 0 holds the mark that the others
	/// are cloned from.
	/// </summary>
	private List<PoliticBuilding> buildings_ = new List<PoliticBuilding>();
	public Dictionary<string,GameObject> targetMark = new Dictionary<string,GameObject>();
	private Dictionary<string,Animation> targetAnim = new Dictionary<string, Animation>();
	/// <summary>
	/// True from the moment a mark is shown until its out animation is played. This makes in and
	/// out play once per cycle.
	/// </summary>
	private Dictionary<string,bool> targetAnimActive = new Dictionary<string,bool>();
	
	
	/// <summary>
	/// Hides a mark by moving it 10000 units along each axis from its parent; the object stays
	/// active. Showing it puts it back at the parent's origin.
	/// </summary>
	private void setActivePosition( GameObject obj , bool active ){
		if ( active ){
			obj.transform.localPosition = Vector3.zero;
		}else{
			obj.transform.localPosition = new Vector3(10000f, 10000f, 10000f);
		}
	}
	
	/// <summary>
	/// Shows every mark at once and plays its in animation, whatever the building's range or HP.
	/// </summary>
	public void initializeTargetMark(){
		foreach(var key in targetAnim.Keys){
			setActivePosition(targetMark[key],true);
			PoliticUtil.playAnimation(targetAnim[key],"in",WrapMode.Once);
			targetAnimActive[key] = true;
		}
	}
	
	/// <summary>
	/// ボスバトル開始
	/// </summary>
	protected override void startBattle()
	{
		base.startBattle();
		bossBase_.playWeakMotion("in_init",0);
	}
	
	/// <summary>
	/// 強制的に毎フレーム得られるボス情報と同期させたいとき使用
	/// </summary>
	public override void updateSyncObj()
	{
		base.updateSyncObj();
		
		
		for(int i = 0; i < bossBase_.ShadowList.Length; ++i) {
			// Position.y / 1060 is the Lerp factor, which Mathf.Lerp clamps to 0..1. For example,
			// y 0 gives the full scale, y 530 gives three quarters of it, and y 1060 or higher
			// gives half.
			float height = bossBase_.Position.y  / 1060;
			
			bossBase_.ShadowList[i].ShadowScale = Mathf.Lerp(shadowSizeMax[i],shadowSizeMin[i],height);
		}
		
		if ( PoliticBrains.ClanGate.isStartBattle() && buildings_.Count > 0 )
		{	
			foreach(var building in buildings_){
				// A mark is shown the first time its pump's Range is Both while the mark is
				// inactive.
				if (building.Range == PoliticRange.Both && !targetAnimActive[building.UserBuildingId]) {
					setActivePosition(targetMark[building.UserBuildingId],true);
					PoliticUtil.playAnimation(targetAnim[building.UserBuildingId],"in",WrapMode.Once);
					targetAnimActive[building.UserBuildingId] = true;
				}
				// A damaged pump loops stay only when no stay, in or out clip is playing, so an in
				// animation started above finishes first. A pump back at full HP with an active
				// mark plays out, is marked inactive and calls notifyReaction once.
				if(building.HpL != building.MaxHpL){
					if(
						!(
							targetAnim[building.UserBuildingId].IsPlaying("stay") ||
						  	targetAnim[building.UserBuildingId].IsPlaying("in")   ||
						  	targetAnim[building.UserBuildingId].IsPlaying("out")
						 )
					)
					{
						PoliticUtil.playAnimation(targetAnim[building.UserBuildingId],"stay",WrapMode.Loop);
					}
				}else{
					if(targetAnimActive[building.UserBuildingId]){
						PoliticUtil.playAnimation(targetAnim[building.UserBuildingId],"out",WrapMode.ClampForever);
						targetAnimActive[building.UserBuildingId] = false;
						notifyReaction(string.Empty);
					}
				}
			}
		}
		
		// After the boss dies, each pump and its target point are given Range None.
		if(isDead){
			foreach(var building in buildings_){
				building.Range = PoliticRange.None;
				building.getTargetPoint().Range = PoliticRange.None;
			}
		}
	}
	
	/// <summary>
	/// Works on nowWeak rather than on the target argument, and leaves the broken node with HpL 1.
	/// </summary>
	public override void breakWeakPoint(PoliticMonsterTargetNode target){
		if ( isBroken_ ) return;
		
		if ( nowWeak != null ){
			nowWeak.HpL = 1;
			nowWeak.IsWeak = false;
			nowWeak.breakClear();
			
			brokenMotion = nowWeak.brokenMotion_;
			
			// Example: with four entries in WeakList, weakIndex 2 gives 3 >= 3 and triggers
			// break-down, while weakIndex 1 gives 2 >= 3 and only reports a weak-point break.
			if ( weakIndex + 1 >= WeakList.Count - 1 ){
				notifyBreakDown(nowWeak); 
			}else{
				notifyBreakWeakPoint(nowWeak);
			}
			
			if ( PoliticBrains.ClanGate.isStartBattle()){
				bossBase_.playWeakMotion("in",0);
			}
			// brokenMotion and the notification are handled before the sequence moves on.
			setNextWeakPoint();
		}
	}
	
	public class Trigger_Name_TableAccessor : TableAccessorCore
	{
		public Trigger_Name_TableAccessor(string name)
		{
			// Reads name plus .json, for example boss_reset_trigger_012.json from setup().
			reset(name + ".json", "boss_reset_trigger");
		}
	}
	
	public override void moveNextWeakPoint()
	{
		// Once the round reaches MasterWeakRoundMax and the index reaches that round's maximum,
		// the sequence wraps back to round 0, index 0. The array is read only when the round check
		// passes.
		if(MasterWeakRound >= MasterWeakRoundMax && MasterWeakIndex >= MasterWeakIndexMax[MasterWeakRound]) {
			setMasterWeak(0,0);
		}
		else {
			base.setNextWeakPoint();
		}
	}
	
	//アニメ強制リセット用
	Trigger_Name_TableAccessor tbl;
	private float[] shadowSizeMax;
	private float[] shadowSizeMin;
	public override void resetState()
	{
		// Keys are tried as "0", "1", "2" and so on until one is missing, so any record after a
		// gap is never reset. A TargetException is logged and the loop continues.
		for(int i = 0; tbl.ContainsKey(i.ToString()); ++i) {
			try {
				MainAnimator.ResetTrigger((string)tbl.get(i.ToString())["trigger"]);
			} catch (TargetException te) {
				// レコードが見つからない。 or Triggerが無い
				Debug.LogError(i + " is non exist check json " + te.Message);
			}
		}
	}
	protected override void receiveCoopSyncData(CoopReceiveParam param)
	{
		// The three sync values are read as x, y, z, the same order in which getCoopSyncData()
		// sends them.
		var logic = LogicCode as boss_012_logic;
		logic.target = new Vector3(param[0],param[1],param[2]);
	}
	protected override int[] getCoopSyncData(int stateHash)
	{
		var logic = LogicCode as boss_012_logic;
		// Casting to int truncates toward zero, so a target of (12.7, -3.9, 5) is sent as 12, -3,
		// 5.
		return new int[] {(int)logic.target.x , (int)logic.target.y ,(int)logic.target.z};
	}
}
