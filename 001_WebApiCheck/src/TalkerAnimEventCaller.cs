/*
 * Turns the four per-part finish events into callbacks run from Update. Each event method only
 * sets a flag. Update then invokes each flagged callback that is not null and clears all four
 * flags, so a callback runs at most once per frame, however often its event fired. An event whose
 * callback is null is dropped.
 */
using UnityEngine;
using System;

/// <summary>
/// アニメーションイベント受け取り用.
/// </summary>
public class TalkerAnimEventCaller : MonoBehaviour {
	
	/// <summary>
	/// 各部位アニメーション終了コールバック.
	/// </summary>
	public Action BodyFinishCallback_ { private get; set; }
	/// <summary>
	/// The callbacks can be set from outside but only read inside this class.
	/// </summary>
	public Action FaceFinishCallback_ { private get; set; }
	public Action MouthFinishCallback_ { private get; set; }
	public Action SymbolFinishCallback_ { private get; set; }
	
	private bool bBodyFinishEvent;
	private bool bFaceFinishEvent;
	private bool bMouthFinishEvent;
	private bool bSymbolFinishEvent;
	
	void Awkae() {
		bBodyFinishEvent = false;
		bFaceFinishEvent = false;
		bMouthFinishEvent = false;
		bSymbolFinishEvent = false;
	}
	
	void Update() {
		
		if( bBodyFinishEvent == true ) {
			if( BodyFinishCallback_ != null ) {
				BodyFinishCallback_();
			}
		}
		if( bFaceFinishEvent == true ) {
			if( FaceFinishCallback_ != null ) {
				FaceFinishCallback_();
			}
		}
		if( bMouthFinishEvent == true ) {
			if( MouthFinishCallback_ != null ) {
				MouthFinishCallback_();			
			}
		}
		if( bSymbolFinishEvent == true ) {
			if( SymbolFinishCallback_ != null ) {
				SymbolFinishCallback_();			
			}
		}
		
		// Flags are cleared after the callbacks run, so an event is never carried over to a later
		// frame.
		bBodyFinishEvent = false;
		bFaceFinishEvent = false;
		bMouthFinishEvent = false;
		bSymbolFinishEvent = false;
	}
	
	/// <summary>
	/// 各部位アニメーション終了コールバック.
	/// </summary>
	private void bodyFinishEvent(){ bBodyFinishEvent = true;}
	private void faceFinishEvent() { bFaceFinishEvent = true;}	
	private void mouthFinishEvent() { bMouthFinishEvent = true;}
	private void symbolFinishEvent() { bSymbolFinishEvent = true;}
}
