/*
 * Drives a Mecanim-animated boss through a logic script that is created by reflection and stepped
 * each fixed update. It also relays Animator state changes, damage, break-downs and co-op sync
 * messages between the boss, its slave bosses and the script's event components. The constructor
 * loads the parameter tables, the Animator, one event notifier per layer and the logic object.
 * setup builds nodes, effect aliases and shadows. standby runs the script's Start and, on the
 * master, settles the first weak point. updateSyncObj then steps the animator, the script and the
 * down timer until onEnd sets the game-end flag.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

public abstract class BossBehaviorMecanimBase : BossBehaviorBase
{
	private Animator animator;
	private PoliticMap politicMap;
	private List<MecanimEventNotificator> mecanimEventNotificators;
	private uScriptLogic logicCode;
	/// <summary>
	/// Assembly-qualified or plain type name handed to Type.GetType in the constructor; the type
	/// must derive from uScriptLogic and have a public parameterless constructor plus Awake, Start
	/// and Update methods.
	/// </summary>
	protected abstract string LogicScriptName{ get;}
	private Boss_param_TableAccessor parameterTable;
	private LevelParameter levelParams;
	private Type logicCodeType;
	private MethodInfo logicMethodUpdate;
	private bool firstContactFinished = false;
	private bool episodeFinished = false;
	private bool isGameEnd = false;
	private bool isGamePlaying = false;
	private BossEffectTable bossEffectTable;
	/// <summary>
	/// Cache of target nodes created on demand by getPoliticTargetNode, keyed by the Transform they
	/// wrap, so repeated effects on one bone share one node.
	/// </summary>
	private Dictionary<Transform, PoliticMonsterTargetNode> politicTargetMap;
	/// <summary>
	/// Damage parameters keyed by the raw alias passed to createEffect, filled lazily by
	/// getDamageParameter.
	/// </summary>
	private Dictionary<string, DamageParameter> damageParamCache;
	/// <summary>
	/// Maps an effect alias to its real effect id; filled once in setup by createEffectAliasTable.
	/// </summary>
	private Dictionary<string, string> effectAliasTable;
	protected abstract string ParamTableName{ get; }

	protected abstract string LevelTableName{ get; }

	private Dictionary<string, List<PoliticMonsterTargetNode>> weakNodeArrayMap;

	/// <summary>
	/// Fixed pool of 64 slots for spawned effect objects. Slots are filled by registerGameObject
	/// and destroyed by clearBoss.
	/// </summary>
	private List<GameObject> gameObjectList;


	private BossShadowDesc[] shadowsNodes;

	private MeleeWeaponTrail[] trailComponents;

	public Animator MainAnimator{ get { return animator; } }
	protected uScriptLogic LogicCode{ get { return logicCode; } }
	public Boss_param_TableAccessor ParameterTable{ get { return parameterTable; } }
	public LevelParameter LevelParams{ get { return levelParams; } }

	/// <summary>
	/// Shared empty argument array for every reflective call to the logic script's parameterless
	/// methods.
	/// </summary>
	private object[] nullArgs = new object[0];
	private uScript_BossBehavourEvents scriptGeneralEventHandler;
	private uScript_BossBehavourDamageEvents scriptDamageEventHandler;
	private uScript_BossBehaviourCoopEvents scriptCoopEventHandler;

	private uScriptInterruptionHub interruptionHub;
	private uScriptRandom randomComponent;

	/// <summary>パラメータテーブルで定義。通常はこれを使用します。</summary>
	public virtual float DownTime {
		// Reads "down_time" from the level row and returns 0 when the row lacks that key, so a
		// boss without the entry recovers one fixed step after a break-down.
		get {
			string key = "down_time";

			if(LevelParams.ContainsKey(key)){
				return LevelParams.getFloat(key);
			}else{
				return 0;
			}
		}
	}

	/// <summary>ひるみ時間が切れる直前から加算して計算するタイプの派生クラスでオーバーライドしてください</summary>
	protected virtual float DownTimeOffset { get { return 0; } }
	/// <summary>ダウンタイムを管理するカウンタ</summary>
	private float downTimeRemain = 0;


	/// <summary>
	/// Order matters here. The level row depends on the AI level read from the parameter table, and
	/// the logic script must exist before standby invokes its Start.
	/// </summary>
	protected BossBehaviorMecanimBase (BossBase boss, bool allowUsingNameHash = false) : base (boss)
	{
		//パラメータテーブル参照
		parameterTable = new Boss_param_TableAccessor(ParamTableName);

		//レベルごとのパラメータテーブル参照
		int level = Mathf.FloorToInt(parameterTable.getAiLevel(boss.bossName_));
		// The AI level is floored, so a table value of 2.9 selects the row keyed "2".
		levelParams = new LevelParameter(LevelTableName, level);

		//アニメーター取得
		animator = boss.GetComponentInChildren<Animator>();
		// In co-op the Animator is disabled and updateSyncObj advances it by fixedDeltaTime
		// instead, keeping animation in step with the fixed simulation.
		if (IsAnimationNeedManualUpdate)
			animator.enabled = false;
		BossMotionEventHandler handler = animator.gameObject.AddComponent<BossMotionEventHandler>();
		handler.Processor = this;

		//メカニムイベント
		mecanimEventNotificators = new List<MecanimEventNotificator>();
		// One notifier per Animator layer, each watching its layer by name and calling back on
		// state enter and leave; reenterMecanimEvent finds them again by that layer name.
		for(int i = 0; i < animator.layerCount; i++){
			var notificator = boss.gameObject.AddComponent<MecanimEventNotificator>();
			notificator.layer = animator.GetLayerName(i);
			notificator.selfUpdate = true;
			notificator.animator = animator;
			notificator.allowUsingNameHash = allowUsingNameHash;
			notificator.onEnterEvent += mecanimEventNotificator_onEnterEvent;
			notificator.onLeaveEvent += mecanimEventNotificator_onLeaveEvent;
			mecanimEventNotificators.Add(notificator);
		}

		
		{
			this.interruptionHub = boss.gameObject.AddComponent<uScriptInterruptionHub>();
			this.randomComponent = boss.gameObject.AddComponent<uScriptRandom>();
			//u5_2から乱数の仕様が変わったので、乱数Seedを毎回ランダムで回すように
			//ただしロビーホストのみ（他はロビー引数シード利用）
			//coop時はそもそもロビー枷がないのでローカルランダム値
			if (questSettings_.QType != PoliticQuestSettings.QuestType.Coop)
				this.randomComponent.Generator.Seed = (uint)Mathf.FloorToInt(Time.time * 100);

			//Logicコード設定
			logicCodeType = Type.GetType( LogicScriptName );
			// Creates the logic object through its parameterless constructor. Update is looked up
			// once and cached because it is invoked every fixed step.
			logicCode = (uScriptLogic)logicCodeType.InvokeMember (null,
			                                                      BindingFlags.CreateInstance,
			                                                      null,
			                                                      null,
			                                                      nullArgs
			                                                      );
			logicMethodUpdate = logicCodeType.GetMethod ("Update");
			logicCodeType.InvokeMember ("Awake",
			                            BindingFlags.InvokeMethod,
			                            null,
			                            logicCode,
			                            nullArgs
			                            );
			logicCode.SetParent (boss.gameObject);
			// The base animation controller is switched off because the Animator and the logic
			// script now drive the motion.
			boss.AnimationController.Enabled = false;
			isVisible = true;
		}

		politicMap = ServiceLocator<PoliticMap>.Instance;
		politicTargetMap = new Dictionary<Transform,PoliticMonsterTargetNode>();

		//エフェクトテーブル、ダメージ受け持ち
		weakNodeArrayMap = new Dictionary<string, List<PoliticMonsterTargetNode>>();
		damageParamCache = new Dictionary<string, DamageParameter>();
		effectAliasTable = new Dictionary<string, string>();

		//coop時にオブジェクトをクリアするためのリスト
		gameObjectList = new List<GameObject>(64);
		// Pre-fills 64 null entries so registerGameObject can place objects into empty slots
		// without growing the list.
		for(int i = 0; i < gameObjectList.Capacity; i++) gameObjectList.Add(null);

		//ホストかどうか保存しておく
		isCoopHost = false;

		//トレイル情報を取得しておく
		trailComponents = boss.GetComponentsInChildren<MeleeWeaponTrail>();
	}

	/// <summary>親子構造トップのビヘイビアを取得。</summary>
	public BossBehaviorMecanimBase Root{
		get{
			// Walks parent_ links up to the top boss and returns its behavior, or null if that
			// behavior is not a Mecanim one.
			var root = bossBase_;

			while(root.parent_ != null)
				root = root.parent_;

			return root.BossBehavior as BossBehaviorMecanimBase;
		}
	}
	/// <summary>親子構造トップで、自分かどうかを確認する。</summary>
	public bool IsMasterBehavior{
		get{
			return bossBase_.parent_ == null;
		}
	}

	public bool IsAllowHostOnlyLogic{
		get{
			//ゲーム終了してたら等止めちゃダメ
			if(!isGamePlaying)
				return true;

			var pmap = ServiceLocator<PoliticMap>.InstanceOrNull;
			return pmap.Battle.IsHostDevice;
		}
	}

	private bool IsAnimationNeedManualUpdate{
		get{
			PoliticQuestSettings setting = Singleton<PoliticQuestSettings>.Instance;
			// 協力プレイの時は、FixedUpdateのタイミングに合わせて手動でアニメーターの状態を時間進行させないといけない
			return setting.QType == global::PoliticQuestSettings.QuestType.Coop;
		}
	}

	/// <summary>影の表示切り替え。</summary>
	public bool IsShadowVisible{ get; set; }

	// The Mecanim bosses build their target nodes and weak lists from the same tables as the others.
	private void createBossNode2() { createBossNode(); }

	/// <summary>
	/// The alias table and node list must exist before any motion event asks for an effect, and the
	/// shadow nodes must exist before updateSyncObj scales them.
	/// </summary>
	public override void setup ()
	{
		base.setup ();

		createBossNode2 ();
		createEffectAliasTable ();

		bossEffectTable = bossBase_.GetComponentInChildren<BossEffectTable> ();

		IsShadowVisible = true;

		//描画専用のオブジェクトを生成
		createNodeShadow ();

		//初期ビヘイビア設定
		bossBase_.ActivityController.play ("onInitialWait", () => { });
		List<ForceMotionParam> forceParam = new List<ForceMotionParam> ();
		createForceAction (forceParam);
		isGameEnd = false;
		isGamePlaying = false;
		bossBase_.Range = PoliticRange.Both;
	}

	/// <summary>
	/// The script's Start runs before the event components are fetched, so any components it adds
	/// are found. Weak points are settled only on the master, which also covers its slaves.
	/// </summary>
	public override void standby ()
	{
		base.standby ();

		prepareStartLogic ();
		logicCodeType.InvokeMember ("Start",
		                            BindingFlags.InvokeMethod,
		                            null,
		                            logicCode,
		                            nullArgs
		                            );

		//start後に受信
		scriptGeneralEventHandler = bossBase_.gameObject.GetComponent<uScript_BossBehavourEvents> ();
		scriptDamageEventHandler = bossBase_.gameObject.GetComponent<uScript_BossBehavourDamageEvents> ();
		scriptCoopEventHandler = bossBase_.gameObject.GetComponent<uScript_BossBehaviourCoopEvents> ();
		
		//弱点設定
		if (IsMasterBehavior) {
			gatherWeakPointData ();
			applyMasterWeakPointSetting ();
			if (scriptGeneralEventHandler != null)
				scriptGeneralEventHandler.OnInitialize ();
		}
	}


	/// <summary>
	/// Animator stepping and shadow updates run even after the game ends; notifiers, logic, down
	/// timer, stun handling and OnUpdate stop once onEnd has set isGameEnd.
	/// </summary>
	public override void updateSyncObj ()
	{
		base.updateSyncObj ();

		if (IsAnimationNeedManualUpdate)
			MainAnimator.Update (Time.fixedDeltaTime);

		updateNodeShadow ();

		//ゲームエンドしたか
		if (isGameEnd)
			return;
		foreach(var notificator in mecanimEventNotificators){
			notificator.update();
		}
		// Calls the cached Update method of the logic object once per fixed step.
		logicMethodUpdate.Invoke(logicCode, nullArgs);

		updateBreakDown ();


		//ひるみ危険
		if(IsMasterBehavior && bossBase_.isStunState){
			notifyBreakDown(nowWeak);

			bossBase_.isStunState = false;
			bossBase_.isStunDamage_ = false;
		}

		if (scriptGeneralEventHandler != null)
			scriptGeneralEventHandler.OnUpdate ();
	}
	
	/// <summary>
	/// Releases the wait loop in onFirstContact; called by the logic script when its opening
	/// sequence is done.
	/// </summary>
	public void finishFirstContact(){
		firstContactFinished = true;
	}

	/// <summary>
	/// Releases the wait loop in actionInEpisode.
	/// </summary>
	public void finishEpisode(){
		episodeFinished = true;
	}

	public override void clearBoss ()
	{
		base.clearBoss ();
		foreach (var go in gameObjectList) {
			if(go != null)
				GameObject.Destroy(go);
		}
		gameObjectList.Clear();
	}




	public void setVisible(bool flag){
		// Hiding stores the current local position and parks the boss at (10000, 10000, 10000).
		// Showing restores the stored position. onVisible runs before isVisible changes, so an
		// override still sees the old value.
		if(isVisible != flag){
			if(flag){
				bossBase_.LocalPosition = visibleLastLocalPosition;
			}else{
				visibleLastLocalPosition = bossBase_.LocalPosition;
				bossBase_.LocalPosition = Vector3.one * 10000;
			}
			onVisible(flag);
			isVisible = flag;
		}
	}
	
	public virtual void resetState(){
	}

	/// <summary>ゲームの開始準備をする（onInitialWait）</summary>
	protected virtual void startBattle(){}
	protected virtual void prepareStartLogic(){}
	protected virtual void onVisible(bool flag){}

	private void startBreakDown(){
		// DownTimeOffset lets derived behaviors lengthen or shorten the stun; e.g. DownTime 3 and
		// offset 0.5 give 3.5 seconds.
		downTimeRemain = DownTime + DownTimeOffset;

		isBroken_ = true;
	}

	private void updateBreakDown(){
		// The timer starts at 0, so the first step drives it below zero and clears isBroken_.
		// After that it stays negative until the next startBreakDown. With 3 seconds and a 0.02
		// step, isBroken_ clears after about 151 steps.
		if(downTimeRemain >= 0){
			downTimeRemain -= Time.fixedDeltaTime;

			if(downTimeRemain < 0)
				isBroken_ = false;
		}
	}

	public void notifyReaction(string actionName){
		if(scriptDamageEventHandler != null)
			scriptDamageEventHandler.OnReaction(actionName);
	}
	public void notifyBreakWeakPoint(PoliticMonsterTargetNode weakNode){
		if(scriptDamageEventHandler != null){
			// A null node is reported to the script as an empty name.
			string nodeName = (weakNode == null) ? string.Empty : weakNode.nodeName_;
			scriptDamageEventHandler.OnBreak(nodeName);
		}
	}
	public void notifyBreakDown(PoliticMonsterTargetNode weakNode){
		startBreakDown();
			
		if(scriptDamageEventHandler != null){
			string nodeName = (weakNode == null) ? string.Empty : weakNode.nodeName_;
			if(bossBase_.isStunState)
				nodeName = "by_damage";
			scriptDamageEventHandler.OnDown(nodeName);
		}
	}
	
	private void createNodeShadow()
	{
		// Each BossShadowDesc child gets one shadow, sized as model shadow scale times its own
		// Scale; updateNodeShadow relies on ShadowList matching this order.
		shadowsNodes = bossBase_.GetComponentsInChildren<BossShadowDesc>();
		
		string[] nodeNames = new string[shadowsNodes.Length];
		float[] sizes = new float[shadowsNodes.Length];
		
		for (int i = 0; i < shadowsNodes.Length; i++)
		{
			nodeNames[ i ] = shadowsNodes[ i ].name;
			sizes[ i ] = bossBase_.Model.ShadowScale * shadowsNodes[i].Scale; // ボスの影の大きさ(モデルのスケールに連動するように変更)
		}
		
		bossBase_.createNodesShadow(nodeNames, sizes);
	}
	
	private void updateNodeShadow()
	{
		for (int i = 0; i < shadowsNodes.Length; i++)
		{
			if (IsShadowVisible) {
				// Hidden shadows are scaled to 0 rather than removed, so indices into ShadowList
				// stay aligned with shadowsNodes.
				bossBase_.ShadowList [i].ShadowScale = bossBase_.Model.ShadowScale * shadowsNodes [i].Scale;
			}else{
				bossBase_.ShadowList [i].ShadowScale = 0f;
			}
		}
	}

	private void createEffectAliasTable(){
		BossTableAccessor bossTable = Singleton<BossTableAccessor> .Instance;
		BossEffectAliasTableAccessor effectAliasTable = Singleton<BossEffectAliasTableAccessor>.Instance;
		string tableName = bossTable.getEffectTable(bossBase_.bossName_);
		effectAliasTable.setup(tableName);

		// Reads rows "0", "1", "2", … until a row has an empty effect id. Rows after the first gap
		// are not read, and a repeated alias makes Dictionary.Add throw.
		for(int index = 0; ; index++){
			string id = effectAliasTable.getEffectId(index.ToString());
			if(id != string.Empty){
				string name = effectAliasTable.getAlias(index.ToString());
				this.effectAliasTable.Add(name, id);
			}else{
				break;
			}
		}
	}

	private string getEffectRealName(string alias){
		// Carriage returns and line feeds are stripped before lookup; an alias without an entry is
		// used as the effect name unchanged.
		alias = alias.Replace("\r", string.Empty).Replace("\n", string.Empty);
		string realName;
		if(effectAliasTable.TryGetValue(alias, out realName) == false)
			return alias;
		return realName;
	}

	/** このクラスで登録したエフェクトを生成する */
	public BossEffectBody createRegisterdEffect(string id){
		//エフェクトテーブルが登録されてないモデルは出さない
		if(bossEffectTable == null)
			return null;
		
		// trackNode picks between following the node and spawning once at its current pose; model
		// picks a prefab instance over a pooled effect. Both flags give four combinations. An
		// unknown id returns null.
		BossEffectTable.Descriptor desc = bossEffectTable.find (id);
		if (desc != null) {
			if(desc.trackNode)
			{
				if(desc.model)
				{
					return new BossEffectBody(createModelEffect(desc.effectId, desc.node));
				}
				else
				{
					return new BossEffectBody(createEffect (desc.effectId, desc.node));
				}
			}else{
				if(desc.model)
				{
					return new BossEffectBody(createModelEffect(desc.effectId, desc.node.position, desc.node.rotation));
				}
				else
				{
					return new BossEffectBody(createEffect (desc.effectId, desc.node.position, desc.node.rotation));
				}
			}
		}
		return null;
	}

	/**
	 * 新しく追加したエフェクト
	 */

	//エフェクト名
	//座標
	//角度
	//追跡するオブジェクト
	public PoliticEffectBody createEffect(string alias, UnityEngine.Vector3 position, Quaternion rotation, PoliticTargetPointWatcher targetWatcher){
		// The damage parameter is cached by the alias as given, before line breaks are stripped
		// for the name lookup.
		DamageParameter parameter = getDamageParameter (alias);
		return politicMap.EffectPlayer.play (getEffectRealName(alias), position, rotation, targetWatcher.Target, targetWatcher.TargetPointId, parameter);
	}
	
	//エフェクト名
	//座標
	//角度
	public PoliticEffectBody createEffect(string alias, UnityEngine.Vector3 position, Quaternion rotation){
		DamageParameter parameter = getDamageParameter (alias);
		return politicMap.EffectPlayer.play (getEffectRealName(alias), position, rotation, parameter);
	}

	public PoliticEffectBody createEffect(string alias, Transform node){
		DamageParameter parameter = getDamageParameter (alias);
		// The effect is attached to a cached target node for the bone at target point 0, so it can
		// follow that bone.
		PoliticMonsterTargetNode politicNode = getPoliticTargetNode (node);
		return politicMap.EffectPlayer.play (getEffectRealName(alias), node.position, node.rotation, politicNode, 0, parameter);
	}

	public PoliticEffectBody createEffect(string alias, PoliticMonsterTargetNode politicNode){
		DamageParameter parameter = getDamageParameter (alias);
		return politicMap.EffectPlayer.play (getEffectRealName(alias), politicNode.WorldPosition, Quaternion.identity, politicNode, 0, parameter);
	}

	/** マップエフェクトのプレハブをプロジェクトからAssets以下のPathで指定 */
	private GameObject instantiatePrefab(string alias, Vector3 position, Quaternion rotation){
		// Loads the prefab by its resolved name, initializes every BossObjectBase on its root with
		// this boss, and tracks it for clearBoss.
		var mapEffectPrefab = SceneResources.load<GameObject> (getEffectRealName (alias));
		var effectObj = GameObject.Instantiate (mapEffectPrefab, position, rotation) as GameObject;

		//エフェクトのInit
		BossObjectBase[] effects = effectObj.GetComponents<BossObjectBase> ();
		foreach(BossObjectBase effect in effects) effect.initialize(bossBase_);

		registerGameObject (effectObj);
		return effectObj;
	}

	public GameObject createModelEffect(string alias, Vector3 position, Quaternion rotation){
		var obj = instantiatePrefab (alias, position, rotation);
		// Only this overload scales by the boss model scale. The parented overload inherits scale
		// from its parent instead.
		obj.transform.localScale *= bossBase_.ModelScale;
		return obj;
	}

	public GameObject createModelEffect(string alias, Transform parent){
		var obj = instantiatePrefab (alias, parent.position, parent.rotation);
		obj.transform.parent = parent;
		return obj;
	}

	/// <summary>
	/// 中心ノードの名前で、周りのノードを返す
	/// </summary>
	public List<PoliticMonsterTargetNode> getTargetNodeArrayByCenterName(string centerName){
		// Returns null when no list is stored under that center name.
		List<PoliticMonsterTargetNode> array = null;
		weakNodeArrayMap.TryGetValue (centerName, out array);
		return array;
	}

	public void registerGameObject(GameObject go){
		// Takes the first free slot. When all slots hold objects the new one is not tracked.
		for(int i = 0; i < gameObjectList.Count; i++){
			if(gameObjectList[i] == null){
				gameObjectList[i] = go;
				break;
			}
		}
	}


	private void setTrailEmitting(string nodeName, bool enable){
		// Only the first trail whose object name matches is changed.
		foreach(var trail in trailComponents){
			if(trail.name == nodeName){
				trail.Emit = enable;
				break;
			}
		}
	}

	private void setTrailEmittingAll(bool enable){
		foreach(var trail in trailComponents){
			trail.Emit = enable;
		}
	}

	/// <summary>
	/// データ参照専用パラメータ
	/// </summary>
	public struct CoopReceiveParam{
		/// <summary>
		/// Read layout: 0–2 position, 3–4 target grid, 5 rotation, 6 map id, 7–9 target position,
		/// 10 state hash, 11 random seed, and user data from 12 on.
		/// </summary>
		private const int userDataIndexBegin = 10;
		public const int baseDataNum = 2;

		private int[] paramArray;


		public CoopReceiveParam(int[] paramArray0){
			this.paramArray = paramArray0;
		}

		public int StateHash{
			get{
				return paramArray[10];
			}
			set{
				paramArray[10] = value;
			}
		}

		public int RandomSeed{
			get{
				return paramArray[11];
			}
		}

		public Vector3 Position{
			get{
				return new Vector3(paramArray[0], paramArray[1], paramArray[2]);
			}
		}

		public Vector2 TargetGrid{
			get{
				return new Vector2(paramArray[3], paramArray[4]);
			}
		}

		public Vector3 TargetPosition{
			get{
				return new Vector3(paramArray[7], paramArray[8], paramArray[9]);
			}
		}

		public float Rotation{
			get{
				// Rotation arrives as an integer scaled by 100000, e.g. 9000000 reads as 90.
				return paramArray[5] / 100000.0f;
			}
		}

		public int MapId{
			get{
				return paramArray[6];
			}
		}

		public int Length{
			get{
				// User data length excludes the twelve header slots, e.g. a 15-element array gives
				// Length 3, with this[0] at index 12.
				return paramArray.Length - userDataIndexBegin - 2;
			}
		}

		public int this[int i]{
			get{
				return paramArray[12 + i];
			}
		}
	}

	/// <summary>
	/// Derived behaviors return extra ints to send on a state entry. The base returns an empty
	/// array, so only hash and seed are sent, while null sends nothing at all.
	/// </summary>
	protected virtual int[] getCoopSyncData(int stateHash){
		return new int[0];
	}

	protected virtual void receiveCoopSyncData(CoopReceiveParam param){
	}

	/// <summary>子供さんが命令受け取るのに呼びます</summary>
	public void actForceMotion(NestPhotonBossActionPacket[] packet){
		// Applies the packet to this boss and then to each slave.
		bossBase_.actForceMotion(packet);
		foreach(var slave in bossBase_.slave_)
			slave.actForceMotion(packet);
	}

	/// <summary>
	/// CoopSyncDataで指定した配列の情報を相手に送信する。
	/// </summary>
	private void syncCoopState(int stateHash){
		// Runs only on the host during battle. The host reseeds its own generator with the value
		// it sends, and forceActionExt applies the same seed on receivers, so both draw the same
		// random sequence.
		if(bossBase_.getHost() && isGamePlaying){
			targetPosition_ = bossBase_.getWorldPosition2Grid(bossBase_.Position);

			var argData = getCoopSyncData(stateHash);
			if(argData != null){
				// The value stays positive: at least 1 and below int.MaxValue.
				int randomSeed = UnityEngine.Random.Range(1, int.MaxValue);
				this.randomComponent.Generator.Seed = (uint)randomSeed;

				// Sent layout: state hash, random seed, then the derived data from index 2.
				var array = new int[argData.Length + 2];
				array[0] = stateHash;
				array[1] = randomSeed;
				argData.CopyTo(array, 2);

				sendForceParam(array);
			}
		}
	}

	public override void setHostBehavior ()
	{
		// OnBecameHost fires only when this device turns host after the battle has started.
		// isCoopHost is refreshed on every call, so later calls while still host do not fire
		// again.
		if(bossBase_.getHost() && (isCoopHost == false) && PoliticBrains.ClanGate.isStartBattle()){
			riseOnBecameHost();
		}
		isCoopHost = bossBase_.getHost();
	}

	public sealed override void forceActionExt(int[] param){
		// Derived data is read first, then the seed is set, the "coop_stop" interruption is
		// raised, and the Animator cross-fades to the received state over 0.1.
		var ccparam = new CoopReceiveParam(param);
		receiveCoopSyncData(ccparam);
		this.randomComponent.Generator.Seed = (uint)ccparam.RandomSeed;

		interruptionHub.rise("coop_stop");
		this.MainAnimator.CrossFade(ccparam.StateHash, 0.1f);
	}

	/// <summary>
	/// ホストで入ったときのイベント　途中参加でもこれが呼ばれる
	/// </summary>
	private void riseOnBecameHost(){
		resetState();
		interruptionHub.rise("coop_stop");
		if(scriptCoopEventHandler != null)
			scriptCoopEventHandler.OnBecameHost();
	}

	private PoliticMonsterTargetNode getPoliticTargetNode(Transform transform){
		PoliticMonsterTargetNode node;
		if(politicTargetMap.TryGetValue(transform, out node) == false){
			// New nodes get range None and the value 100 and are reset onto the transform before
			// being cached.
			node = new PoliticMonsterTargetNode(bossBase_, transform.name, PoliticRange.None, 100);
			node.resetNode(transform);
			politicTargetMap.Add(transform, node);
		}
		return node;
	}

	private DamageParameter getDamageParameter(string name){
		DamageParameter parameter = null;
		if(damageParamCache.TryGetValue(name, out parameter) == false){
			parameter = createAttackEffectParam(name);
			damageParamCache.Add(name, parameter);
		}
		return parameter;
	}

	private Transform defaultTransformParent = null;

	public void attachTransformParent(){
		// The original parent is saved only once, so repeated attaches still let
		// detachTransformParent restore it; without a parent boss nothing changes.
		if(bossBase_.parent_ != null){
			if(defaultTransformParent == null)
				defaultTransformParent = this.bossBase_.transform.parent;
			this.bossBase_.transform.parent = this.bossBase_.parent_.transform;
		}
	}

	public void detachTransformParent(){
		if(defaultTransformParent != null){
			this.bossBase_.transform.parent = defaultTransformParent;
			defaultTransformParent = null;
		}
	}


	private bool isCoopHost = false;

	private Vector3 visibleLastLocalPosition;


	private bool isWeakDisplayMultiple = false;
	protected bool IsWeakDisplayMultiply{ get { return isWeakDisplayMultiple; } set { isWeakDisplayMultiple = value; } }
	
	protected bool IsUsePhoton {
		get {
			var setting = Singleton<PoliticQuestSettings>.Instance;
			return setting.QType == PoliticQuestSettings.QuestType.Raid ||
				setting.QType == PoliticQuestSettings.QuestType.Coop;
		}
	}
	
	private bool isVisible;
	
	//マスター子供用のテーブル
	/// <summary>masterWeakIndexMax[round]</summary>
	private List<int> masterWeakIndexMax;
	private int masterWeakRoundMax;
	private int masterWeakIndex;
	private int masterWeakRound;

	protected List<int> MasterWeakIndexMax{ get { return masterWeakIndexMax; } }
	protected int MasterWeakRoundMax{ get { return masterWeakRoundMax; } }
	protected int MasterWeakIndex{ get { return masterWeakIndex; } }
	protected int MasterWeakRound{ get { return masterWeakRound; } }

	/// <summary>マスターが現在指している弱点の名前。自分になければ子供から探す</summary>
	public string CurrentMasterWeakName{
		get{
			// Looks in this boss's WeakList first and then in each slave's, stopping at the first
			// hit; returns null when none holds the current master index.
			string weakName;
			if(WeakList.TryGetValue(masterWeakIndex, out weakName) == false){
				foreach(var slave in bossBase_.slave_){
					var behavior = slave.BossBehavior as BossBehaviorMecanimBase;
					if(behavior.WeakList.TryGetValue(masterWeakIndex, out weakName))
						break;
				}
			}
			return weakName;
		}
	}


	private int getRoundWeakListArrayMaxMajor(int round){
		// Takes the largest key modulo 100 in that round's table, e.g. keys 0, 1 and 102 give 2.
		var table = weakListArray[round];
		int max = 0;
		foreach (var pair in table) {
			int m = pair.Key % 100;
			if(max < m)
				max = m;
		}
		return max;
	}
	
	private void getWeakListArrayMaxCount(List<int> maxCountArray){
		for(int i = 0; i < weakListArray.Count; i++){
			// Merges element-wise: rounds this boss has beyond the list are appended, and existing
			// rounds keep the larger maximum.
			if(maxCountArray.Count <= i){
				maxCountArray.Add(getRoundWeakListArrayMaxMajor(i));
			}else{
				maxCountArray[i] = Mathf.Max(maxCountArray[i], getRoundWeakListArrayMaxMajor(i));
			}
		}
	}
	
	private void gatherWeakPointData(){
		if(IsMasterBehavior == false)
			return;
		
		masterWeakIndexMax = new List<int>();
		
		// The round limit comes from the master's own table count, while index maxima are merged
		// from the master and every slave.
		masterWeakRoundMax = weakListArray.Count - 1;
		
		getWeakListArrayMaxCount(masterWeakIndexMax);

		foreach(var slave in bossBase_.slave_){
			var behavior = slave.BossBehavior as BossBehaviorMecanimBase;
			behavior.getWeakListArrayMaxCount(masterWeakIndexMax);
		}
	}
	
	private bool trySetWeakPoint(int index, int round){
		// Fails when this boss is dead or has no entry for the index in that round, letting
		// applyMasterWeakPointSetting try the slaves.
		if(isDead == false){
			//WEAK_INDEX設定にこれがなかったら、何もしない。
			if(weakListArray[round].ContainsKey(index)){
				weakIndex = index;
				weakRound = round;
				setWeakPoint();
				onSetWeakPoint();
				return true;
			}
		}
		return false;
	}
	
	private void applyMasterWeakPointSetting(){
		// Clears current weak points first, then gives the weak point to this boss or, failing
		// that, to the first slave that has the index.
		removeWeakPointAll();
		
		if(! trySetWeakPoint(masterWeakIndex, masterWeakRound)){
			//1個も適用できなかった場合、子供全部に当たって、1個でも対応してたらおしまい
			foreach(var slave in bossBase_.slave_){
				BossBehaviorMecanimBase behavior = slave.BossBehavior as BossBehaviorMecanimBase;
				if(behavior.trySetWeakPoint(masterWeakIndex, masterWeakRound)){
					break;
				}
			}
		}
	}

	protected void removeWeakPointWithNotify(){
		// The hooks and clearing of nowWeak run only when the internal removal reports that
		// something was removed.
		if(removeWeakPointInternal()){
			onRemoveWeakPoint();
			nowWeak = null;
		}
	}
	
	private void removeWeakPointAll(){
		if(IsMasterBehavior == false)
			return;
		
		//マルチ対応ボスは通知しない
		if(IsWeakDisplayMultiply == false){
			removeWeakPointWithNotify();
		}
		
		//子供も通知してフラグもセットする
		foreach(var slave in bossBase_.slave_){
			var behavior = slave.BossBehavior as BossBehaviorMecanimBase;
			if(behavior.IsWeakDisplayMultiply == false){
				behavior.removeWeakPointWithNotify();
			}
		}
	}
	
	public virtual void moveNextWeakPoint(){
		setNextWeakPoint();
	}
	
	public override void setNextWeakPoint(){
		if(IsMasterBehavior == false)
			return;
		
		// Example: with a round maximum of 2, index 2 steps to 3, wraps to 0 and moves to the next
		// round. The last round is never passed, so it repeats.
		masterWeakIndex++;
		if(masterWeakIndex > masterWeakIndexMax[masterWeakRound]){
			masterWeakIndex = 0;
			if(masterWeakRound < masterWeakRoundMax){
				masterWeakRound++;
			}
		}
		
		applyMasterWeakPointSetting();
	}
	public override void setNextWeakPoint(int index){
		if(IsMasterBehavior == false) return;

		// An out-of-range index is clamped, e.g. 7 with a round maximum of 3 becomes 3.
		masterWeakIndex = Mathf.Clamp(index, 0, masterWeakIndexMax[masterWeakRound]);

		applyMasterWeakPointSetting();
	}
	public override void setWeakPoint(byte[] nodeIds, bool isDefeatNow){
		// Null or empty node lists are ignored, and nowWeak plays its break action only for a
		// defeat.
		if(nodeIds == null || nodeIds.Length <= 0)
			return;
		
		//撃破したかどうかの確認は誰でも＆いつでも行っている
		//根本的にSCのキラータイミング遅延で事後処理はmonsterの撃破を確認しなくなったので、
		//cotrol_param_Tableをみて、対象でみつけた場合に次の弱点に移行する。
		//これにより撃破起こしは同時じゃなくても分けても2個以上破壊できる
		//ノードが隣り合わせじゃなくても反応する。
		//それぞれの弱点で　次の弱点の値となる値を　弱点テーブルに指定する必要がある。
		if(isDefeatNow && nowWeak != null){
			//直近のモンスター撃破
			DefinesTableAccessor defines = Singleton<DefinesTableAccessor>.Instance;
			int mecanimBaseSetWeakEnableFlag = defines.getValueInt("mecanimBaseSetWeakEnable");
			// Realignment runs only when the defines table sets "mecanimBaseSetWeakEnable" to 1
			// and the broken node is not the current weak part.
			if(mecanimBaseSetWeakEnableFlag == 1){
				if(nodeIds [0] != nowWeak.RaidPartsId) {
					string stringID = weakRaidIdList [nodeIds [0]];
					//全ての弱点番号をサーチしていく。
					for(int i = 0; i < weakListArray[masterWeakRound].Count; i++){
						//撃破されたInt名称に一致する弱点番号を見つけた場合
						if(stringID == weakListArray [masterWeakRound] [i]) {
							//次の弱点番号の判定
							int nextWeakIndex = masterWeakIndex + 1;
							//インデックスの最大キャップをこえている場合は、0番目を撃破されたモノとする。
							if(nextWeakIndex >= masterWeakIndexMax [masterWeakRound] + 1) {
								nextWeakIndex = 0;
							}


							//撃破状況が次の弱点番号の　ものと違った場合は、赤い弱点番号を撃破されたモノとして扱う。
							if(i != nextWeakIndex) {
								// Example: master index 0 with round maximum 3 expects slot 1. A
								// break found at slot 2 sets the target to slot 1, and a break at
								// slot 0 wraps the target to 3.
								nextWeakIndex = i - 1;
								if(nextWeakIndex < 0) {
									nextWeakIndex = masterWeakIndexMax [masterWeakRound];
								}
								//次の弱点番号をセットする。
								foreach(int bossIndex in weakRaidIdList.Keys) {
									if(weakListArray [masterWeakRound] [nextWeakIndex] == weakRaidIdList [bossIndex]) {
										setNextWeakPointByRaidID((byte)bossIndex);
									}
								}
							}
						}
					}
				}
			}
			nowWeak.playBreakAction();
		}
	}


	/// <summary>親で強制的に、マスターが持っている弱点設定を更新する</summary>
	protected void setMasterWeak(int round, int weakIndex){
		if(IsMasterBehavior == false)
			return;
		masterWeakIndex = weakIndex;
		masterWeakRound = round;
		applyMasterWeakPointSetting();
	}

	public override void setNextWeakPointByRaidID(byte raidId){
		var pmap = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		// The round follows the room's weak loop count, capped at the last defined round, e.g.
		// loop count 5 with three rounds uses round 2.
		weakRound = Mathf.Min(pmap.LocalRoomData.WeakLoopCount, weakListArray.Count - 1);

		var weakPartsId = weakRaidIdList [raidId];
		// Each key whose value matches resets the master at the root, so with several matches the
		// last one is applied.
		foreach (var pair in weakListArray[weakRound]) {
			if(pair.Value == weakPartsId){
				Root.setMasterWeak(weakRound, pair.Key);
			}
		}
	}

	protected virtual void onSetWeakPoint(){
		if(PoliticBrains.ClanGate.isStartBattle()){
			//バトル開始前は弱点モーションを再生しない
			bossBase_.playWeakMotion("in");
		}
	}
	protected virtual void onRemoveWeakPoint(){}

	private void distributeDamage(int id, Action<BossBase> distributer){
		// Id 0, this boss's own raid ids and its building node ids go to this boss. Any other id
		// goes to each slave that lists it, and nobody receives it when none does.
		if(id == 0 || weakRaidIdList.ContainsKey(id)){
			distributer(bossBase_);
		}else if(WeakBuildingNodeIdList.ContainsValue (id)){
			distributer(bossBase_);
		}else{
			foreach(var slave in bossBase_.slave_){
				var behavior = slave.BossBehavior as BossBehaviorMecanimBase;
				if(behavior.weakRaidIdList.ContainsKey(id)){
					distributer(slave);
				}
			}
		}
	}

	/** 敵の弱点に誰かが攻撃を仕掛けた時。受けた場合にはこちらは使われない（受けた場合には別のaddOwnDamageと全体ダメージが来る） */
	public void addOthersDamageL(int frame, byte id, long remainHpL, int damage, bool isDefeated, byte[] weakPointNodeIds, int lastBreakId, int trueGiveDamage){
		distributeDamage(id, (BossBase x) => {
			x.addOthersDamageL(frame, id, remainHpL, damage, isDefeated, weakPointNodeIds, lastBreakId, trueGiveDamage);
		});
	}
	
	/** 敵の弱点に自分が攻撃を仕掛けた時/もしくは受けた時 */
	public void addOwnDamageL(int frame, byte id, long remainHpL, int damage, bool isDefeated, byte[] weakPointNodeIds, int lastBreakId, int trueGiveDamage){
		distributeDamage(id, (BossBase x) => {
			x.addOwnDamageL(frame, id, remainHpL, damage, isDefeated, weakPointNodeIds, lastBreakId, trueGiveDamage);
		});
	}

	private void mecanimEventNotificator_onEnterEvent ( int hash )
	{
		// Entering a state first sends co-op sync (host only), then broadcasts the hash to
		// components on the boss object; leaving only broadcasts.
		syncCoopState(hash);
		bossBase_.gameObject.SendMessage("OnMecanimStateEnter", hash, SendMessageOptions.DontRequireReceiver);
	}
	
	private void mecanimEventNotificator_onLeaveEvent ( int hash )
	{
		bossBase_.gameObject.SendMessage("OnMecanimStateLeave", hash, SendMessageOptions.DontRequireReceiver);
	}

	public void reenterMecanimEvent(string layer){
		foreach(var notify in mecanimEventNotificators){
			// Only notifiers watching the named layer are told to re-enter.
			if(notify.layer == layer)
				notify.reenter();
		}
	}



	#region state
	/// <summary>ここから下はボスのビヘイビアで使うステート</summary>

	public IEnumerator onInitialWait()
	{
		
		while(!PoliticBrains.ClanGate.isStartBattle()) yield return null;

		// From here isGamePlaying turns true, enabling co-op sync and making IsAllowHostOnlyLogic
		// depend on host status.
		isGamePlaying = true;
		if(scriptGeneralEventHandler != null)
			scriptGeneralEventHandler.OnStart();
		startBattle ();
		bossBase_.ActivityController.play ("onActive", () => { });
	}

	public IEnumerator onActive(){
		yield return null;
	}

	public override IEnumerator onIdle (string animationName)
	{
		yield return true;
	}

	public override IEnumerator onIdle ()
	{
		// Returns the named overload's iterator, so idling always uses the "idle" animation name.
		return onIdle("idle");
	}

	public override IEnumerator onDead ()
	{
		//２度通らないようにする
		if (isDead) yield break;
		// Marking dead first also makes trySetWeakPoint refuse any further weak points.
		isDead = true;
		isGamePlaying = false;
		
		isBroken_ = true;
		if(nowWeak != null){
			nowWeak.IsWeak = false;
			nowWeak.CurrentWeak = false;
			nowWeak = null;
		}

		bossBase_.deleteCollision();

		if(scriptGeneralEventHandler != null)
			scriptGeneralEventHandler.OnDead();

		foreach (var slave in bossBase_.slave_) {
			// Each slave's death coroutine is run to completion immediately, within this call.
			var iter = slave.BossBehavior.onDead();
			while(iter.MoveNext());
		}

		yield return null;
	}

	public override IEnumerator onEnd ()
	{
		if(scriptGeneralEventHandler != null)
			scriptGeneralEventHandler.OnEnd();

		// After this flag, updateSyncObj no longer steps logic or notifiers, and motion event
		// receivers ignore effect, sound, transition and camera-shake requests.
		isGameEnd = true;
		ServiceLocator<SoundPlayer>.Instance.loopSeStop();
		yield return null;
	}
	//約指定された秒数、他の処理をブロック
	public override IEnumerator onWait (float sec)
	{
		// Advances the waitSec iterator one step per yielded frame, blocking this state until it
		// ends.
		for(var iter = waitSec(sec); iter.MoveNext();)
			yield return null;
	}
	public override IEnumerator onWait (string animationName, float sec)
	{
		// Jumps the Animator straight to the named state before waiting.
		animator.Play(animationName);
		for(var iter = waitSec(sec); iter.MoveNext();)
			yield return null;
	}
	public override IEnumerator onMotionWait (string animationName)
	{
		yield return null;
	}
	/// <summary>バトルのために副次的に作られた物です</summary>
	/// <returns>The first contact.</returns>
	public override IEnumerator onFirstContact ()
	{
		firstContactFinished = false;
		
		//ボス名表示演出
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		string nameId = parameterTable.getName(bossBase_.bossName_);
		String name = messageTable.getMessage (nameId);
		
		// The name effect is created but not played here; showBossName plays it, and
		// destroyBossName removes it once the first contact ends.
		bossNameObject = new BossNameEffecter(name, "0.9,0.2,0.80,1");
		
		PoliticQuestSettings setting = Singleton<PoliticQuestSettings>.Instance;
		string bgmName = setting.BgmName;
		ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(bgmName, 0f, -1f, true, () => { });
		
		if(scriptGeneralEventHandler != null)
			scriptGeneralEventHandler.OnFirstContact();

		// Waits until finishFirstContact is called.
		while(!firstContactFinished){
			yield return null;
		}
		destroyBossName();
		
	}
	public override IEnumerator actionInEpisode ()
	{
		episodeFinished = false;
		
		if(scriptGeneralEventHandler != null)
			scriptGeneralEventHandler.OnActionInEpisde();

		// Waits until finishEpisode is called.
		while(!episodeFinished){
			yield return null;
		}
	}
	#endregion
	#region  motion event receiver
	/// <summary>
	/// モーションに仕込んだイベント受け取り
	/// </summary>
	/// <param name="id">Id.</param>
	public void onMotionCreateEffect(string id){
		if(isGameEnd) return;
		createRegisterdEffect(id);
	}
	public void onMotionPlaySound(string name){
		if(isGameEnd) return;
		SoundPlayer sound = ServiceLocator<SoundPlayer>.Instance;
		sound.sePlay(name);
	}
	public void onMotionTransitState(string name){
		if(isGameEnd) return;
		animator.Play(name);
	}
	
	/// <summary> ShakeCameraシレン用</summary>
	public void onMotionShakeCamera(string json)
	{
		if (isGameEnd) return;
		// Expects a JSON array of exactly two numbers, e.g. "[0.5, 1.2]" calls shakeCamera(0.5,
		// 1.2); any other shape is ignored.
		ArrayList param = MiniJSON.JsonDecode(json) as ArrayList;
		if (param != null && param.Count == 2)
		{
			shakeCamera(System.Convert.ToSingle(param[0]), System.Convert.ToSingle(param[1]));
		}
	}
	
	/// <summary>剣のトレイル・エミット</summary>
	public void onTrailEmitEnable(string nodeName){
		setTrailEmitting(nodeName, true);
	}
	
	public void onTrailEmitDisable(string nodeName){
		setTrailEmitting(nodeName, false);
	}

	public bool findTargetTroop(out Vector3 pos){//ターゲットをUnitGridベースで取得して、シレン用に世界座標に直す
		var grid = findTarget();
		// Every findTarget method returns false with a zero position when no target is found, and
		// otherwise converts the chosen grid cell to world space.
		if(grid == NullTarget){
			pos = Vector3.zero;
			return false;
		}

		pos = bossBase_.getGrid2WorldPosition(grid);
		return true;
	}

	public bool findTargetRandom(out Vector3 pos){//ターゲットをUnitGridベースで取得して、シレン用に世界座標に直す
		var grid = findTargetMonster();
		if(grid == NullTarget){
			pos = Vector3.zero;
			return false;
		}
		
		pos = bossBase_.getGrid2WorldPosition(grid);
		
		return true;
	}

	public bool findTargetCenter(out Vector3 pos){//ターゲットをUnitGridベースで取得して、シレン用に世界座標に直す
		var grid = findTargetByDest();
		if(grid == NullTarget){
			pos = Vector3.zero;
			return false;
		}
		
		pos = bossBase_.getGrid2WorldPosition(grid);
		return true;
	}

	public bool findTargetNearest(out Vector3 pos){//ターゲットをUnitGridベースで取得して、シレン用に世界座標に直す
		var grid = findNearTargetMonster();
		if(grid == NullTarget){
			pos = Vector3.zero;
			return false;
		}
		
		pos = bossBase_.getGrid2WorldPosition(grid);
		return true;
	}

	public static bool findTargetNearest(Side.Type targetSide, Vector3 origin, out Vector3 pos){
		var grid = BossBehaviorBase.findNearTargetMonster(targetSide, origin);
		if(grid == NullTarget){
			pos = Vector3.zero;
			return false;
		}

		// Static variant: converts through the battle map's main grid instead of a boss instance.
		pos = BattleShare.Map.Field.MainGrid.getGridToWorldPosition(grid);
		return true;
	}

	public bool findTargetFarest(out Vector3 pos){//ターゲットをUnitGridベースで取得して、シレン用に世界座標に直す
		var grid = findFarTargetMonster();
		if(grid == NullTarget){
			pos = Vector3.zero;
			return false;
		}
		
		pos = bossBase_.getGrid2WorldPosition(grid);
		return true;
	}

	//マップ上で一番遠く（ボス自身の位置から一番遠く）のグリッドに移動させる
	public bool findMapPositionFarest(out Vector3 pos, int randomRange = 0){
		var pmap = ServiceLocator<PoliticMap>.Instance;
		//マップ上で遠い角を探して、ランダムで対角に変更されます
		var basePos = bossBase_.getWorldPosition2Grid(bossBase_.Position);
		// Half the field size in grid cells splits the map into halves, e.g. 40 cells wide gives a
		// split at 20.
		var halfMap = new Vector2(pmap.Field.FieldGridNumX / 2, pmap.Field.FieldGridNumY/2);
		var randomRegion = bossBase_.brain_.Random.Range(0, randomRange);
		bool isSkipRandom = false;
		
		//X軸の認定
		if(basePos.x > halfMap.x){
			// A boss past the half line is sent to grid coordinate 13 on that axis and otherwise
			// to 33, e.g. x 25 on a 40-wide field gives 13.
			basePos.x = 13f;
		}else{
			basePos.x = 33f;
		}
		//ここで対角かどうかの判定。
		if(randomRange > 0 && randomRegion == 0){
			basePos.x = (basePos.x != 33f) ? 33f : 13f;
			isSkipRandom = true;
		}
		
		//Y軸の認定
		randomRegion = bossBase_.brain_.Random.Range(0, randomRange);
		if(basePos.y > halfMap.y){
			basePos.y = 13f;
		}else{
			basePos.y = 33f;
		}
		if(isSkipRandom == false && randomRange > 0 && randomRegion == 0){
			basePos.y = (basePos.y != 33f) ? 33f : 13f;
			isSkipRandom = true;
		}
		
		pos = bossBase_.getGrid2WorldPosition(basePos);
		return true;
	}

	public Vector3 getRandomPosition(Vector3 start, Vector3 end, bool is2d = true){
		float x = bossBase_.brain_.Random.Range(start.x, end.x);
		// With is2d the height is 0 and only X and Z are drawn from the boss brain's generator.
		float y = is2d ? 0f : bossBase_.brain_.Random.Range(start.y, end.y);
		float z = bossBase_.brain_.Random.Range(start.z, end.z);
		return new Vector3(x, y, z);
	}

	private BossNameEffecter bossNameObject = null;
	/**ボス名表示演出 */
	public void showBossName(){
		if(bossNameObject != null){
			bossNameObject.play();
		}
	}
	public void destroyBossName(){
		if(bossNameObject != null){
			bossNameObject.destroyFont();
			this.bossNameObject = null;
		}
	}
	#endregion

	#region Parameter参照用クラス

	public class LevelParameter : TableAccessorCore{
		public LevelParameter(string name, int level){
			// Loads name + ".json" and keeps only the row whose key is the level as text.
			base.reset(name + ".json", name);
			param = this.get(level.ToString());
		}

		private ParameterTable.Map param;

		public bool ContainsKey(string key){
			return param.ContainsKey(key);
		}

		public int getInt(string key){
			ParameterTable.Value v = param[key];
			// Values are floored through float, e.g. 2.7 gives 2 and -1.5 gives -2.
			return Mathf.FloorToInt((float)(double)v);
		}

		public long getLong(string key){
			ParameterTable.Value v = param[key];
			// Floors in double precision, which keeps large values that float would round.
			return (long)System.Math.Floor((double)v);
		}

		public float getFloat(string key){
			ParameterTable.Value v = param[key];
			return (float)(double)v;
		}

		public string getString(string key){
			ParameterTable.Value v = param[key];
			return (string)v;
		}

		public int[] getIntList(string key){
			ParameterTable.Array v = (ParameterTable.Array)param[key];
			int[] list = new int[v.Count];
			for(int i = 0; i < v.Count; i++){
				list[i] = Mathf.FloorToInt((float)(double)v[i]);
			}
			return list;
		}

		public float[] getFloatList(string key){
			ParameterTable.Array v = (ParameterTable.Array)param[key];
			float[] list = new float[v.Count];
			for(int i = 0; i < v.Count; i++){
				list[i] = (float)(double)v[i];
			}
			return list;
		}

		public string[] getStringList(string key){
			ParameterTable.Array v = (ParameterTable.Array)param[key];
			string[] list = new string[v.Count];
			for(int i = 0; i < v.Count; i++){
				list[i] = (string)v[i];
			}
			return list;
		}
	}
	#endregion

}
