using UnityEngine;
using System;
using System.Collections.Generic;


/// <summary>
/// バランスボス21 振り子ボス.
/// </summary>
public class BossBehavior_01_0021 : BossBehavior_01_0014
{
	/// <summary>
	/// 大砲の弱点ノードID1.
	/// </summary>
	private const int LCannonId = 7;
	/// <summary>
	/// 大砲の弱点ノードID2.
	/// </summary>
	private const int RCannonId = 8;

	/// <summary>
	/// パイロットモードノード.
	/// </summary>
	private Transform	pilotNode			= null;
	/// <summary>
	/// 左大砲ノード.
	/// </summary>
	private PoliticMonsterTargetNode leftCannonWeakNode	= null;
	/// <summary>
	/// 右大砲ノード.
	/// </summary>
	private PoliticMonsterTargetNode rightCannonWeakNode = null;
	/// <summary>
	/// The state of cannon weak node should be tracked with pilot.
	/// </summary>
	private WeakTrackMode	cannonWeakTrackToPilot = WeakTrackMode.None;

	/// <summary>
	/// ボディアタックオブジェクト.
	/// </summary>
	private BossObject_01_0021_BodyAttack bodyAttack_	= null;
	/// <summary>
	/// ミサイルオブジェクトリスト.
	/// </summary>
	private List<BossObject_01_0021_Missile> missileList_	= null;

	/// <summary>
	/// 演出の立ち絵を考慮したダウンタイム補正値.
	/// </summary>
	protected override float DownTimeOffset {
		get {
			// Extra down time added to cover the character art shown during the down effect.
			return 3.76f;
		}
	}


	/// <summary>
	/// Shares its behaviour with BossBehavior_01_0014 and only changes the script name, the tables,
	/// the time offset and the extra objects.
	/// </summary>
	public BossBehavior_01_0021(BossBase bossBase) : base(bossBase){}

	protected override string LogicScriptName { get { return "boss_021_logic"; } }
	protected override string ParamTableName { get { return "boss_param_21"; } }
	protected override string LevelTableName { get { return "boss_level_21"; } }

	/// <summary>
	/// Whether the body has been in idle state.
	/// </summary>
	public bool isBodyAttackIdle { get { return bodyAttack_.isIdle;} }

	/// <summary>
	/// Setup this instance.
	/// </summary>
	public override void setup(){
		base.setup();
		// Once the boss is broken, its life is not set to zero.
		isLifeSetZeroWhenBroken = false;
		// The body attack and the missiles are built before the weak nodes are looked up, and all
		// of them exist before updateSyncObj runs.
		createBodyAttack();
		createMissile();
		setupWeakNode();
	}

	/// <summary>
	/// Setup the weak nodes.
	/// </summary>
	private void setupWeakNode(){
		pilotNode = bossBase_.findNode("body_pilot");
		// Only nodes with ids 7 and 8 are kept; if either is absent its field stays null and
		// updateSyncObj will throw.
		foreach( PoliticTargetPoint node in bossBase_.getTargetPoints() ){
			PoliticMonsterTargetNode weakNode = node as PoliticMonsterTargetNode;
			if( weakNode != null ){
				if( weakNode.Id == LCannonId ) leftCannonWeakNode = weakNode;
				if( weakNode.Id == RCannonId ) rightCannonWeakNode = weakNode;
			}
		}
	}
	/// <summary>
	/// Creates the body attack object.
	/// </summary>
	private void createBodyAttack(){
		GameObject gameObj = new GameObject("bodyAttack");
		bodyAttack_ = gameObj.AddComponent<BossObject_01_0021_BodyAttack>();
		bodyAttack_.initialize(bossBase_);
		bodyAttack_.setup();
		registerGameObject(gameObj);
	}
	/// <summary>
	/// Creates the missile objects.
	/// </summary>
	private void createMissile(){
		missileList_ = new List<BossObject_01_0021_Missile>();
		// The pool holds 8 missiles, so at most 8 can be in flight; fireMissile does nothing while
		// all are active.
		for (int i = 0; i < 8; ++i) {
						GameObject gameObj = new GameObject("missile");

						BossObject_01_0021_Missile missile = gameObj.AddComponent<BossObject_01_0021_Missile>();
						missile.initialize(bossBase_);
						missile.setup();
						missileList_.Add(missile);
						registerGameObject(gameObj);
				}
	}

