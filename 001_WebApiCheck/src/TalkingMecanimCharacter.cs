/*
 * Plays Mecanim animation states on a character's Animator, building each state name from the
 * character number, a part number and an animation id. setup finds the Animator and an
 * event-caller component on the "Scale/Animation" child; if that child is missing, both stay null.
 * playAnime starts the body, eye, mouth, face-color and symbol states whose ids are above 0, then
 * steps the Animator once. The lip-sync pair switches the mouth between state 14 and the last
 * mouth id passed through playAnime. Part-finish callbacks are stored on the event caller.
 */
using UnityEngine;
using System;

public class TalkingMecanimCharacter 
	: MonoBehaviour {

	private Animator animator_;						//!< アニメーター
	private TalkerAnimEventCaller animEventCaller_;	//!< アニメイベント用

	private readonly string animatorObjectName_ = "Scale/Animation";
	/// <summary>
	/// D2 pads each number to two digits: character 3, part 1 and id 5 give "talkerAnim_03_01_05".
	/// Part numbers: 1 body, 2 eye, 3 mouth, 4 symbol, 5 face color.
	/// </summary>
	private readonly string animeNameFormat_ = "talkerAnim_{0:D2}_{1:D2}_{2:D2}";
	private readonly string stopMouthTriggerName = "stopMouth";

	/// <summary>
	/// Only playAnime updates this value; stopLipSync returns the mouth to it, and it is 1 until
	/// the first mouth animation is played.
	/// </summary>
	private int curMouthAnimId_ = 1; //!< Mouthアニメ番号記憶

	public void setup(){
		// The path is searched below this transform; setup returns early, leaving the fields null,
		// when nothing is found.
		var animeObj = this.transform.FindChild(animatorObjectName_);
		if ( null == animeObj ){
			return;
		}
		animator_ = animeObj.gameObject.GetComponent<Animator>();
		animEventCaller_ = animeObj.gameObject.GetComponent<TalkerAnimEventCaller>();
	}


	/// <summary>
	/// Parts are started in the order body, eye, mouth, face color, symbol, and each state is
	/// chosen by name. The closing Update applies them in the same frame.
	/// </summary>
	public void playAnime(int chrNo, TalkingCharacterController.MecanimCommandValue values){
		if ( 0 < values.BodyAnimId_ ){
			string animeName = StringUtil.format(animeNameFormat_, 
			                                     chrNo, 
			                                     1, 
			                                     values.BodyAnimId_);
			animator_.Play(animeName);
		}

		if ( 0 < values.EyeAnimId_ ){
			string animeName = StringUtil.format(animeNameFormat_, 
			                                     chrNo, 
			                                     2, 
			                                     values.EyeAnimId_);
			animator_.Play(animeName);
		}

		if ( 0 < values.MouthAnimId_ ){
			string animeName = StringUtil.format(animeNameFormat_, 
			                                     chrNo, 
			                                     3, 
			                                     values.MouthAnimId_);
			animator_.Play(animeName);
			curMouthAnimId_ = values.MouthAnimId_;
		}
		
		if ( 0 < values.FaceColorAnimId_ ){
			string animeName = StringUtil.format(animeNameFormat_, 
			                                     chrNo, 
			                                     5, 
			                                     values.FaceColorAnimId_);
			animator_.Play(animeName);
		}
		if ( 0 < values.SymbolAnimId_ ){
			string animeName = StringUtil.format(animeNameFormat_, 
			                                     chrNo, 
			                                     4, 
			                                     values.SymbolAnimId_);
			animator_.Play(animeName);
		}
		//アニメを更新
		animator_.Update(Time.deltaTime);
	}

	/// <summary>
	/// body終了時のコールバック
	/// </summary>
	public void setBodyFinishCallback(Action callback){
		// Relies on setup having found the event caller on the animation child.
		animEventCaller_.BodyFinishCallback_ = callback;	
	}

	public void setFaceFinishCallback(Action callback){
		animEventCaller_.FaceFinishCallback_ = callback;	
	}

	public void setMouthFinishCallback(Action callback){
		animEventCaller_.MouthFinishCallback_ = callback;	
	}

	public void setSymbolFinishCallback(Action callback){
		animEventCaller_.SymbolFinishCallback_ = callback;	
	}


	/// <summary>
	/// Uses mouth state 14 and does not change curMouthAnimId_, so stopLipSync can return to the
	/// mouth that was playing before.
	/// </summary>
	public void playLipSync(int chrNo){
		var animeName = StringUtil.format(animeNameFormat_, 
		                                  chrNo, 
		                                  3, 
		                                  14);
		animator_.Play(animeName);
		//アニメを更新
		animator_.Update(Time.deltaTime);
	}

	public void stopLipSync(int chrNo){
		var animeName = StringUtil.format(animeNameFormat_, 
		                                  chrNo, 
		                                  3, 
		                                  curMouthAnimId_);
		animator_.Play(animeName);
		//アニメを更新
		animator_.Update(Time.deltaTime);
	}


	/// <summary>
	/// The only method here that checks for a missing Animator before using it.
	/// </summary>
	public void stopMouthAnim(){
		if ( null == animator_ ){
			return;
		}
		animator_.SetTrigger(stopMouthTriggerName);
	}

}
