/*
 * Plays a scripted map sequence around one building: source creatures run into it, a separately
 * spawned hero character casts a spell, and a result creature walks back out. The outer update
 * method does the setup on Enter and the teardown on Exit, and forwards every other signal to an
 * inner state machine. That machine runs loading, then heroStay, then either
 * monsterIntoMaker_Powerup or monsterIntoMaker_Evolution followed by heroItemBring, then
 * heroMagic, heroMagic_MonsterOut and finally heroFun. MonsterTable and PowerupSuccess must be set
 * before Enter. The states pass data to each other only through shared fields such as labors_,
 * waitPosition_, monsterIntoPos_ and effMove_.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

namespace PoliticMapEditModules {
	public class EditStateMons {
		private class MyFsm : FSMBase {}
        /// <summary>
        /// Chosen once in Enter from PowerupSuccess: the last success key gives Evolution, the
        /// second-to-last gives PowerUpGran, and any other value gives PowerUp. The value picks the
        /// platform model, the background music, the hero's motions and the path through the
        /// states.
        /// </summary>
        private enum EffectType {
			PowerUp,
			PowerUpGran,
			Evolution,
		}
		/// <summary>
		/// Serves two purposes: how far monsterIntoPos_ sits from the maker along the right+forward
		/// diagonal, and the gap between queued source creatures in createInMonsterLabor.
		/// </summary>
		private const float monsterRunLength_g = 50.0f;
		private const float planeGlobalY_g     = -90.0f;
		private const float cameraZoom_g       = 300f;
		/// <summary>
		/// Frame counts that waitFrame waits after the success particle starts. PowerUp waits 30
		/// frames and the other types wait 50, before the result creature comes out.
		/// </summary>
		private const int eff0PowEndFrame_g    = 30;
		private const int eff0EvoEndFrame_g    = 50;
		/// <summary>
		/// Sets the horizontal gap between item icons in createItemObj. Half of it also lifts the
		/// items' target point above monsterIntoPos_ in itemMove.
		/// </summary>
		private const float itemSize_g         = 94.0f;
		/// <summary>
		/// The peak of the sine arc the items follow in itemMove, reached when ratio is 0.5.
		/// </summary>
		private const float addHeight_g        = 100.0f;

		/// <summary>
		/// Keys the MonsterTable setter reads. baseId and nextId are required; fablics and items
		/// are optional.
		/// </summary>
		public static readonly string baseIdKey_g  = "baseId";
		public static readonly string fablicIdKey_g= "fablics";
		public static readonly string nextIdKey_g  = "nextId";
		public static readonly string itemIdKey_g  = "items";
	
		/// <summary>
		/// Maps each PowerupSuccess key to the particle heroMagic plays at the maker. A
		/// PowerupSuccess value that is not one of these keys makes the dictionary indexer throw at
		/// that point.
		/// </summary>
		private static readonly Dictionary<string, string> successEffectsName_g = new Dictionary<string, string> {
			{ SummonPowerupEffect.successKeyArray_g[0], "bld_particle_0007.bin" },
			{ SummonPowerupEffect.successKeyArray_g[1], "bld_particle_0012.bin" },
			{ SummonPowerupEffect.successKeyArray_g[2], "bld_particle_0013.bin" },
			{ SummonPowerupEffect.successKeyArray_g[3], "bld_particle_0007.bin" },
			{ SummonPowerupEffect.successKeyArray_g[4], "bld_particle_0016.bin" },
		};

		private static readonly string magicVoiceId_g = "VOICE_other_0035";

		/// <summary>
		/// Write-only. It rebuilds monsterId_ with the base id first, followed by the fablics list,
		/// so Enter can treat index 0 as the base. A missing baseId or nextId makes ToString throw
		/// on the null Hashtable value, and a fablics or items entry that is not a
		/// List&lt;string&gt; fails the cast. If items is absent, itemId_ keeps its previous value.
		/// </summary>
		public System.Collections.Hashtable MonsterTable {
			set {
				monsterId_ = new List<string>();
				String baseId = value[baseIdKey_g].ToString();
				monsterId_.Add(baseId);
				if(value.Contains(fablicIdKey_g)){
					List<string> fabrichIds = (List<string>)value[fablicIdKey_g];
					monsterId_.AddRange(fabrichIds);
				}
				nextId_ = value[nextIdKey_g].ToString();
				if(value.Contains(itemIdKey_g)){
					itemId_ = (List<string>)value[itemIdKey_g];
				}
			}
		}
		/// <summary>
		/// Must equal one of SummonPowerupEffect.successKeyArray_g. Enter compares it to choose
		/// type_, and heroMagic uses it as the key into successEffectsName_g.
		/// </summary>
		public string PowerupSuccess {
			get;set;
		}
		/// <summary>
		/// heroFun advances this enumerator one step per update until it finishes. Only after that
		/// does it call the end-wait callback.
		/// </summary>
		public void setGaugeUpCall(IEnumerator callback) {
			gaugeup_ = callback;
		}
		public void setEndWaitCall(Action callback) {
			endWait_ = callback;
		}

		/// <summary>
		/// The inner state machine. Each state method receives Enter, Update and Exit signals
		/// through it.
		/// </summary>
		private FSMBase fsm_                                                 = new MyFsm();
		private PoliticMap map_                                              = null;
		private PoliticMapCamera mapCamera_                                  = null;
		private PoliticBuilding monsterMaker_                                = null;
		private float mapZoomAmount_                                         = 0f;
		/// <summary>
		/// Index in labors_ of the result creature, which is always appended last. With a base plus
		/// two fablics, labors_ holds base, source, source, result, so this index is 3 and the
		/// source creatures are indices 1 and 2.
		/// </summary>
		private int resultMonsterIndex_                                      = -1;
		private IEnumerator gaugeup_                                         = null;
		private Action endWait_                                              = null;
		private SoundPlayer soundPlayer_                                     = null;
		private string nextId_                                               = null;
		private List<string> monsterId_                                      = null;
		private List<string> itemId_                                         = null;
		private List<PoliticLabor> labors_                                   = null;
		private PoliticLabor_Hero hero_                                      = null;
		/// <summary>
		/// Remembers which maker motion state this class last acted on. This lets the
		/// Close-to-Shake step in heroMagic and the reveal on Open in heroMagic_MonsterOut each
		/// fire only once.
		/// </summary>
		private PoliticBuildingMonsterMaker.PowerupMotionState monsterMakerIndex_ = PoliticBuildingMonsterMaker.PowerupMotionState.Opening; 
        private bool calledFunc_                                             = false;
		/// <summary>
		/// Stays -1 until only the base creature is still visible. It is then set to the hero's
		/// loopTimes, which marks that point and lets later loop changes be detected.
		/// </summary>
		private int motionLoopCount_                                         = -1;
		private Vector3 centerPosition_;
		private Vector3 monsterIntoPos_;
		private Vector3 monsterJumpPos_;
		private Vector3 waitPosition_;
		/// <summary>
		/// True during the first phase of heroMagic, until the hero's action-wait option 1
		/// completes.
		/// </summary>
		private bool waitAnim_                                               = true;
		private Vector3 monsterRunFirstPos_;
		private LannoriaModel platformModel_                                      = null;
		private LannoriaModel platformOverShadowModel_                            = null;
		private ParticlePlayer.Handle makerUnderEff_                         = null;
		private ParticlePlayer.Handle monsterResultEff_                      = null;
		private float monsterSpeed_                                          = 0.0f;
		private EffectType type_;
		private bool hasHero_                                                = false;
		private PoliticLabor_Hero villageHero_                               = null;
		private IList<PoliticBuilding> laborHouses_                          = null;
		private GameObject plane_                                            = null;
		/// <summary>
		/// Shared by the two monsterIntoMaker states. Set once every creature before the result has
		/// gone into the maker.
		/// </summary>
		private bool allMonsterin_                                           = false;
		/// <summary>
		/// Guards monsterIntoMaker_Powerup so each batch of move commands is issued once.
		/// </summary>
		private bool callLaborcommand_                                       = false;
		/// <summary>
		/// Ensures a sound effect in the current state plays only once. Each state resets it on
		/// Enter.
		/// </summary>
		private bool playBaseSe_                                             = false;
		private ParticlePlayer.Handle eff0_                                  = null;
		private ParticlePlayer.Handle eff1_                                  = null;
		private GameObject effRoot_                                          = null;
		/// <summary>
		/// One enumerator slot reused in turn by itemMove, moveEff and waitFrame. The states
		/// advance it by hand with MoveNext, and a null value means nothing is running.
		/// </summary>
		private IEnumerator effMove_                                         = null;
		private bool showResultMons_                                         = false;
		private GameObject itemRoot_                                         = null;
		
		/// <summary>
		/// Only resolves the map and sound player. Everything else is built in update's Enter.
		/// </summary>
		public EditStateMons(PoliticMapEdit edit) {
			map_ = ServiceLocator<PoliticMap>.Instance;
			soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		}

		/// <summary>
		/// Always returns 0. Enter builds the scene and Exit restores it; any other signal is
		/// forwarded to whichever inner state is current.
		/// </summary>
		public int update(int signal) {
			switch (signal) {
			case (int)FSMBase.signal.Enter:
				// Input stays locked until the loading state sees all creature models become
				// valid.
				UIManager.instance.LockInput();
				map_.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.None);
				map_.Edit.unfocus();
				monsterMaker_ = map_.BuildingManager.MonsterMaker;
				monsterMaker_.IsPowerupEff = true;
				// Clears running map particles, then hides every building except the maker so only
				// the maker shows against the backdrop.
				map_.ParticlePlayer.nestStopAll();
				List<PoliticBuilding> buildings = map_.BuildingManager.Buildings;
				foreach(var er in buildings){
					if(er != monsterMaker_){
						er.IsRender       = false;
						er.IsRenderShadow = false;
						er.Decoration.stopParticle(PoliticDecoration.Purpose.BuildComplete);
					}
				}
				// Hides the lawn grid and the ZOC mesh by making their colours transparent. Exit
				// sets the lawn grid back to white.
				map_.Field.LawnGridMesh.GetComponent<Renderer>().material.color = Color.clear;
				Color c = map_.Field.ZocMesh.MeshColor;
				c.a = 0.0f;
				map_.Field.ZocMesh.MeshColor = c;
				// A 2000-scale plane placed at planeGlobalY_g under the grid's XZ position, used
				// as the backdrop.
				plane_ = GameObject.CreatePrimitive(PrimitiveType.Plane);
				plane_.transform.localScale = Vector3.one * 2000.0f;
				plane_.transform.position = new Vector3(map_.Field.LawnGridMesh.transform.position.x, planeGlobalY_g , map_.Field.LawnGridMesh.transform.position.z);
				plane_.GetComponent<Renderer>().material = SceneResources.load<Material>("politicAssets.unity3d", "powerupPlaneMat");
				// The village hero is hidden and hasHero_ is recorded, so Exit reactivates it only
				// if one existed.
				villageHero_ = map_.BuildingManager.MagicMaker.MagicMaker.Hero;
				if(villageHero_ != null){
					villageHero_.IsRenderShadow = false;
					villageHero_.gameObject.SetActive(false);
					villageHero_.IsBalloonRender = false;
					hasHero_ = true;
				}
				laborHouses_ = map_.BuildingManager.LaborHouses;
				foreach(var house in laborHouses_){
					house.LaborHouse.IsLaborsRender = false;
				}
				// Only the x component is used below. Example: a width of 60 puts monsterJumpPos_
				// 30 behind the maker and cameraCenterPos 60 right and 60 back. waitPosition_ is
				// then 10 further right and forward, dataSetPos is 45 right and 15 back of centre,
				// and monsterRunFirstPos_ is 30 back of centre.
				Vector2 buildingUpperLeftNoYPos = monsterMaker_.GridSize * map_.Field.MainGrid.CellSize;
				float cameraRightDist           = 40.0f;
				float dataSetRightDist          = 30.0f;
				monsterIntoPos_			        = monsterMaker_.Position + (Vector3.right + Vector3.forward) * monsterRunLength_g;
				// Grades above 6 move the entry point a further 20 along the diagonal, for 70 on
				// each axis in total.
				if(monsterMaker_.CurGrade > 6) monsterIntoPos_ += (Vector3.right + Vector3.forward) * 2 * 10.0f;
				monsterJumpPos_			        = monsterMaker_.Position + Vector3.back * buildingUpperLeftNoYPos.x / 2.0f;
				Vector3 cameraCenterPos         = monsterMaker_.Position + (Vector3.right + Vector3.back) * (buildingUpperLeftNoYPos.x / 3f + cameraRightDist);
				waitPosition_                   = cameraCenterPos + (Vector3.right + Vector3.forward) * buildingUpperLeftNoYPos.x / 6.0f;
				Vector3 dataSetPos              = cameraCenterPos + Vector3.right * (buildingUpperLeftNoYPos.x / 2.0f + dataSetRightDist / 2.0f) + Vector3.back * dataSetRightDist / 2.0f;
				monsterRunFirstPos_		        = cameraCenterPos + Vector3.back * buildingUpperLeftNoYPos.x / 2.0f;
				mapCamera_                      = map_.MapCamera;
				// The zoom is saved here and restored in Exit. The camera first centres on
				// waitPosition_, then zooms to the minimum zoom plus its margin, and user control
				// stays off until Exit.
				mapZoomAmount_                  = mapCamera_.ZoomAmount;
				Vector2 centerXZ                = PoliticUtil.vectorXYZ_to_XZ(waitPosition_);
				mapCamera_.focusXZ(centerXZ, false);
				mapCamera_.focusXZ(centerXZ, mapCamera_.CameraProperty.data_.minZoomAmountSize + mapCamera_.CameraProperty.data_.minZoomAmountMargin, false);
				mapCamera_.IsValidControl       = false;
				// A new hero instance made for this sequence. It stands at dataSetPos facing
				// waitPosition_, and Exit destroys it.
				hero_                           = PoliticLabor_Hero.createInstance(map_.BuildingManager.MagicMaker.MagicMaker);
				hero_.setup(0);
				hero_.IsBalloonRender            = false;
				hero_.Position                  = dataSetPos;
				hero_.quickLookAtXZ(waitPosition_);
				monsterMaker_.MonsterMaker.addEffChara(hero_);
				// One speed shared by all creature labors: a table move speed times fixedDeltaTime
				// times 3. It must be set before the creators below run, because they copy it.
				monsterSpeed_                   = Singleton<MonsterTableAccessor>.Instance.getMove_speed("chr1_001") * Time.fixedDeltaTime * 3;
				// Order matters. createBaseMonsterLabor resets labors_ and puts the base at index
				// 0. RemoveAt then leaves only source ids, which get indices 1 and up, and the
				// result is appended last.
				createBaseMonsterLabor(monsterId_[0]);
				monsterId_.RemoveAt(0);
				createInMonsterLabor(monsterId_);
				resultMonsterIndex_              = createOutMonsterLabor(nextId_);
				if(PowerupSuccess == SummonPowerupEffect.successKeyArray_g[SummonPowerupEffect.successKeyArray_g.Length - 1]){
					type_                       = EffectType.Evolution;
				} else if (PowerupSuccess == SummonPowerupEffect.successKeyArray_g[SummonPowerupEffect.successKeyArray_g.Length - 2]){
					type_                       = EffectType.PowerUpGran;
				} else {
					type_                       = EffectType.PowerUp;
				}
				string resName;
				if(type_ == EffectType.PowerUp || type_ == EffectType.PowerUpGran){
					resName        = "PowPlatform";
				}else{
					resName        = "EvoPlatform";
				}
				// The platform and the overlay shadow sit under waitPosition_. The overlay takes
				// the base creature's shadow scale and replaces its own shadow, and later states
				// move it to follow whichever creature is moving.
				TextAsset m        = map_.assetPool.getLannoria(resName);
				platformModel_     = new LannoriaModel();
				platformModel_.setup(map_.ModelBinder, m.name);
				platformModel_.Layer      = 1;
				platformModel_.IsRender   = true;
				platformModel_.ShadowId   = -1;
				platformModel_.Position   = waitPosition_ + PoliticUtil.getRenderPriorityUpper(-100f);
				m                         = map_.assetPool.getLannoria("shd");
				platformOverShadowModel_  = new LannoriaModel();
				platformOverShadowModel_.setup(map_.ModelBinder, m.name);
				platformOverShadowModel_.Layer = 1;
				platformOverShadowModel_.IsRender  = true;
				platformOverShadowModel_.Scale     = Vector3.one * labors_[0].Model.ShadowScale; 
				platformOverShadowModel_.AnimationId = 4;
				platformOverShadowModel_.ShadowId  = -1;
				platformOverShadowModel_.Position  = waitPosition_ + PoliticUtil.getRenderPriorityUpper(-100f);
				labors_[0].IsRenderShadow     = false;
				if(type_ == EffectType.PowerUp || type_ == EffectType.PowerUpGran){
					soundPlayer_.bgmPlay("nt_jing_mas_004");
				}else{
					soundPlayer_.bgmPlay("nt_jing_mas_001");
				}
				// Enter ends by starting the loading state.
				fsm_.transition(new FSMBase.State(loading));
				break;
			case (int)FSMBase.signal.Exit:
				// Exiting the inner machine first lets the current state's Exit stop its particles
				// before the shared objects below are torn down.
				fsm_.exit();  
				monsterMaker_.MonsterMaker.clearEffChara();
				soundPlayer_.seStopAll();
				map_.ParticlePlayer.nestStopAll();
				if(makerUnderEff_ != null) makerUnderEff_       = null;
				if(monsterResultEff_ != null) monsterResultEff_ = null;
				if(eff0_ != null) eff0_                         = null;
				if(eff1_ != null) eff1_                         = null;
				// Called without null checks, so Exit must only follow a completed Enter.
				platformModel_.clear();
				platformModel_                                  = null;
				platformOverShadowModel_.clear();
				platformOverShadowModel_                        = null;
				GameObject.DestroyImmediate(hero_.gameObject);
				if(labors_ != null){
					for(int i = 0; i < labors_.Count; i++){
						labors_[i].clear();
						GameObject.DestroyImmediate(labors_[i].gameObject);
					}
				}
				if(itemRoot_ != null){
					GameObject.DestroyImmediate(itemRoot_);
					itemRoot_ = null;
					effMove_ = null;
				}
				if(hasHero_){
					villageHero_.gameObject.SetActive(true);
					villageHero_.IsRenderShadow = true;
					villageHero_.IsBalloonRender = true;
				}
				// Re-reads the labor houses rather than reusing the list saved in Enter.
				laborHouses_ = map_.BuildingManager.LaborHouses;
				foreach(var house in laborHouses_){
					house.LaborHouse.IsLaborsRender = true;
				}
				monsterMaker_.IsPowerupEff = false;
				GameObject.DestroyImmediate(plane_);
				buildings = map_.BuildingManager.Buildings;
				foreach(var er in buildings){
					if(er != monsterMaker_){
						er.IsRender       = true;
						er.IsRenderShadow = true;
					}
				}
				map_.Field.LawnGridMesh.GetComponent<Renderer>().material.color = Color.white;
				// Puts the maker's motion back to None and refreshes its animation before the
				// camera is restored.
				monsterMaker_.MonsterMaker.setPowerupMotionState(PoliticBuildingMonsterMaker.PowerupMotionState.None);
				monsterMaker_.updateAnimation();
				mapCamera_.ZoomAmount           = mapZoomAmount_;
				mapCamera_.IsValidControl       = true;
				mapCamera_.apply();
				break;
			default:
				fsm_.update();
				break;
			}	
			return 0;
		}
		/// <summary>
		/// Shows a black loading mask and disables the map camera while the creature models load.
		/// Update polls every labor's Model.IsValid and moves to heroStay once all are valid. The
		/// Exit case removes the mask and turns the camera back on.
		/// </summary>
		private int loading(int signal){
			switch (signal) {
			case (int)FSMBase.signal.Enter:
				ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
				panel.onEnable(ConnectingPanel.PanelType.LoadingBlackMask);
				mapCamera_.GetComponent<Camera>().enabled = false;
				break;
			case (int)FSMBase.signal.Update:
				bool resIsAllLoaded = true;
				foreach(var labor in labors_){
					if(labor.Model.IsValid == false){
						resIsAllLoaded = false;
						break;
					}
				}
				if(resIsAllLoaded == true){
					fsm_.transition(new FSMBase.State(heroStay));
					UIManager.instance.UnlockInput();
				}
				break;
			case (int)FSMBase.signal.Exit:
				ConnectingPanel p = ServiceLocator<ConnectingPanel>.Instance;
				p.onDisable();
				mapCamera_.GetComponent<Camera>().enabled = true;
				break;
			default:break;
			}
			return 0;
		}
		/// <summary>
		/// Plays the ground particle at waitPosition_ and starts opening the maker. The hero loops
		/// a beckoning motion for PowerUp and uses a view motion otherwise. Once the maker reports
		/// Open, it plays a sound and picks the entry path by type_.
		/// </summary>
		private int heroStay(int signal){
			switch (signal) {
			case (int)FSMBase.signal.Enter:
				makerUnderEff_                            = map_.ParticlePlayer.play("bld_particle_0010.bin", waitPosition_, Vector3.one, Color.white);
				monsterMaker_.MonsterMaker.setPowerupMotionState(PoliticBuildingMonsterMaker.PowerupMotionState.Opening);
				if(type_ == EffectType.PowerUp){
					hero_.commandMonster_ComeLoop();
				}else{
					hero_.commandMonster_View(false);
				}
				break;
			case (int)FSMBase.signal.Update:
				if(monsterMaker_.MonsterMaker.State == PoliticBuildingMonsterMaker.PowerupMotionState.Open){
					soundPlayer_.sePlay("nt_mov_009");
					if(type_ == EffectType.PowerUp){
						fsm_.transition(new FSMBase.State(monsterIntoMaker_Powerup));	
					}else{
						fsm_.transition(new FSMBase.State(monsterIntoMaker_Evolution));	
					}
				}
				break;
			default:break;
			}
			return 0;
		}
		
		/// <summary>
		/// Phase one: once the hero's action wait is done, every source creature is sent from
		/// monsterJumpPos_ into the maker. Phase two: once only the base is visible, the base is
		/// sent from waitPosition_. The state leaves for heroMagic when nothing before the result
		/// is visible.
		/// </summary>
		private int monsterIntoMaker_Powerup(int signal){
			switch (signal) {
			case (int)FSMBase.signal.Enter:
				callLaborcommand_   = false;
				allMonsterin_       = false;
				motionLoopCount_    = -1;
				playBaseSe_         = false;
				break;
			case (int)FSMBase.signal.Update:
				// Runs only after all sources are in and the hero's loopTimes has moved past the
				// value saved in motionLoopCount_. It is the only place that clears
				// callLaborcommand_ after the sources were sent, so the base creature's move waits
				// on it.
				if(allMonsterin_ && motionLoopCount_ > 0 && motionLoopCount_ < hero_.AnimationController.loopTimes){
					hero_.commandMonster_ViewPoint(true);
					callLaborcommand_ = false;
					break;
				}
				if(!callLaborcommand_){
					if(hero_.AnimationController.isActionWaitDone){
						if(!allMonsterin_){
							for(int i = 1; i < resultMonsterIndex_; i++){
								labors_[i].commandMonsterEffInMove(monsterJumpPos_, monsterIntoPos_, "nt_mov_010", "nt_mov_013");
							}
						}else{
							labors_[0].commandMonsterEffInMove(waitPosition_, monsterIntoPos_, null, "nt_mov_013");
						}
						callLaborcommand_ = true;
					}
					// Plays the base-entry sound and voice once, after the sources are in and the
					// hero's option 0 completes.
					if(allMonsterin_ && hero_.AnimationController.isActionWaitOptDone_(0) && !playBaseSe_){
						soundPlayer_.sePlay("nt_mov_011");
						soundPlayer_.voicePlay("VOICE_other_0033");
						playBaseSe_ = true;
					}
				}
				if(labors_ != null){
					// visibleGroup reports what is still visible. It is 2 when nothing before the
					// result is visible, 1 when only the base (index 0) is, and 0 when any source
					// creature is. The result creature is hidden at this point, so it never
					// affects visibleGroup.
					int visibleGroup = 2;
					for(int i = 0; i < labors_.Count; i++){
						if(labors_[i].IsRender){
							if(i == 0){
								visibleGroup = 1;
							}else{
								visibleGroup = 0;
							}		
						}
					}
					if(visibleGroup == 0) break;
					// Happens the first time only the base is left. It captures loopTimes and
					// waits for the branch above to re-arm the base's move command.
					if(visibleGroup == 1 && motionLoopCount_ < 0){
						motionLoopCount_ = hero_.AnimationController.loopTimes;
						allMonsterin_ = true;
						break;
					}
					// While the base is mid-move, the overlay shadow follows its shadow position,
					// lifted in render priority.
					if(!labors_[0].IsEmptyState){
						platformOverShadowModel_.Position = labors_[0].Model.ShadowPosition + PoliticUtil.getRenderPriorityUpper(500);
					}
					if(visibleGroup == 2){
						platformOverShadowModel_.IsRender = false;
						allMonsterin_ = false;
						fsm_.transition(new FSMBase.State(heroMagic));
					}
				}
				break;
			default:break;
			}	
			return 0;
		}
		/// <summary>
		/// Only the base creature is sent into the maker here. Its move command can be reissued on
		/// each update until it leaves its empty state. The state then waits until every labor
		/// before the result is hidden, hides the overlay and sets allMonsterin_. The move to
		/// heroItemBring happens on the next update.
		/// </summary>
		private int monsterIntoMaker_Evolution(int signal){
			switch (signal) {
			case (int)FSMBase.signal.Enter:
				allMonsterin_       = false;
				hero_.commandMonster_ViewPoint(false);
				playBaseSe_         = false;
				break;
			case (int)FSMBase.signal.Update:
				if(allMonsterin_){
					fsm_.transition(new FSMBase.State(heroItemBring));
					break;
				}
				if(labors_[0].IsEmptyState){
					if(hero_.AnimationController.isActionWaitDone){
						labors_[0].commandMonsterEffInMove(waitPosition_, monsterIntoPos_, null, "nt_mov_013");
					}
					if(hero_.AnimationController.isActionWaitOptDone_(0) && !playBaseSe_){
						soundPlayer_.sePlay("nt_mov_011");
						soundPlayer_.voicePlay("VOICE_other_0033");
						playBaseSe_ = true;
					}
					break;
				}
				bool allHidden = true;
				if(labors_ != null){
					for(int i = 0; i < resultMonsterIndex_; i++){
						if(labors_[i].IsRender)allHidden =false;
					}
				}
				if(!allHidden){
					if(!labors_[0].IsEmptyState){
						platformOverShadowModel_.Position = labors_[0].Model.ShadowPosition + PoliticUtil.getRenderPriorityUpper(500);
					}
					break;
				}
				platformOverShadowModel_.IsRender = false;
				allMonsterin_ = true;
				break;
			default:break;
			}	
			return 0;
		}
		
		/// <summary>
		/// Registers a one-shot callback on the hero's sub state machine. The callback sets
		/// calledFunc_ and unregisters itself. Items are built in the hero's right hand at zero
		/// scale.
		/// </summary>
		private int heroItemBring(int signal){
			switch (signal) {
			case (int)FSMBase.signal.Enter:
				calledFunc_ = false;
				hero_.subFsmSetRegistCallback(() => {  
					calledFunc_ = true;
					hero_.subFsmRemoveRegistCallback();
				});
				createItemObj(itemId_);
				playBaseSe_ = false;
				break;
			case (int)FSMBase.signal.Update:
				if(itemRoot_ != null){
					PoliticUtil.billBoard(itemRoot_.transform);
					if(!calledFunc_ && !hero_.AnimationController.isMotionEnd
					   && hero_.AnimationController.isActionWaitOptDone_(0)){
						if(!playBaseSe_){
							soundPlayer_.sePlay("nt_mov_012");
						    playBaseSe_ = true;
						}
						// Maps the hero's play position between ActionWaitOptCnt[0] and [1] to a
						// 0..1 scale. Example: counts 10 and 30 with PlayPos 20 give 0.5, so the
						// items are at half size.
						float ratio = (float)(hero_.AnimationController.PlayPos - hero_.AnimationController.ActionWaitOptCnt[0]) / (hero_.AnimationController.ActionWaitOptCnt[1] - hero_.AnimationController.ActionWaitOptCnt[0]);
						ratio = Mathf.Clamp(ratio, 0, 1);
						itemRoot_.transform.localScale = Vector3.Lerp(Vector3.zero, Vector3.one, ratio);
					}
				}
				// The items are kept when this state ends; heroMagic carries and later destroys
				// them.
				if(calledFunc_){
					fsm_.transition(new FSMBase.State(heroMagic));
					break;
				}
				break;
			default:break;
			}	
			return 0;
		}
		/// <summary>
		/// Works in two phases split by waitAnim_. In the first, carried items fly toward the maker
		/// until the hero's option 1 completes. Then the maker closes and the items are destroyed.
		/// In the second, the maker shakes, a hand particle flies to monsterIntoPos_, the success
		/// particle plays, and the state waits a fixed number of frames before the result comes
		/// out.
		/// </summary>
		private int heroMagic(int signal){
			switch (signal) {
			case (int)FSMBase.signal.Enter:
				waitAnim_ = true;
				calledFunc_ = false;
				monsterMakerIndex_ = PoliticBuildingMonsterMaker.PowerupMotionState.Closing;
				hero_.commandMonster_Magic(type_ == EffectType.PowerUp);
				eff0_ = null;
				eff1_ = null;
				effRoot_ = null;
				effMove_ = null;
				break;
			case (int)FSMBase.signal.Update:
				if(waitAnim_){
					if(hero_.AnimationController.isActionWaitOptDone_(1)){
						waitAnim_ = false;
						monsterMaker_.MonsterMaker.setPowerupMotionState(PoliticBuildingMonsterMaker.PowerupMotionState.Closing);
						if(itemRoot_ != null){
							GameObject.DestroyImmediate(itemRoot_);
							itemRoot_ = null;
							effMove_ = null;
						}
						if(type_ == EffectType.PowerUp){
							soundPlayer_.sePlay("nt_mov_014");
						}else{
							soundPlayer_.sePlay("nt_mov_015");
						}
					}
					if(itemRoot_ != null){
						PoliticUtil.billBoard(itemRoot_.transform);
						if(hero_.AnimationController.isActionWaitOptDone_(0)){
							if(effMove_ == null){
								// Detaching the items keeps their world positions while the hero
								// keeps moving. itemMove then moves them in world space.
								itemRoot_.transform.parent = null;
								effMove_ = itemMove(hero_.AnimationController.ActionWaitOptCnt[0], hero_.AnimationController.ActionWaitOptCnt[1]);
							}	
							if(effMove_ != null){
								effMove_.MoveNext();
							}
						}
					}
				}else{
					// When the maker reports Close after this class asked for Closing, it requests
					// Shake exactly once.
					if(monsterMakerIndex_ == PoliticBuildingMonsterMaker.PowerupMotionState.Closing &&
					   monsterMaker_.MonsterMaker.State == PoliticBuildingMonsterMaker.PowerupMotionState.Close){
						monsterMakerIndex_ = PoliticBuildingMonsterMaker.PowerupMotionState.Close;
						monsterMaker_.MonsterMaker.setPowerupMotionState(PoliticBuildingMonsterMaker.PowerupMotionState.Shake);
					}
					if(hero_.AnimationController.isActionWaitOptDone_(2) && effRoot_ == null){
						effRoot_ = heroAddRightHandEff(out eff1_);
					}
					if(hero_.AnimationController.isActionWaitOptDone_(3) && effMove_ == null){
						soundPlayer_.voicePlay(magicVoiceId_g);
						effMove_ = moveEff(0.5f);
					}
					// MoveNext runs inside this condition, so each update advances the active
					// enumerator exactly once. When moveEff ends, waitFrame takes the slot; when
					// waitFrame ends, the state moves on. While moveEff is still running, the
					// else-if keeps the particle on effRoot_.
					if(effMove_ != null && !effMove_.MoveNext()){
						if(eff0_ == null){
							eff0_ = map_.ParticlePlayer.play(successEffectsName_g[PowerupSuccess], monsterMaker_.Position, Vector3.one, Color.white);
							effMove_ = waitFrame((type_ == EffectType.PowerUp ? eff0PowEndFrame_g : eff0EvoEndFrame_g));
						}else{
							fsm_.transition(new FSMBase.State(heroMagic_MonsterOut));
						}
					}else if(effRoot_ != null && eff1_ != null){
						eff1_.Position = effRoot_.transform.position;
					}else{
						break;
					}
				}
				break;
			case (int)FSMBase.signal.Exit:
				// Stops this state's particles. It destroys effRoot_ with the deferred Destroy
				// rather than DestroyImmediate.
				if(eff0_ != null) eff0_.forceStop();
				if(eff1_ != null) eff1_.forceStop();
				if(effRoot_ != null){
					GameObject.Destroy(effRoot_);
					effRoot_ = null;
				}
				effMove_ = null;
				break;
			default:break;
			}	
			return 0;
		}
		
		/// <summary>
		/// Reopens the maker. On the first update that sees it Open, the result creature is shown
		/// and walks from monsterIntoPos_ to waitPosition_. Its own shadow is replaced by the
		/// overlay, rescaled to its shadow scale. Once it reaches an empty state, a jingle and
		/// particle play, the camera zooms to 250, and heroFun starts.
		/// </summary>
		private int heroMagic_MonsterOut(int signal){
			switch (signal) {
			case (int)FSMBase.signal.Enter:
				monsterMaker_.MonsterMaker.setPowerupMotionState(PoliticBuildingMonsterMaker.PowerupMotionState.Opening);
				monsterMakerIndex_ = PoliticBuildingMonsterMaker.PowerupMotionState.Opening;
				showResultMons_                   = false;
				eff0_ = map_.ParticlePlayer.play("bld_particle_0008.bin", monsterMaker_.Position, Vector3.one, Color.white);
				break;
			case (int)FSMBase.signal.Update:
				if(monsterMakerIndex_ != PoliticBuildingMonsterMaker.PowerupMotionState.Open &&
				   monsterMaker_.MonsterMaker.State == PoliticBuildingMonsterMaker.PowerupMotionState.Open){
					monsterMakerIndex_                = PoliticBuildingMonsterMaker.PowerupMotionState.Open;
					showResultMons_				      = true;
					platformOverShadowModel_.Scale    = Vector3.one * labors_[resultMonsterIndex_].Model.ShadowScale; 
					labors_[resultMonsterIndex_].IsRender             = true;
					labors_[resultMonsterIndex_].IsRenderShadow       = false;
					labors_[resultMonsterIndex_].commandMonsterEffOutMove(monsterIntoPos_, waitPosition_); 
					platformOverShadowModel_.IsRender = true;
					hero_.commandMonster_Fun(type_ == EffectType.PowerUp || type_ == EffectType.PowerUpGran);
				}else if(showResultMons_){
					platformOverShadowModel_.Position = labors_[resultMonsterIndex_].Model.ShadowPosition + PoliticUtil.getRenderPriorityUpper(500);
					if(labors_[resultMonsterIndex_].IsEmptyState){
						soundPlayer_.sePlay("nt_jing_mas_005");
						monsterResultEff_ = map_.ParticlePlayer.play("bld_particle_0003.bin", labors_[resultMonsterIndex_].Position, Vector3.one, (Color32)new Color(1.0f, 1.0f, 1.0f, 1.0f));
						mapCamera_.focusXZ(PoliticUtil.vectorXYZ_to_XZ(waitPosition_), 250f, true);
						fsm_.transition(new FSMBase.State(heroFun));
					}
				}
				break;
			case (int)FSMBase.signal.Exit:
				if(eff0_ != null) eff0_.forceStop();
				effMove_ = null;
				break;
			default:break;
			}	
			return 0;
		}
		/// <summary>
		/// Drains the gauge-up enumerator one step per update. When it finishes, or if none was
		/// set, it calls the end-wait callback once and then stays idle until the owner sends Exit.
		/// </summary>
		private int heroFun(int signal){
			switch (signal) {
			case (int)FSMBase.signal.Enter:
				calledFunc_ = false;
				break;
			case (int)FSMBase.signal.Update:
				if(calledFunc_)break;
				if(gaugeup_ != null){
					if(!gaugeup_.MoveNext()){
						if(endWait_ != null){endWait_();}
						calledFunc_ = true;
					}
				}else{
					if(endWait_ != null){endWait_();}
					calledFunc_ = true;
				}
				break;
			}
			return 0;
		}
		
		/// <summary>
		/// Starts a fresh labors_ list. The base stands at waitPosition_, raised by its default air
		/// height, and is registered with the maker. Exit clears all registered labors with
		/// clearEffChara.
		/// </summary>
		private void createBaseMonsterLabor(string monsterId){
			labors_ = new List<PoliticLabor>();
			PoliticLabor res                = PoliticLabor.createInstance(null);
			res.setup(0, monsterId);
			res.Position                    = waitPosition_ + Vector3.up * res.DefaultAirHeight;
			res.moveSpeed_                  = monsterSpeed_;
			res.notifyEndOfBattle();
			res.IsRender  = true;
			labors_.Add(res);
			monsterMaker_.MonsterMaker.addEffChara(res);
		}
		/// <summary>
		/// Lines up the source creatures from monsterRunFirstPos_ along the right+back diagonal, 50
		/// apart. With two ids, the second sits 50 further right and 50 further back. Each setup
		/// index i+1 matches its slot in labors_.
		/// </summary>
		private void createInMonsterLabor(List<string> monsterIds){
			for(int i = 0; i < monsterIds.Count; i++){
				PoliticLabor res = PoliticLabor.createInstance(null);
				res.setup(i + 1, monsterIds[i]);
				res.Position     = monsterRunFirstPos_ + (Vector3.right + Vector3.back) * i * monsterRunLength_g + Vector3.up * res.DefaultAirHeight;
				res.notifyEndOfBattle();
				res.IsRender     = true;
				res.moveSpeed_   = monsterSpeed_;
				labors_.Add(res);
				monsterMaker_.MonsterMaker.addEffChara(res);
			}
		}
		/// <summary>
		/// The result creature starts hidden at the maker's position. It is appended last, so the
		/// returned index is labors_.Count - 1.
		/// </summary>
		private int createOutMonsterLabor(string monsterId){
			PoliticLabor res     = PoliticLabor.createInstance(null);
			res.setup(labors_.Count, monsterId);
			res.Position         = monsterMaker_.Position;
			res.notifyEndOfBattle();
			res.moveSpeed_       = monsterSpeed_;
			res.IsRender         = false;
			labors_.Add(res);
			monsterMaker_.MonsterMaker.addEffChara(res);
			return labors_.IndexOf(res);
		}

		/// <summary>
		/// Places the icons midway between the hero's hands, centred on that point. slotOffset for
		/// three items is -1, 0 and 1, giving shifts of -94, 0 and 94 along Vector3.left; two items
		/// give -0.5 and 0.5. Each position is set in world space before parenting, and the root
		/// ends at zero scale so heroItemBring can grow it.
		/// </summary>
		private void createItemObj(List<string> itemIds){
			itemRoot_ = new GameObject("itemRoot");
			Animation anim = hero_.GetComponentInChildren<Animation>();
			Transform leftHand = anim.transform.Find("position/L_hand_attach");
			itemRoot_.transform.parent = anim.transform.Find("position/R_hand_attach");
			itemRoot_.transform.localPosition = Vector3.zero;
			GameObject itemPre = SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon");
			Vector3 nextPos = itemRoot_.transform.position + (leftHand.position - itemRoot_.transform.position) / 2.0f;
			for(int i = 0; i < itemIds.Count; i++){
				itemObject item = (UnityEngine.Object.Instantiate(itemPre) as GameObject).GetComponent<itemObject>();
				item.setSprite(itemIds[i]);
				float slotOffset = (itemIds.Count - 1) / -2.0f + i;
				item.transform.position = nextPos + Vector3.left * (itemSize_g * slotOffset);
				item.transform.parent = itemRoot_.transform;
				item.gameObject.layer = LayerMask.NameToLayer("DropedRayer");
			}
			itemRoot_.transform.localScale = Vector3.zero;
		}

		/// <summary>
		/// The particle is played at effRoot's position but is not parented to it. heroMagic copies
		/// the root's position onto the handle on each update so the particle follows the hand.
		/// </summary>
		private GameObject heroAddRightHandEff(out ParticlePlayer.Handle handle){
			Animation anim = hero_.GetComponentInChildren<Animation>();
			Transform rightHand = anim.transform.Find("position/R_hand_attach");
			GameObject effRoot = new GameObject("effRoot");
			effRoot.transform.parent = rightHand;
			effRoot.transform.localPosition = Vector3.zero;
			string resName;
			if(type_ == EffectType.PowerUp || type_ == EffectType.PowerUpGran){
				resName = "bld_particle_0011.bin";
			}else{
				resName = "bld_particle_0015.bin";
			}
			handle = map_.ParticlePlayer.play(resName, effRoot.transform.position, Vector3.one, Color.white);
			return effRoot;
		}

		/// <summary>
		/// The start position is read on the first MoveNext, not when the iterator is created. The
		/// root moves linearly toward monsterIntoPos_ over sec seconds of deltaTime; at about 60
		/// fps, 0.5 seconds is about 30 steps. It is then hidden and its particle stopped.
		/// </summary>
		private IEnumerator moveEff(float sec){
			float time = 0.0f;
			Vector3 startPos = effRoot_.transform.position;
			Vector3 endPos = monsterIntoPos_;
			while(time < sec){
				float ratio = time / sec;
				effRoot_.transform.position = Vector3.Lerp(startPos, endPos, ratio);
				time += Time.deltaTime;
				yield return null;
			}
			effRoot_.gameObject.SetActive(false);
			eff1_.forceStop();
		}

		/// <summary>
		/// Progress comes from the hero's PlayCount relative to startCount over the count span. The
		/// items follow a straight line plus a sine lift peaking at addHeight_g halfway, and shrink
		/// from 1 to 0.75. The loop has no end of its own; heroMagic drops it when it destroys the
		/// items.
		/// </summary>
		private IEnumerator itemMove(int startCount, int endCount){
			if(itemRoot_ == null) yield break;
			float length = (float)endCount - (float)startCount;
			List<Vector3> startLocalPos= new List<Vector3>();
			itemObject[] items = itemRoot_.GetComponentsInChildren<itemObject>();
			// Records each item's world position as the start point of its flight.
			foreach(var e in items) startLocalPos.Add(e.transform.position);
			Vector3 goalPosition = monsterIntoPos_ + Vector3.up * itemSize_g / 2.0f;
			while(true){
				float count = (float)hero_.AnimationController.PlayCount - (float)startCount;
				float ratio = count / length;
				float addY  = Mathf.Sin(Mathf.PI * ratio) * addHeight_g;
				for(int i = 0; i < items.Length; i++){
					items[i].transform.position = Vector3.Lerp(startLocalPos[i], goalPosition, ratio) + Vector3.up * addY;
					items[i].transform.localScale = Vector3.one * Mathf.Lerp(1.0f, 0.75f, ratio);
				}
				yield return null;
			}
		}

		/// <summary>
		/// Adds deltaTime, including on the first MoveNext, and converts the total to a frame count
		/// with sec2FFrameInt. It finishes on the first step where that count reaches frame.
		/// </summary>
		private IEnumerator waitFrame(int frame){
			float time = 0.0f;
			int nFrame = 0;
			while(true){
				time += Time.deltaTime;
				nFrame = PoliticUtil.sec2FFrameInt(time);
				if(nFrame >= frame){
					break;
				}
				yield return null;
			}
		}
	}
}
