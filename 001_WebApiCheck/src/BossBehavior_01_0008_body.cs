/*
 * Sets up a boss body that drives two slave hand bosses and decides when they come back.
 * prepareStartLogic gives the logic script the body and the two slaves, and standby looks up each
 * slave's wrist node. The part classes report their breaks through breakWeakPoint(node, moveWeak),
 * which either ends the weak round or moves on to the next weak point. Offline, breaking a weak
 * point that is not a wrist starts a countdown, and updateSyncObj counts it down and then signals
 * the logic script to revive the hands. With Photon the check is on wrist HP instead, and each
 * hand is signalled at most once per instance.
 */
using UnityEngine;

//防衛アビスのボスを制御する動作。
public class BossBehavior_01_0008_body : BossBehaviorMecanimBase 
{
	public BossBehavior_01_0008_body(BossBase bossBase)
		: base(bossBase,true)
	{
	}

	protected override string LogicScriptName {
		get {return "boss_008_body_logic";}
	}

	protected override string ParamTableName {		
		get {return "boss_param_08";}
	}
	
	protected override string LevelTableName {		
		get {return "boss_level_08";}
	}

	protected override float DownTimeOffset//死亡時間の調整用 
	{
		get {return 3.5f;}
	}



	public override void setup ()
	{
		base.setup ();

		//向きの指定
		Vector3 angle = new Vector3(0,225,0);
		bossBase_.transform.eulerAngles = angle;
		bossBase_.isStunDamage_ = false;
		bossBase_.isStunState = false;
		bossBase_.isWallEnable_ = false;
		bossBase_.isShowWeakForefront_ = true;
		bossBase_.IsSyncSlave_ = false;		// 胴体の敵は子の状態を見る

		//モデルの影は消したい
		bossBase_.Model.ShadowId = -1;
	}


	protected override void prepareStartLogic()
	{
		// This relies on LogicCode being a boss_008_body_logic and on slave_ holding at least two
		// entries, with index 0 as the right hand and index 1 as the left.
		boss_008_body_logic logic = LogicCode as boss_008_body_logic;
		logic.bodyBoss = bossBase_;
		logic.body = logic.bodyBoss.gameObject;
		logic.rightBoss = bossBase_.slave_[0];
		logic.right = logic.rightBoss.gameObject;	//天井側
		logic.leftBoss = bossBase_.slave_[1];
		logic.left = logic.leftBoss.gameObject;		//下側
	}

	public override void standby ()
	{
		base.standby ();

		// checkHandResurrection reads HpL on these wrist nodes in networked play.
		RwristNode = bossBase_.slave_[0].BossBehavior.findTargetNode("R_wrist");
		LwristNode = bossBase_.slave_[1].BossBehavior.findTargetNode("L_wrist");

		// sendLogicSignal sends its signals through this receiver.
		signalReceiverEvent = bossBase_.GetComponent<uScript_ReceiveSignal>();
	}



	protected override void startBattle ()
	{
		base.startBattle ();

		bossBase_.playWeakMotion("in_init");	//弱点前面への表示
	}

	/// <summary>
	/// 0 means no countdown, a positive value is counting down, and -1 means it has fired, which
	/// blocks both the decrement and the re-arm test in breakWeakPoint.
	/// </summary>
	private float handResurrectionCountDown = 0.0f;

	private bool checkNextWeakRoundLast()
	{
		if(!IsMasterBehavior) return false;
		// Example: MasterWeakIndex 2 with MasterWeakIndexMax[round] 3 gives 3 >= 3, so this break
		// is the last one of the round.
		return (MasterWeakIndex+1 >= MasterWeakIndexMax[MasterWeakRound] );
	}

	public void breakWeakPoint(PoliticMonsterTargetNode weakPoint, bool moveWeak)
	{

		if (weakPoint != null) {
			
			//エネミーが呼ばれていたら死亡とする。
			weakPoint.HpL = 1;
			weakPoint.IsWeak = false;
			weakPoint.breakClear();


			brokenMotion = weakPoint.brokenMotion_;
			// The part classes pass moveWeak false once that part has already been broken, so a
			// repeat break only notifies and does not advance the weak list.
			if (moveWeak)
			{
				if(checkNextWeakRoundLast())
				{
					notifyBreakDown(weakPoint);
				}
				else
				{
					notifyBreakWeakPoint(weakPoint);
				}

				// This advances only after the notify, so checkNextWeakRoundLast saw the index of
				// the point just broken.
				setNextWeakPoint();
			}
			else
			{
				notifyBreakWeakPoint(weakPoint);
			}


			if(!IsUsePhoton)
			{
				string targetName = CurrentMasterWeakName;
				// CurrentMasterWeakName is read after the weak point has advanced, so this tests
				// the next weak point; a non-wrist target arms the countdown only while it is
				// still 0.
				if(targetName!="L_wrist" && targetName!="R_wrist" && handResurrectionCountDown==0)
				{
					handResurrectionCountDown = LevelParams.getFloat("hand_reborn_time");
				}
			}
		}
	}

	
	public override void breakWeakPoint (PoliticMonsterTargetNode target)
	{
		if (isBroken_)
		{
			return;
		}
		// The target argument is ignored and the currently active weak point is broken.
		breakWeakPoint(nowWeak,true);
	}

