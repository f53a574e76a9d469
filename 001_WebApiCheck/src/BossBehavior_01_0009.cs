/*
 * Drives boss 009 during a map battle. setup records a shadow-size range, turns the boss, loads a
 * table of animator triggers and turns the map's anti-dragon pumps into weak-point buildings, each
 * with a hidden target marker. On each sync, updateSyncObj shrinks the shadows as the boss rises
 * and shows, loops or dismisses each marker according to the building's range and HP. Weak-point
 * breaks walk through the weak list and pick a break-down notice near its end. In coop play, the
 * logic's target vector is sent and received as three integers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BossBehavior_01_0009 : BossBehaviorMecanimBase {
    /// <summary>
    /// Reads rows from "&lt;name&gt;.json" under the "boss_reset_trigger" key, and resetState looks
    /// these rows up by the keys "0", "1" and so on.
    /// </summary>
    public class Trigger_Name_TableAccessor : TableAccessorCore 
    {
        public Trigger_Name_TableAccessor( string name )
        {
            reset( name + ".json", "boss_reset_trigger" );
        }
    }

    /// <summary>
    /// Holds anti-dragon pumps whose brain is an AntiDragon, in map order. The first one receives
    /// the loaded marker, and the others receive clones of it.
    /// </summary>
    private List<PoliticBuilding> buildings_ = new List<PoliticBuilding>();
    /// <summary>
    /// These three dictionaries are filled together in setup and keyed by UserBuildingId, so
    /// updateSyncObj can index them with any tracked building. A duplicate id would make
    /// Dictionary.Add throw.
    /// </summary>
    public Dictionary<string, GameObject> targetMark = new Dictionary<string,GameObject>();
    private Dictionary<string, Animation> targetAnim = new Dictionary<string, Animation>();
    private Dictionary<string, bool> targetAnimActive = new Dictionary<string, bool>();

    /// <summary>
    /// Parallel to bossBase_.ShadowList: the scale when the boss is on the ground and the scale
    /// when it is at full height.
    /// </summary>
    private float[] shadowSizeMax;
    private float[] shadowSizeMin;
    private Trigger_Name_TableAccessor tbl;

    public BossBehavior_01_0009( BossBase bossBase )
        : base( bossBase, true ) {

    }

    /// <summary>
    /// Hides a marker by moving it far from its parent building instead of deactivating it. Showing
    /// it moves it back to the parent's origin.
    /// </summary>
    private void setActivePosition( GameObject obj, bool active )
    {
        if ( active )
        {
            obj.transform.localPosition = Vector3.zero;
        }
        else
        {
            obj.transform.localPosition = new Vector3( 10000.0f, 10000.0f, 10000.0f );
        }
    }

    protected override string LogicScriptName { 
        get { return "boss_009_logic"; } 
	}
	
	protected override string ParamTableName { 
		get { return "boss_param_09"; } 
	}
	
    protected override string LevelTableName { 
        get { return "boss_level_09"; } 
    }

    protected override float DownTimeOffset {
        get { return 2.0f; }
    }

    public override void setup()
    {
        base.setup();
        
		// For example, a ShadowScale of 4 stores max 4 and min 2.
		shadowSizeMax = new float[bossBase_.ShadowList.Length];
        shadowSizeMin = new float[bossBase_.ShadowList.Length];

        for ( int i=0; i<bossBase_.ShadowList.Length; ++i ) {
			shadowSizeMax[i] = bossBase_.ShadowList[i].ShadowScale;
            shadowSizeMin[i] = bossBase_.ShadowList[i].ShadowScale / 2;
        }

        var eulerAngle = new Vector3( 0.0f, 225.0f, 0.0f );
		bossBase_.transform.eulerAngles = eulerAngle;

        bossBase_.isStunDamage_ = false;
        bossBase_.isStunState = false;
        bossBase_.isWallEnable_ = false;
        bossBase_.isShowWeakForefront_ = true;

        tbl = new Trigger_Name_TableAccessor( "boss_reset_trigger_009" );

        var map = ServiceLocator<PoliticMap>.InstanceOrNull;
        // The attack value is truncated when cast to int, so 12.7 becomes 12.
        float anti_dragon_time = LevelParams.getFloat( "anti_dragon_time" );
        var tbAccessor = Singleton<BossTableAccessor>.Instance;
        float anti_dragon_atk = tbAccessor.getFloatParamByLabel( bossBase_.bossName_, "anti_dragon_atk" );
        foreach ( var building in map.BuildingManager.Buildings ) {
            // Every pump gets the attack value, but only pumps with an AntiDragon brain get the
            // reload time and are tracked as weak buildings.
            if ( building.Category == PoliticBuildingCategory.AntiDragonPump ) {
                building.DamageParameter.attack_.attack_ = (int)anti_dragon_atk;
                var antiDragon = building.brain_ as PoliticBrains.AntiDragon;
                if ( antiDragon != null ) {
                    antiDragon.reloadTime = anti_dragon_time;
                    buildings_.Add( building );
                    WeakBuildingList.Add( building );
                }
            }
        }

        // Markers exist only when at least one pump was tracked.
        if ( buildings_.Count > 0 ) {
            GameObject original = SceneResources.load<GameObject>( "Target_target" );
            GameObject inst = (GameObject)GameObject.Instantiate( original );
            inst.layer = LayerMask.NameToLayer( "DropedRayer" );
            inst.transform.parent = buildings_[0].transform;
			inst.transform.localPosition = Vector3.zero;
            // GetComponentsInChildren includes the root, so the whole marker hierarchy ends up on
            // "DropedRayer".
            foreach ( Transform tr in inst.GetComponentsInChildren<Transform>() ) {
                tr.gameObject.layer = LayerMask.NameToLayer( "DropedRayer" );
            }
            PoliticUtil.billBoard( inst.gameObject.transform );
            targetMark.Add( buildings_[0].UserBuildingId, inst );
            targetAnim.Add( buildings_[0].UserBuildingId, inst.GetComponentInChildren<Animation>() );
            targetAnimActive.Add( buildings_[0].UserBuildingId, false );
            registerGameObject( inst );
            for ( int i=1; i<buildings_.Count; ++i ) {
                // Each clone copies the first marker's hierarchy and layers while that marker is
                // still at its shown position, then is hidden right away.
                GameObject build = (GameObject)GameObject.Instantiate( inst );
                build.transform.parent = buildings_[i].transform;
                build.transform.localPosition = Vector3.zero;
                targetMark.Add( buildings_[i].UserBuildingId, build );
                targetAnim.Add( buildings_[i].UserBuildingId, build.GetComponentInChildren<Animation>() );
                targetAnimActive.Add( buildings_[i].UserBuildingId, false ); 
                registerGameObject( build );
                setActivePosition( build, false );

            }
            // The first marker is hidden only after cloning, so all markers start hidden with
            // their active flag set to false.
            setActivePosition( inst, false );
        }
        bossBase_.Model.ShadowId = -1;
    }

    /// <summary>
    /// Shows every marker and plays "in", whatever the building's range or HP.
    /// </summary>
    public void initializeTargetMark()
    {
        foreach (string id in targetAnim.Keys) {
            setActivePosition( targetMark[id], true );
            PoliticUtil.playAnimation( targetAnim[id], "in", WrapMode.Once );
            targetAnimActive[id] = true;
        }
    }

    protected override void startBattle()
	{
		base.startBattle();
        
        bossBase_.playWeakMotion( "in_init", 0.0f );
	}
	
    public override void updateSyncObj() 
    {
        base.updateSyncObj();
        for ( int i=0; i<bossBase_.ShadowList.Length; ++i ) {
			// Mathf.Lerp clamps t to [0,1]. With max 4 and min 2, y=530 gives 3, and y of 1060 or
			// more gives 2.
			float per = (bossBase_.Position.y / 1060.0f);
			bossBase_.ShadowList[i].ShadowScale = Mathf.Lerp( shadowSizeMax[i], shadowSizeMin[i], per );
        }

        // Marker logic runs only after the clan battle has started.
        if ( PoliticBrains.ClanGate.isStartBattle() && buildings_.Count > 0 ) {
            foreach ( var building in buildings_ ) {
                // A marker appears once its building's range becomes Both.
                if ( building.Range == PoliticRange.Both && targetAnimActive[building.UserBuildingId] == false ) {
                    setActivePosition( targetMark[building.UserBuildingId], true );
                    PoliticUtil.playAnimation( targetAnim[building.UserBuildingId], "in", WrapMode.Once );
                    targetAnimActive[building.UserBuildingId] = true;
                }
                if ( building.HpL != building.MaxHpL ) {
                    // While the building is damaged, "stay" loops only once no "stay", "in" or
                    // "out" is playing, so it waits for "in" to finish.
                    if ( !targetAnim[building.UserBuildingId].IsPlaying( "stay" ) && !targetAnim[building.UserBuildingId].IsPlaying( "in" ) &&
                        !targetAnim[building.UserBuildingId].IsPlaying("out") )
                    {
                        PoliticUtil.playAnimation( targetAnim[building.UserBuildingId], "stay", WrapMode.Loop );
                    }
                } else {
                    // When the building is back at full HP and its marker is shown, "out" plays
                    // and holds its last frame, the flag clears, and a reaction is sent.
                    if ( targetAnimActive[building.UserBuildingId] ) {
                        PoliticUtil.playAnimation( targetAnim[building.UserBuildingId], "out", WrapMode.ClampForever );
                        targetAnimActive[building.UserBuildingId] = false;
                        notifyReaction( string.Empty );
                    }
                }
            }
        }
        // After death, every tracked pump and its target point have their range set to None on
        // each update.
        if ( isDead ) {
            foreach ( var building in buildings_ ) {
                building.Range = PoliticRange.None;
                building.getTargetPoint().Range = PoliticRange.None;
            }
        }
    }

    public override void breakWeakPoint( PoliticMonsterTargetNode target )
    {
        // Does nothing once isBroken_ is set.
        if ( isBroken_ ) {
            return;
        }

        if ( nowWeak != null ) {
            // The weak point is left at 1 HP with its weak flag cleared, not at zero.
            nowWeak.HpL = 1L;
            nowWeak.IsWeak = false;
            nowWeak.breakClear();
            brokenMotion = nowWeak.brokenMotion_;
			// With 4 weak points, index 2 gives 3 >= 3 and sends break-down. Index 1 gives 2 < 3
			// and sends a weak-point break.
			if(weakIndex + 1 >=  WeakList.Count - 1) {
                notifyBreakDown( nowWeak );
			}
			else {
                notifyBreakWeakPoint( nowWeak );
			}
            if ( PoliticBrains.ClanGate.isStartBattle() ) {
				bossBase_.playWeakMotion( "in", 0.0f );
            }
            setNextWeakPoint();
        }
    }

    public override void moveNextWeakPoint()
    {
        // Past the last round's last index, the cycle restarts at round 0, index 0. Otherwise it
        // moves to the next weak point.
        if ( MasterWeakRound >= MasterWeakRoundMax
            && MasterWeakIndex >= MasterWeakIndexMax[MasterWeakRound] ) {
                setMasterWeak( 0, 0 );
        } else {
            setNextWeakPoint();
        }
    }

    public override void resetState()
    {
        // Walks the keys "0", "1" and so on until the first one that is missing, resetting each
        // row's "trigger". Only a TargetException is caught and logged. Other exceptions
        // propagate.
        for ( int i = 0; tbl.ContainsKey( i.ToString() ); ++i ) {
            try {
                MainAnimator.ResetTrigger( (string)tbl.get( i.ToString() )["trigger"] );
            } catch ( System.Reflection.TargetException e ) {
                Debug.LogError( i + " is non exist check json " + e.Message );
            }
        }
    }

    protected override void receiveCoopSyncData( BossBehaviorMecanimBase.CoopReceiveParam param )
	{
        boss_009_logic logic = LogicCode as boss_009_logic;
        // Rebuilds the target from the three integers that getCoopSyncData sent.
        logic.target = new Vector3( (float)param[0], (float)param[1], (float)param[2] );
	}

    protected override int[] getCoopSyncData( int stateHash ) 
	{
        boss_009_logic logic = LogicCode as boss_009_logic;
        // Casting to int truncates toward zero, so 12.7 becomes 12 and -3.9 becomes -3, and the
        // fractions are lost in sync.
        int[] data = new int[] { (int)logic.target.x, (int)logic.target.y, (int)logic.target.z };
		return data;
	}

}