	/// <summary>
	/// Falls the body.
	/// </summary>
	/// <param name="target">Target.</param>
	public void fallBody(Vector3 target){
		bodyAttack_.fall(target);
	}
	/// <summary>
	/// Bound the body.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="maxHeight">Max height.</param>
	/// <param name="duration">Duration.</param>
	public void boundBody(Vector3 target, float maxHeight, float duration){
		bodyAttack_.bound(target, maxHeight, duration);
	}
	/// <summary>
	/// Hide the body.
	/// </summary>
	public void hideBody(){
		bodyAttack_.stop();
	}

	/// <summary>
	/// Fire the missile.
	/// </summary>
	/// <param name="startNodeName">Start node name.</param>
	/// <param name="target">Target.</param>
	/// <param name="maxVelocity">Max velocity.</param>
	/// <param name="turnSagecity">Turn sagecity.</param>
	/// <param name="turnClockwise">If set to <c>true</c> turn clockwise.</param>
	public void fireMissile(string startNodeName, Vector3 target, float maxVelocity, float turnSagecity, bool turnClockwise){
		// findNode's result is used without a null check, so startNodeName must name an existing
		// node.
		Transform startNode = bossBase_.findNode(startNodeName);
		for (int i = 0; i < missileList_.Count; ++i) {
			// The first inactive missile is fired and the loop stops, so each call launches at
			// most one missile.
			if (!missileList_[i].isActive) {
				missileList_[i].fire(startNode.position, target, maxVelocity, turnSagecity, turnClockwise);
				break;
			}
		}
	}
	/// <summary>
	/// Stop all the missiles.
	/// </summary>
	public void allStopMissile(){
		for (int i = 0; i < missileList_.Count; ++i) {
			// stop() is called on every missile, whether it is active or not.
			missileList_[i].stop();
		}
	}

	/// <summary>
	/// Sets the state of weak node.
	/// </summary>
	/// <param name="value">Value.</param>
	public void setWeakTrackingPilotMode(WeakTrackMode value){
		cannonWeakTrackToPilot = value;
	}

	/// <summary>
	/// Update the synchronized object(weak point node).
	/// </summary>
	public override void updateSyncObj () {
		// The base update runs first, and this override then sets the cannon weak nodes to match
		// the current track mode.
		base.updateSyncObj();
		switch (cannonWeakTrackToPilot) {
		case WeakTrackMode.None:
			// None puts both cannons back at their local origin and lets both be targeted.
			leftCannonWeakNode.getNode().localPosition = Vector3.zero;
			rightCannonWeakNode.getNode().localPosition = Vector3.zero;
			leftCannonWeakNode.Range  = PoliticRange.Both;
			rightCannonWeakNode.Range = PoliticRange.Both;
			break;
		case WeakTrackMode.Track:
			PoliticMonsterTargetNode leftNode = leftCannonWeakNode;
			PoliticMonsterTargetNode rightNode= rightCannonWeakNode;
			// The cannon with more HpL is moved onto the pilot; on a tie the left cannon is
			// chosen.
			if (leftCannonWeakNode.HpL < rightCannonWeakNode.HpL) {
				leftNode = rightCannonWeakNode;
				rightNode = leftCannonWeakNode;
			}
			leftNode.getNode().position  = pilotNode.position;
			// The other cannon is sent 1,000,000 units below the pilot and given range None, so it
			// cannot be targeted.
			rightNode.getNode().position = pilotNode.position + Vector3.down*1000000;
			leftNode.Range  = PoliticRange.Both;
			rightNode.Range = PoliticRange.None;
			break;
		case WeakTrackMode.Hide:
			// Hide sends both cannons far below the pilot and turns off both ranges.
			leftCannonWeakNode.getNode().position  = pilotNode.position + Vector3.down*1000000;
			rightCannonWeakNode.getNode().position = pilotNode.position + Vector3.down*1000000;
			leftCannonWeakNode.Range  = PoliticRange.None;
			rightCannonWeakNode.Range = PoliticRange.None;
			break;
		}
	}


	/// <summary>
	/// Description of WeakTrackMode.
	/// </summary>
	public enum WeakTrackMode
	{
		None,
		Track,
		Hide,
	}
}