	/// <summary>
	/// Clears every trigger this animator uses so that a stale trigger cannot fire a transition
	/// after a reset.
	/// </summary>
	public override void resetState ()
	{
		MainAnimator.ResetTrigger ("loop_end");
		MainAnimator.ResetTrigger ("turn_left");
		MainAnimator.ResetTrigger ("turn_right");
		MainAnimator.ResetTrigger ("turn_end");
		MainAnimator.ResetTrigger ("Lhand_turn_end");
		MainAnimator.ResetTrigger ("atk_start");
		MainAnimator.ResetTrigger ("spatk_start");
		MainAnimator.ResetTrigger ("return");
		MainAnimator.ResetTrigger ("idle_accent");
		MainAnimator.ResetTrigger ("opning_in");	//演出追加
		MainAnimator.ResetTrigger ("opning_in2");
		MainAnimator.ResetTrigger ("hand_appear");	//演出追加
		MainAnimator.ResetTrigger ("not_appear");	//演出変更
		MainAnimator.ResetTrigger ("hand_reborn");
		MainAnimator.ResetTrigger ("reborn_end");
	}

	public override void updateSyncObj ()
	{
		base.updateSyncObj ();

		// Hand revival is checked only after the battle has started.
		if (PoliticBrains.ClanGate.isStartBattle()) {
			checkHandResurrection();
		}
	}

	private void sendLogicSignal(string signal)
	{
		signalReceiverEvent.OnIncomingSignal (bossBase_.gameObject, signal);
	}

	private void sendResurrectLHand()
	{
		if(!resurrectedLHand)
		{
			sendLogicSignal ("reborn_LHand");
			resurrectedLHand = true;
		}
	}

	private void sendResurrectRHand()
	{
		if(!resurrectedRHand)
		{
			sendLogicSignal ("reborn_RHand");
			resurrectedRHand = true;
		}
	}

	private void checkHandResurrection()
	{
		// hard_mode 0 revives only the right hand, and any other value revives both hands.
		bool isNormal = (LevelParams.getInt ("hard_mode") == 0);
		if (IsUsePhoton) {
			string targetName = CurrentMasterWeakName;
			if (targetName != "L_wrist" && targetName != "R_wrist") {
				// Breaking leaves a node at HpL 1, so a value above 1 means that wrist has health
				// again.
				if (RwristNode.HpL > 1) {
					sendResurrectRHand ();
				}
				if (!isNormal && LwristNode.HpL > 1) {
					sendResurrectLHand ();
				}
			}
		}
		else
		if(handResurrectionCountDown>0)
		{
			// This is stepped by fixedDeltaTime once per call; for example, 5 seconds at 0.02
			// takes 250 calls.
			handResurrectionCountDown-=Time.fixedDeltaTime;
			if(handResurrectionCountDown <= 0.0f)
			{
				if(!isNormal)
				{
					sendResurrectLHand();
					sendResurrectRHand();
				}
				else
				{
					sendResurrectRHand();
				}
				// Setting -1 here, not 0, stops the countdown from being re-armed by later breaks.
				handResurrectionCountDown = -1;
			}
		}
	}


	private uScript_ReceiveSignal signalReceiverEvent = null;	//LogicScriptへのリトリガー用
	private bool resurrectedLHand = false;
	private bool resurrectedRHand = false;


	private PoliticMonsterTargetNode RwristNode = null;
	private PoliticMonsterTargetNode LwristNode = null;


	protected override void receiveCoopSyncData(CoopReceiveParam param)
	{
		var logic = LogicCode as boss_008_body_logic;
		logic.target = new Vector3((float)param[0], (float)param[1], (float)param[2]);
	}

	protected override int[] getCoopSyncData(int stateHash)
	{
		var logic = LogicCode as boss_008_body_logic;
		// Casting to int drops the fraction, so 12.7 is sent as 12 and the receiver gets whole
		// units only.
		return new int[]{(int)logic.target.x, (int)logic.target.y, (int)logic.target.z};
	}
}
